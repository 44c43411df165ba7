// Stand-in for ldap.exe, the directory client that the snap-in's LdapTester starts from BinDir as:
// ldap.exe --action=test-connection --connection=<file>
// ldap.exe --action=test-search --connection=<file> --search=<file>
// There is no directory server here: it reads the files it is given, prints what it would do and
// answers that the domain controllers cannot be reached, with exit code 1 (LdapTester's failure).
using System;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;

class Program
{
    static string Arg(string[] args, string name)
    {
        string prefix = "--" + name + "=";
        string found = args.FirstOrDefault(a => a.StartsWith(prefix));
        return found == null ? null : found.Substring(prefix.Length);
    }

    static int Main(string[] args)
    {
        string action = Arg(args, "action");
        try
        {
            JObject conn = JObject.Parse(File.ReadAllText(Arg(args, "connection")));

            if (action == "test-search")
            {
                JObject search = JObject.Parse(File.ReadAllText(Arg(args, "search")));
                Console.WriteLine("Searching for user '{0}' in {1} group(s) under '{2}'.", search["user"], ((JArray)search["groups"]).Count, conn["base_dn"]);
            }
            else if (action != "test-connection")
            {
                Console.Error.WriteLine("Error: unknown action '{0}'.", action);
                return 2;
            }

            foreach (string dc in new[] { "dc1", "dc2" })
            {
                string addr = (string)conn[dc + "addr"];
                if (!string.IsNullOrEmpty(addr))
                    Console.WriteLine("Connecting to {0}:{1} in realm '{2}'...", addr, conn[dc + "port"], conn["realm"]);
            }

            Console.Error.WriteLine("Error: LDAP server cannot be reached. No directory server is available on this machine.");
            return 1;
        }
        catch (Exception ex)
        {
            Console.Error.WriteLine("Error: cannot read the input files: " + ex.Message);
            return 2;
        }
    }
}
