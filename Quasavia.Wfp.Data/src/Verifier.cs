/*
 * Checks IP text written as a single address, a dash-separated range or a slash-separated subnet,
 * each returning a success flag plus a readable reason. VerifyIpAny picks the form by looking for
 * a dash, then a slash, and delegates; the range and subnet checks split, trim both halves and
 * reuse the address and mask checks, prefixing the reason with which half failed.
 */
using System;
using System.Net;

namespace Quasavia.Wfp.Data
{
    // just validation of various things
    public static class Verifier
    {
        public static Tuple<bool,string> VerifyIpAddress(string v)
        {
            try
            {
                // IPAddress.TryParse accepts IPv4 and IPv6 text, so either family passes; a null
                // string simply fails the parse.
                if (!IPAddress.TryParse(v, out IPAddress address))
                    return Tuple.Create(false, "Specified IP address is not valid");
            }
            catch (Exception e)
            {
                return Tuple.Create(false, "Specified IP address is not valid, error: " + e.Message);
            }
            
            return Tuple.Create(true, "");
        }
     
         public static Tuple<bool,string> VerifyIpRange(string v)
         {
             try
             {
                 string[] items = v.Split('-');
                 if (items.Length != 2)
                 {
                     return Tuple.Create(false,"Specified IP address range is not valid, the IP address range must be specified as IP1-IP2, for instance, 192.168.1.1-192.168.1.10");
                 }
                 
                 string first = items[0].Trim();
                 string second = items[1].Trim();
                 
                 Tuple<bool,string> r = VerifyIpAddress(first);
                 if (!r.Item1)
                 {
                     return Tuple.Create(false, "First IP address specified incorrectly, " + r.Item2);
                 }
                 
                 r = VerifyIpAddress(second);
                 if (!r.Item1)
                 {
                     return Tuple.Create(false, "Second IP address specified incorrectly, " + r.Item2);
                 }
             }
             catch (Exception e)
             {
                 return Tuple.Create(false, "Specified IP address range is not valid, error: " + e.Message);
             }
             
             return Tuple.Create(true, "");
         }
 
         public static Tuple<bool,string> VerifyIpSubnet(string v)
         {
             try
             {
                 string[] items = v.Split('/');
                 if (items.Length != 2)
                 {
                     return Tuple.Create(false, "Specified IP subnet is not valid, the IP subnet must be specified as IP/MASK, for instance, 192.168.1.1/24");
                 }
                 
                 string subnetIp   = items[0].Trim();
                 string subnetMask = items[1].Trim();
                 
                 Tuple<bool,string> r = VerifyIpAddress(subnetIp);
                 if (!r.Item1)
                 {
                     return Tuple.Create(false, "Subnet IP specified incorrectly, " + r.Item2);
                 }
                 
                 r = VerifyIpMask(subnetMask);
                 if (!r.Item1)
                 {
                     return Tuple.Create(false, "Subnet mask specified incorrectly, " + r.Item2);
                 }
             }
             catch (Exception e)
             {
                 return Tuple.Create(false, "Specified IP address range is not valid, error: " + e.Message);
             }
             
             return Tuple.Create(true, "");
         }
 
         public static Tuple<bool,string> VerifyIpMask(string v)
         {
             int mask = 0;
             
             if (!int.TryParse(v, out int result))
                 return Tuple.Create(false, "IP mask must be a number");
             else
                 mask = result;
             
             // Prefix values 0 through 128 are accepted; int.TryParse also allows a leading sign,
             // so "+24" parses as 24.
             if (mask < 0 || mask > 128)
                 return Tuple.Create(false, "IP mask value is not valid");
             else
                 return Tuple.Create(true, "");
         }

         public static Tuple<bool, string> VerifyIpAny(string v)
         {
             if (v.Contains("-"))
             {
                 return VerifyIpRange(v);
             }
             else if (v.Contains("/"))
             {
                 return VerifyIpSubnet(v);
             }
             else 
             {
                 return VerifyIpAddress(v);
             }
         }
    }
}
