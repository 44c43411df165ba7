/*
 * Groups recategorisation settings: three directory paths, a confidence value, enable and verbose
 * flags, three unsigned limits, OpenAI key and model, and ignore rules by minimum hits, domain and
 * category. The constructors fill every string with empty text and create the nested objects,
 * while numbers and flags stay at zero and false.
 */
using System;
using System.Collections.Generic;

namespace Quasavia.Wfp.Data
{
    public class RecatsIgnore
    {
        public uint min_hits { get; set; }
        public List<string> domains { get; set; }
        public List<string> categories { get; set; }

        public RecatsIgnore()
        {
            domains = new List<string>();
            categories = new List<string>();
        }
    }

    public class RecatsOpenAI
    {
        public string apikey { get; set; }
        public string model { get; set; }

        public RecatsOpenAI()
        {
            apikey = "";
            model = "";
        }
    };

    public class RecatsSettings
    {
        public string cats_dir { get; set; }
        public string recats_dir { get; set; }
        public string stats_dir { get; set; }
        /// <summary>
        /// Single precision here, whereas RecatDomain.confidence is a double.
        /// </summary>
        public Single confidence { get; set; }
        public bool enable { get; set; }
        public UInt32 hold_days { get; set; }
        public UInt32 last_days { get; set; }
        public UInt32 limit { get; set; }
        public bool verbose { get; set; }
        public RecatsOpenAI openai { get; set; }
        public RecatsIgnore ignore { get; set; }

        public RecatsSettings()
        {
            cats_dir = "";
            recats_dir = "";
            stats_dir = "";
            openai = new RecatsOpenAI();
            ignore = new RecatsIgnore();
        }
    }
}
