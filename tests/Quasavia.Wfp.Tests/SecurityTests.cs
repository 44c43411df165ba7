using System.IO;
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
    }
}
