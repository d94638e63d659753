using System;
using System.Windows.Forms;

using DevExpress.XtraEditors;

namespace Prospekt
{
    /// <summary>
    /// Shows the information about the open prospectus: issuer, file dates, prospectus type and
    /// the file path.
    /// </summary>
    public partial class frmProspectPropeties : XtraForm
    {
        public frmProspectPropeties(string nazivIzdavaoca, string createDate, string modifyDate, string vrstaInformatora, string filePath)
        {
            InitializeComponent();

            lblNazivIzdavaoca.Text = nazivIzdavaoca;
            lblDatumKreiranja.Text = createDate;
            lblDatumIzmene.Text = modifyDate;
            lblVrstaInformatora.Text = vrstaInformatora;
            lblPutanja.Text = filePath;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
