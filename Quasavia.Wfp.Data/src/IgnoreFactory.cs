using System.Collections.Generic;

using Newtonsoft.Json;

namespace Quasavia.Wfp.Data
{
    /// <summary>
    /// Models collections/logging-ignore.json:errors object.
    /// </summary>
    public class IgnoreErrors
    {
        /// <summary>
        /// Whether to ignore aborted transactions.
        /// </summary>
        [JsonProperty(PropertyName = "aborted_trasactions")]
        public bool AbortedTransactions { get; set; }


        /// <summary>
        /// Whether to ignore invalid requests.
        /// </summary>
        [JsonProperty(PropertyName = "invalid_requests")]
        public bool InvalidRequests { get; set; }


        /// <summary>
        /// Constructor
        /// </summary>
        public IgnoreErrors()
        {
            // The JSON key spelling "aborted_trasactions" must stay exactly as it is to match
            // existing files.
            AbortedTransactions = true;
            InvalidRequests = true;
        }
    }

    /// <summary>
    /// Models collections/logging-ignore.json file.
    /// </summary>
    public class Ignore
    {
        /// <summary>
        /// List of Http response codes to ignore.
        /// </summary>
        [JsonProperty(PropertyName = "http_response_status_codes")]
        public List<int> HttpResponseStatusCodes { get; set; }


        /// <summary>
        /// List of of http schemes to ignore.
        /// </summary>
        [JsonProperty(PropertyName = "http_schemes")]
        public List<string> HttpSchemes { get; set; }


        /// <summary>
        /// List of usernames to ignore.
        /// </summary>
        [JsonProperty(PropertyName = "users")]
        public List<string> Users { get; set; }


        /// <summary>
        /// Pliest of policies to ignore.
        /// </summary>
        [JsonProperty(PropertyName = "policies")]
        public List<string> Policies { get; set; }


        /// <summary>
        /// List of client ips to ignore.
        /// </summary>
        [JsonProperty(PropertyName = "ips")]
        public List<string> Ips { get; set; }


        /// <summary>
        /// list of modules to ignore.
        /// </summary>
        [JsonProperty(PropertyName = "modules")]
        public List<string> Modules { get; set; }


        /// <summary>
        /// List of regular expressions to ignore.
        /// </summary>
        [JsonProperty(PropertyName = "strings")]
        public List<string> Strings{ get; set; }


        /// <summary>
        /// List of domains to ignore.
        /// </summary>
        [JsonProperty(PropertyName = "domains")]
        public List<string> Domains { get; set; }


        /// <summary>
        /// Errors to ignore.
        /// </summary>
        [JsonProperty(PropertyName = "errors")]
        public IgnoreErrors Errors { get; set; }


        /// <summary>
        /// Constructor
        /// </summary>
        public Ignore()
        {
            // Every list starts empty, so nothing is ignored by default.
            HttpResponseStatusCodes = new List<int>();
            HttpSchemes = new List<string>();
            Users = new List<string>();
            Policies = new List<string>();
            Ips = new List<string>();
            Modules = new List<string>();
            Strings = new List<string>();
            Domains = new List<string>();
            // The default errors object ignores both aborted transactions and invalid requests.
            Errors = new IgnoreErrors();
        }
    }
}
