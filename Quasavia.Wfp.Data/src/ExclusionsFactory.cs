using System;
using System.IO;
using System.Collections.Generic;
using System.Text.RegularExpressions;

using Newtonsoft.Json;

namespace Quasavia.Wfp.Data
{
    /// <summary>
    /// Models etc/exclusions.json file.
    /// </summary>
    public class Exclusion
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public Exclusion()
        {
            // New exclusions start disabled, and ImportFromFile enables the ones it creates.
            etype = ExclusionType.ByDomainName;
            enable = false;
            comment = "";
            value = "";
            // A non-null flags object is needed because Clone calls exclude.Clone().
            exclude = new ExcludeFlags();
            referer = false;
        }


        /// <summary>
        /// Exclusion type.
        /// </summary>
        public ExclusionType etype { get; set; }


        /// <summary>
        /// Whether to enable this exclusion.
        /// </summary>
        public bool enable { get; set; }


        /// <summary>
        /// Comment associated with the exclusion. 
        /// </summary>
        public string comment { get; set; }


        /// <summary>
        /// List of exclude flags.
        /// </summary>
        public ExcludeFlags exclude { get; set; }


        /// <summary>
        /// Exclusion value.
        /// </summary>
        public string value { get; set; }        


        /// <summary>
        /// reserved, should always be false
        /// </summary>
        public bool referer { get; set; }


        /// <summary>
        /// Duplicates the entry.
        /// </summary>
        /// <returns></returns>
        public Exclusion Clone()
        {
            return new Exclusion()
            {
                etype = this.etype,
                enable = this.enable,
                comment = this.comment,
                value = this.value,
                exclude = this.exclude.Clone(),
                referer = this.referer
            };
        }


        /// <summary>
        /// Returns etype as the user-readable string
        /// </summary>
        /// <returns></returns>
        public string etype_str()
        {
            switch (this.etype)
            {
                case ExclusionType.ByDomainName:
                    return "Domain Name";

                case ExclusionType.ByDomainIp:
                    return "Domain IP Address";

                case ExclusionType.ByDomainRange:
                    return "Domain IP Range";

                case ExclusionType.ByDomainSubnet:
                    return "Domain IP Subnet";

                case ExclusionType.ByRequestUrl:
                    return "Request URL";

                case ExclusionType.ByContentType:
                    return "Response Content-Type";

                case ExclusionType.ByDetectedApp:
                    return "Detected Application";

                case ExclusionType.ByCategory:
                    return "Domain Category";
            }

            // Types without a case, such as a value cast from an unknown integer, are shown as
            // "Unknown".
            return "Unknown";
        }       


        /// <summary>
        /// Returns whether the supplied value can be exclusion of the specified type.
        /// </summary>
        /// <param name="ctype"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static Tuple<bool, string> IsValid(ExclusionType ctype, string value)
        {
            // trim and see
            string v = value.Trim();
            // Whitespace-only input is rejected; a null value throws on Trim.
            if (v.Length == 0)
            {
                return Tuple.Create<bool, string>(false, "exclusion cannot be empty");
            }

            // Request URL exclusions are regular expressions, checked by building one with the
            // untrimmed value.
            if (ctype == ExclusionType.ByRequestUrl)
            {
                try
                {
                    // optoins
                    RegexOptions options = RegexOptions.IgnoreCase | RegexOptions.Compiled;

                    // check for regex validity
                    var regex = new Regex(value, options);
                }
                catch (Exception ex)
                {
                    // The parser's own message is passed back as the reason.
                    return Tuple.Create<bool, string>(false, ex.Message);
                }
            }
            else if (ctype == ExclusionType.ByDomainIp)
            {
                return Verifier.VerifyIpAddress(v);
            }
            else if (ctype == ExclusionType.ByDomainRange)
            {
                return Verifier.VerifyIpRange(v);
            }
            else if (ctype == ExclusionType.ByDomainSubnet)
            {
                return Verifier.VerifyIpSubnet(v);
            }
            else if (ctype == ExclusionType.ByCategory)
            {
                try
                {
                    // category is short string so there is no length specified
                    string category_name = CategoriesUtils.CategoryIdToHumanString(v);
                    // The lookup returns "Unknown" for ids it does not know, which is turned into
                    // a failure here.
                    if (category_name.Equals("Unknown"))
                    {
                        throw new Exception("Unknown domain category");
                    }
                }
                catch (Exception ex)
                {
                    return Tuple.Create<bool, string>(false, ex.Message);
                }
                
                return Tuple.Create<bool, string>(true, "");
            }
            else
            {
                // Domain names and other plain types reject * and ? and accept anything else; the
                // message explains that a leading dot is used in place of a wildcard.
                if (v.Contains("*") || v.Contains("?"))
                {
                    if (ctype == ExclusionType.ByDomainName)
                    {
                        return Tuple.Create<bool, string>(false, "wildcards are not supported. Use leading dot to match all subdomains of a domain. For instance, .example.com will match all child domains of example.com, as well as the example.com itself");
                    }
                    else
                    {
                        return Tuple.Create<bool, string>(false, "wildcards are not supported");
                    }
                }
            }

            return Tuple.Create<bool, string>(true, "");
        }
    }

    /// <summary>
    /// Models all exclusions.
    /// </summary>
    public class Exclusions
    {
        /// <summary>
        /// List of domain name exclusions.
        /// </summary>
        public List<Exclusion> domain_name { get; set; }


        /// <summary>
        /// List of domain ip exclusions.
        /// </summary>
        public List<Exclusion> domain_ip { get; set; }


        /// <summary>
        /// List of domain range exclusions.
        /// </summary>
        public List<Exclusion> domain_range { get; set; }


        /// <summary>
        /// List of domain subnet exclusions.
        /// </summary>
        public List<Exclusion> domain_subnet { get; set; }


        /// <summary>
        /// List of request url exclusions.
        /// </summary>
        public List<Exclusion> request_uri { get; set; }


        /// <summary>
        /// List of response content-type exclusions.
        /// </summary>
        public List<Exclusion> content_type { get; set; }


        /// <summary>
        /// List of domain category exclusions.
        /// </summary>
        public List<Exclusion> category { get; set; }


        /// <summary>
        /// List of app exclusions.
        /// </summary>
        public List<Exclusion> app { get; set; }


        /// <summary>
        /// Constructor
        /// </summary>
        public Exclusions()
        {
            // All lists start empty so SelectExclusions never hands back null for a new object.
            domain_name = new List<Exclusion>();
            domain_ip = new List<Exclusion>();
            domain_range = new List<Exclusion>();
            domain_subnet = new List<Exclusion>();
            request_uri = new List<Exclusion>();
            content_type = new List<Exclusion>();
            category = new List<Exclusion>();
            app = new List<Exclusion>();
        }


        /// <summary>
        /// Clones the instance.
        /// </summary>
        /// <returns></returns>
        public Exclusions Clone()
        {
            // Each list is deep-copied so editing the clone leaves this instance untouched.
            Exclusions clone = new Exclusions()
            {
                domain_name = CloneListOfExclusions(this.domain_name),

                domain_ip = CloneListOfExclusions(this.domain_ip),

                domain_range = CloneListOfExclusions(this.domain_range),

                domain_subnet = CloneListOfExclusions(this.domain_subnet),

                request_uri = CloneListOfExclusions(this.request_uri),

                content_type = CloneListOfExclusions(this.content_type),

                category = CloneListOfExclusions(this.category),

                app = CloneListOfExclusions(this.app)
            };

            return clone;
        }


        /// <summary>
        /// Clones list of exclusions.
        /// </summary>
        /// <param name="exclusions"></param>
        /// <returns></returns>
        public static List<Exclusion> CloneListOfExclusions(List<Exclusion> exclusions)
        {
            List<Exclusion> clone = new List<Exclusion>();

            // A null list throws here, and so does a null element.
            foreach (Exclusion item in exclusions)
            {
                clone.Add(item.Clone());
            }

            return clone;
        }


        /// <summary>
        /// Imports the list of specified exclusions from a file, by either adding or skipping those
        /// that failed to match the validation function.
        /// </summary>
        /// <param name="type"></param>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static List<Exclusion> ImportFromFile(ExclusionType type, string fileName)
        {
            // Invalid or blank lines are silently skipped, so the result can be shorter than the
            // file and may hold duplicates.
            List<Exclusion> result = new List<Exclusion>();

            // read file and skip empty strings
            string[] lines = File.ReadAllLines(fileName);
            // Each line is trimmed before it is checked and stored.
            foreach (string line in lines)
            {
                string s = line.Trim();
                Tuple<bool, string> status = Exclusion.IsValid(type, s);

                if ( status.Item1 )
                {
                    Exclusion item = new Exclusion();
                    // Imported items are enabled at once, unlike the disabled default.
                    item.etype = type;
                    item.value = s;
                    item.enable = true;

                    result.Add(item);
                }
            }

            return result;
        }


        /// <summary>
        /// Removes the specified exclusion. This function automatically determines list containing the
        /// exclusion from its type flag.
        /// </summary>
        /// <param name="v"></param>
        public void RemoveExclusion(Exclusion v)
        {
            if (v == null)
            {
                return;
            }

            // Removal uses reference equality, since Exclusion does not override Equals, so only
            // the same instance is removed.
            SelectExclusions(v.etype).Remove(v);
        }


        /// <summary>
        /// Selects exclusions of the specified type.
        /// </summary>
        /// <param name="type"></param>
        public List<Exclusion> SelectExclusions(ExclusionType type)
        {
            switch (type)
            {
                case ExclusionType.ByDomainName:
                    return this.domain_name;

                case ExclusionType.ByDomainIp:
                    return this.domain_ip;

                case ExclusionType.ByDomainRange:
                    return this.domain_range;

                case ExclusionType.ByDomainSubnet:
                    return this.domain_subnet;

                case ExclusionType.ByRequestUrl:
                    return this.request_uri;

                case ExclusionType.ByContentType:
                    return this.content_type;

                case ExclusionType.ByCategory:
                    return this.category;

                case ExclusionType.ByDetectedApp:
                    return this.app;

                default:
                    // Unknown types throw rather than returning null.
                    throw new Exception("Unknown ExclusionType");
            }
        }
    }
}
