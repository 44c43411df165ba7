using System.Collections.Generic;
using System.IO;

namespace Quasavia.Wfp.Data
{
  // class is used to upgrade config files which do not change theirs format with VERSION changes
  public class StupidUpgrader<T>
  {
    /// <summary>
    /// Load and then save under the new name with no changes; a missing old file is skipped without
    /// an error.
    /// </summary>
    public static void Upgrade(string oldFile, string newFile, bool commit)
    {
      if (!File.Exists(oldFile))
        return;

      T oldObject = ConfigFileFactory<T>.Load(oldFile);

      // based on commit the file is saved to the new location
      if (commit == true)
      {
        ConfigFileFactory<T>.Save(newFile, oldObject);
      }
    }
  }

  // class is used to upgrade file adult.json
  public class AdultUpgrader
  {
    public static void Upgrade(string oldFile, string newFile, bool commit)
    {
      if (!File.Exists(oldFile))
        return;

      // read from old location
      Adult oldAdult = ConfigFileFactory<Adult>.Load(oldFile);

      // make sure new lists is not empty.
      if (oldAdult.scannable.Count == 0)
      {
        oldAdult.scannable.AddRange(new[]{"text/plain", "text/html", "application/json",
        "application/xhtml+xml"});
      }

      // based on commit the file is saved to the new location
      if (commit == true)
      {
        ConfigFileFactory<Adult>.Save(newFile, oldAdult);
      }
    }
  }

  // class is used to upgrade file tenants.json
  public class TenantsUpgrader
  {
    public static void Upgrade(string oldFile, string newFile, bool commit)
    {
      if (!File.Exists(oldFile))
        return;

      // read from old location
      Tenants oldTenants = ConfigFileFactory<Tenants>.Load(oldFile);

      // make sure new lists is not empty.
      if (oldTenants.chatgpt_anonymous_urls.Count == 0)
      {
        oldTenants.chatgpt_anonymous_urls.AddRange(new[]{"https://chatgpt.com/backend-anon", "https://chatgpt.com/unauth-mweb"});
      }

      // based on commit the file is saved to the new location
      if (commit == true)
      {
        ConfigFileFactory<Tenants>.Save(newFile, oldTenants);
      }
    }
  }
}
