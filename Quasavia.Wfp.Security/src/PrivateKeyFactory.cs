using Org.BouncyCastle.Crypto.Parameters;
using System;
using System.Collections.Generic;
using System.Linq;


namespace Quasavia.Wfp.Security
{
    /// <summary>
    /// Packages helper function to take private keys from 
    /// a list of objects loaded from openssl PEM.
    /// </summary>
    public class PrivateKeyFactory
    {
        /// <summary>
        /// Factory function to get all private keys from a list of heterogeneous objects, 
        /// taken from openssl PEM.
        /// 
        /// For every private key found in the param, a key is created and the object is removed from the list. 
        /// </summary>
        /// <param name="objects"></param>
        /// <returns></returns>
        public static List<PrivateKey> TakeFrom(List<Object> objects)
        {
            List<PrivateKey> keys = new List<PrivateKey>();

            List<Object> toBeRemoved = new List<Object>();

            foreach (Object o in objects)
            {
                // The order matters only for readability; the two types do not overlap.
                if (o is Org.BouncyCastle.Crypto.Parameters.RsaPrivateCrtKeyParameters)
                {
                    PrivateKey key = new PrivateKey(o as Org.BouncyCastle.Crypto.Parameters.RsaPrivateCrtKeyParameters);
                    keys.Add(key);
                    toBeRemoved.Add(o);
                }
                else
                if (o is Org.BouncyCastle.Crypto.AsymmetricCipherKeyPair)
                {
                    PrivateKey key = new PrivateKey(o as Org.BouncyCastle.Crypto.AsymmetricCipherKeyPair);
                    keys.Add(key);
                    toBeRemoved.Add(o);
                }
            }

            // remove them from the passed list
            while (toBeRemoved.Count > 0)
            {
                var obj = toBeRemoved[0];
                objects.Remove(obj);
                toBeRemoved.Remove(obj);
            }

            return keys;
        }
    }

}
