using System;
using System.Collections.Generic;
using System.IO;

namespace Quasavia.Wfp.Data
{
    
    /// <summary>
    /// This class allows to upgrade json configuration files
    /// from old folder to the new folder. 
    ///
    /// Note that only configuration files are upgraded, policies
    /// and exceptions remain the same.
    /// </summary>
    public class UpgradeFactory
    {
        private string _oldFolder;
        private string _newFolder;

        public UpgradeFactory (string oldFolder, string newFolder)
        {
            _oldFolder = oldFolder;
            _newFolder = newFolder;
        }

        /// <summary>
        /// commit is passed to every upgrader, and UpgradePolicies saves only when it is true.
        /// </summary>
        public void Upgrade(bool commit)
        {
            // note that policies.json are tackled differently
            // since they are user-made configuration
            string[] files = new string[] 
            {
                "adblock.json", "privacy.json", "custom.json", "apps.json",
                "ccadb.json"
            };

            // A failure on one definition file is swallowed so the next one still runs; the steps
            // after this loop are not guarded, so their exceptions leave Upgrade.
            foreach (var file in files)
            {
                // first load and save it to remove empty definitions
                try
                {
                    // result
                    string outputFile = Path.Combine(_newFolder, file);
                    
                    // source
                    string inputFile  = Path.Combine(_oldFolder, file);
                    
                    // If Load throws on the source file, the catch skips the upgrade of that file.
                    var temp = ConfigFileFactory<List<Definition>>.Load(inputFile);
                    StupidUpgrader<List<Definition>>.Upgrade(inputFile, outputFile, commit);
                }
                catch(Exception)
                {
                    // just ignore, keep processing next file
                }
            }
            
            // upgrade network.json, auth.json
            StupidUpgrader<Data.Network>.Upgrade(Path.Combine(_oldFolder, "network.json"), 
                Path.Combine(_newFolder, "network.json"), commit);

            StupidUpgrader<Data.Authentication>.Upgrade(Path.Combine(_oldFolder, "auth.json"), 
                Path.Combine(_newFolder, "auth.json"), commit);
            
            StupidUpgrader<Data.Decryption>.Upgrade(Path.Combine(_oldFolder, "decrypt.json"),
                Path.Combine(_newFolder, "decrypt.json"), commit);
            
            StupidUpgrader<Data.Logging>.Upgrade(Path.Combine(_oldFolder, "logging.json"), 
                Path.Combine(_newFolder, "logging.json"), commit);
            
            StupidUpgrader<Data.Dynamic>.Upgrade(Path.Combine(_oldFolder, "dynamic.json"), 
                Path.Combine(_newFolder, "dynamic.json"), commit);
            
            StupidUpgrader<Data.GeoIp>.Upgrade(Path.Combine(_oldFolder, "geoip.json"), 
                Path.Combine(_newFolder, "geoip.json"), commit);
            
            StupidUpgrader<Data.Gsb>.Upgrade(Path.Combine(_oldFolder, "gsbd.json"), 
                Path.Combine(_newFolder, "gsbd.json"), 
                commit);
            
            StupidUpgrader<Data.Bypass>.Upgrade(Path.Combine(_oldFolder, "bypass.json"), 
                Path.Combine(_newFolder, "bypass.json"), commit);
            
            StupidUpgrader<Data.Exclusions>.Upgrade(Path.Combine(_oldFolder, "exclusions.json"), 
                Path.Combine(_newFolder, "exclusions.json"), commit);

            StupidUpgrader<Data.Cluster>.Upgrade(Path.Combine(_oldFolder, "cluster.json"),
                Path.Combine(_newFolder, "cluster.json"), commit);
            
            // adult list is different
            AdultUpgrader.Upgrade(Path.Combine(_oldFolder, "adult.json"), Path.Combine(_newFolder, "adult.json"), commit);

            // tenants is a bit different
            TenantsUpgrader.Upgrade(Path.Combine(_oldFolder, "tenants.json"), Path.Combine(_newFolder, "tenants.json"), commit);

            // only upgrade policies if they exist
            UpgradePolicies(commit);
        }

        /// <summary>
        /// Merges the old user-made policies with the defaults already in the new folder; an old
        /// policy wins over a default with the same name.
        /// </summary>
        private void UpgradePolicies(bool commit)
        {
            // input and output files
            var inputFile  = Path.Combine(_oldFolder, "policies.json");

            // With no old policies, the defaults in the new folder stay as they are.
            if (!File.Exists(inputFile))
            {
                return;
            }

            var outputFile = Path.Combine(_newFolder, "policies.json");
            
            // load the old policies, make sure they are not broken
            var oldPolicies = ConfigFileFactory<List<Policy>>.Load(inputFile);

            foreach (var policy in oldPolicies)
            {
                // Entries are collected first and removed after the loop, because changing a
                // collection while foreach walks it breaks the enumeration.
                List<LdapMember> toBeRemoved = new List<LdapMember>();

                // in older versions the members could be empty
                foreach (var user_group in policy.members.user_group)
                {
                    // A member with a null or empty dn or name is dropped.
                    if (String.IsNullOrEmpty(user_group.dn) || String.IsNullOrEmpty(user_group.name))
                    {
                        toBeRemoved.Add(user_group);
                    }
                }

                while (toBeRemoved.Count > 0)
                {
                    var first = toBeRemoved[0];
                    policy.members.user_group.Remove(first);
                    toBeRemoved.Remove(first);
                }
            }

            // load the new policies
            var defaultPolicies = ConfigFileFactory<List<Policy>>.Load(outputFile);
            
            // merge in, new policies first
            foreach (var policy in defaultPolicies)
            {
                // A default is added only when no old policy has an equal name; a null old name
                // makes Equals throw.
                bool found = false;
                foreach (var oldPolicy in oldPolicies)
                {
                    if (oldPolicy.name.Equals(policy.name))
                    {
                        found = true;
                        break;
                    }
                }
                
                // Added defaults go after all the old policies, so the old entries keep their
                // order at the front.
                if (!found)     oldPolicies.Add(policy);
            }
            
            // save
            if (commit) ConfigFileFactory<List<Policy>>.Save(outputFile, oldPolicies);
        }
    }
}
