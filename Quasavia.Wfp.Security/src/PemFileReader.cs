/*
 * Reads every object from a PEM file in file order with the BouncyCastle PemReader and returns
 * them untyped. The key and certificate factories sort them afterwards, taking out what they
 * recognise.
 */
namespace Quasavia.Wfp.Security
{
    using Org.BouncyCastle.OpenSsl;
    using Org.BouncyCastle.Pkcs;
    using Org.BouncyCastle.X509;
    using System;
    using System.Collections.Generic;
    using System.IO;

    public class PemFileReader
    {
        public List<Object> LoadObjects(string pemFileName)
        {
            List<Object> objects = new List<object>();

            try
            {
                using (Org.BouncyCastle.OpenSsl.PemReader reader = new
                    Org.BouncyCastle.OpenSsl.PemReader(System.IO.File.OpenText(pemFileName)))
                {
                    Object obj = null;

                    // ReadObject returns null at the end of input, which ends the loop; an empty
                    // file yields an empty list.
                    while ((obj = reader.ReadObject()) != null)
                    {
                        objects.Add(obj);
                    }
                }
            }
            catch (System.Exception e)
            {
                // Any failure, such as a missing file or a block that cannot be parsed, becomes
                // one plain Exception whose message includes the file name and the original
                // message.
                throw new System.Exception(
                    string.Format("PemFileReader cannot load the PEM file: {0}, error: {1}", pemFileName, e.Message));
            }

            return objects;
        }
    }

}
