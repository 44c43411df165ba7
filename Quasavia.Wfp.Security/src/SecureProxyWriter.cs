/*
 * Saves a secure proxy to disk either as DER, holding the certificate only, or as PEM, holding the
 * private key followed by the certificate.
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

    public class SecureProxyWriter
    {
        public void WriteToDer(SecureProxy sproxy, string derFileName)
        {
            System.IO.File.WriteAllBytes(derFileName, sproxy.CertificateAsDer);
        }

        public void WriteToPem(SecureProxy sproxy, string pemFileName)
        {
            // The file is created or overwritten, and closing the writer at the end of the block
            // makes sure the buffered PEM text reaches disk.
            using (System.IO.TextWriter textWriter = new System.IO.StreamWriter(pemFileName))
            {
                var pemWriter = new Org.BouncyCastle.OpenSsl.PemWriter(textWriter);
                sproxy.SerializeTo(pemWriter);
            }
        }

        void RootCaToPfx(RootCa ca, string pfxFileName)
        {
        }
    }

}
