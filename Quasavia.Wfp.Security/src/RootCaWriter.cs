/*
 * Saves a root CA to disk either as DER, which holds the certificate alone, or as PEM, which holds
 * the private key followed by the certificate.
 */
namespace Quasavia.Wfp.Security
{
    using Org.BouncyCastle.Asn1.Pkcs;
    using Org.BouncyCastle.Asn1.X509;
    using Org.BouncyCastle.Crypto;
    using Org.BouncyCastle.Crypto.Operators;
    using Org.BouncyCastle.Crypto.Parameters;
    using Org.BouncyCastle.Math;
    using Org.BouncyCastle.Security;
    using Org.BouncyCastle.X509;
    
    public class RootCaWriter
    {
        public void WriteToDer(RootCa ca, string derFileName)
        {
            System.IO.File.WriteAllBytes(derFileName, ca.CertificateAsDer);
        }

        public void WriteToPem(RootCa ca, string pemFileName)
        {
            // StreamWriter creates the file or overwrites an existing one, and disposing it at the
            // end of the block flushes the text PemWriter wrote.
            using (System.IO.TextWriter textWriter = new System.IO.StreamWriter(pemFileName))
            {
                var pemWriter = new Org.BouncyCastle.OpenSsl.PemWriter(textWriter);
                ca.SerializeTo(pemWriter);
            }
        }

        void RootCaToPfx(RootCa ca, string pfxFileName)
        {
        }
    }

}
