/*
 * Reindents a JSON string one character at a time without parsing it. An opening brace or bracket,
 * or a comma, is followed by a new line at the current depth. A closing brace or bracket first
 * starts a new line one level shallower, and a colon gets a trailing space. A quoted flag, toggled
 * on each unescaped double quote, leaves these characters alone inside string values. The ForEach
 * extension lets Enumerable.Range drive the indent loops.
 */
namespace Quasavia.Wfp.Stats
{
    using System.Linq;
    using System.Text;

    internal static class Extensions
    {
        /// <summary>
        /// Runs the action once per item, in enumeration order; an empty sequence does nothing.
        /// </summary>
        public static void ForEach<T>(this System.Collections.Generic.IEnumerable<T> ie, System.Action<T> action)
        {
            foreach (var i in ie)
            {
                action(i);
            }
        }
    }

    public class JsonHelper
    {
        private const string INDENT_STRING = "    ";
        public static string FormatJson(string str)
        {
            var indent = 0;
            var quoted = false;
            var sb = new StringBuilder();
            for (var i = 0; i < str.Length; i++)
            {
                var ch = str[i];
                switch (ch)
                {
                    case '{':
                    case '[':
                        sb.Append(ch);
                        if (!quoted)
                        {
                            sb.AppendLine();
                            // The depth is raised before counting, so a '{' at depth 0 is followed
                            // by one INDENT_STRING.
                            Enumerable.Range(0, ++indent).ForEach(item => sb.Append(INDENT_STRING));
                        }
                        break;
                    case '}':
                    case ']':
                        if (!quoted)
                        {
                            sb.AppendLine();
                            // The depth is lowered before counting; a closer with no matching
                            // opener makes the count negative, which Enumerable.Range rejects with
                            // an ArgumentOutOfRangeException.
                            Enumerable.Range(0, --indent).ForEach(item => sb.Append(INDENT_STRING));
                        }
                        sb.Append(ch);
                        break;
                    case '"':
                        sb.Append(ch);
                        bool escaped = false;
                        var index = i;
                        // Counts the backslashes directly before the quote: one backslash (\")
                        // marks it as escaped, while two (\\") cancel out and the quote toggles
                        // the flag.
                        while (index > 0 && str[--index] == '\\')
                            escaped = !escaped;
                        if (!escaped)
                            quoted = !quoted;
                        break;
                    case ',':
                        sb.Append(ch);
                        if (!quoted)
                        {
                            sb.AppendLine();
                            Enumerable.Range(0, indent).ForEach(item => sb.Append(INDENT_STRING));
                        }
                        break;
                    case ':':
                        sb.Append(ch);
                        if (!quoted)
                            sb.Append(" ");
                        break;
                    default:
                        // Existing whitespace is copied as is, so input that is already indented
                        // keeps its old spacing as well.
                        sb.Append(ch);
                        break;
                }
            }
            return sb.ToString();
        }
    }
}
