/*
 * Turns a single private key or certificate into name/value rows for display. Each KeyCertInfo
 * wraps one of the two, chosen by the constructor called. TypeStr names which one it holds, and
 * NameValues builds the rows. For certificates, RenderCert reads the CA flag, the subject fields,
 * the validity dates, the serial number and the signature algorithm.
 */
namespace Quasavia.Wfp.Security
{
    using Org.BouncyCastle.Asn1.X509;
    using Org.BouncyCastle.Crypto.Parameters;
    using Org.BouncyCastle.X509;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// One display row; Value stays null when the certificate lacks that field.
    /// </summary>
    public class NameValueInfo
    {
        public string Name;
        public string Value;
    }

    public class KeyCertInfo
    {
        /// <summary>
        /// Each constructor sets only one of these fields, and the other stays null.
        /// </summary>
        private PrivateKey _key;
        private X509Certificate _cert;

        public KeyCertInfo(PrivateKey key)
        {
            _key = key;
        }
        public KeyCertInfo(X509Certificate cert)
        {
            _cert = cert;
        }

        /// <summary>
        /// The key is checked first. If null was passed to either constructor, neither field is set
        /// and this throws.
        /// </summary>
        public string TypeStr
        {
            get
            {
                if (null != _key)
                {
                    return "Private Key";
                }
                else
                if (null != _cert) 
                {
                    return "Certificate";
                }
                else
                {
                    throw new System.Exception("Unknown TypeStr");
                }
            }
        }
        
        /// <summary>
        /// A key yields a single row, and a certificate yields the eleven rows added by RenderCert.
        /// </summary>
        public List<NameValueInfo> NameValues
        {
            get
            {
                List<NameValueInfo> list = new List<NameValueInfo>();

                if (null != _key)
                {
                    NameValueInfo nv = new NameValueInfo();
                    nv.Name = "Is Private Key";
                    nv.Value = "Yes";
                    list.Add(nv);
                }

                if (null != _cert)
                {
                    RenderCert(list, _cert);
                }

                return list;
            }
        }

        void RenderCert(List<NameValueInfo> list, X509Certificate cert)
        {
            NameValueInfo nv = new NameValueInfo();
            nv.Name = "Is Certificate Authority";
            // Based on the basic constraints extension; a certificate without that extension shows
            // No.
            nv.Value = Utils.IsCa(cert) ? "Yes" : "No";
            list.Add(nv);
            

            NameValueInfo nv2 = new NameValueInfo();
            nv2.Name = "CommonName";
            // A subject with no CN, or with several CN values, leaves Value null, so the row still
            // appears but is empty.
            var ls2 = cert.SubjectDN.GetValueList(X509Name.CN);
            if (1 == ls2.Count)
            {
                nv2.Value = ls2[0].ToString();
            }
            list.Add(nv2);
            

            NameValueInfo nv3 = new NameValueInfo();
            nv3.Name = "Valid From";
            // Formatted with DateTime.ToString, so the text follows the current culture.
            nv3.Value = cert.NotBefore.ToString();
            list.Add(nv3);
            
            
            NameValueInfo nv4 = new NameValueInfo();
            nv4.Name = "Valid Until";
            nv4.Value = cert.NotAfter.ToString();
            list.Add(nv4);
            
            
            NameValueInfo nv5 = new NameValueInfo();
            nv5.Name = "Serial Number";
            // Decimal text of the BigInteger serial number.
            nv5.Value = cert.SerialNumber.ToString();
            list.Add(nv5);
            
            
            NameValueInfo nv6 = new NameValueInfo();
            nv6.Name = "Signature Algorithm";
            nv6.Value = cert.SigAlgName;
            list.Add(nv6);


            NameValueInfo nv7 = new NameValueInfo();
            nv7.Name = "Country";
            // Each remaining subject field follows the same rule as CommonName: exactly one value
            // is shown, otherwise the value is left empty.
            var ls7 = cert.SubjectDN.GetValueList(X509Name.C);
            if (1 == ls7.Count)
            {
                nv7.Value = ls7[0].ToString();
            }
            list.Add(nv7);

            
            NameValueInfo nv8 = new NameValueInfo();
            // Shown as Province but read from the ST attribute, which Utils.SubjectName fills from
            // CertProps.State.
            nv8.Name = "Province";
            var ls8 = cert.SubjectDN.GetValueList(X509Name.ST);
            if (1 == ls8.Count)
            {
                nv8.Value = ls8[0].ToString();
            }
            list.Add(nv8);
            
            
            NameValueInfo nv9 = new NameValueInfo();
            // Read from the L attribute, which Utils.SubjectName fills from CertProps.City.
            nv9.Name = "Locality";
            var ls9 = cert.SubjectDN.GetValueList(X509Name.L);
            if (1 == ls9.Count)
            {
                nv9.Value = ls9[0].ToString();
            }
            list.Add(nv9);
            
            
            NameValueInfo nv10 = new NameValueInfo();
            nv10.Name = "Organization";
            var ls10 = cert.SubjectDN.GetValueList(X509Name.O);
            if (1 == ls10.Count)
            {
                nv10.Value = ls10[0].ToString();
            }
            list.Add(nv10);
            
            
            NameValueInfo nv11 = new NameValueInfo();
            // Read from the OU attribute, which Utils.SubjectName fills from CertProps.Department.
            nv11.Name = "OrganizationalUnit";
            var ls11 = cert.SubjectDN.GetValueList(X509Name.OU);
            if (1 == ls11.Count)
            {
                nv11.Value = ls11[0].ToString();
            }
            list.Add(nv11);
        }
    }

}
