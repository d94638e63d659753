using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Security.Cryptography.X509Certificates;
using System.Xml;
using System.Security.Cryptography;
using System.Security.Cryptography.Xml;

using DevExpress.XtraEditors;
using DevExpress.XtraWaitForm;
using DevExpress.XtraBars;


namespace Prospekt
{
    public partial class frmPrikazPotpisa : XtraForm
    {
        public bool FileSaved
        {
            get { return fileSaved; }
            set { fileSaved = value; }
        }
        public string ProspectusFilePath
        {
            get { return prospectusFilePath; }
            set { prospectusFilePath = value; }
        }

        const string signatureIDPrefix = "signatureID";
        const string signaturePropertiesIDPrefix = "signaturePropertiesID";
        /// <summary>
        /// XPath filter applied to the signed reference. It leaves every Signature element and its
        /// descendants out of the digest. That way, appending or deleting one signature does not
        /// change what the other signatures cover.
        /// </summary>
        public const string XPathString = "not(ancestor-or-self::*[local-name() = 'Signature'])";
        public static string[] signerRoles = 
        {
            "Ovlasćeno lice - Izjava",
            "Odgovorno lice - Izjava",
            "Ovlasćeno lice - Informator",
            "Korporativni agent",
            "Agent/pokrovitelj emisije"
        };

        SignatureElements signatureElements = new SignatureElements();

        private XmlDocument prospectXml;
        private bool fileSaved;
        private Dictionary<int, bool> obavezniPotpisi;
        private string prospectusFilePath;

        public frmPrikazPotpisa(string filePath)
        {
            InitializeComponent();

            prospectusFilePath = filePath;

            // Keys are signer role IDs, which are 1-based positions in signerRoles. Roles 1 and 3
            // are mandatory. A value becomes true once a signature with that role is listed, and
            // closing the form warns while any value is still false.
            obavezniPotpisi = new Dictionary<int, bool>() { { 1, false }, { 3, false } };
        }

        private void frmPotpis_Load(object sender, EventArgs e )
        {
            try
            {
                CentreWaitPanel();
                LoadXml( prospectusFilePath );
                ChangeUIAndLoadDocumentData(true);
            }
            catch (Exception ex)
            {
                ShowMessage(ex.ToString());
            }
        }

        /// <summary>
        /// Sets the UI loading state (which UI elements are active/inactive and the wait panel description),
        /// creates a new thread and loads the xmldocument data (signature elements) to the UI
        /// </summary>
        /// <param name="clearSignatures"></param>
        private void ChangeUIAndLoadDocumentData(bool clearSignatures)
        {
            // Loading and validating signatures can be slow, so this work runs on a worker thread.
            // SetWaitStatus and AddSignaturesToImageListBox marshal back to the UI thread
            // themselves.
            var thread = new Thread( () =>
                {
                    try
                    {
                        SetWaitStatus( true );
                        LoadXMLDocumentData( clearSignatures );
                    }
                    catch( Exception ex )
                    {
                        ShowMessage( ex.ToString() );
                    }
                    finally
                    {
                        SetWaitStatus( false );
                    }
                } );
            thread.Start();
        }

        /// <summary>
        /// For the given xml document it loads the signature xml elements to the signature elements list and to the UI
        /// </summary>
        /// <param name="clearSignature"></param>
        private void LoadXMLDocumentData(bool clearSignature)
        {
            // With clearSignatures false, entries already in the list are kept. Only signatures
            // that the list does not yet Contain are added.
            signatureElements.LoadXML( prospectXml, clearSignature );
            AddSignaturesToImageListBox();
        }

        /// <summary>
        /// Activates/Deactivates the UI elements and displays the wait panel
        /// </summary>
        /// <param name="status">UI loading status</param>
        /// <param name="description">Wait panel description</param>
        private void SetWaitStatus( bool status, string description = "Validacija potpisa..." )
        {
            // Called from worker threads as well as the UI thread. Invoke blocks until the UI
            // update is done, so the work that follows on the caller's thread sees a consistent UI
            // state.
            if( InvokeRequired )
            {
                Invoke( new MethodInvoker( () =>
                    {
                        SetWaitStatus( status, description );
                    }
                ) );
                return;
            }

            ilbSignatures.Enabled = !status;
            ilbSignatures.UseWaitCursor = status;
            lbxCertificates.Enabled = !status;
            lbxCertificates.UseWaitCursor = status;
            ppWaitPanel.Description = description;

            // Disables every toolbar button while busy, so sign, delete, verify and save cannot
            // overlap with a running worker.
            foreach( BarItemLink barItemLink in barMain.ItemLinks )
            {
                barItemLink.Item.Enabled = !status;
            }

            ppWaitPanel.Visible = status;
        }

        /// <summary>
        /// Gets the signature elements from the signature list and sets each incorrect signature to the UI as a X image and each correct signature as a V image
        /// </summary>
        private void AddSignaturesToImageListBox()
        {
            // Always rebuilds both the list box and the mandatory role flags from
            // signatureElements. Any change to that list must be followed by this call.
            if( InvokeRequired )
            {
                Invoke( new MethodInvoker( () =>
                    {
                        AddSignaturesToImageListBox();
                    }
                ) );
                return;
            }

            ilbSignatures.Items.Clear();
            // The keys are copied first because a Dictionary cannot be modified while its Keys
            // collection is being enumerated.
            var kolekcija = obavezniPotpisi.Keys.ToList();
            foreach (int k in kolekcija)
            {
                // Flags are reset before recounting, so a deleted mandatory signature turns its
                // flag back to false.
                obavezniPotpisi[k] = false;
            }
            foreach (SignatureElement signature in signatureElements.Signatures)
            {
                // Roles outside the mandatory set are listed but do not affect the close warning.
                if (obavezniPotpisi.ContainsKey(signature.SignerRoleID))
                {
                    obavezniPotpisi[signature.SignerRoleID] = true;
                }
                ilbSignatures.Items.Add( signature, signature.ImageIndex );
            }
        }

        /// <summary>
        /// Centers the wait panel horizontally and vertically within the ui form
        /// </summary>
        private void CentreWaitPanel()
        {
            ppWaitPanel.Left = (this.Width / 2) - (ppWaitPanel.Width / 2);
            ppWaitPanel.Top = (this.Height / 2) - (ppWaitPanel.Height / 2);
        }

        /// <summary>
        /// Loads a prospectus xml document from the file path
        /// </summary>
        /// <param name="filePath"></param>
        private void LoadXml( string filePath )
        {
            prospectXml = new XmlDocument();
            // Whitespace is kept as it is in the file, so signatures cover, and the file is saved
            // in, the form that other verifiers read.
            prospectXml.PreserveWhitespace = true;
            prospectXml.Load( filePath );
        }

        /// <summary>
        /// Gets the selected signature element from the UI
        /// </summary>
        /// <returns>Selected signature element</returns>
        private SignatureElement GetSelectedSignature()
        {
            int selectedIndex = ilbSignatures.SelectedIndex;
            if( selectedIndex < 0 )
                return null;

            SignatureElement signature = ilbSignatures.Items[selectedIndex].Value as SignatureElement;

            return signature;
        }

        /// <summary>
        /// Displays the selected certificate in the native Windows Cryptography dialog
        /// </summary>
        private void lbxCertificates_DoubleClick(object sender, EventArgs e)
        {
            CertificateElement selectedCertificate = lbxCertificates.SelectedItem as CertificateElement;
            if( selectedCertificate == null )
                return;

            X509Certificate2UI.DisplayCertificate( selectedCertificate.Certificate );
        }

        /// <summary>
        /// Creates and opens a signing form and ads a new signature to the document after the signing is completed
        /// </summary>
        private void bbtnSign_ItemClick(object sender, ItemClickEventArgs e)
        {
            var signingForm = new frmPotpis( prospectXml, signerRoles );
            if( signingForm.ShowDialog( this ) == DialogResult.OK )
            {
                // Signing may wait on a smart card or token, so it runs off the UI thread. The
                // dialog's values are read after it has closed.
                Action action = () => AddNewSignature( signingForm );
                var signingThread = new Thread( new ThreadStart( action ) );
                signingThread.Start();
            }
            signingForm.Dispose();
        }

        /// <summary>
        /// Adds a new signature to the xml document and saves it to a file
        /// </summary>
        /// <param name="signatureForm">User entry form</param>
        private void AddNewSignature( frmPotpis signatureForm )
        {
            try
            {
                SetWaitStatus( true, "Kreiranje potpisa..." );

                // A null result means the error was already shown to the user. Nothing is appended
                // or saved in that case.
                XmlElement signature = CreateSignatureElement( signatureForm.NextID, signatureForm.SelectedCertificate, signatureForm.EntityName, signatureForm.EntityType );
                if( signature != null )
                {
                    // ImportNode makes the element owned by prospectXml before it is appended. The
                    // signature goes in as a direct child of the root, which is where
                    // SignatureElements.LoadXML looks for signatures.
                    prospectXml.DocumentElement.AppendChild( prospectXml.ImportNode( signature, true ) );
                    // The file is saved right away. Adding a signature overwrites the file at
                    // ProspectusFilePath without asking.
                    SaveProspect();
                    LoadXMLDocumentData( false );
                }
            }
            catch( CryptographicException ex )
            {
                // The match is on the exact message text, including the trailing CRLF. Any other
                // wording falls through to the generic message.
                if( ex.Message == "The keyset is not defined.\r\n" )
                {
                    XtraMessageBox.Show( "Aplikacija ne može da pristupi ključu za potpisivanje. Proverite da li su kartica ili token ispravno povezani sa računarom." );
                }
                else
                {
                    ShowMessage( ex.ToString() );
                }
            }
            catch( Exception ex )
            {
                ShowMessage( ex.ToString() );
            }
            finally
            {
                SetWaitStatus( false );
            }
        }

        /// <summary>
        /// Creates a new signature element using input parameters
        /// </summary>
        /// <param name="nextID">Next valid ID for a signature element</param>
        /// <param name="selectedCertificate">Certificate used to sign the document</param>
        /// <param name="signerName">Name of the signer</param>
        /// <param name="signerRole">Signer's role (as a number)</param>
        /// <returns>New signature xml element</returns>
        private XmlElement CreateSignatureElement(int nextID, X509Certificate2 selectedCertificate, string signerName, int signerRole)
        {
            try
            {
                // Both IDs share the same number, e.g. nextID 3 gives "signatureID3" and
                // "signaturePropertiesID3". nextID must therefore be unused in the document.
                string signatureID = signatureIDPrefix + nextID;
                string signaturePropertiesID = signaturePropertiesIDPrefix + nextID;
				SignedXmlWithAdditionalInfo signer = new SignedXmlWithAdditionalInfo( prospectXml, signatureID, signaturePropertiesID );
				
                signer.AddReferenceWithXpathTransform( XPathString );

                // Valid roles are 1 to signerRoles.Length, which is 1 to 5. The role is checked
                // after the reference is added but before any properties are set.
                if( signerRole > signerRoles.Length || signerRole < 1)
                {
                    ShowMessage("Greška prilikom kreiranja potpisa: \n Vrsta lica nije odgovarajuća");
                    return null;
                }

                signer.PropertiesNamespace = "http://www.stockexchange.example";
                signer.AddSigner( signerName );
                signer.AddSignerRole( signerRole.ToString() );
                // The role is stored both as a number and as its name. For example, role 3 maps to
                // signerRoles[2], "Ovlasćeno lice - Informator". Reordering signerRoles changes
                // the names written for existing role numbers and changes which roles count as
                // mandatory.
                signer.AddSignerRoleName( signerRoles[signerRole - 1] );
                signer.AddTimeStamp();

                // The certificate must be set before ComputeSignature, which uses its key. A
                // missing keyset surfaces there as a CryptographicException.
                signer.SetCertificate(selectedCertificate);

                signer.ComputeSignature();
                XmlElement signature = signer.GetXml();

                return signature;
            }
            catch( CryptographicException ex )
            {
                if( ex.Message == "The keyset is not defined.\r\n" )
                {
                    ShowMessage( "Aplikacija ne može da pristupi ključu za potpisivanje. Proverite da li su kartica ili token ispravno povezani sa računarom." );
                    return null;
                }
                else throw ex;
            }
        }



		/// <summary>
		/// Opens a save file dialog, saves the prospectus file to the given location if specified 
		/// and sets the fileSaved variable to true
		/// </summary>
		private void bbtnSave_ItemClick(object sender, ItemClickEventArgs e)
		{
			var saveFileDialog = new SaveFileDialog();
			saveFileDialog.Filter = "XML Exchange Informator | *.xml";
			saveFileDialog.FileName = prospectusFilePath;
			if( saveFileDialog.ShowDialog() == DialogResult.OK )
			{
				prospectXml.Save( saveFileDialog.FileName );
                // Later automatic saves after signing or deleting go to the newly chosen path.
                prospectusFilePath = saveFileDialog.FileName;
				fileSaved = true;
			}
		}

        /// <summary>
        /// Displays a warning message, than deletes the signature element from the xml document
        /// and reloads the signature elements and the signature UI list
        /// </summary>
        private void bbtnDelete_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                SignatureElement signature = GetSelectedSignature();
                if( signature == null )
                    return;

                string message = $"Da li ste sigurni da želite da obrišete potpis:\n{signature.ToString() }";
                bool result = ShowQuestion( message );
                if( !result )
                    return;

                XmlElement xmlSignature = signature.SignatureXMLElement;
                // The element is removed from the XML first and then from the list, so the two
                // stay in step before the file is saved.
                xmlSignature.ParentNode.RemoveChild( xmlSignature );
                signatureElements.RemoveElement( signature );

                SaveProspect();

                AddSignaturesToImageListBox();
            }
            catch (Exception ex)
            {
                ShowMessage("Greška prilikom brisanja potpisa: \n" + ex.ToString());
            }
        }

        /// <summary>
        /// Saves the prospect xml document to a file and sets the fileSaved flag to true
        /// </summary>
        private void SaveProspect()
		{
            // This overwrites the file the form was opened with, or the last path chosen in the
            // save dialog.
            prospectXml.Save( ProspectusFilePath );
            fileSaved = true;
        }

        /// <summary>
        /// Displays a message box with a message
        /// </summary>
        /// <param name="message"></param>
        private void ShowMessage( string message )
        {
            if( InvokeRequired )
            {
                Invoke( new MethodInvoker( () =>
                    {
                        ShowMessage( message );
                    } ) );
            }
            else
                XtraMessageBox.Show( message );
        }

        /// <summary>
        /// Displays a question dialog with the main form text as a title
        /// </summary>
        /// <param name="message">Question message</param>
        /// <returns>If User selected Yes, returns true, otherwise false</returns>
        private bool ShowQuestion( string message )
        {
            return ShowQuestion( Text, message );
        }

        /// <summary>
        /// Displays a question dialog using the message and title
        /// </summary>
        /// <param name="title">Title of the dialog</param>
        /// <param name="message">Question message</param>
        /// <returns>If User selected Yes, returns true, otherwise false</returns>
        private bool ShowQuestion( string title, string message )
        {
            return MessageBox.Show( message, title, MessageBoxButtons.YesNo ) == DialogResult.Yes;
        }

        /// <summary>
        /// Creates a new thread which goes through the signature list and displays if each signature is valid or not
        /// </summary>
        private void bbtnVerify_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Runs on a worker thread for the same reason as loading. The result message is shown
            // only after the wait state is cleared.
            var thread = new Thread( ValidateSignaturesAndUpdateUI );
            thread.Start();
        }

        /// <summary>
        /// Validates the signatures and updates the UI with all changes
        /// </summary>
        private void ValidateSignaturesAndUpdateUI()
        {
            SetWaitStatus( true );

            string message = ValidateSignatures();
            AddSignaturesToImageListBox();

            SetWaitStatus( false );

            ShowMessage( message );
        }

        /// <summary>
        /// Goes through each signature element in the signature list and verifies it,
        /// if any signature is not valid, returns an invalid message
        /// </summary>
        /// <returns>A message about the entire verification status</returns>
        private string ValidateSignatures()
        {
            try
            {
                string result = "";
                bool allSignaturesValid = true;

                foreach( SignatureElement signature in signatureElements.Signatures )
                {
                    // Each signature is verified against the whole current document. Its result
                    // also updates the image shown in the list.
                    if( !signature.VerifySignature( prospectXml ) )
                    {
                        result += "Potpis: '" + signature.ToString() + "' nije validan \n";
                        allSignaturesValid = false;
                    }
                }

                // When nothing failed, the message tells an empty document apart from one where
                // every signature is valid.
                if( allSignaturesValid )
                {
                    if( signatureElements.Count() == 0 )
                        result = "Nema potpisa na dokumentu";
                    else
                        result = "Svi potpisi su validni";
                }

                return result;
            }
            catch( Exception ex )
            {
                return "Greška priliokm verifikacije potpisa: \n" + ex.ToString();
            }
        }

        /// <summary>
        /// Gets the selected signature from the UI list - sets (binds) all relevant signature information on the UI
        /// </summary>
        private void ilbSignatures_SelectedIndexChanged(object sender, EventArgs e)
        {
            SignatureElement signature = GetSelectedSignature();
            if( signature == null )
            {
                // Clears the detail panes when nothing is selected. This also happens after the
                // list is rebuilt.
                lbxCertificates.DataSource = null;
                txeStatus.EditValue = "";
                return;
            }

            lbxCertificates.DataSource = signature.Certificates;
            txeStatus.EditValue = signature.DisplayString + "\r\n\r\n" + signature.ValidatorMessage;
        }

        private void frmPrikazPotpisa_Resize(object sender, EventArgs e)
        {
            CentreWaitPanel();
        }

        private void frmPrikazPotpisa_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The question is asked only while a mandatory role lacks a signature. Answering No
            // keeps the form open.
            if (obavezniPotpisi.ContainsValue(false) && !ShowQuestion("Dokument je VALIDAN SAMO UKOLIKO su i Izjava i celokupan informator potpisani od strane lica ovlašćenih za zastupanje izdavaoca!\nDa li ste sigurni da želite da zatvorite prozor?"))
            {
                e.Cancel = true;
            }
        }
    }

    /// <summary>
    /// Contains a collection of signature elements
    /// </summary>
    class SignatureElements
    {
        List<SignatureElement> signatures = new List<SignatureElement>();

        /// <summary>
        /// Signature element list
        /// </summary>
        internal List<SignatureElement> Signatures
        {
            get { return signatures; }
        }

        /// <summary>
        /// Loads a signature element list from an already loaded prospectus xml document
        /// </summary>
        /// <param name="document">Prospectus xml document</param>
        /// <param name="clearList">If set to true, the existing list will be cleared, otherwise no</param>
        public void LoadXML( XmlDocument document, bool clearList = true )
        {
            if( clearList )
            {
                signatures.Clear();
            }

            // Only Signature elements that are direct children of the root are read. The
            // local-name match ignores namespace prefixes.
            XmlNodeList signatureNodes = document.DocumentElement.SelectNodes( "*[local-name() = 'Signature']" );
            foreach( XmlNode node in signatureNodes )
            {
                XmlElement xmlSignatureElement = node as XmlElement;
                // Elements are the only expected nodes here. Anything else aborts loading with an
                // error.
                if( xmlSignatureElement == null )
                    throw new System.Exception( "Greska prilikom citanja potpisa iz fajla" );

                SignatureElement signatureElement = new SignatureElement( xmlSignatureElement, document );

                // On a full reload every element is added. On an incremental reload duplicates are
                // skipped, using SignatureElement's equality.
                if( clearList || !signatures.Contains( signatureElement ) )
                    signatures.Add( signatureElement );
            }
        }

        /// <summary>
        /// Returns the number of signatures in the signature list
        /// </summary>
        /// <returns></returns>
        public int Count()
        {
            return signatures.Count;
        }

        /// <summary>
        /// Removes a given signature element from the signature list
        /// </summary>
        /// <param name="element"></param>
        public void RemoveElement( SignatureElement element )
        {
            signatures.Remove( element );
        }
    }    
}
