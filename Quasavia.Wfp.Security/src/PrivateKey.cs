/*
 * Holds an RSA key pair, so that keys read from PEM either as a bare CRT private key or as a full
 * key pair are handled alike and written back the same way.
 */
using Org.BouncyCastle.Crypto;

namespace Quasavia.Wfp.Security
{
    public class PrivateKey
    {
        private AsymmetricCipherKeyPair _keyPair;

        /// <summary>
        /// Rebuilds the public half from the modulus and public exponent stored in the private CRT
        /// parameters; false marks those parameters as public.
        /// </summary>
        public PrivateKey(Org.BouncyCastle.Crypto.Parameters.RsaPrivateCrtKeyParameters rsaPrivateKey) :
            this(
                new AsymmetricCipherKeyPair(new Org.BouncyCastle.Crypto.Parameters.RsaKeyParameters(false,
                                      rsaPrivateKey.Modulus, 
                                      rsaPrivateKey.PublicExponent),
                                rsaPrivateKey))
        {
            // copy delegated to other overload
        }

        public PrivateKey(AsymmetricCipherKeyPair keyPair)
        {
            _keyPair = keyPair;
        }

        public AsymmetricCipherKeyPair KeyPair
        {
            get { return _keyPair; }
        }

        /// <summary>
        /// Writes the whole pair, which PemWriter encodes as a private key block.
        /// </summary>
        public void SerializeTo(Org.BouncyCastle.OpenSsl.PemWriter writer)
        {
            writer.WriteObject(_keyPair);
        }
    }

}
