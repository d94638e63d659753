/*
 * Handles editing and signing on the prospect form, using the shared dataset dsProspect, the
 * editEnabled flag and the ProspectFile path. Focus handlers on the vertical grids commit pending
 * edits in their bound tables. A context menu shows the formula behind a calculated column. An
 * edit command walks the whole control tree to make the grids editable. Signing needs a saved
 * prospect file: it saves or validates that file, opens the signature dialog on it, and reloads
 * whatever file the dialog writes.
 */
using DevExpress.XtraBars;
using DevExpress.XtraVerticalGrid;
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using System.Xml.Serialization;
using Prospekt;

namespace WindowsApplication1
{
    public partial class frmProspect : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        #region Ostalo

        /// <summary>
        /// Moving focus to another row calls AcceptChanges, which marks every row of the table
        /// Unchanged. The Contains check matters because the named-table indexer returns null when
        /// the loaded prospect has no such table. The other FocusedRowChanged handlers below follow
        /// the same pattern, each for its own table.
        /// </summary>
        private void vBilansStanja_FocusedRowChanged(object sender, DevExpress.XtraVerticalGrid.Events.FocusedRowChangedEventArgs e)
        {
            if (this.dsProspect.Tables.Contains("bilans_stanja_msfi"))
            {
                this.dsProspect.Tables["bilans_stanja_msfi"].AcceptChanges();
            }

        }

        private void vBilansStanjaAktivaMSE_FocusedRowChanged(object sender, DevExpress.XtraVerticalGrid.Events.FocusedRowChangedEventArgs e)
        {
            if (this.dsProspect.Tables.Contains("bilans_stanja_aktiva_mse"))
            {
                this.dsProspect.Tables["bilans_stanja_aktiva_mse"].AcceptChanges();
            }

        }

        private void vBilansStanjaPasivaMSE_FocusedRowChanged(object sender, DevExpress.XtraVerticalGrid.Events.FocusedRowChangedEventArgs e)
        {
            if (this.dsProspect.Tables.Contains("bilans_stanja_pasiva_mse"))
            {
                this.dsProspect.Tables["bilans_stanja_pasiva_mse"].AcceptChanges();
            }
        }

        /// <summary>
        /// This is the only focus handler that catches failures; any exception from AcceptChanges
        /// is only written to the console.
        /// </summary>
        private void vBilansUspehaMSE_FocusedRowChanged(object sender, DevExpress.XtraVerticalGrid.Events.FocusedRowChangedEventArgs e)
        {
            try
            {
                if (this.dsProspect.Tables.Contains("bilans_uspeha_mse"))
                {
                    this.dsProspect.Tables["bilans_uspeha_mse"].AcceptChanges();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

        }

        private void vBilansStanjaMSE_FocusedRowChanged(object sender, DevExpress.XtraVerticalGrid.Events.FocusedRowChangedEventArgs e)
        {
            if (this.dsProspect.Tables.Contains("bilans_stanja_mse"))
            {
                this.dsProspect.Tables["bilans_stanja_mse"].AcceptChanges();
            }
        }

        private void toolTipController1_BeforeShow(object sender, DevExpress.Utils.ToolTipControllerShowEventArgs e)
        {

        }

        #endregion

        /// <summary>
        /// Enables btnCalculatedField only when the focused vertical-grid row is bound to a
        /// DataTable column whose Expression is non-empty. The type test is exact, so a subclass of
        /// VGridControl does not match. When the active control is not a grid, the button keeps
        /// whatever state it had.
        /// </summary>
        private void popupMenu1_BeforePopup(object sender, EventArgs e)
        {
            try
            {
                if (this.ActiveControl.GetType().Equals(typeof(VGridControl)))
                {
                    VGridControl grid = (VGridControl)this.ActiveControl;
                    this.btnCalculatedField.Enabled = false;
                    // This assumes the grid's DataSource is a DataTable and the row's FieldName
                    // names one of its columns. If either fails, the exception is swallowed and
                    // the button stays disabled.
                    if (!string.IsNullOrEmpty(((System.Data.DataTable)grid.DataSource).Columns[grid.FocusedRow.Properties.FieldName].Expression))
                    {
                        this.btnCalculatedField.Enabled = true;
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Opens the focused row's column expression, read-only in meaning, in a modal
        /// frmToolboxShow dialog.
        /// </summary>
        private void btnCalculatedField_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                if (this.ActiveControl == null) return;

                VGridControl grid;
                // While a cell editor is open, focus sits in its TextBoxMaskBox, and the grid is
                // taken to be two parents up. A wrong guess throws an invalid cast, which the
                // empty catch ignores.
                if (this.ActiveControl.GetType().Equals(typeof(DevExpress.XtraEditors.TextBoxMaskBox)))
                {
                    grid = (VGridControl)this.ActiveControl.Parent.Parent;
                }
                else
                {
                    grid = (VGridControl)this.ActiveControl;
                }

                string expression = ((System.Data.DataTable)grid.DataSource).Columns[grid.FocusedRow.Properties.FieldName].Expression;

                frmToolboxShow formula = new frmToolboxShow(expression);
                formula.ShowDialog();
                // A form shown with ShowDialog is not disposed when it closes, so it is released
                // here.
                formula.Dispose();
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// A null or empty editor value is turned into DBNull, so a cleared cell is stored as a
        /// null column value rather than an empty string.
        /// </summary>
        private void vAkcije_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            if (e.Value == null || e.Value.Equals(string.Empty))
            {
                e.Value = DBNull.Value;
            }
        }

        private void vBilansStanjaAktivaKont2014_FocusedRowChanged(object sender, DevExpress.XtraVerticalGrid.Events.FocusedRowChangedEventArgs e)
        {
            if (this.dsProspect.Tables.Contains("bilans_stanja_aktiva_kont2014"))
            {
                this.dsProspect.Tables["bilans_stanja_aktiva_kont2014"].AcceptChanges();
            }
        }
        private void vBilansStanjaAktivaKont2018_FocusedRowChanged(object sender, DevExpress.XtraVerticalGrid.Events.FocusedRowChangedEventArgs e)
        {
            if (this.dsProspect.Tables.Contains("bilans_stanja_aktiva_kont2018"))
            {
                this.dsProspect.Tables["bilans_stanja_aktiva_kont2018"].AcceptChanges();
            }
        }

        private void vBilansStanjaAktivaKont2021_FocusedRowChanged(object sender, DevExpress.XtraVerticalGrid.Events.FocusedRowChangedEventArgs e)
        {
            if (this.dsProspect.Tables.Contains("bilans_stanja_aktiva_kont2021"))
            {
                this.dsProspect.Tables["bilans_stanja_aktiva_kont2021"].AcceptChanges();
            }
        }
        private void vBilansStanjaPasivaKont2014_FocusedRowChanged(object sender, DevExpress.XtraVerticalGrid.Events.FocusedRowChangedEventArgs e)
        {
            if (this.dsProspect.Tables.Contains("bilans_stanja_pasiva_kont2014"))
            {
                this.dsProspect.Tables["bilans_stanja_pasiva_kont2014"].AcceptChanges();
            }
        }

        private void vBilansStanjaPasivaKont2018_FocusedRowChanged(object sender, DevExpress.XtraVerticalGrid.Events.FocusedRowChangedEventArgs e)
        {
            if (this.dsProspect.Tables.Contains("bilans_stanja_pasiva_kont2018"))
            {
                this.dsProspect.Tables["bilans_stanja_pasiva_kont2018"].AcceptChanges();
            }
        }

        private void vBilansStanjaPasivaKont2021_FocusedRowChanged(object sender, DevExpress.XtraVerticalGrid.Events.FocusedRowChangedEventArgs e)
        {
            if (this.dsProspect.Tables.Contains("bilans_stanja_pasiva_kont2021"))
            {
                this.dsProspect.Tables["bilans_stanja_pasiva_kont2021"].AcceptChanges();
            }
        }
        private void vBilansUspehaKont2014_FocusedRowChanged(object sender, DevExpress.XtraVerticalGrid.Events.FocusedRowChangedEventArgs e)
        {
            if (this.dsProspect.Tables.Contains("bilans_uspeha_kont2014"))
            {
                this.dsProspect.Tables["bilans_uspeha_kont2014"].AcceptChanges();
            }
        }
        private void vBilansUspehaKont2018_FocusedRowChanged(object sender, DevExpress.XtraVerticalGrid.Events.FocusedRowChangedEventArgs e)
        {
            if (this.dsProspect.Tables.Contains("bilans_uspeha_kont2018"))
            {
                this.dsProspect.Tables["bilans_uspeha_kont2018"].AcceptChanges();
            }
        }

        private void vBilansUspehaKont2021_FocusedRowChanged(object sender, DevExpress.XtraVerticalGrid.Events.FocusedRowChangedEventArgs e)
        {
            if (this.dsProspect.Tables.Contains("bilans_uspeha_kont2021"))
            {
                this.dsProspect.Tables["bilans_uspeha_kont2021"].AcceptChanges();
            }
        }

        private void barButtonItem7_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Starts a new prospect of the municipal type.
            this.CreateNewProspect(ProspectType.prospekt_municipal);
        }

        private void vBilansStanjaKont2014_FocusedRowChanged(object sender, DevExpress.XtraVerticalGrid.Events.FocusedRowChangedEventArgs e)
        {
            if (this.dsProspect.Tables.Contains("bilans_stanja_kont2014"))
            {
                this.dsProspect.Tables["bilans_stanja_kont2014"].AcceptChanges();
            }
        }
        private void vBilansStanjaKont2018_FocusedRowChanged(object sender, DevExpress.XtraVerticalGrid.Events.FocusedRowChangedEventArgs e)
        {
            if (this.dsProspect.Tables.Contains("bilans_stanja_kont2018"))
            {
                this.dsProspect.Tables["bilans_stanja_kont2018"].AcceptChanges();
            }
        }

        private void barSetEditable_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.SetFormEditable(true);
        }

        /// <summary>
        /// Sets editEnabled, which barSignature reads to decide whether to offer saving. The
        /// barSetEditable button is disabled while the form is editable, so it only switches
        /// editing on, and row add and delete follow the editable state.
        /// </summary>
        void SetFormEditable(bool editable)
        {
            SetAllGridsEditable(this.Controls, editable);
            this.editEnabled = editable;
            this.barSetEditable.Enabled = !editable;
            this.btnAddRow.Enabled = editable;
            this.btnDeleteRow.Enabled = editable;
        }

        /// <summary>
        /// Depth-first walk over the control tree. Every exact VGridControl except vStatement, and
        /// every exact GridControl, gets the given Editable value. For a GridControl only its first
        /// view is changed, and it is treated as a GridView.
        /// </summary>
        void SetAllGridsEditable(Control.ControlCollection controls, bool editable)
        {
            foreach (Control ctrl in controls)
            {
                if (ctrl.GetType() == typeof(VGridControl))
                {
                    VGridControl g = (VGridControl)ctrl;
                    if (g == this.vStatement) continue; // na poseban nacin se regulise readonly za grid za informator
                    g.OptionsBehavior.Editable = editable;
                }
                else if (ctrl.GetType() == typeof(DevExpress.XtraGrid.GridControl))
                {
                    DevExpress.XtraGrid.GridControl g = (DevExpress.XtraGrid.GridControl)ctrl;
                    var view = g.ViewCollection[0] as DevExpress.XtraGrid.Views.Grid.GridView;
                    view.OptionsBehavior.Editable = editable;
                }

                // Recursion also goes into the children of grids and containers, so grids nested
                // in tabs or panels are reached.
                if (ctrl.Controls != null)
                {
                    SetAllGridsEditable(ctrl.Controls, editable);
                }
            }
        }

        /// <summary>
        /// Returns true only when the user picks Yes; No or closing the box gives false.
        /// </summary>
        bool ShowQuestion(string message, string title)
        {
            return System.Windows.Forms.DialogResult.Yes ==
                DevExpress.XtraEditors.XtraMessageBox
                .Show(message, title, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        private void barButtonItem8_ItemClick(object sender, ItemClickEventArgs e)
        {

        }

        /// <summary>
        /// Signs the file on disk, not the in-memory dataset. For example, with the form editable
        /// and the answer Yes, SaveAs runs first. With the answer No, the file on disk is
        /// validated, and unsaved edits are lost when the signed file is reloaded.
        /// </summary>
        private void barSignature_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Signing needs an existing file path; a new, never-saved prospect stops here with a
            // message.
            if (string.IsNullOrEmpty(this.ProspectFile))
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Prvo napravite i snimite informator.");
                return;
            }

            var saved = false;
            if (editEnabled && ShowQuestion("Ukoliko ne snimite prospekt izgubićete sve izmene posle potpisivanja.\nDa li želite da snimite prospekt?",
                "Potpisivanje prospekta"))
            {
                // A failed or cancelled SaveAs aborts signing, so nothing is signed unless the
                // save succeeded.
                if (!SaveAs()) return;
                saved = true;
            }

            // A file just written by SaveAs skips this check; otherwise the existing file must
            // pass ValidateProspect before the dialog opens.
            if (!saved && !ValidateProspect(new FileInfo(this.ProspectFile))) return;

            frmPrikazPotpisa form = new frmPrikazPotpisa(this.ProspectFile);
            form.ShowDialog(this);
            if (form.FileSaved)
            {
                // The dialog may write the signed prospect to a new path, so ProspectFile is
                // switched to it before LoadProspect reloads the form from that file.
                this.ProspectFile = form.ProspectusFilePath;
                LoadProspect();
            }
            form.Dispose();
        }

        /// <summary>
        /// Releases the designer's components container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
