using System;
using System.Collections.Generic;
using System.Globalization;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Xml;

namespace Prospekt
{
    /// <summary>
    /// One XML-DSig signature of a prospectus document: the signer, role and time read from its
    /// signature properties, its certificates, and the result of its last verification
    /// </summary>
    public class SignatureElement
    {
        const int imageValid = 0;
        const int imageNotValid = 1;
        const int imageNotChecked = 2;

        private XmlElement signatureXMLElement;
        private List<CertificateElement> certificates = new List<CertificateElement>();
        private string signerName = "";
        private int signerRoleID;
        private string signerRoleName = "";
        private string timeStamp = "";
        private string propertiesObjectId;
        private string signatureValue;
        private string readError;
        private int imageIndex = imageNotChecked;
        private string validatorMessage = "Potpis nije proveren.";

        /// <summary>
        /// Signature xml element in the prospectus document
        /// </summary>
        public XmlElement SignatureXMLElement
        {
            get { return signatureXMLElement; }
        }

        /// <summary>
        /// Certificates found in the signature's KeyInfo
        /// </summary>
        public List<CertificateElement> Certificates
        {
            get { return certificates; }
        }

        /// <summary>
        /// Signer's role number, a 1-based position in frmPrikazPotpisa.signerRoles; 0 when the
        /// signature has none
        /// </summary>
        public int SignerRoleID
        {
            get { return signerRoleID; }
        }

        /// <summary>
        /// Index in imageListValidOrNot: 0 valid, 1 not valid, 2 not checked yet
        /// </summary>
        public int ImageIndex
        {
            get { return imageIndex; }
        }

        /// <summary>
        /// Result of the last verification
        /// </summary>
        public string ValidatorMessage
        {
            get { return validatorMessage; }
        }

        /// <summary>
        /// Signer, role, signing time and certificate, one per line
        /// </summary>
        public string DisplayString
        {
            get
            {
                string display = "Potpisnik: " + signerName + "\r\n"
                    + "Vrsta lica: " + signerRoleName + " (" + signerRoleID + ")\r\n"
                    + "Vreme potpisivanja: " + FormatTimeStamp();
                if( certificates.Count > 0 )
                    display += "\r\nSertifikat: " + certificates[0].Certificate.Subject;
                return display;
            }
        }

        /// <summary>
        /// Reads a signature and verifies it against the document
        /// </summary>
        /// <param name="signature">Signature xml element, a child of the document's root</param>
        /// <param name="document">Prospectus xml document that holds the signature</param>
        public SignatureElement( XmlElement signature, XmlDocument document )
        {
            signatureXMLElement = signature;

            XmlElement signatureValueElement = FindChild( signature, "SignatureValue", SignedXml.XmlDsigNamespaceUrl );
            signatureValue = signatureValueElement == null ? signature.OuterXml : RemoveWhiteSpace( signatureValueElement.InnerText );

            try
            {
                SignedXml signedXml = new SignedXml( document );
                signedXml.LoadXml( signature );
                ReadCertificates( signedXml );
                ReadProperties( signedXml );
            }
            catch( Exception ex )
            {
                readError = "potpis nije ispravno zapisan (" + ex.Message + ")";
            }

            VerifySignature( document );
        }

        /// <summary>
        /// Verifies the signature against the document with the certificate from the signature.
        /// It must cover the whole document except its signatures, and its signature properties.
        /// </summary>
        /// <param name="document">Prospectus xml document that holds the signature</param>
        /// <returns>True if the signature is valid</returns>
        public bool VerifySignature( XmlDocument document )
        {
            string error = FindVerificationError( document );
            if( error == null )
            {
                imageIndex = imageValid;
                validatorMessage = "Potpis je validan.";
                return true;
            }

            imageIndex = imageNotValid;
            validatorMessage = "Potpis nije validan: " + error;
            return false;
        }

        /// <summary>
        /// Returns the reason the signature is not valid, or null if it is valid
        /// </summary>
        private string FindVerificationError( XmlDocument document )
        {
            if( readError != null )
                return readError;

            try
            {
                SignedXml signedXml = new SignedXml( document );
                // The XPath transform is not on the framework's default list of safe transforms,
                // so CheckSignature would reject every signature of the document without it.
                signedXml.SafeCanonicalizationMethods.Add( SignedXml.XmlDsigXPathTransformUrl );
                signedXml.LoadXml( signatureXMLElement );

                bool coversDocument = false;
                bool coversProperties = false;
                foreach( Reference reference in signedXml.SignedInfo.References )
                {
                    if( reference.Uri == "" && IsDocumentReference( reference ) )
                        coversDocument = true;
                    if( !string.IsNullOrEmpty( propertiesObjectId ) && reference.Uri == "#" + propertiesObjectId )
                        coversProperties = true;
                }
                if( !coversDocument )
                    return "potpis ne obuhvata ceo dokument.";
                if( !coversProperties )
                    return "potpis ne obuhvata podatke o potpisniku.";

                if( certificates.Count == 0 )
                    return "potpis ne sadrži sertifikat.";

                CertificateElement signingCertificate = null;
                foreach( CertificateElement certificate in certificates )
                {
                    if( signedXml.CheckSignature( certificate.Certificate, true ) )
                    {
                        signingCertificate = certificate;
                        break;
                    }
                }
                if( signingCertificate == null )
                    return "dokument je izmenjen posle potpisivanja ili potpis ne odgovara sertifikatu.";

                DateTime signingTime;
                if( TryParseTimeStamp( out signingTime ) &&
                    ( signingTime < signingCertificate.Certificate.NotBefore || signingTime > signingCertificate.Certificate.NotAfter ) )
                    return "sertifikat nije važio u vreme potpisivanja.";

                return null;
            }
            catch( Exception ex )
            {
                return ex.Message;
            }
        }

        /// <summary>
        /// True if the reference covers the whole document with only the XPath filter that
        /// leaves the signatures out
        /// </summary>
        private bool IsDocumentReference( Reference reference )
        {
            XmlElement referenceXml = reference.GetXml();
            XmlNamespaceManager namespaces = new XmlNamespaceManager( referenceXml.OwnerDocument.NameTable );
            namespaces.AddNamespace( "ds", SignedXml.XmlDsigNamespaceUrl );

            XmlNodeList transforms = referenceXml.SelectNodes( "ds:Transforms/ds:Transform", namespaces );
            if( transforms.Count != 1 )
                return false;

            XmlElement transform = (XmlElement)transforms[0];
            if( transform.GetAttribute( "Algorithm" ) != SignedXml.XmlDsigXPathTransformUrl )
                return false;

            XmlNodeList xpath = transform.SelectNodes( "ds:XPath", namespaces );
            return xpath.Count == 1 && xpath[0].InnerText.Trim() == frmPrikazPotpisa.XPathString;
        }

        /// <summary>
        /// Returns the first SignatureProperty element in the signature's Objects and the Id of
        /// the Object that holds it, or null
        /// </summary>
        private static XmlElement FindSignatureProperty( SignedXml signedXml, out string objectId )
        {
            objectId = null;
            foreach( DataObject dataObject in signedXml.Signature.ObjectList )
            {
                foreach( XmlNode node in dataObject.Data )
                {
                    XmlElement signatureProperties = node as XmlElement;
                    if( signatureProperties == null || signatureProperties.LocalName != "SignatureProperties" ||
                        signatureProperties.NamespaceURI != SignedXml.XmlDsigNamespaceUrl )
                        continue;

                    XmlElement signatureProperty = FindChild( signatureProperties, "SignatureProperty", SignedXml.XmlDsigNamespaceUrl );
                    if( signatureProperty != null )
                    {
                        objectId = dataObject.Id;
                        return signatureProperty;
                    }
                }
            }
            return null;
        }

        private void ReadCertificates( SignedXml signedXml )
        {
            foreach( KeyInfoClause clause in signedXml.KeyInfo )
            {
                KeyInfoX509Data x509Data = clause as KeyInfoX509Data;
                if( x509Data == null || x509Data.Certificates == null )
                    continue;

                foreach( X509Certificate certificate in x509Data.Certificates )
                {
                    certificates.Add( new CertificateElement( new X509Certificate2( certificate ) ) );
                }
            }
        }

        private void ReadProperties( SignedXml signedXml )
        {
            XmlElement signatureProperty = FindSignatureProperty( signedXml, out propertiesObjectId );
            if( signatureProperty == null )
                return;

            foreach( XmlNode node in signatureProperty.ChildNodes )
            {
                XmlElement property = node as XmlElement;
                if( property == null )
                    continue;

                switch( property.LocalName )
                {
                    case SignedXmlWithAdditionalInfo.SignerElementName:
                        signerName = property.InnerText;
                        break;
                    case SignedXmlWithAdditionalInfo.SignerRoleElementName:
                        int.TryParse( property.InnerText, NumberStyles.Integer, CultureInfo.InvariantCulture, out signerRoleID );
                        break;
                    case SignedXmlWithAdditionalInfo.SignerRoleNameElementName:
                        signerRoleName = property.InnerText;
                        break;
                    case SignedXmlWithAdditionalInfo.TimeStampElementName:
                        timeStamp = property.InnerText;
                        break;
                }
            }
        }

        private bool TryParseTimeStamp( out DateTime signingTime )
        {
            signingTime = DateTime.MinValue;
            if( string.IsNullOrEmpty( timeStamp ) )
                return false;
            try
            {
                signingTime = XmlConvert.ToDateTime( timeStamp, XmlDateTimeSerializationMode.Local );
                return true;
            }
            catch( FormatException )
            {
                return false;
            }
        }

        private string FormatTimeStamp()
        {
            DateTime signingTime;
            if( TryParseTimeStamp( out signingTime ) )
                return signingTime.ToString( "dd.MM.yyyy HH:mm:ss", CultureInfo.InvariantCulture );
            return timeStamp;
        }

        private static XmlElement FindChild( XmlElement parent, string localName, string namespaceURI )
        {
            foreach( XmlNode node in parent.ChildNodes )
            {
                XmlElement element = node as XmlElement;
                if( element != null && element.LocalName == localName && element.NamespaceURI == namespaceURI )
                    return element;
            }
            return null;
        }

        private static string RemoveWhiteSpace( string text )
        {
            return string.Concat( text.Split( (char[])null, StringSplitOptions.RemoveEmptyEntries ) );
        }

        /// <summary>
        /// Two elements are equal when they hold the same signature value
        /// </summary>
        public override bool Equals( object obj )
        {
            SignatureElement other = obj as SignatureElement;
            return other != null && other.signatureValue == signatureValue;
        }

        public override int GetHashCode()
        {
            return signatureValue.GetHashCode();
        }

        /// <summary>
        /// Signer, role name and signing time on one line
        /// </summary>
        public override string ToString()
        {
            return signerName + " - " + signerRoleName + " - " + FormatTimeStamp();
        }
    }
}
