using System;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Xml;

namespace Prospekt
{
    /// <summary>
    /// XML-DSig signature of a prospectus document that also signs the signer's name, role and
    /// signing time. They are kept in a SignatureProperties element inside an Object of the
    /// signature, and that Object is referenced from SignedInfo, so changing them breaks the
    /// signature.
    /// </summary>
    public class SignedXmlWithAdditionalInfo : SignedXml
    {
        internal const string SignerElementName = "Signer";
        internal const string SignerRoleElementName = "SignerRole";
        internal const string SignerRoleNameElementName = "SignerRoleName";
        internal const string TimeStampElementName = "TimeStamp";

        private readonly string signatureId;
        private readonly string signaturePropertiesId;
        private string propertiesNamespace;

        private XmlDocument propertiesDocument;
        private XmlElement signatureProperty;
        private DataObject propertiesObject;

        /// <summary>
        /// Namespace of the elements that AddSigner, AddSignerRole, AddSignerRoleName and
        /// AddTimeStamp write. It must be set before the first of them is called.
        /// </summary>
        public string PropertiesNamespace
        {
            get { return propertiesNamespace; }
            set { propertiesNamespace = value; }
        }

        /// <summary>
        /// Creates a signature over the prospectus document
        /// </summary>
        /// <param name="document">Prospectus xml document the signature will be appended to</param>
        /// <param name="signatureId">Id of the Signature element</param>
        /// <param name="signaturePropertiesId">Id of the Object that holds the signature properties</param>
        public SignedXmlWithAdditionalInfo( XmlDocument document, string signatureId, string signaturePropertiesId )
            : base( document )
        {
            this.signatureId = signatureId;
            this.signaturePropertiesId = signaturePropertiesId;

            Signature.Id = signatureId;
            SignedInfo.SignatureMethod = XmlDsigRSASHA256Url;
        }

        /// <summary>
        /// Adds a reference to the whole document, filtered by the XPath expression. Nodes for
        /// which the expression is false are left out of the digest.
        /// </summary>
        /// <param name="xpath">XPath filter expression</param>
        public void AddReferenceWithXpathTransform( string xpath )
        {
            XmlDocument transformDocument = new XmlDocument();
            XmlElement xpathElement = transformDocument.CreateElement( "XPath", XmlDsigNamespaceUrl );
            xpathElement.InnerText = xpath;
            transformDocument.AppendChild( xpathElement );

            XmlDsigXPathTransform transform = new XmlDsigXPathTransform();
            transform.LoadInnerXml( transformDocument.ChildNodes );

            Reference reference = new Reference( "" );
            reference.DigestMethod = XmlDsigSHA256Url;
            reference.AddTransform( transform );
            AddReference( reference );
        }

        /// <summary>
        /// Adds the signer's name to the signature properties
        /// </summary>
        public void AddSigner( string signerName )
        {
            AddProperty( SignerElementName, signerName );
        }

        /// <summary>
        /// Adds the signer's role number to the signature properties
        /// </summary>
        public void AddSignerRole( string signerRole )
        {
            AddProperty( SignerRoleElementName, signerRole );
        }

        /// <summary>
        /// Adds the name of the signer's role to the signature properties
        /// </summary>
        public void AddSignerRoleName( string signerRoleName )
        {
            AddProperty( SignerRoleNameElementName, signerRoleName );
        }

        /// <summary>
        /// Adds the current local time, with its UTC offset, to the signature properties
        /// </summary>
        public void AddTimeStamp()
        {
            AddProperty( TimeStampElementName, XmlConvert.ToString( DateTime.Now, XmlDateTimeSerializationMode.Local ) );
        }

        /// <summary>
        /// Sets the certificate whose private key signs the document. The certificate is put
        /// into KeyInfo so the signature can be verified with it.
        /// </summary>
        /// <param name="certificate">Certificate with a private key</param>
        public void SetCertificate( X509Certificate2 certificate )
        {
            if( certificate == null )
                throw new ArgumentNullException( "certificate" );
            if( !certificate.HasPrivateKey )
                throw new CryptographicException( "Sertifikat nema privatni ključ." );

            AsymmetricAlgorithm key = certificate.GetRSAPrivateKey();
            if( key == null )
                key = certificate.PrivateKey;
            SigningKey = key;

            KeyInfo keyInfo = new KeyInfo();
            keyInfo.AddClause( new KeyInfoX509Data( certificate ) );
            KeyInfo = keyInfo;
        }

        /// <summary>
        /// Appends one property element to the SignatureProperty. The first call creates the
        /// Object with the SignatureProperties element and the reference to it.
        /// </summary>
        private void AddProperty( string name, string value )
        {
            if( signatureProperty == null )
                CreatePropertiesObject();

            XmlElement property = propertiesDocument.CreateElement( name, propertiesNamespace );
            property.InnerText = value;
            signatureProperty.AppendChild( property );

            // The Object keeps the nodes given to it and copies them when the signature is built;
            // setting them again keeps it in step with the added property.
            propertiesObject.Data = propertiesDocument.ChildNodes;
        }

        private void CreatePropertiesObject()
        {
            propertiesDocument = new XmlDocument();
            XmlElement signatureProperties = propertiesDocument.CreateElement( "SignatureProperties", XmlDsigNamespaceUrl );
            propertiesDocument.AppendChild( signatureProperties );

            signatureProperty = propertiesDocument.CreateElement( "SignatureProperty", XmlDsigNamespaceUrl );
            signatureProperty.SetAttribute( "Target", "#" + signatureId );
            signatureProperties.AppendChild( signatureProperty );

            propertiesObject = new DataObject();
            propertiesObject.Id = signaturePropertiesId;
            propertiesObject.Data = propertiesDocument.ChildNodes;
            AddObject( propertiesObject );

            Reference reference = new Reference( "#" + signaturePropertiesId );
            reference.Type = XmlDsigNamespaceUrl + "Object";
            reference.DigestMethod = XmlDsigSHA256Url;
            AddReference( reference );
        }
    }
}
