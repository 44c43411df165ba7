/*
 * Classes shaped like one JSON log entry, with lowercase property names matching the JSON keys so
 * Newtonsoft.Json maps them by name. WfpEntry holds a WfpFlow, which nests meta, timings, request
 * and response; the request also carries headers and a verdict. Constructors fill in default
 * strings and nested objects, and these defaults stay in place for keys the JSON leaves out.
 * EntryFactory converts between JSON text and WfpEntry.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Quasavia.Wfp.Stats
{
    public class RawError
    {
        public int value { get; set; }
        public string message { get; set; }

        /// <summary>
        /// Unless the JSON supplies them, the code stays 0 and the message stays "none".
        /// </summary>
        public RawError()
        {
            value = 0;
            message = "none";
        }
    }

    public class RawCounters
    {
        public string read {  get; set; }
        public string written {  get; set; }

        /// <summary>
        /// The counters are kept as text, so their defaults are the string "0" rather than a
        /// number.
        /// </summary>
        public RawCounters()
        {
            read = "0";
            written = "0";
        }
    }

    public class RawHeader
    {
        public string name { get; set; }
        public string value { get; set; }

        /// <summary>
        /// Both fields default to "0", so a header with no name key still has a name that GetHost
        /// can compare.
        /// </summary>
        public RawHeader()
        {
            name = "0";
            value = "0";
        }
    }

    public class RawVerdictInfo
    {
        public string debug { get; set; }
        public string param1 { get; set; }
        public string param2 { get; set; }

        public RawVerdictInfo()
        {
            debug = "";
            param1 = "";
            param2 = "";
        }    
    }

    public class RawVerdict
    {
        public string type { get; set; }
        public RawVerdictInfo info { get; set; }

        public RawVerdict()
        {
            // The verdict info object is created up front, so reading info.debug or the params
            // works even when the JSON has no info key.
            type = "";
            info = new RawVerdictInfo();
        }
    }

    public class WfpRequest
    {
        public string method { get; set; }
        public string url { get; set; }
        public string version {  get; set; }
        public List<RawHeader> headers { get; set; }
        /// <summary>
        /// Held as a long, which is wider than the int used for the other numeric fields.
        /// </summary>
        public long categories { get; set; }
        public string app { get; set; }
        public string excludes { get; set; }
        public RawVerdict verdict { get; set; }
        public string policy { get; set; }
        public string reason { get; set; }

        public WfpRequest()
        {
            method = "";
            url = "";
            version = "";
            headers = new List<RawHeader>();
            categories = 0;
            app = "";
            excludes = "";
            verdict = new RawVerdict();
            policy = "";
            reason = "";
        }

        /// <summary>
        /// Walks the headers in list order and returns the value of the first one named Host in any
        /// letter case, so "host" and "HOST" both match. With no such header, or an empty list, it
        /// returns "N/A".
        /// </summary>
        public string GetHost()
        {
            foreach(var h in headers)
            {
                if (h.name.Equals("Host", StringComparison.OrdinalIgnoreCase))
                {
                    return h.value;
                }
            }
            return "N/A";
        }
    }


    public class WfpResponse
    {
        public string version {  get; set; }
        public int code {  get; set; }
        public string code_str { get; set; }
        public List<RawHeader> headers { get; set; }
        public string excludes { get; set; }

        public WfpResponse()
        {
            version = "";
            code = 0;
            excludes = "";
            code_str = "";
            headers = new List<RawHeader>();
        }
    }

    /// <summary>
    /// There is no constructor, so any timing missing from the JSON reads as 0.
    /// </summary>
    public class WfpTimings
    {
        public int ttfbc { get; set; }
        public int parse { get; set; }
        public int auth { get; set; }
        public int scanc { get; set; }
        public int resolve { get; set; }
        public int endpoints { get; set; }
        public int ttfbo { get; set; }
        public int connect { get; set; }
        public int handshake { get; set; }
        public int imitate { get; set; }
        public int upload { get; set; }
        public int buffering { get; set; }
        public int scano { get; set; }
        public int download { get; set; }
    }

    public class WfpMeta
    {
        public string user_ip {  get; set; }
        public string user_name {  get; set; }
        public string auth_package {  get; set; }
        public string origin_ip {  get; set; }
        public string proxy_ip {  get; set; }
        public int cread {  get; set; }
        public int cwritten {  get; set; }
        public int oread {  get; set; }
        public int owritten {  get; set; }

        /// <summary>
        /// Only the strings get defaults; the four byte counters are ints, so absent keys leave
        /// them at 0.
        /// </summary>
        public WfpMeta()
        {
            user_ip = "";
            user_name = "";
            auth_package = "";
            origin_ip = "";
            proxy_ip = "";
        }
    }


    public class WfpFlow
    {
        public int id { get; set; }
        public string style { get; set; }
        public WfpMeta meta { get; set; }
        public WfpTimings timings { get; set; }
        public WfpRequest request { get; set; }
        public WfpResponse response { get; set; }

        /// <summary>
        /// Every nested part is created here, so a chain such as flow.request.headers does not hit
        /// null when those keys are missing from the JSON.
        /// </summary>
        public WfpFlow()
        {
            id = 0;
            style = "";
            meta = new WfpMeta();
            timings = new WfpTimings();
            request = new WfpRequest();
            response = new WfpResponse();
        }
    }

    public class WfpEntry
    {
        public string timestamp { get; set; }
        public int thread { get; set; }
        public string hostname { get; set; }
        public int session { get; set; }
        public WfpFlow flow { get; set; }

        public WfpEntry()
        {
            timestamp = "";
            thread = 0;
            hostname = "";
            session = 0;
            flow = new WfpFlow();
        }
    }

    public class EntryFactory
    {
        public static WfpEntry ConstructEntry(string data)
        {
            var entry = new WfpEntry();
            // The result comes entirely from the deserializer: malformed text throws a
            // JsonReaderException, and the literal text "null" yields null.
            return JsonConvert.DeserializeObject<WfpEntry>(data); 
        }

        public static string ConvertToString(WfpEntry entry)
        {
            // Writes every property, defaults included, as indented JSON that ConstructEntry can
            // read back.
            return JsonConvert.SerializeObject(entry, Newtonsoft.Json.Formatting.Indented);
        }
    }
}
