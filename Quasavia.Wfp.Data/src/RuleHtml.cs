/*
 * Holds HTML handling flags for scanning, link handling, debugging and mangling, with Clone
 * returning a copy. Only mangle_id and mangle_class start on.
 */
namespace Quasavia.Wfp.Data
{
    public class RuleHtml
    {
        public bool scan_javascript { get; set; }
        public bool scan_css { get; set; }
        public bool scan_links { get; set; }
        public bool parse_links { get; set; }
        public bool debug { get; set; }
        public bool mangle_id { get; set; }
        public bool mangle_class { get; set; }
        public bool mangle_all { get; set; }

        public RuleHtml()
        {
            scan_javascript = false;
            scan_css = false;
            scan_links = false;
            parse_links = false;
            debug = false;
            mangle_id = true;
            mangle_class = true;
            mangle_all = false;
        }

        public RuleHtml Clone()
        {
            // The initializer runs after the constructor. A property added later but left out here
            // would get its constructor default in the copy, not the source's value.
            return new RuleHtml
            {
                scan_javascript = this.scan_javascript,
                scan_css = this.scan_css,
                scan_links = this.scan_links,
                parse_links = this.parse_links,
                debug = this.debug,
                mangle_id = this.mangle_id,
                mangle_class = this.mangle_class,
                mangle_all = this.mangle_all
            };
        }
    }
}
