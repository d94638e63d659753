/*
 * Opens a company prospectus in frmProspect and drives its private toolbar and key handlers
 * through the reflection helpers Call and Field, checking the effect on the form's DataSet and
 * grids. Each test shows the form and runs Firma_ItemClick before anything else, and points
 * ActiveControl at a grid before calling the add or delete handlers, which are given no sender.
 * The last test saves to a temporary file and removes it in a finally block.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraVerticalGrid;
using WindowsApplication1;
using Xunit;
using static Informator.Tests.Private;

namespace Informator.Tests
{
    public class EditTests
    {
        [Fact]
        public void AddAndDeleteColumnKeepTheSingleRecordTables()
        {
            using (frmProspect form = new frmProspect())
            {
                form.Show();
                Call(form, "Firma_ItemClick", null, null);
                DataTable fabrika = form.dsProspect.Tables["fabrika"];

                // ActiveControl is set before each add or delete call because the handlers get
                // null for both arguments, so the grid they act on has to come from the form.
                form.ActiveControl = (Control)Field(form, "vFabrika");
                Call(form, "btnAddRow_ItemClick", null, null);
                Call(form, "btnAddRow_ItemClick", null, null);
                // fabrika starts empty, so two adds give 2 rows, and one delete leaves 1.
                Assert.Equal(2, fabrika.Select().Length);
                Call(form, "btnDeleteRow_ItemClick", null, null);
                Assert.Single(fabrika.Select());

                form.ActiveControl = (Control)Field(form, "vGridMaticniPodaci");
                Call(form, "btnAddRow_ItemClick", null, null);
                Call(form, "btnDeleteRow_ItemClick", null, null);
                // maticni_podaci starts with its one record, so an add followed by a delete must
                // leave exactly one row.
                Assert.Single(form.dsProspect.Tables["maticni_podaci"].Select());
            }
        }

        [Fact]
        public void DeleteKeyRemovesTheSelectedBank()
        {
            using (frmProspect form = new frmProspect())
            {
                form.Show();
                Call(form, "Firma_ItemClick", null, null);
                DataTable banka = form.dsProspect.Tables["banka"];
                banka.Rows.Add(banka.NewRow());
                // Lets the form process pending messages so the grid shows the row added straight
                // to the table before a cell is selected.
                Application.DoEvents();

                // The user selects the bank's row with a click, then presses Delete.
                DataGridView rows = ((Control)Field(form, "gridBanka")).Controls.OfType<DataGridView>().Single();
                // Only a visible cell is picked because WinForms refuses to make a hidden cell
                // current.
                rows.CurrentCell = rows.Rows[0].Cells.Cast<DataGridViewCell>().First(cell => cell.Visible);
                Call(form, "gridBanka_KeyUp", null, new KeyEventArgs(Keys.Delete));
                Assert.Equal(0, banka.Rows.Count);
            }
        }

        [Fact]
        public void LoadedProspectusIsReadOnlyUntilChangesAreAllowed()
        {
            // A unique name per run keeps the test from reusing or overwriting another run's file.
            string file = Path.Combine(Path.GetTempPath(), "edit-tests-" + Guid.NewGuid().ToString("N") + ".xml");
            try
            {
                using (frmProspect form = new frmProspect())
                {
                    form.Show();
                    Call(form, "Firma_ItemClick", null, null);
                    SchemaTests.Fill(form.dsProspect);
                    form.ProspectFile = file;
                    // After this save the fabrika grid must be read-only until
                    // barSetEditable_ItemClick makes it editable again.
                    Call(form, "barButtonItem5_ItemClick", null, null);

                    VGridControl fabrika = (VGridControl)Field(form, "vFabrika");
                    Assert.False(fabrika.OptionsBehavior.Editable);
                    Call(form, "barSetEditable_ItemClick", null, null);
                    Assert.True(fabrika.OptionsBehavior.Editable);
                }
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
