using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Quasavia.Wfp.Data
{
    /// <summary>
    /// Single bypass token, directly mapped to JSON file colections/bypass.json
    /// </summary>
    public class BypassToken
    {
        /// <summary>
        /// Token name
        /// </summary>
        public string name { get; set; }


        /// <summary>
        /// Token comment.
        /// </summary>
        public string comment{ get; set; }


        /// <summary>
        /// Token value
        /// </summary>
        public string value { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public BypassToken()
        {
            // Fields start as empty strings so the Equals calls in Bypass do not throw on a token
            // whose JSON omits them.
            name = "";
            comment = "";
            value = "";
        }

        /// <summary>
        /// Duplicates an instance.
        /// </summary>
        /// <returns></returns>
        public BypassToken Clone()
        {
            return new BypassToken()
            {
                name = this.name,
                comment = this.comment,
                value = this.value
            };
        }
    }

    /// <summary>
    /// Bypass object directly models JSON file collections/bypass.json.
    /// </summary>
    public class Bypass
    {
        /// <summary>
        /// List of bypass tokens.
        /// </summary>
        public List<BypassToken> tokens { get; set; }


        /// <summary>
        /// Whether to strip www from the servername and compare it as well.
        /// </summary>
        public bool strip_www { get; set; }


        /// <summary>
        /// Whether to include children when bypassing requests.
        /// </summary>
        public bool include_children {get;set;}


        /// <summary>
        /// Whether to check referer header too when bypassing requests.
        /// </summary>
        public bool include_referer { get; set; }


        /// <summary>
        /// How long to cache bypasses by tokens and time (minutes).
        /// </summary>
        public long cache_duration { get; set; }


        /// <summary>
        /// Constructor
        /// </summary>
        public Bypass()
        {
            tokens = new List<BypassToken>();

            strip_www = true;
            include_children = true;
            include_referer = false;

            // Cache duration is counted in minutes, so the default keeps a bypass for 15 minutes.
            cache_duration = 15;
        }

        /// <summary>
        /// Returns whether the specified token name exists in the collection.
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public bool TokenExists(string name)
        {
            foreach (BypassToken t in tokens)
            {
                // Names are compared with ordinal, case-sensitive Equals, so "Team" and "team" are
                // different tokens; a token whose name is null throws here.
                if (t.name.Equals(name))
                {
                    return true;
                }
            }
            return false;
        }


        /// <summary>
        /// For the specified Token name returns correpsonding BypassToken class of NULL otherwise.
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public BypassToken FindTokenByName(string name)
        {
            foreach (BypassToken t in tokens)
            {
                if (t.name.Equals(name))
                {
                    return t;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns whether the specified bypass token exists in the collection
        /// </summary>
        /// <param name="t"></param>
        /// <returns></returns>
        public bool TokenExists(BypassToken t)
        {
            // Existence is decided by name only, so two tokens sharing a name count as the same
            // token.
            BypassToken found = FindTokenByName(t.name);
            return found != null;
        }

        /// <summary>
        /// Removes the givne token from the collection
        /// </summary>
        /// <param name="t"></param>
        /// <returns></returns>
        public void RemoveToken(BypassToken t)
        {
            // The guard checks the name, but the loop below matches on value, so removal needs a
            // token with the same name to exist and then drops the first token with an equal
            // value, which may be a different one.
            if (!TokenExists(t))
            {
                return;
            }

            foreach (BypassToken candidate in tokens)
            {
                if (candidate.value.Equals(t.value))
                {
                    // Returning right after Remove keeps the foreach from advancing over a list it
                    // has just changed, which would throw.
                    tokens.Remove(candidate);
                    return;
                }
            }
        }
    }
}
