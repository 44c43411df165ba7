/*
 * Checks the data layer on its own. Settings saved by ConfigFileFactory must keep the previous
 * file as .bak, leave no .new file behind and reload equal. Passwords must be hashed with PBKDF2.
 * A cluster copy with a settings file missing must fail without leaving a staging folder in the
 * temp directory.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Quasavia.Wfp.Data;
using Xunit;

namespace Quasavia.Wfp.Tests
{
    public class DataTests
    {
        [Fact]
        public void SavedSettingsKeepTheOldFileAsBakAndReloadEqual()
        {
            string path = Path.Combine(DataRoot.Etc, "test_scanning.json");
            File.WriteAllText(path, "{\"replace_with_image\": true}");

            // Saving over the existing file moves its old content, the only one holding "true", to
            // .bak.
            ConfigFileFactory<Scanning>.Save(path, new Scanning { replace_with_image = false, apply_replace_heuristics = true });

            Assert.Contains("true", File.ReadAllText(path + ".bak"));
            Assert.False(File.Exists(path + ".new"));
            var loaded = ConfigFileFactory<Scanning>.Load(path);
            Assert.False(loaded.replace_with_image);
            Assert.True(loaded.apply_replace_heuristics);
            // Assert.Throws needs the exact type, so loading a missing file must throw Exception
            // itself and not a subclass.
            Assert.Throws<Exception>(() => ConfigFileFactory<Scanning>.Load(path + ".missing"));
        }

        [Fact]
        public void EncodePasswordPadsShortSaltAndHashesWithPbkdf2()
        {
            // "a" and "b" give the salt "a:b" padded with '=' to eight characters, with "b" as the
            // password. The hash is 1000 iterations, 64 bytes, in base64.
            var expected = Convert.ToBase64String(new Rfc2898DeriveBytes("b", Encoding.ASCII.GetBytes("a:b====="), 1000).GetBytes(64));
            Assert.Equal(expected, UserLocal.EncodePassword("a", "b"));
            Assert.NotEqual(UserLocal.EncodePassword("a", "b"), UserLocal.EncodePassword("c", "b"));
        }

        [Fact]
        public void ClusterCopyWithASettingsFileMissingFailsAndLeavesNoStagingCopy()
        {
            // A staging copy is taken to be any temp subfolder holding adblock.json, counted
            // before and after.
            Func<string[]> staged = () => Directory.GetDirectories(Path.GetTempPath()).Where(d => File.Exists(Path.Combine(d, "adblock.json"))).ToArray();
            string[] before = staged();
            using (new KeptEtcFiles("license.pem"))
            {
                File.Delete(Path.Combine(DataRoot.Etc, "license.pem"));
                Assert.False(ConfigFactory.SaveCopyForClusterSync(ConfigFactory.Load(Paths.ConfigJson)));
            }
            Assert.Equal(before, staged());
        }
    }
}
