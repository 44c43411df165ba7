/*
 * Settable record pairing a label with an IP address string, an enable switch and a comment; the
 * constructor starts it disabled with empty strings rather than nulls.
 */
namespace Quasavia.Wfp.Data
{
    public class UserLabel
    {
        public bool enable
        {
            get;
            set;
        }
        
        public string label
        {
            get;
            set;
        }
        
        public string ipaddr
        {
            get;
            set;
        }
        
        public string comment
        {
            get;
            set;
        }

        public UserLabel()
        {
            enable   = false;
            label    = "";
            ipaddr   = "";
            comment  = "";
        }
    }
}
