using System.Globalization;
using System.Security.Cryptography.X509Certificates;

namespace Prospekt
{
    /// <summary>
    /// A certificate of a signature, as listed on the signatures form
    /// </summary>
    public class CertificateElement
    {
        private X509Certificate2 certificate;

        public X509Certificate2 Certificate
        {
            get { return certificate; }
        }

        public CertificateElement( X509Certificate2 certificate )
        {
            this.certificate = certificate;
        }

        /// <summary>
        /// Holder, issuer and validity period of the certificate
        /// </summary>
        public override string ToString()
        {
            return certificate.GetNameInfo( X509NameType.SimpleName, false )
                + " (izdavalac: " + certificate.GetNameInfo( X509NameType.SimpleName, true )
                + ", važi od " + certificate.NotBefore.ToString( "dd.MM.yyyy", CultureInfo.InvariantCulture )
                + " do " + certificate.NotAfter.ToString( "dd.MM.yyyy", CultureInfo.InvariantCulture ) + ")";
        }
    }
}
