using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;

namespace Quasavia.Wfp.Data
{
    public class Policies
    {
        /// <summary>
        /// Name matching is case-insensitive and culture-dependent, and the first match wins. A
        /// policy with a null name throws.
        /// </summary>
        public static Policy FindPolicy(List<Policy> policies, string name)
        {
            foreach (var policy in policies)
            {
                if (policy.name.Equals(name, StringComparison.CurrentCultureIgnoreCase))
                {
                    return policy;
                }
            }

            return null; 
        }

        /// <summary>
        /// Returns one more than the highest priority among non-default policies. An empty list
        /// gives 1.
        /// </summary>
        public static int NextPriority(List<Policy> policies)
        {
            int p = 0; // also works OK for empty list, since default policy is not included in policies at all 
            foreach (var policy in policies)
            {
                if (!policy.IsDefault() && p < policy.priority)
                {
                    p = policy.priority;
                }
            }
            return p + 1;
        }

        /// <summary>
        /// Merges policies from an older config file's filter.policies into the existing list. A
        /// stored name that already exists replaces that entry, which moves to the end of the list.
        /// Existing policies missing from the file are kept.
        /// </summary>
        public static void UpgradeFrom(List<Policy> existingPolicies, string file_json)
        {
            if (!File.Exists(file_json))
            {
                return;
            }

            var storedDict = JsonConvert.DeserializeObject<Dictionary<string, object>>(File.ReadAllText(file_json));
            if (storedDict.ContainsKey("filter"))
            {
                JObject storedFilter = storedDict["filter"] as JObject;
                if (storedFilter != null && storedFilter["policies"] != null)
                {
                    // newtonsoft cannot do recursive arrays of stuff out of the box. so we do dump to string and reload
                    var storedPolicies = storedFilter["policies"];
                    // The JToken is converted back to text so the policy list can be loaded
                    // through ConfigFileFactory.
                    var storedPoliciesString = JsonConvert.SerializeObject(storedPolicies);

                    // load existing policies from the file
                    var newPolicies = ConfigFileFactory<List<Policy>>.LoadString(storedPoliciesString);
                    foreach (var newPolicy in newPolicies)
                    {
                        var existingPolicy = FindPolicy(existingPolicies, newPolicy.name);
                        if (existingPolicy == null)
                        {
                            // totally new policy, add it
                            existingPolicies.Add(newPolicy);
                        }
                        else
                        {
                            // replace the existing policy with the stored one
                            existingPolicies.Remove(existingPolicy);
                            existingPolicies.Add(newPolicy);
                        }
                    }
                }
            }
        }
    }
}
