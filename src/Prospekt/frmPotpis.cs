/*
 * Lets the user pick a signing certificate and a signer role for an XML document, then hands those
 * choices back to the caller instead of signing here. The constructor keeps the document and role
 * names. Load fills the role list and the statement text from the document. Choosing a role fills
 * the name and shows or hides the statement, and the certificate button fills the certificate
 * labels. OK checks the input, works out the next signature number from the existing Signature
 * children and stores the role ID, name and certificate before closing. The caller reads them
 * afterwards through the EntityType, EntityName, SelectedCertificate and NextID properties.
 */
using DevExpress.XtraEditors;
using System;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using System.Xml;

namespace Prospekt
{
    public partial class frmPotpis : XtraForm
    {
        private const string signatureIDPrefix =  "signatureID";
        private const string signaturePropertiesIDPrefix = "signaturePropertiesID";
        /// <summary>
        /// Matches nodes that are neither a Signature element nor inside one, whatever their
        /// namespace prefix.
        /// </summary>
        public const string XPathString = "not(ancestor-or-self::*[local-name() = 'Signature'])";

        private XmlDocument document;
        /// <summary>
        /// Set only by a successful OK click. FormClosing reads it to choose between OK and Cancel.
        /// </summary>
        private bool signed = false;
        private SignedXmlWithAdditionalInfo signedXml;
        private int entityType;
        private string entityName;
        private X509Certificate2 selectedCertificate;
        private int nextID;
        /// <summary>
        /// Indexed by position in LoadSigners: 0 to 2 always, then 3 or 4 depending on which agent
        /// element the document has. The array needs at least five entries to cover both branches.
        /// </summary>
        public string[] signerRoles;

        public frmPotpis(XmlDocument document, string[] signerRolesNames)
        {
            this.document = document;
            this.signerRoles = signerRolesNames;
            InitializeComponent();
        }

        private void frmPotpis_Load(object sender, EventArgs e)
        {
            this.LoadSigners();
            LoadStatement();
        }

        private void LoadStatement()
        {
            try
            {
                // XmlNodeList's indexer returns null when nothing matches, so a missing element
                // fails on InnerText and ends up in the catch below.
                XmlElement xmlStatement = (XmlElement)document.DocumentElement.SelectNodes("izjave/izjava")[0];
                memoEditStatement.Text = xmlStatement.InnerText;
            }
            catch (Exception ex)
            {
                memoEditStatement.Text = "Greška!";
                XtraMessageBox.Show("Greška prilikom učitavanja izjave iz dokumenta:\n" + ex.ToString());
            }
        }

        private void LoadSigners()
        {
            try
            {
                // Cleared first so that repeated loads do not duplicate the roles.
                cbeVrstaLica.Properties.Items.Clear();

                // Each role pairs a fixed ID with the name at the matching signerRoles index and
                // defaults to the text of one header element. If an element is missing, the null
                // dereference jumps to the catch, and roles added before it stay in the list.
                XmlElement xmlIzvrsniDirektor = (XmlElement)document.DocumentElement.SelectNodes("zaglavlje/ovlasceno_lice_izjava")[0];
                Signer izvrsniDirektor = new Signer(1, signerRoles[0]);
                izvrsniDirektor.DefaultName = xmlIzvrsniDirektor.InnerText;
                cbeVrstaLica.Properties.Items.Add(izvrsniDirektor);

                XmlElement xmlOdgovFinansijskiPoslovi = (XmlElement)document.DocumentElement.SelectNodes("zaglavlje/odgovorno_lice_izjava")[0];
                Signer odgovFinansijskiPoslovi = new Signer(2, signerRoles[1]);
                odgovFinansijskiPoslovi.DefaultName = xmlOdgovFinansijskiPoslovi.InnerText;
                cbeVrstaLica.Properties.Items.Add(odgovFinansijskiPoslovi);

                XmlElement xmlSluzbenikZaUsklađivanje = (XmlElement)document.DocumentElement.SelectNodes("zaglavlje/ovlasceno_lice_prospekt")[0];
                Signer sluzbenikZaUsklađivanje = new Signer(3, signerRoles[2]);
                sluzbenikZaUsklađivanje.DefaultName = xmlSluzbenikZaUsklađivanje.InnerText;
                cbeVrstaLica.Properties.Items.Add(sluzbenikZaUsklađivanje);

                XmlNodeList xmlKorporativniAgent = document.DocumentElement.SelectNodes("maticni_podaci/naziv_korporativnog_agenta");
                // Only one agent role is offered: ID 4 when the corporate-agent element exists,
                // otherwise ID 5 from the alternative element.
                if (xmlKorporativniAgent.Count > 0)
                {
                    XmlElement KorporativniAgent = (XmlElement)document.DocumentElement.SelectNodes("maticni_podaci/naziv_korporativnog_agenta")[0];
                    Signer korporativniAgent = new Signer(4, signerRoles[3]);
                    korporativniAgent.DefaultName = KorporativniAgent.InnerText;
                    cbeVrstaLica.Properties.Items.Add(korporativniAgent);
                }
                else
                {
                    XmlElement AgentNaplate = (XmlElement)document.DocumentElement.SelectNodes("maticni_podaci/naziv_agenta_pokrovitelja_izdavaoca")[0];
                    Signer korporativniAgent = new Signer(5, signerRoles[4]);
                    korporativniAgent.DefaultName = AgentNaplate.InnerText;
                    cbeVrstaLica.Properties.Items.Add(korporativniAgent);
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show("Greška priliom čitanja naziva potpisnika: \n" + ex.ToString());
            }
        }

        private void cbeSertifikati_SelectedIndexChanged(object sender, EventArgs e)
        {
            X509Certificate2 uiCertificate = GetSelectedCertificate();
            if (uiCertificate == null)
                return;
            lblSubjekat.Text = uiCertificate.Subject;
            lblIzdavalac.Text = uiCertificate.IssuerName.Name;
            lblDatumIsteka.Text = uiCertificate.GetExpirationDateString();
            lblSeriskiBroj.Text = uiCertificate.SerialNumber;
        }

        private void btnOtkazi_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (!VerifyUserData())
                    return;
                // Computed before the role check below, so NextID is updated even if the method
                // then returns without signing.
                nextID = GetNextID();
                Signer signer = cbeVrstaLica.SelectedItem as Signer;
                if (signer == null)
                    return;
                this.entityType = signer.ID;
                this.entityName = txeNaziv.Text;
                // Returns the certificate that SetSelectedCertificate stored; VerifyUserData has
                // already ensured it is not null.
                this.selectedCertificate = GetSelectedCertificate();

                signed = true;

                // Close raises FormClosing, which turns signed = true into DialogResult.OK.
                this.Close();

            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.ToString());
            }
        }

        private bool VerifyUserData()
        {
            // selectedCertificate is set only through the certificate button, so the user must
            // pick one in this dialog even if the caller has set SelectedCertificate beforehand.
            if (this.selectedCertificate == null)
            {
                XtraMessageBox.Show("Morate da odaberete sertifikat za potpisivanje");
                return false;
            }
            // txeNaziv is disabled and gets its text only from the role's DefaultName, so a role
            // whose document element is empty cannot pass this check.
            if ((cbeVrstaLica.SelectedIndex < 0) || String.IsNullOrEmpty(txeNaziv.Text))
            {
                XtraMessageBox.Show("Morate da popunite polja za potpisnika");
                return false;
            }
            return true;
        }

        private X509Certificate2 GetSelectedCertificate()
        {
            return this.selectedCertificate;
        }

        private int GetNextID()
        {
            int highestID = 0;
            // Looks only at direct children of the root, with any namespace. For example, Ids
            // signatureID2 and signatureID7 give 8, and a document with no signatures gives 1.
            XmlNodeList existingSignatureNodes = this.document.DocumentElement.SelectNodes("*[local-name() = 'Signature']");

            foreach (XmlNode node in existingSignatureNodes)
            {
                XmlElement element = node as XmlElement;
                if (element == null)
                    continue;

                String val = element.Attributes["Id"].Value;
                // Strips the fixed prefix, so "signatureID7" gives 7. Ids without the prefix, or
                // that don't parse as an integer after it, are skipped and never raise the maximum.
                if (!val.StartsWith(signatureIDPrefix))
                    continue;
                val = val.Substring(signatureIDPrefix.Length);
                int intVal;
                if (int.TryParse(val, out intVal))
                {
                    if (intVal > highestID)
                        highestID = intVal;
                }
            }
            // NextID je sledeci slobodan ID koji ce biti dodeljen sledecem sertifikatu
            return highestID + 1;
        }

        private void frmPotpis_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Each close goes through here. The Cancel button, the window's close box and any
            // other close that happens before a successful OK all give Cancel.
            if (signed)
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            else
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        #region select certificates
        private void cbeVrstaLica_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbeVrstaLica.SelectedIndex < 0)
                return;
            Signer signer = cbeVrstaLica.SelectedItem as Signer;
            if (signer == null)
                return;
            // Roles 1 and 2 show the statement group; roles 3 to 5 hide it.
            if (signer.ID <= 2)
                groupControlIzjava.Visible = true;
            else
                groupControlIzjava.Visible = false;
            // Replaces whatever name is shown with the role's default each time the selection
            // changes.
            txeNaziv.Text = signer.DefaultName;
        }

        private void btnSelectCertificate_Click(object sender, EventArgs e)
        {
            // The current user's personal store, opened read-only, without creating it if it does
            // not exist.
            X509Store certStore = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            certStore.Open(OpenFlags.OpenExistingOnly);

            X509Certificate2Collection signingCertificates = certStore.Certificates;

            // Keeps only certificates with a private key, since signing needs one. Stepping i back
            // after RemoveAt re-checks the item that slid into that slot. For example, with keys
            // [no, no, yes], index 0 is removed twice and the loop then keeps the last one.
            for (int i = 0; i < signingCertificates.Count; i++)
            {
                if (signingCertificates[i].HasPrivateKey != true)
                {
                    signingCertificates.RemoveAt(i);
                    i--;
                }
            }
            X509Certificate2Collection scollection = X509Certificate2UI.SelectFromCollection(signingCertificates, "Izaberite sertifikat", "Izaberite sertifikat za potpisivanje informatora", X509SelectionFlag.SingleSelection);

            // A cancelled or empty selection yields null, which clears any earlier choice and its
            // labels.
            X509Certificate2 uiCertificate = (scollection.Count > 0 ? scollection[0] : null);
            SetSelectedCertificate(uiCertificate);
        }

        /// <summary>
        /// Keeps the field and the four labels in step. Null blanks the labels, so the form never
        /// shows details of a certificate that is no longer selected.
        /// </summary>
        private void SetSelectedCertificate(X509Certificate2 certificate)
        {
            this.selectedCertificate = certificate;
            if (this.selectedCertificate != null)
            {
                lblSubjekat.Text = selectedCertificate.Subject;
                lblIzdavalac.Text = selectedCertificate.IssuerName.Name;
                lblDatumIsteka.Text = selectedCertificate.GetExpirationDateString();
                lblSeriskiBroj.Text = selectedCertificate.SerialNumber;
            }
            else
            {
                lblSubjekat.Text = "";
                lblIzdavalac.Text = "";
                lblDatumIsteka.Text = "";
                lblSeriskiBroj.Text = "";
            }
        }
        #endregion
    }
}
