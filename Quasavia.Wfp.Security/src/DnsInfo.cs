namespace Quasavia.Wfp.Security
{
    using System;
    using System.Net;
    using System.Net.NetworkInformation;

    /// <summary>
    /// Provides hostname and domain name of the current box or virtual machine as detected by the platform. This
    /// property is used when generating new secure or content inspection certificate with default settings.
    /// </summary>
    public class DnsInfo
    {
        /// <summary>
        /// Property provides fully qualified domain name of the box. The functionality relies on 
        /// Windows APIs <see cref="IPGlobalProperties"/>
        /// </summary>
        public static string Fqdn
        {
            get
            {
                // https://msdn.microsoft.com/en-us/library/system.net.networkinformation.ipglobalproperties(v=vs.110).aspx
                string domainName = IPGlobalProperties.GetIPGlobalProperties().DomainName;
                // Dns.GetHostName may already return a qualified name, which the suffix check
                // below allows for.
                string hostName = Dns.GetHostName();

                // add a dot before the domain name
                domainName = '.' + domainName;
                // and append if there is a domain and the hostname is not already a fully qualified one
                if (domainName.Length > 1 && !hostName.EndsWith(domainName))
                {
                    hostName += domainName;
                }

                return hostName;
            }
        }

        /// <summary>
        /// Property provides hostname of the box. The functionality relies on 
        /// Windows APIs <see cref="IPGlobalProperties"/>
        /// </summary>
        public static string HostName
        {
            get
            {
                // https://msdn.microsoft.com/en-us/library/system.net.networkinformation.ipglobalproperties(v=vs.110).aspx
                string unqualifiedHostname = IPGlobalProperties.GetIPGlobalProperties().HostName;
                // This value is unused; only the IPGlobalProperties host name is returned.
                string hostName = Dns.GetHostName();

                return unqualifiedHostname;
            }
        }
    }

}
