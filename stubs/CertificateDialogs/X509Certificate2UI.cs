// Stand-in for Windows' certificate selection and display dialogs (X509Certificate2UI), built on System.Windows.Forms.
using System.Drawing;
using System.Globalization;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;

namespace Prospekt
{
    /// <summary>
    /// Certificate dialogs with the framework's X509Certificate2UI methods the program calls.
    /// Code in namespace Prospekt finds this class before the framework's one.
    /// </summary>
    public static class X509Certificate2UI
    {
        /// <summary>
        /// Lets the user pick certificates from the collection
        /// </summary>
        /// <param name="certificates">Certificates offered</param>
        /// <param name="title">Dialog title</param>
        /// <param name="message">Text above the list</param>
        /// <param name="selectionFlag">Single or multiple selection</param>
        /// <returns>The chosen certificates; an empty collection when the dialog is cancelled</returns>
        public static X509Certificate2Collection SelectFromCollection( X509Certificate2Collection certificates, string title, string message, X509SelectionFlag selectionFlag )
        {
            X509Certificate2Collection selected = new X509Certificate2Collection();

            // Windows' own selection dialog lists more columns, such as intended purposes. This
            // stub shows only subject name, issuer name and expiry date in a plain ListView, and
            // it preselects the first certificate.
            using( Form form = CreateForm( title, 640, 360 ) )
            {
                Label lblMessage = new Label();
                lblMessage.Text = message;
                lblMessage.Dock = DockStyle.Top;
                lblMessage.Height = 30;

                ListView lvCertificates = new ListView();
                lvCertificates.Dock = DockStyle.Fill;
                lvCertificates.View = View.Details;
                lvCertificates.FullRowSelect = true;
                lvCertificates.HideSelection = false;
                lvCertificates.MultiSelect = selectionFlag == X509SelectionFlag.MultiSelection;
                lvCertificates.Columns.Add( "Izdat za", 220 );
                lvCertificates.Columns.Add( "Izdavalac", 220 );
                lvCertificates.Columns.Add( "Važi do", 120 );
                foreach( X509Certificate2 certificate in certificates )
                {
                    ListViewItem item = new ListViewItem( new string[]
                        {
                            certificate.GetNameInfo( X509NameType.SimpleName, false ),
                            certificate.GetNameInfo( X509NameType.SimpleName, true ),
                            certificate.NotAfter.ToString( "dd.MM.yyyy", CultureInfo.InvariantCulture )
                        } );
                    item.Tag = certificate;
                    lvCertificates.Items.Add( item );
                }
                if( lvCertificates.Items.Count > 0 )
                    lvCertificates.Items[0].Selected = true;

                Button btnShow = new Button();
                btnShow.Text = "Prikaži sertifikat";
                btnShow.Width = 130;
                btnShow.Click += ( sender, e ) =>
                {
                    if( lvCertificates.SelectedItems.Count > 0 )
                        DisplayCertificate( (X509Certificate2)lvCertificates.SelectedItems[0].Tag );
                };

                lvCertificates.DoubleClick += ( sender, e ) =>
                {
                    if( lvCertificates.SelectedItems.Count > 0 )
                        form.DialogResult = DialogResult.OK;
                };

                FlowLayoutPanel buttons = CreateButtonPanel( form, true );
                buttons.Controls.Add( btnShow );

                form.Controls.Add( lvCertificates );
                form.Controls.Add( lblMessage );
                form.Controls.Add( buttons );

                if( form.ShowDialog() == DialogResult.OK )
                {
                    foreach( ListViewItem item in lvCertificates.SelectedItems )
                        selected.Add( (X509Certificate2)item.Tag );
                }
            }

            return selected;
        }

        /// <summary>
        /// Shows the certificate's subject, issuer, validity and serial number
        /// </summary>
        public static void DisplayCertificate( X509Certificate2 certificate )
        {
            // Windows' certificate display has General, Details and Certification Path tabs. This
            // stub shows only five text fields: subject, issuer, the two validity dates and the
            // serial number, with no chain or extensions.
            using( Form form = CreateForm( "Sertifikat", 560, 300 ) )
            {
                TableLayoutPanel table = new TableLayoutPanel();
                table.Dock = DockStyle.Fill;
                table.ColumnCount = 2;
                table.ColumnStyles.Add( new ColumnStyle( SizeType.Absolute, 110 ) );
                table.ColumnStyles.Add( new ColumnStyle( SizeType.Percent, 100 ) );
                table.Padding = new Padding( 8 );

                AddRow( table, "Izdat za:", certificate.Subject );
                AddRow( table, "Izdavalac:", certificate.Issuer );
                AddRow( table, "Važi od:", certificate.NotBefore.ToString( "dd.MM.yyyy HH:mm:ss", CultureInfo.InvariantCulture ) );
                AddRow( table, "Važi do:", certificate.NotAfter.ToString( "dd.MM.yyyy HH:mm:ss", CultureInfo.InvariantCulture ) );
                AddRow( table, "Serijski broj:", certificate.SerialNumber );

                form.Controls.Add( table );
                form.Controls.Add( CreateButtonPanel( form, false ) );
                form.ActiveControl = (Control)form.AcceptButton;
                form.ShowDialog();
            }
        }

        private static Form CreateForm( string title, int width, int height )
        {
            Form form = new Form();
            form.Text = title;
            form.ClientSize = new Size( width, height );
            form.StartPosition = FormStartPosition.CenterParent;
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.MinimizeBox = false;
            form.MaximizeBox = false;
            form.ShowInTaskbar = false;
            return form;
        }

        /// <summary>
        /// Adds the bottom row with "U redu" and, if asked, "Otkaži"
        /// </summary>
        private static FlowLayoutPanel CreateButtonPanel( Form form, bool withCancel )
        {
            FlowLayoutPanel buttons = new FlowLayoutPanel();
            buttons.Dock = DockStyle.Bottom;
            buttons.FlowDirection = FlowDirection.RightToLeft;
            buttons.Height = 36;

            if( withCancel )
            {
                Button btnCancel = new Button();
                btnCancel.Text = "Otkaži";
                btnCancel.DialogResult = DialogResult.Cancel;
                buttons.Controls.Add( btnCancel );
                form.CancelButton = btnCancel;
            }

            Button btnOK = new Button();
            btnOK.Text = "U redu";
            btnOK.DialogResult = DialogResult.OK;
            buttons.Controls.Add( btnOK );
            form.AcceptButton = btnOK;
            if( !withCancel )
                form.CancelButton = btnOK;

            return buttons;
        }

        private static void AddRow( TableLayoutPanel table, string caption, string value )
        {
            Label lblCaption = new Label();
            lblCaption.Text = caption;
            lblCaption.AutoSize = true;

            TextBox txtValue = new TextBox();
            txtValue.Text = value;
            txtValue.ReadOnly = true;
            txtValue.BorderStyle = BorderStyle.None;
            txtValue.Dock = DockStyle.Fill;

            table.Controls.Add( lblCaption );
            table.Controls.Add( txtValue );
        }
    }
}
