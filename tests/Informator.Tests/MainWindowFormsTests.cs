/*
 * Builds a filled company prospectus in frmProspect and checks the jobs behind its dialogs:
 * validation, the formula on a computed row and the context menu entry for it, export of the
 * ticked sections, the print preview and loading the schema through XmlFilterReader. Private
 * handlers are called through Call and Field, with null or a fresh CancelEventArgs in place of the
 * designer's arguments. CompanyProspectus, shared with SchemaTests.Fill, gives every test the same
 * data, and each test instance gets its own temporary folder, created in the constructor and
 * deleted with its contents in Dispose.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using DevExpress.XtraBars;
using DevExpress.XtraTab;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Rows;
using Prospekt;
using WindowsApplication1;
using Xunit;
using static Informator.Tests.Private;

namespace Informator.Tests
{
    /// <summary>
    /// The main window's jobs that run through its dialogs: validation, the formula of a computed
    /// row, export of the ticked sections, print preview and the schema read through
    /// XmlFilterReader. The dialogs that open modally are left out; the handlers around them are
    /// called as the designer wires them.
    /// </summary>
    public class MainWindowFormsTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so each test gets its own folder, and
        /// Dispose removes it together with any exported file.
        /// </summary>
        readonly string folder = Path.Combine(Path.GetTempPath(), "main-window-tests-" + Guid.NewGuid().ToString("N"));

        public MainWindowFormsTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        [Fact]
        public void ValidProspectusPassesValidationWithoutTheErrorList()
        {
            using (frmProspect form = CompanyProspectus())
            {
                // With the filled data ValidateProspect returns true and must not leave a
                // frmErrors window among the open forms.
                Assert.True((bool)Call(form, "ValidateProspect"));
                Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is frmErrors);
            }
        }

        [Fact]
        public void ComputedRowCarriesItsFormulaForRacunskoPolje()
        {
            using (frmProspect form = CompanyProspectus())
            {
                VGridControl grid = (VGridControl)Field(form, "vBilansStanjaAktivaMSE");
                // Single fails the test if no row, or more than one row, is bound to the field.
                BaseRow computed = grid.Rows.Cast<BaseRow>().Single(r => r.Properties.FieldName == "ukupna_aktiva");
                BaseRow entered = grid.Rows.Cast<BaseRow>().Single(r => r.Properties.FieldName == "stalna_imovina");
                // The Tag carries the formula of the computed row; with Fill's 102 and 50.5 it
                // gives an ukupna_aktiva of 152.5.
                Assert.Equal("stalna_imovina+obrtna_imovina", computed.Tag);

                // The context menu offers "Računsko polje" on the computed row only.
                BarButtonItem racunskoPolje = (BarButtonItem)Field(form, "btnCalculatedField");
                // The popup handler is called with no sender, so the grid it looks at comes from
                // the form's focus; Activate opens the grid's tab pages and makes it the active
                // control before the focused row is set.
                Activate(form, grid);
                grid.FocusedRow = computed;
                Call(form, "popupMenu1_BeforePopup", null, new CancelEventArgs());
                Assert.True(racunskoPolje.Enabled);
                grid.FocusedRow = entered;
                Call(form, "popupMenu1_BeforePopup", null, new CancelEventArgs());
                Assert.False(racunskoPolje.Enabled);
            }
        }

        [Fact]
        public void ExportWritesOnlyTheTickedSections()
        {
            using (frmProspect form = CompanyProspectus())
            {
                // Rows in a section the header leaves unticked.
                form.dsProspect.Tables["bilans_uspeha_msfi"].Rows.Add(new DateTime(2023, 12, 31), 100m, 130m);
                string file = Path.Combine(folder, "Alfa_a.d._Beograd_Beta_broker_a.d..xml");
                SaveFileDialog dialog = (SaveFileDialog)Field(form, "saveFileDialog1");
                // The save dialog is never shown; its FileName is set here, as the user would set
                // it, and the FileOk handler reads it.
                dialog.FileName = file;

                Call(form, "saveFileDialog1_FileOk", dialog, new CancelEventArgs());

                XmlDocument export = new XmlDocument();
                export.Load(file);
                Assert.Equal("prospekt_preduzece", export.DocumentElement.Name);
                // Each ticked table holds the two years Fill adds, 2022 and 2023, so two elements
                // each are expected.
                Assert.Equal(2, export.DocumentElement.SelectNodes("bilans_uspeha_mse").Count);
                Assert.Equal(2, export.DocumentElement.SelectNodes("bilans_stanja_aktiva_mse").Count);
                Assert.Equal(0, export.DocumentElement.SelectNodes("bilans_uspeha_msfi").Count);
                Assert.Equal("Alfa a.d. Beograd", export.DocumentElement.SelectSingleNode("maticni_podaci/pun_naziv_izdavaoca").InnerText);
                // The export also makes the chosen file the form's current prospectus file.
                Assert.Equal(file, form.ProspectFile);
            }
        }

        [Fact]
        public void PrintShowsThePreviewPages()
        {
            using (frmProspect form = CompanyProspectus())
            {
                Call(form, "barBtnPrint_ItemClick", null, null);

                // The print handler returns with the preview still open, so the preview is found
                // among the open forms and must be the only one.
                frmPrint preview = Application.OpenForms.OfType<frmPrint>().Single();
                try
                {
                    List<Control> controls = Descendants(preview).ToList();
                    // Each preview page is one PictureBox, and the page-count label must state the
                    // same number.
                    int pages = controls.OfType<PictureBox>().Count();
                    Assert.True(pages > 1);
                    Assert.Contains(controls, c => c.Text == "Broj strana: " + pages);
                }
                finally
                {
                    // Closed in finally so a failed assertion does not leave a preview open, which
                    // would break the Single lookup in a later test.
                    preview.Close();
                }
            }
        }

        [Fact]
        public void SchemaReadThroughXmlFilterReaderKeepsTheStructureWithoutTheRules()
        {
            string schema = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "schema", "prospekt-preduzece.xsd");
            using (frmProspect form = new frmProspect())
            {
                // An empty DataSet, so that everything found afterwards comes from the loaded
                // schema.
                form.dsProspect = new DataSet();
                Call(form, "LoadProspectusStructure", schema);

                Assert.Equal("prospekt_preduzece", form.dsProspect.DataSetName);
                // Column types come from the schema: the header's section flags are booleans and
                // the statement amounts are decimals.
                Assert.Equal(typeof(bool), form.dsProspect.Tables["zaglavlje"].Columns["fabrike"].DataType);
                Assert.Equal(typeof(decimal), form.dsProspect.Tables["bilans_stanja_aktiva_mse"].Columns["stalna_imovina"].DataType);
            }
            // Confirms that the raw schema does contain bse attributes, so the loop below checks
            // that the filter drops them and does not pass because there is nothing to drop.
            Assert.Contains("bse:exists=", File.ReadAllText(schema));
            using (XmlReader reader = new XmlFilterReader(schema))
            {
                while (reader.Read())
                {
                    // MoveToNextAttribute walks every attribute of the current node; none may keep
                    // the bse prefix after filtering.
                    while (reader.MoveToNextAttribute())
                    {
                        Assert.NotEqual("bse", reader.Prefix);
                    }
                }
            }
        }

        /// <summary>
        /// A new company prospectus ("Preduzeća") with the header, the master data and two years of
        /// the mse statements, which are the only ticked sections.
        /// </summary>
        static frmProspect CompanyProspectus()
        {
            frmProspect form = new frmProspect();
            form.Show();
            Call(form, "Firma_ItemClick", null, null);
            // Fills the header, the master data and two years of the mse statements, and ticks
            // only those sections.
            SchemaTests.Fill(form.dsProspect);
            return form;
        }

        /// <summary>
        /// Opens the tab pages holding the control, as the user does, and makes it the active one.
        /// </summary>
        static void Activate(Form form, Control control)
        {
            // Walks up from the control to the form and selects every enclosing XtraTabPage in its
            // tab control, so pages nested inside other pages are opened too.
            for (Control parent = control; parent != null; parent = parent.Parent)
            {
                XtraTabPage page = parent as XtraTabPage;
                if (page != null)
                {
                    ((XtraTabControl)page.Parent).SelectedTabPage = page;
                }
            }
            form.ActiveControl = control;
        }

        /// <summary>
        /// Depth-first and lazy: each child is yielded before its own children, down to the deepest
        /// controls.
        /// </summary>
        static IEnumerable<Control> Descendants(Control control)
        {
            foreach (Control child in control.Controls)
            {
                yield return child;
                foreach (Control descendant in Descendants(child))
                {
                    yield return descendant;
                }
            }
        }
    }
}
