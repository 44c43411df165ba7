using System.Collections.Generic;
using Org.BouncyCastle.X509;

namespace Quasavia.Wfp.Security
{
    /// <summary>
    /// Takes X.509 certificates out of a collection of objects.
    /// </summary>
    public class X509CertificateFactory
    {
        /// <summary>
        /// Take certificate from the list.
        /// </summary>
        /// <param name="objects">Collection to process</param>
        /// <returns>Certificates removed from the collection</returns>
        public static List<X509Certificate> TakeFrom(List<object> objects)
        {
            List<X509Certificate>   certificates = new List<X509Certificate >();
            List<object>            list         = new List<object>(); 

            // Items are only recorded here and removed afterwards, because removing from objects
            // inside this foreach would throw InvalidOperationException.
            foreach (object o in objects)
            {
                // Null entries fail this type test and stay in objects.
                if (o is X509Certificate)
                {
                    certificates.Add(o as X509Certificate);
                    list.Add(o);
                }
            }

            // remove taken one
            while (list.Count > 0)
            {
                // Remove drops the first equal entry, so a certificate present twice is recorded
                // twice and both copies go.
                object o   = list[0];
                objects.Remove(o);
                list.Remove(o);
            }

            return certificates;
        }
    }
}
