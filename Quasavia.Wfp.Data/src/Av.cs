/*
 * Describes antivirus scanning settings: a mode from the Mode constants, a size limit, two flags,
 * and separate lists of content types to target and to exclude. mode_str gives the mode a display
 * label.
 */
using System;
using System.Collections.Generic;

namespace Quasavia.Wfp.Data
{
    public class AvTargets
    {
        public List<String> content_types { get; set; }

        public AvTargets()
        {
            content_types = new List<string>();
        }
    }

    public class AvExclusions
    {
        public List<String> content_types { get; set; }

        public AvExclusions()
        {
            content_types = new List<string>();
        }
    }

    public class Av
    {
        // constants
        public const int ModeNone = 0;
        public const int ModeTargeted = 1;
        public const int ModeComplete = 2;

        /// <summary>
        /// Expected to be ModeNone, ModeTargeted or ModeComplete; any other number is shown as
        /// Error by mode_str.
        /// </summary>
        public int mode { get; set; }
        public int maxsize { get; set; }
        public bool fail_safe { get; set; }
        public bool debug { get; set; }

        public AvTargets targets { get; set; }
        public AvExclusions exclusions { get; set; }

        public Av()
        {
            mode = ModeNone;
            // The default limit 10485760 equals 10 × 1024 × 1024.
            maxsize = 10485760;
            fail_safe = false;
            debug = false;

            targets = new AvTargets();
            exclusions = new AvExclusions();
        }

        /// <summary>
        /// Example: mode 1 gives Targeted scanning. Numbers outside 0 to 2 return Error rather than
        /// throwing.
        /// </summary>
        public string mode_str()
        {
            switch (mode)
            {
                case ModeNone:
                    return "No scanning";
                case ModeTargeted:
                    return "Targeted scanning";
                case ModeComplete:
                    return "Complete scanning";
                default:
                    return "Error";
            }
        }
    }
}
