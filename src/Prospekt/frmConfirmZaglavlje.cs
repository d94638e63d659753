using System;
using System.Data;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraVerticalGrid.Rows;

namespace Prospekt
{
    /// <summary>
    /// Shows the header record of the prospectus so the user can tick which sections go into the
    /// export. The grid edits the header table itself, so the ticks are what CreateFromHeader reads
    /// afterwards. Confirming raises EventConfirm with "OK" as sender; cancelling closes the form
    /// without raising it and takes the ticks back.
    /// </summary>
    public partial class frmConfirmZaglavlje : XtraForm
    {
        public event EventHandler EventConfirm;

        private bool confirmed = false;

        public frmConfirmZaglavlje(object dataSource)
        {
            InitializeComponent();

            vGridZaglavlje.DataSource = dataSource;
            foreach (BaseRow row in vGridZaglavlje.Rows)
            {
                row.Properties.Caption = GetCaption(row.Properties.FieldName);
            }
            // The row headers get the width of the longest caption, and the form grows to show them.
            vGridZaglavlje.RowHeaderWidth = WindowsApplication1.frmProspect.MinRowHeaderWidth(vGridZaglavlje);
            Width += Math.Max(0, vGridZaglavlje.RowHeaderWidth + vGridZaglavlje.RecordWidth + SystemInformation.VerticalScrollBarWidth - vGridZaglavlje.ClientSize.Width);
        }

        /// <summary>
        /// "bilans_stanja_aktiva_msfi" becomes "Bilans stanja aktiva msfi".
        /// </summary>
        private string GetCaption(string fieldName)
        {
            if (string.IsNullOrEmpty(fieldName))
                return string.Empty;
            string caption = fieldName.Replace("_", " ");
            return caption.Substring(0, 1).ToUpper() + caption.Substring(1);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The ticked value still in the editor is committed to the header table first.
            vGridZaglavlje.CloseEditor();
            vGridZaglavlje.UpdateFocusedRecord();
            confirmed = true;
            if (EventConfirm != null)
            {
                EventConfirm("OK", EventArgs.Empty);
            }
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void frmConfirmZaglavlje_FormClosed(object sender, FormClosedEventArgs e)
        {
            DataTable zaglavlje = vGridZaglavlje.DataSource as DataTable;
            if (!confirmed && zaglavlje != null)
            {
                vGridZaglavlje.CloseEditor();
                zaglavlje.RejectChanges();
            }
        }
    }
}
