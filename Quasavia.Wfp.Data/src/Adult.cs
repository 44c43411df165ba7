/*
 * Holds two string lists, trusted and scannable, both created empty by the constructor.
 */
using System;
using System.Collections.Generic;

namespace Quasavia.Wfp.Data
{
    public class Adult
    {
        public List<String> trusted { get; set; }
        public List<String> scannable { get; set; }

        public Adult()
        {
            trusted = new List<String>();
            scannable = new List<String>();
        }

    }
}
