/*
 * Runs the prospectus signing form against a real file. Each test writes a fresh unsigned
 * prospectus into its own temporary folder, opens it with Open and adds signatures with Sign, all
 * using one shared self-signed certificate. It then inspects the form's signature list,
 * mandatory-role flags and validation message. Every test also reads the saved file back, either
 * by reopening it in a new form or by loading it directly. The last test checks a signature with
 * SignedXml, independently of the form.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Xml;
using DevExpress.XtraEditors;
using Prospekt;
using Xunit;
using static Informator.Tests.Private;

namespace Informator.Tests
{
    /// <summary>
    /// Signs a prospectus through frmPrikazPotpisa's own methods, the way its toolbar buttons do,
    /// but without the dialogs.
    /// </summary>
    public class SignatureTests : IDisposable
    {
        /// <summary>
        /// Unsigned prospectus with a nil element and one number; ChangedDataIsReported rewrites
        /// that 1000 to 1001 to alter data that has already been signed.
        /// </summary>
        const string Prospectus =
            "<prospekt xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\">" +
            "<zaglavlje><ovlasceno_lice_izjava>Petar Petrović</ovlasceno_lice_izjava><napomena xsi:nil=\"true\" /></zaglavlje>" +
            "<bilans_stanja><ukupna_aktiva>1000</ukupna_aktiva></bilans_stanja>" +
            "</prospekt>";

        /// <summary>
        /// Built on first use and shared by every test in the run, so openssl runs only once;
        /// Lazy's default mode also makes that first creation thread-safe.
        /// </summary>
        static readonly Lazy<X509Certificate2> certificate = new Lazy<X509Certificate2>( CreateCertificate );

        /// <summary>
        /// xUnit creates a new instance for each test, so each test gets its own folder; the N
        /// format gives 32 hex digits with no hyphens.
        /// </summary>
        readonly string folder = Path.Combine( Path.GetTempPath(), "signature-tests-" + Guid.NewGuid().ToString( "N" ) );
        readonly string file;

        public SignatureTests()
        {
            // Runs before each test, so every test starts from the unsigned Prospectus text.
            Directory.CreateDirectory( folder );
            file = Path.Combine( folder, "informator.xml" );
            File.WriteAllText( file, Prospectus );
        }

        public void Dispose()
        {
            // The recursive delete removes the prospectus and anything saved beside it once the
            // test ends.
            Directory.Delete( folder, true );
        }

        /// <summary>
        /// Signs in roles 1 and 3 and checks the live form, then reopens the saved file to check
        /// that both signatures were written and still verify.
        /// </summary>
        [Fact]
        public void TwoSignaturesInTheMandatoryRolesVerify()
        {
            using( frmPrikazPotpisa form = Open( file ) )
            {
                Sign( form, 1, "Petar Petrović" );
                Sign( form, 3, "Jovan Jovanović" );

                Assert.Equal( 2, Signatures( form ).Count );
                // This is the exact message ValidateSignatures returns when no signature fails.
                Assert.Equal( "Svi potpisi su validni", Call( form, "ValidateSignatures" ) );
                // No false among the flags means each mandatory role is covered by the two
                // signatures.
                Assert.DoesNotContain( false, MandatoryRoles( form ).Values );
            }

            using( frmPrikazPotpisa reloaded = Open( file ) )
            {
                List<SignatureElement> signatures = Signatures( reloaded );
                // The order follows the order in which Sign appended the Signature elements to the
                // document.
                Assert.Equal( new[] { 1, 3 }, signatures.Select( s => s.SignerRoleID ) );
                // In these tests ImageIndex 0 marks a signature that verifies and 1 marks one that
                // does not.
                Assert.All( signatures, s => Assert.Equal( 0, s.ImageIndex ) );
                Assert.Contains( "Jovan Jovanović", signatures[1].ToString() );
            }
        }

        [Fact]
        public void ChangedDataIsReported()
        {
            using( frmPrikazPotpisa form = Open( file ) )
            {
                Sign( form, 1, "Petar Petrović" );
                Sign( form, 3, "Jovan Jovanović" );
            }
            // The file is edited only after the form is disposed, so the change reaches the signed
            // file and not the form's in-memory document.
            EditFile( "//ukupna_aktiva", "1001" );

            using( frmPrikazPotpisa reloaded = Open( file ) )
            {
                // Both signatures cover the edited value, so both must now report ImageIndex 1.
                Assert.All( Signatures( reloaded ), s => Assert.Equal( 1, s.ImageIndex ) );
                Assert.Contains( "nije validan", (string)Call( reloaded, "ValidateSignatures" ) );
            }
        }

        [Fact]
        public void ChangedRoleIsReported()
        {
            using( frmPrikazPotpisa form = Open( file ) )
            {
                // Only one signature, in role 2, which the edit below relabels.
                Sign( form, 2, "Marko Marković" );
            }
            // Passing a signature of role 2 off as one of the mandatory role 1.
            EditFile( "//*[local-name() = 'SignerRole']", "1" );

            using( frmPrikazPotpisa reloaded = Open( file ) )
            {
                // Relabelling the role must make the only signature fail, and the form reports
                // this with ImageIndex 1.
                Assert.Equal( 1, Signatures( reloaded ).Single().ImageIndex );
                Assert.Contains( "nije validan", (string)Call( reloaded, "ValidateSignatures" ) );
            }
        }

        [Fact]
        public void DeletingOneSignatureKeepsTheOtherValidAndIsReported()
        {
            using( frmPrikazPotpisa form = Open( file ) )
            {
                Sign( form, 1, "Petar Petrović" );
                Sign( form, 3, "Jovan Jovanović" );

                // The selected signature shows in the detail pane until it is deleted.
                ImageListBoxControl list = (ImageListBoxControl)Field( form, "ilbSignatures" );
                // Selecting the first entry fills txeStatus, so the empty value checked later
                // proves that the pane was cleared.
                list.SelectedIndex = 0;
                Assert.NotEqual( "", ( (MemoEdit)Field( form, "txeStatus" ) ).EditValue );

                // What "Obriši potpis" does after its question.
                SignatureElement first = Signatures( form )[0];
                // The signature leaves the XML first and the form's list second; SaveProspect then
                // writes the document without it, and AddSignaturesToImageListBox rebuilds the
                // list from what remains.
                first.SignatureXMLElement.ParentNode.RemoveChild( first.SignatureXMLElement );
                ( (SignatureElements)Field( form, "signatureElements" ) ).RemoveElement( first );
                Call( form, "SaveProspect" );
                Call( form, "AddSignaturesToImageListBox" );

                // The other signature keeps verifying after its sibling is removed.
                Assert.Equal( "Svi potpisi su validni", Call( form, "ValidateSignatures" ) );
                // Role 1 was covered only by the removed signature, so its flag falls back to
                // false.
                Assert.False( MandatoryRoles( form )[1] );
                // Rebuilding the list leaves nothing selected and empties the detail pane.
                Assert.Equal( -1, list.SelectedIndex );
                Assert.Equal( "", ( (MemoEdit)Field( form, "txeStatus" ) ).EditValue );
            }

            using( frmPrikazPotpisa reloaded = Open( file ) )
            {
                // Single proves that the deletion reached the file.
                SignatureElement remaining = Signatures( reloaded ).Single();
                Assert.Equal( 3, remaining.SignerRoleID );
                Assert.Equal( 0, remaining.ImageIndex );
            }
        }

        [Fact]
        public void IndentedProspectusKeepsItsFormAndItsSignatureVerifiesAsWritten()
        {
            // Adds newlines and indentation before two elements, so the signed text contains
            // whitespace nodes.
            string indented = Prospectus.Replace( "<zaglavlje>", "\n  <zaglavlje>\n    " ).Replace( "<bilans_stanja>", "\n  <bilans_stanja>" );
            File.WriteAllText( file, indented );
            using( frmPrikazPotpisa form = Open( file ) )
            {
                Sign( form, 1, "Petar Petrović" );
            }

            // The file keeps its lines, and a verifier that reads it as written accepts the signature.
            Assert.StartsWith( indented.Replace( "</prospekt>", "" ), File.ReadAllText( file ) );
            // PreserveWhitespace keeps the indentation as text nodes; without it the verifier
            // would hash a different document from the one that was signed.
            XmlDocument signed = new XmlDocument { PreserveWhitespace = true };
            signed.Load( file );
            SignedXml verifier = new SignedXml( signed );
            // SignedXml fails any reference whose transforms are not in this list, so adding the
            // XPath transform lets references that use it be checked.
            verifier.SafeCanonicalizationMethods.Add( SignedXml.XmlDsigXPathTransformUrl );
            // local-name() finds the Signature child of the root whatever namespace it carries.
            verifier.LoadXml( (XmlElement)signed.DocumentElement.SelectSingleNode( "*[local-name() = 'Signature']" ) );
            // With true, only the signature value is checked against the certificate's key, and
            // chain validation, which a self-signed certificate would not pass, is skipped.
            Assert.True( verifier.CheckSignature( certificate.Value, true ) );
        }

        /// <summary>
        /// Builds a form on the path and runs the two loading steps in this order; Sign repeats
        /// only the second one, passing false.
        /// </summary>
        static frmPrikazPotpisa Open( string path )
        {
            frmPrikazPotpisa form = new frmPrikazPotpisa( path );
            Call( form, "LoadXml", path );
            Call( form, "LoadXMLDocumentData", true );
            return form;
        }

        /// <summary>
        /// What AddNewSignature does with the values of the signing dialog
        /// </summary>
        static void Sign( frmPrikazPotpisa form, int role, string signerName )
        {
            // Works on the form's own document, so that SaveProspect writes the new signature.
            XmlDocument document = (XmlDocument)Field( form, "prospectXml" );
            // IDs count from 1: with one Signature already under the root, the next one gets 2.
            int nextID = document.DocumentElement.SelectNodes( "*[local-name() = 'Signature']" ).Count + 1;

            XmlElement signature = (XmlElement)Call( form, "CreateSignatureElement", nextID, certificate.Value, signerName, role );
            // ImportNode copies the element into this document, which AppendChild requires for a
            // node owned by another document.
            document.DocumentElement.AppendChild( document.ImportNode( signature, true ) );
            Call( form, "SaveProspect" );
            // Reloads the form's signature data so the calls that follow see the new signature.
            Call( form, "LoadXMLDocumentData", false );
        }

        /// <summary>
        /// Rewrites the signed file outside the form; the XPath must match a node, because a null
        /// result would throw.
        /// </summary>
        void EditFile( string xpath, string value )
        {
            XmlDocument document = new XmlDocument();
            document.Load( file );
            // InnerText replaces the content of the first match only, so for example 1000 becomes
            // 1001.
            document.SelectSingleNode( xpath ).InnerText = value;
            document.Save( file );
        }

        static List<SignatureElement> Signatures( frmPrikazPotpisa form )
        {
            return ( (SignatureElements)Field( form, "signatureElements" ) ).Signatures;
        }

        static Dictionary<int, bool> MandatoryRoles( frmPrikazPotpisa form )
        {
            // The tests expect true for roles 1 and 3 once both are signed, and false for role 1
            // after its signature is deleted.
            return (Dictionary<int, bool>)Field( form, "obavezniPotpisi" );
        }

        /// <summary>
        /// A self-signed certificate with its private key, made with openssl
        /// </summary>
        static X509Certificate2 CreateCertificate()
        {
            // Uses its own temporary folder, which finally removes whether or not openssl
            // succeeds; cert.pfx is read into the certificate before that happens.
            string certificateFolder = Path.Combine( Path.GetTempPath(), "signature-tests-certificate-" + Guid.NewGuid().ToString( "N" ) );
            Directory.CreateDirectory( certificateFolder );
            try
            {
                // A self-signed RSA 2048 certificate for CN=Test, with an unencrypted key, valid
                // for 30 days.
                Openssl( certificateFolder, "req -x509 -newkey rsa:2048 -nodes -keyout key.pem -out cert.pem -subj /CN=Test -days 30" );
                // Mono reads PKCS#12 files protected with 3DES, not openssl's newer default.
                Openssl( certificateFolder, "pkcs12 -export -inkey key.pem -in cert.pem -out cert.pfx -passout pass:test -keypbe PBE-SHA1-3DES -certpbe PBE-SHA1-3DES -macalg sha1" );
                // The password matches the -passout given to openssl.
                return new X509Certificate2( Path.Combine( certificateFolder, "cert.pfx" ), "test" );
            }
            finally
            {
                Directory.Delete( certificateFolder, true );
            }
        }

        /// <summary>
        /// Runs openssl from the PATH in the given folder and fails the test with openssl's error
        /// output on a nonzero exit code.
        /// </summary>
        static void Openssl( string workingDirectory, string arguments )
        {
            ProcessStartInfo startInfo = new ProcessStartInfo( "openssl", arguments );
            startInfo.WorkingDirectory = workingDirectory;
            startInfo.UseShellExecute = false;
            startInfo.RedirectStandardError = true;
            using( Process process = Process.Start( startInfo ) )
            {
                // Standard error is read to the end before waiting, so a full pipe cannot block
                // openssl while the test waits for it to exit.
                string errors = process.StandardError.ReadToEnd();
                process.WaitForExit();
                Assert.True( process.ExitCode == 0, "openssl " + arguments + "\n" + errors );
            }
        }
    }
}
