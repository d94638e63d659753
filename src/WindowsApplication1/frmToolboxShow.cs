using System;
using System.Windows.Forms;

using DevExpress.XtraEditors;

namespace WindowsApplication1
{
    /// <summary>
    /// Shows the formula (DataColumn.Expression) of a computed row, read-only.
    /// </summary>
    public partial class frmToolboxShow : XtraForm
    {
        public frmToolboxShow(string expression)
        {
            InitializeComponent();

            memoExpression.Text = expression;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
