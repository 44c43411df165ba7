/*
 * Keeps a folder of recategorised domains in memory and writes it back. The constructor reads
 * every JSON file in the folder except index.json into one list sorted by domain. Callers change
 * that list through Domains, Find and Remove. Save then writes it out, split into one file per
 * last domain label, moves the new folder into place and keeps the previous folder as a .bak
 * sibling.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Quasavia.Wfp.Data
{
    public class RecatDomain
    {
        public string domain { get; set; }
        public string comment { get; set; }
        public List<string> categories { get; set; }
        public double confidence { get; set; }
        public string date { get; set; }

        public RecatDomain()
        {
            domain = "";
            confidence = 0.0;
            comment = "";
            date = "";
            categories = new List<string>();
        }
    }

    public class RecatDomains
    {
        private readonly string _folder;
        /// <summary>
        /// Sorted by domain after loading; later additions through Domains are not re-sorted, and
        /// Save writes entries in their current list order within each file.
        /// </summary>
        private List<RecatDomain> _domains;

        public RecatDomains(string folder)
        {
            _folder = folder;
            // Loading happens only here. A missing folder makes Directory.GetFiles throw, so the
            // object cannot be built.
            _domains = _loadDomains(folder);
        }

        /// <summary>
        /// Returns the live list, not a copy, so adding or removing through it changes what Save
        /// writes.
        /// </summary>
        public List<RecatDomain> Domains
        {
            get
            {
                return _domains;
            }
        }

        /// <summary>
        /// Writes into a sibling .new folder first, so the real folder is only replaced after every
        /// file has been written. An empty list still replaces the folder with an empty one.
        /// </summary>
        public void Save()
        {
            // create temporary folder
            string tmpFolder = _folder + ".new";
            // Leftovers from an earlier run are removed, so the new folder holds only this run's
            // files.
            if (Directory.Exists(tmpFolder))
            {
                Directory.Delete(tmpFolder, true);
            }

            Directory.CreateDirectory(tmpFolder);

            // create dictionary with domain tails
            Dictionary<string, List<RecatDomain>> fragments = new Dictionary<string, List<RecatDomain>>();
            foreach (RecatDomain recat in _domains)
            {
                // Example: for shop.example.co.uk, pos is the index of the last dot and ext
                // becomes uk, so the entry is saved in uk.json.
                int pos = recat.domain.LastIndexOf('.');
                // A domain with no dot, or one ending in a dot, has no tail. It is left out of the
                // saved files, though it stays in memory.
                if (pos == -1)
                {
                    continue;
                }

                string ext = recat.domain.Substring(pos + 1, recat.domain.Length - pos - 1);
                if (ext.Length == 0)
                {
                    continue;
                }

                // Keys are case-sensitive, so com and COM tails are grouped into different files.
                if (!fragments.ContainsKey(ext))
                {
                    fragments[ext] = new List<RecatDomain>();
                }

                fragments[ext].Add(recat);
            }

            // save each domain tail into separate file
            foreach (string key in fragments.Keys)
            {
                ConfigFileFactory<List<RecatDomain>>.Save(
                    System.IO.Path.Combine(tmpFolder, key + ".json"),
                    fragments[key]);
            }

            // now replace _folder with temporary folder
            string bakFolder = _folder + ".bak";
            // Only one backup is kept: the backup from the previous Save is deleted before the
            // current folder becomes the new one.
            if (Directory.Exists(bakFolder))
            {
                Directory.Delete(bakFolder, true);
            }

            // When the folder is absent there is nothing to back up, and the new folder is simply
            // moved into place.
            if (Directory.Exists(_folder))
            {
                Directory.Move(_folder, bakFolder);
            }

            // Any file in the old folder that Save does not write, such as index.json, ends up
            // only in the backup.
            Directory.Move(tmpFolder, _folder);
        }

        /// <summary>
        /// Linear scan with exact, case-sensitive comparison; returns the first match or null.
        /// </summary>
        public RecatDomain Find(String domainName)
        {
            foreach (RecatDomain recat in _domains)
            {
                if (domainName == recat.domain)
                {
                    return recat;
                }
            }

            return null;
        }

        public void Remove(String domainName)
        {
            foreach (RecatDomain recat in _domains)
            {
                if (domainName == recat.domain)
                {
                    // Returning at once matters: removing from a List inside foreach makes the
                    // enumerator's next step throw InvalidOperationException. Only the first entry
                    // with that name is removed, and a name that is not present changes nothing.
                    _domains.Remove(recat);
                    return;
                }
            }
        }

        private static List<RecatDomain> _loadDomains(string folder)
        {
            List<RecatDomain> domains = new List<RecatDomain>();

            string[] files = System.IO.Directory.GetFiles(folder, "*.json");
            foreach (string file in files)
            {
                // index.json sits in the same folder but is never loaded as domain data.
                if (Path.GetFileName(file) == "index.json")
                {
                    continue;
                }

                List<RecatDomain> fileDomains = ConfigFileFactory<List<RecatDomain>>.Load(file);
                domains.AddRange(fileDomains);
            }

            // sort what we have loaded
            domains.Sort((a, b) => a.domain.CompareTo(b.domain));

            return domains;
        }

    }

}
