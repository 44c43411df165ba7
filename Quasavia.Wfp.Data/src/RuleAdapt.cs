/*
 * Two flags for adapting CSS and JavaScript, both off by default, with Clone returning an
 * independent copy.
 */
namespace Quasavia.Wfp.Data
{
    public class RuleAdapt
    {
        public bool adapt_css { get; set; }
        public bool adapt_js { get; set; }

        public RuleAdapt()
        {
            adapt_css = false;
            adapt_js = false;
        }

        public RuleAdapt Clone()
        {
            return new RuleAdapt
            {
                adapt_css = this.adapt_css,
                adapt_js = this.adapt_js,
            };
        }
    }
}
