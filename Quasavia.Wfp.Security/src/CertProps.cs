/*
 * Holds the subject fields, validity length and alternative names used to build certificates, and
 * offers two preset instances. Default fills fixed subject values, a ten-year validity, a fixed
 * common name and one DNS name equal to that common name. DefaultThisMachine uses the same subject
 * values with five-year validity, takes the common name from DnsInfo.Fqdn, and lists this
 * machine's names and resolver addresses as alternative names.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Quasavia.Wfp.Security
{
    public class CertProps
    {
        public string CommonName;
        public List<string> AlternativeDnsNames;
        public List<string> AlternativeIpAddresses;

        /// <summary>
        /// Number of years added to the start date when a certificate is generated; the generators
        /// cast it to int before adding it.
        /// </summary>
        public UInt32 ValidityYears;

        public string Country;
        public string State;
        public string City;
        public string Organization;
        public string Department;

        /// <summary>
        /// Both lists start empty, so the presets and the generators can add to them without null
        /// checks.
        /// </summary>
        public CertProps()
        {
            AlternativeDnsNames = new List<string>();
            AlternativeIpAddresses = new List<string>();
        }

        /// <summary>
        /// Each read builds a new instance, so a caller may change the result without affecting
        /// later reads.
        /// </summary>
        public static CertProps Default
        {
            get
            {
                CertProps info = new CertProps();

                info.Country = "US";
                info.State = "California";
                info.City = "San Francisco";
                info.Organization = "Example Corp.";
                info.Department = "IT";
                info.ValidityYears = 10;

                info.CommonName = "proxy.example.lan";
                info.AlternativeDnsNames.Add("proxy.example.lan");

                return info;
            }
        }

        /// <summary>
        /// Property that returns certificate properties initialized from Windows APIs via DnsInfo and IpInfo classes.
        /// </summary>
        public static CertProps DefaultThisMachine
        {
            get
            {
                CertProps info = new CertProps();

                info.Country = "US";
                info.State = "California";
                info.City = "San Francisco";
                info.Organization = "Example Corp.";
                info.Department = "IT";
                info.ValidityYears = 5;

                // Fully qualified name: for example, host pc1 in domain corp gives pc1.corp, and a
                // host with no domain gives just its name.
                info.CommonName = DnsInfo.Fqdn;

                info.AlternativeDnsNames.Clear();
                info.AlternativeIpAddresses.Clear();
                info.AlternativeDnsNames.Add(DnsInfo.Fqdn);
                // The short host name is added only when it differs from the qualified one, so the
                // list holds no duplicate entry.
                if (DnsInfo.HostName != DnsInfo.Fqdn)
                {
                    info.AlternativeDnsNames.Add(DnsInfo.HostName);
                }
                // Adds every address the resolver returns for this host, with any %zone suffix
                // already cut off by IpInfo.
                info.AlternativeIpAddresses.AddRange(IpInfo.Addresses);

                return info;
            }
        }
    };

}
