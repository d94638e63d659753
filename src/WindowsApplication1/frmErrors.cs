using System;
using System.Collections.Generic;
using System.Windows.Forms;

using DevExpress.XtraEditors;

namespace WindowsApplication1
{
    /// <summary>
    /// Lists the validator's messages, one per line, in a read-only memo the user can scroll.
    /// </summary>
    public partial class frmErrors : XtraForm
    {
        public frmErrors(List<string> errors)
        {
            InitializeComponent();

            memoErrors.Text = string.Join(Environment.NewLine, errors.ToArray());
            lblCount.Text = "Broj grešaka: " + errors.Count.ToString();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
