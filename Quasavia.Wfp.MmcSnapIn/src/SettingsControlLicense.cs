/*
 * Shows the installed license key's properties and imports a new key. LoadIntoUi and a successful
 * import both call DisplayPem. DisplayPem rebuilds the property list from License.Instance and
 * colours it red when the license reports an error. The import handler accepts a .pem file or a
 * .zip holding license.pem, which it first extracts into a temporary directory. It then verifies
 * the key, hands it to LicenseKeyImporter and finally removes the temporary directory. SaveFromUi
 * does nothing, because importing already writes the key.
 */
using System;
using System.Windows.Forms;
using Quasavia.Wfp.Data;
using System.IO;
using System.IO.Compression;

namespace Quasavia.Wfp.MmcSnapIn
{
    public partial class SettingsControlLicense : UserControl, ISettingsControl
    {
        /// <summary>
        /// Colour for a license without errors. LoadIntoUi replaces this initial value with the
        /// list's own colour.
        /// </summary>
        private System.Drawing.Color _defaultColor = System.Drawing.Color.Green;

        public SettingsControlLicense()
        {
            InitializeComponent();
        }

        public void LoadIntoUi(SettingsConfig config)
        {
            // Captured before DisplayPem can turn the list red, so a later valid license can
            // restore the normal colour.
            _defaultColor = _licenseProps.ForeColor;
            DisplayPem();
        }

        public void SaveFromUi(SettingsConfig config)
        {
            //-----------------------------------------------------------------------------
            // do not need to save anything here, import does everything for us
        }

        private void DisplayPem()
        {
            // If License.Instance throws, the previous rows stay in place. A later throw leaves
            // only the rows added so far. In either case the catch shows the message in red with a
            // Fatal Error prefix.
            try
            {
                //----------------------------------------
                // initialize license key instance
                License key = License.Instance("");

                //----------------------------------------
                // clear items
                _licenseProps.Items.Clear();

                //-------------------------------------------------------------------
                // if license has errors, display them in red
                if (key.error.Length > 0)
                {
                    // A non-empty error is shown in the status box, and the whole property list
                    // turns red as well.
                    _lblError.Text = key.error;
                    _lblError.ForeColor = System.Drawing.Color.Red;
                    _licenseProps.ForeColor = System.Drawing.Color.Red;
                }
                else
                {
                    _lblError.Text = "License verification completed successfully.";
                    // Both the label and the list return to the captured colour, which undoes red
                    // left by an earlier failed load or import.
                    _lblError.ForeColor = _defaultColor;
                    _licenseProps.ForeColor = _defaultColor;
                }

                //---------------------------------------------------------------------
                // expiration date
                ListViewItem expires = new ListViewItem();
                expires.Text = "License key expires on";
                expires.SubItems.Add(key.expires);
                _licenseProps.Items.Add(expires);

                //---------------------------------------------------------------------
                // expires soon
                ListViewItem expires_soon = new ListViewItem();
                expires_soon.Text = "License key expires within two weeks";
                // Only the value 1 counts as expiring soon. Any other value shows No.
                expires_soon.SubItems.Add(key.expires_soon == 1 ? "Yes, please contact support@vendor.example to renew the license" : "No");
                _licenseProps.Items.Add(expires_soon);

                //---------------------------------------------------------------------
                // license key type
                ListViewItem type = new ListViewItem();
                type.Text = "License key type";
                type.SubItems.Add(key.type);
                _licenseProps.Items.Add(type);

                //---------------------------------------------------------------------
                // registered email
                ListViewItem email = new ListViewItem();
                email.Text = "Registered to";
                email.SubItems.Add(key.email);
                _licenseProps.Items.Add(email);

                //---------------------------------------------------------------------
                // allowed and actual count of filtered devices or users
                ListViewItem id_count = new ListViewItem();
                var allowed_user_count = key.user_count;
                // The actual count comes from the separately stored counter, not from the key. The
                // row therefore compares the licensed maximum with current use, for example
                // Maximum: 10; Actual: 3.
                var actual_user_count = LicenseCounter.Load().count;
                id_count.Text = "Count of distinct filtered devices or proxy users";
                id_count.SubItems.Add($"Maximum: {allowed_user_count}; Actual: {actual_user_count}.");
                _licenseProps.Items.Add(id_count);

                //---------------------------------------------------------------------
                // schema version
                ListViewItem schema = new ListViewItem();
                schema.Text = "License scheme version";
                schema.SubItems.Add("" + key.version);
                _licenseProps.Items.Add(schema);

                //---------------------------------------------------------------------
                // fingerprint
                ListViewItem fingerprint = new ListViewItem();
                fingerprint.Text = "License key fingerprint";
                fingerprint.SubItems.Add(key.fingerprint);
                _licenseProps.Items.Add(fingerprint);
            }
            catch (Exception ex)
            {
                _lblError.ForeColor = System.Drawing.Color.Red;
                _lblError.Text = "Fatal Error:" + ex.Message;
            }
        }

        /// <summary>
        /// Returns true only when the path is non-empty, the file exists, the name ends in .zip in
        /// any letter case and the first two bytes match the fixed values below. Every other case
        /// returns false, including read errors.
        /// </summary>
        private static bool IsArchive(string licenseKey)
        {
            if (string.IsNullOrEmpty(licenseKey))
                return false;

            if (!File.Exists(licenseKey))
                return false;

            // The extension check ignores case, so KEY.ZIP passes, but the content check below
            // must also match.
            if (licenseKey.ToLower().EndsWith(".zip"))
            {
                byte[] buffer = new byte[2];
                try
                {
                    using (FileStream fs = new FileStream(licenseKey, FileMode.Open, FileAccess.Read))
                    {
                        // A file shorter than two bytes yields fewer bytes here and is treated as
                        // not an archive.
                        int bytesRead = fs.Read(buffer, 0, buffer.Length);
                        fs.Close();

                        //----------------------------------------------------------------
                        // make sure we have something we can check
                        if (bytesRead == buffer.Length)
                        {
                            if (buffer[0] == 0x50 && buffer[1] == 0x4B)
                            {
                                return true;
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }
            }

            return false;
        }

        private string GetTemporaryDirectory()
        {
            // A randomly named directory under the user temp path, created at once. The import
            // handler deletes it in its finally block.
            string tempDirectory = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(tempDirectory);
            return tempDirectory;
        }

        private void _btnBrowsePem_Click(object sender, EventArgs e)
        {
            // A cancelled dialog changes nothing.
            if (DialogResult.OK != openFileDialogBrowsePem.ShowDialog())
                return;

            //------------------------------------------------
            // default
            string tempDir = "";
            try
            {
                string licenseKey = openFileDialogBrowsePem.FileName;

                //-------------------------------------------------
                // if archive, extract to temp directory and orient from there
                if (IsArchive(licenseKey))
                {
                    // Only archives get a temporary directory. A plain .pem file is verified where
                    // it lies.
                    tempDir = GetTemporaryDirectory();

                    //--------------------------------------------------------
                    // open archive and browse
                    using (ZipArchive archive = ZipFile.OpenRead(licenseKey))
                    {
                        foreach (ZipArchiveEntry entry in archive.Entries)
                        {
                            // Only a root-level entry named license.pem, in any letter case,
                            // matches, because FullName includes folder names. If none matches,
                            // licenseKey stays the archive path and that path goes to
                            // License.Instance.
                            if (entry.FullName.Equals("license.pem", StringComparison.OrdinalIgnoreCase))
                            {
                                string extractPath = Path.Combine(tempDir, entry.FullName);
                                // ExtractToFile without overwrite throws when the target exists,
                                // so a second matching entry ends in the error message box.
                                entry.ExtractToFile(extractPath);
                                licenseKey = extractPath;
                            }
                        }
                    }
                }

                //-------------------------------------------------
                // initialize license and verify if usable
                License key = License.Instance(licenseKey);
                // A key that loads with an error is rejected through the catch below, before
                // anything is installed.
                if (!string.IsNullOrEmpty(key.error))
                    throw new Exception(key.error);

                //-------------------------------------------------
                // if landed in not destination
                string newName = Path.Combine(Paths.EtcDir, "license.pem");
                // A file already at the installed license location needs no copy, so the import is
                // skipped. The comparison is an exact string match.
                if (licenseKey != newName)
                {
                    //---------------------------------------------
                    // bingo, do the real import
                    LicenseKeyImporter.ImportPem(licenseKey);
                }

                //--------------------------------------------------------------------------
                // load pem and display license properties
                DisplayPem();

                // DisplayPem ran just before this, so the list already shows the new key. The
                // message reminds the user that the changes must still be applied and the service
                // restarted.
                MessageBox.Show("License key was imported successfully. Please do not forget to click Apply All Changes and Restart Service in the right menu to actually apply the license.\r\n ", "License", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                // Every failure here ends in this one message box, whether it comes from
                // extraction, verification or import.
                MessageBox.Show("The specified certificate cannot be imported.\r\nError: " + ex.Message + "\r\n", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Removes the extracted copy together with its directory. Delete errors are
                // swallowed so that they cannot replace the result already shown.
                try
                {
                    if (Directory.Exists(tempDir))
                    {
                        Directory.Delete(tempDir, true);
                    }
                }
                catch (Exception)
                {
                    //--------------------------------------------------------
                    // ignore
                }
            }
        }

        private void _btnFreeTrial_Click(object sender, EventArgs e)
        {
            // Opens the vendor's licensing page with the default handler.
            System.Diagnostics.Process.Start("https://www.vendor.example/webproxy/licensing.html");
        }
    }
}
