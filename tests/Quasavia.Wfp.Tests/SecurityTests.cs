/*
 * Round-trips generated certificates. A root CA written as PEM must load back as a CA with
 * identical DER. An organization name containing a comma must stay one subject value in both the
 * root and the secure proxy certificate.
 */
using System.IO;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.X509;
using Quasavia.Wfp.Security;
using Xunit;

namespace Quasavia.Wfp.Tests
{
    public class SecurityTests
    {
        [Fact]
        public void RootCaWrittenAsPemLoadsBack()
        {
            var props = CertProps.Default;
            props.CommonName = "Test Root CA";
            RootCa ca = RootCaGenerator.CreateNew(props);
            string pem = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".pem");

            new RootCaWriter().WriteToPem(ca, pem);
            var loaded = new RootCa(new PemFileReader().LoadObjects(pem));

            Assert.True(loaded.IsCa);
            Assert.Equal(ca.CertificateAsDer, loaded.CertificateAsDer);
            File.Delete(pem);
        }

        [Fact]
        public void NamesWithCommasStayWholeInRootAndSecureProxyCertificates()
        {
            var props = CertProps.Default;
            props.Organization = "Acme, Inc.";
            RootCa ca = RootCaGenerator.CreateNew(props);
            SecureProxy proxy = SecureProxyGenerator.CreateNew(ca, props);

            foreach (byte[] der in new[] { ca.CertificateAsDer, proxy.CertificateAsDer })
            {
                // GetValueList returns every O value in the subject, so a comma split into two
                // values would give two entries.
                Assert.Equal(new[] { "Acme, Inc." }, new X509CertificateParser().ReadCertificate(der).SubjectDN.GetValueList(X509Name.O));
            }
        }
    }
}
