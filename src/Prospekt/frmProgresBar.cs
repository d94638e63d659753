using System;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using WindowsApplication1;

namespace Prospekt
{
    /// <summary>
    /// The update dialog. The user fills in the optional proxy settings and starts the check,
    /// which runs in the owner's UpdateApp; the owner reports the download here through progresBar
    /// and labelControl1. Closing the form cancels the download (the owner handles FormClosed).
    /// </summary>
    public partial class frmProgresBar : XtraForm
    {
        /// <summary>
        /// Raised by the start button when someone listens; the listener then runs the check with
        /// the proxy settings. Without a listener the button calls the owner's UpdateApp itself.
        /// </summary>
        public event EventHandler ProxySetEvent;

        private frmProspect prospectForm;

        public frmProgresBar(frmProspect owner)
        {
            InitializeComponent();

            this.prospectForm = owner;
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            if (ProxySetEvent != null)
            {
                ProxySetEvent(this, EventArgs.Empty);
            }
            else
            {
                prospectForm.UpdateApp((bool)UseProxy.EditValue, (bool)UsePassword.EditValue);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
