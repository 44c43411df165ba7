namespace Quasavia.Wfp.Security
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net;
    using System.Net.NetworkInformation;

    /// <summary>
    /// Provides IP address listing on current machine using Windows APIs.
    /// </summary>
    public class IpInfo
    {
        /// <summary>
        /// Property that returns list of IP addresses that is used by DNS resolver of the current box 
        /// or virtual machine as reported by <see cref="Dns"/> APIs.
        /// </summary>
        public static List<string> Addresses
        {
            // Lists the addresses the resolver returns for this machine's own host name, in
            // resolver order, with possible duplicates.
            get
            {
                // https://msdn.microsoft.com/en-us/library/system.net.networkinformation.ipglobalproperties(v=vs.110).aspx
                List<string> list = new List<string>();
                IPHostEntry ipHostInfo = Dns.GetHostEntry(Dns.GetHostName());
                foreach (IPAddress address in ipHostInfo.AddressList)
                {
                    string str = address.ToString();
                    // IPv6 link-local addresses carry a scope suffix, such as "fe80::1%12". It is
                    // cut to "fe80::1" so the text can be parsed as a plain address.
                    if (str.Contains("%"))
                    {
                        int percentIndex = str.IndexOf("%");
                        str = str.Substring(0, percentIndex);
                    }

                    list.Add(str);
                    
                }
                return list;
            }
        }

    }

}
