/*
 * Tests Active Directory settings by running the external ldap.exe tool and collecting everything
 * it prints. Each public method writes its input as JSON files into a temp folder under VarDir and
 * starts the tool with those file paths as arguments. Event handlers gather standard output and
 * standard error line by line into a public string field while the method waits for the process to
 * exit. The result is a pair: true with the collected output when the tool exits with code 0,
 * otherwise false with the output, a separator line and the exception text.
 */
using Quasavia.Wfp.Data;

using System;
using System.IO;
using System.Collections.Generic;

using System.Diagnostics;

namespace Quasavia.Wfp.MmcSnapIn.BusinessLogic
{

    public class LdapTester
    {
        public LdapTester()
        {
        }

        /// <summary>
        /// Failures while writing the connection file, starting the tool, or from a non-zero exit
        /// code all become a false result instead of being thrown.
        /// </summary>
        public Tuple<bool, string> TestConnection(AuthenticationActiveDirectory ad)
        {
            // Reset first because the handlers only ever append to this field.
            _connectionOutput = "";
            string connection_file = ""; 

            try
            {
                connection_file = createConnectionJson(ad);
                string exe = Path.Combine(Paths.BinDir, "ldap.exe");

                using (Process p = new Process())
                {
                    p.StartInfo.FileName = exe;
                    p.StartInfo.Arguments = string.Format("--action=test-connection --connection={0}", connection_file);
                    p.StartInfo.UseShellExecute = false;
                    p.StartInfo.RedirectStandardOutput = true;
                    p.StartInfo.RedirectStandardError = true;
                    p.StartInfo.CreateNoWindow = true;
                    p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                    // Both handlers append to _connectionOutput, so standard output and standard
                    // error lines are interleaved in the order they arrive.
                    p.OutputDataReceived += Process_OutputDataReceived;
                    p.ErrorDataReceived += Process_ErrorDataReceived;

                    p.Start();

                    // Asynchronously read the standard output of the spawned process.
                    p.BeginOutputReadLine();
                    p.BeginErrorReadLine();

                    // this will block until the spawned process finishes all output
                    p.WaitForExit();
                 
                    // The exit code is the only success signal; the output text is not inspected.
                    if (p.ExitCode != 0)
                    {
                        throw new Exception(exe + " failed with exit cope: " + p.ExitCode);
                    }
                } 

                return new Tuple<bool, string>(true, _connectionOutput);
            }
            catch(Exception ex)
            {
                return new Tuple<bool, string>(false, _connectionOutput + "\r\n----\r\n" + ex.ToString());
            }
        }

        private void Process_ErrorDataReceived(object sender, DataReceivedEventArgs e)
        {
            // At end of stream e.Data is null, which concatenates as an empty string, so the
            // collected text may end with an extra blank line.
            _connectionOutput += e.Data + "\r\n";
        }

        private void Process_OutputDataReceived(object sender, DataReceivedEventArgs e)
        {
            _connectionOutput += e.Data + "\r\n";
        }

        /// <summary>
        /// Writes contents to a file with the given name in the temp folder under VarDir, removing
        /// any earlier file of that name first, and returns the full path. The names are fixed, so
        /// each call replaces the file written by the previous one. The temp folder is not created
        /// here.
        /// </summary>
        string createJsonFile(string name, string contents)
        {
            string output = Path.Combine(Paths.VarDir, "temp", name);
            if(File.Exists(output))
            {
                File.Delete(output);
            }

            File.WriteAllText(output, contents);
            return output;
        }

        /// <summary>
        /// Serializes the connection settings through LdapExeConnection and stores them under a
        /// fixed file name.
        /// </summary>
        string createConnectionJson(AuthenticationActiveDirectory ad)
        {
            string contents = LdapExeConnection.AsString(ad);
            return this.createJsonFile("ldap_exe_connection.json", contents);
        }

        /// <summary>
        /// The JSON is built by plain string formatting, with backslashes and quotes escaped. Groups
        /// are comma-separated; for example, two groups produce "[{...},{...}]".
        /// </summary>
        string createSearchJson(string userName, List<LdapMember> groups)
        {
            string json = "{";
            json += string.Format("\"user\": \"{0}\", ", LdapExeConnection.Escape(userName));
            json += "\"groups\": [";

            for (int i = 0; i < groups.Count; ++i)
            {
                LdapMember group = groups[i];
                
                if (i != 0)
                {
                    json += ",";
                }

                json += "{";
                // recursive is written as a bare JSON boolean, while the other four fields are
                // escaped and quoted as strings.
                json += string.Format("\"dn\": \"{0}\", \"name\": \"{1}\", \"recursive\": {2}, \"sid\": \"{3}\", \"rid\": \"{4}\"", LdapExeConnection.Escape(group.dn), LdapExeConnection.Escape(group.name), group.recursive ? "true" : "false", LdapExeConnection.Escape(group.sid), LdapExeConnection.Escape(group.rid));
                json += "}";
            }
            
            json += "]";
            json += "}";

            return this.createJsonFile("ldap_exe_user_search.json", json);
        }

        /// <summary>
        /// Public, and reset at the start of the matching call, so each holds only the output of
        /// the most recent run.
        /// </summary>
        public string _connectionOutput = "";
        public string _searchOutput = "";
        /// <summary>
        /// Both input checks throw inside the try block, so an empty user name or an empty group
        /// list comes back as a false result carrying the message, not as an exception.
        /// </summary>
        public Tuple<bool, string> SearchForUser(AuthenticationActiveDirectory ad, string userName, List<LdapMember> groups)
        {
            _searchOutput = "";
            string connection_file = "";
            string search_file = "";

            try
            {
                if(userName.Length == 0)
                {
                    throw new Exception("Cannot search for empty user name");
                }

                if(groups.Count == 0)
                {
                    throw new Exception("User will never be found in empty LDAP groups");
                }

                // Files are written only after validation; if validation fails, both paths stay
                // empty and the finally block has nothing to delete.
                connection_file = createConnectionJson(ad);
                search_file = createSearchJson(userName, groups);

                string exe = Path.Combine(Paths.BinDir, "ldap.exe");

                using (Process p = new Process())
                {
                    p.StartInfo.FileName = exe;
                    p.StartInfo.Arguments = string.Format("--action=test-search --connection={0} --search={1}", connection_file, search_file);
                    p.StartInfo.UseShellExecute = false;
                    p.StartInfo.RedirectStandardOutput = true;
                    p.StartInfo.RedirectStandardError = true;
                    p.StartInfo.CreateNoWindow = true;
                    p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                    p.OutputDataReceived += Process_OutputDataReceived2;
                    p.ErrorDataReceived += Process_ErrorDataReceived2;

                    p.Start();

                    // Asynchronously read the standard output of the spawned process.
                    p.BeginOutputReadLine();
                    p.BeginErrorReadLine();

                    // this will block until the spawned process finishes all output
                    p.WaitForExit();
                 
                    if (p.ExitCode != 0)
                    {
                        throw new Exception(exe + " failed with exit cope: " + p.ExitCode);
                    }
                }

                return new Tuple<bool, string>(true, _searchOutput);
            }
            catch(Exception ex)
            {
                return new Tuple<bool, string>(false, _searchOutput + "\r\n----\r\n" + ex.ToString());
            }
            finally
            { 
                // Runs on success and failure alike; the length test skips any path that was never
                // assigned because an earlier step threw.
                if(connection_file.Length > 0 && File.Exists(connection_file))
                {
                    File.Delete(connection_file);
                }

                if(search_file.Length > 0 && File.Exists(search_file))
                {
                    File.Delete(search_file);
                }
            }
        }

        private void Process_ErrorDataReceived2(object sender, DataReceivedEventArgs e)
        {
            _searchOutput += e.Data + "\r\n";
        }

        private void Process_OutputDataReceived2(object sender, DataReceivedEventArgs e)
        {
            _searchOutput += e.Data + "\r\n";
        }

        
    }
}
