/*
 * Stores one enabled value with a comment, copies it field by field, and validates a raw value
 * string against its ValueCommentType. Regex kinds are checked by compiling the pattern,
 * ByDomainIp goes to Verifier, and every other kind rejects wildcards. Results are a success flag
 * plus a message, empty on success.
 */
using System;
using System.Text.RegularExpressions;

namespace Quasavia.Wfp.Data
{
    public class ValueComment
    {
        public ValueComment()
        {
            enable   = true;
            value    = "";
            comment  = "";
        }
        
        public bool enable
        {
            get;
            set;
        }
        
        public string value
        {
            get;
            set;
        }
        
        public string comment
        {
            get;
            set;
        }

        public ValueComment Clone()
        {
            return new ValueComment()
            {
                enable = this.enable,
                value = this.value,
                comment = this.comment
            };
        }

        static public Tuple<bool,string> IsValid(ValueCommentType ctype, string value)
        {
            // The trimmed copy is used only for the emptiness and wildcard tests; the regex and IP
            // checks receive the untrimmed value, so surrounding spaces reach them. A null value
            // throws here.
            var v = value.Trim();
            if (v.Length == 0)
            {
                return Tuple.Create(false, "value cannot be empty");
            }

            if (ctype == ValueCommentType.ByFileName ||
                ctype == ValueCommentType.ByRequestUrl ||
                ctype == ValueCommentType.ByUserAgent ||
                ctype == ValueCommentType.ByDomainRegex)
            {
                try
                {
                    // The Regex object is discarded; building it only surfaces a parse error,
                    // whose message becomes the returned reason.
                    new Regex(value, RegexOptions.Compiled | RegexOptions.IgnoreCase);
                }
                catch (Exception e)
                {
                    return Tuple.Create(false, e.Message);
                }
            }
            else if (ctype == ValueCommentType.ByDomainIp)
            {
                return Verifier.VerifyIpAny(value);
            }
            else
            {
                // this must be a file type or charset type for instance, verify 
                // that it does not contain *, ?, etc. since windows firewall does no
                // support
                if (v.Contains("*") || v.Contains("?"))
                {
                    return Tuple.Create(false, "wildcards are not supported");
                }
            }
            
            return Tuple.Create(true, "");
        }
    }
}
