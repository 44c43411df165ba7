/*
 * Defines the configuration model of a web filtering proxy. A Policy combines members, schedules,
 * exclusions, scanning options and a Rules object, and Rules in turn holds per-feature rule
 * objects and lists of blocked values. Most rule, policy and schedule types have a Clone that
 * builds a fresh instance and copies or clones each member, so editing a copy leaves the
 * original's lists and sub-objects alone as far as those Clones reach. RuleAdvanced keeps rule
 * text Base64-encoded and validates it by writing a temporary file, running an external checker
 * through AdvancedExe and parsing the checker's JSON reply. ServiceRestarter applies a saved
 * configuration by restarting or reloading Windows services while reporting progress through a
 * BackgroundWorker, and StringUtils supplies list copying and byte-size formatting.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.SymbolStore;
using System.IO;
using System.Linq;
using System.ServiceProcess;
using System.Text;

namespace Quasavia.Wfp.Data
{
  // class is used to represent policy
  public class Policy
  {
    /// <summary>
    /// The defaults describe a disabled policy named "none" with priority 0, an empty schedule list
    /// and fresh sub-objects. Global exclusions are used and no processing stage is skipped.
    /// </summary>
    public Policy()
    {
      this.name = "none";
      this.enabled = false;
      this.description = "none";
      this.priority = 0;
      this.schedules = new List<Schedule>();
      this.members = new Members();
      this.use_global_exclusions = true;
      this.skip_limits = false;
      this.skip_auth = false;
      this.skip_decrypt = false;
      this.skip_filter = false;
      this.exclusions = new Exclusions();
      this.rules = new Rules();
      this.bypass = new Bypassing();
      this.scanning = new Scanning();
    }

    public string name { get; set; }
    public bool enabled { get; set; }
    public bool use_global_exclusions { get; set; }
    public bool skip_auth { get; set; }
    public bool skip_decrypt { get; set; }
    public bool skip_limits { get; set; }
    public bool skip_filter { get; set; }
    public string description { get; set; }
    public int priority { get; set; }
    public List<Schedule> schedules { get; set; }
    public Members members { get; set; }
    public Exclusions exclusions { get; set; }
    public Rules rules { get; set; }
    public Bypassing bypass { get; set; }
    public Scanning scanning { get; set; }
    /// <summary>
    /// Builds a deep copy. Scalar settings are copied, each sub-object goes through its own Clone,
    /// and the schedule list is rebuilt with cloned entries, so editing schedules on the copy does
    /// not touch this policy. The constructor's default sub-objects are created first and then
    /// replaced.
    /// </summary>
    public Policy Clone()
    {
      var policy = new Policy();

      policy.name = name;
      policy.enabled = enabled;
      policy.description = description;
      policy.priority = priority;
      policy.members = members.Clone();
      policy.use_global_exclusions = use_global_exclusions;
      policy.skip_auth = skip_auth;
      policy.skip_decrypt = skip_decrypt;
      policy.skip_limits = skip_limits;
      policy.skip_filter = skip_filter;
      policy.exclusions = exclusions.Clone();
      policy.rules = rules.Clone();
      policy.bypass = bypass.Clone();
      policy.scanning = scanning.Clone();

      // Replaces the constructor's empty list. Assigning the source list instead would make both
      // policies share one schedule collection.
      policy.schedules = new List<Schedule>();
      foreach (Schedule s in schedules)
      {
        policy.schedules.Add(s.Clone());
      }
      return policy;
    }

    /// <summary>
    /// Returns the priority as text, or "default" when it is -1. On the default policy it also
    /// writes -1 into priority, so it changes state even though it reads like a getter. Example:
    /// priority 5 on a policy named "sales" gives "5", and priority -1 on any policy gives
    /// "default".
    /// </summary>
    public string priority_str()
    {
      // for default policy priority is always -1
      if (IsDefault())
      {
        priority = -1;
      }

      if (priority != -1)
        return priority.ToString();

      return "default";
    }

    /// <summary>
    /// These three mode strings return "Skipped" when the matching skip flag is set and an empty
    /// string otherwise, so a display column stays blank for normal processing.
    /// </summary>
    public string authmode_str()
    {
      if (skip_auth)
        return "Skipped";

      return "";
    }

    public string decryptmode_str()
    {
      if (skip_decrypt)
        return "Skipped";

      return "";
    }

    public string filtermode_str()
    {
      if (skip_filter)
        return "Skipped";

      return "";
    }

    /// <summary>
    /// The match is exact and case-sensitive, so "Default" or " default" counts as an ordinary
    /// policy.
    /// </summary>
    public bool IsDefault()
    {
      if (name == "default")
      {
        return true;
      }

      return false;
    }

    /// <summary>
    /// Returns the live list held by members, not a copy, so callers that add or remove entries
    /// change this policy directly. Any value outside the four handled kinds throws.
    /// </summary>
    public List<Member> SelectMembers(MemberType type) 
    {
      switch (type)
      {
        case MemberType.ByUserName: return members.user_name;
        case MemberType.ByUserIp: return members.user_ip;
        case MemberType.ByUserRange: return members.user_range;
        case MemberType.ByUserSubnet: return members.user_subnet;
      }

      throw new Exception("Unknown MemberType");
    }
  }

  /// <summary>
  /// Only name and priority are set. Every other setting keeps the constructor default, so a newly
  /// created policy starts disabled.
  /// </summary>
  public static class PolicyFactory
  {
    public static Policy CreateNewPolicy(string name, int priority)
    {
      return new Policy()
      {
        name = name,
        priority = priority
      };
    }
  }

  /// <summary>
  /// Sorts policies by descending priority, so a higher priority compares as smaller and comes
  /// first. Example: Compare on priorities 10 and 3 returns -1, so 10 precedes 3. Equal priorities
  /// return 0, and List.Sort may leave such policies in any order.
  /// </summary>
  public class PolicyOrderingClass : IComparer<Policy>
  {
    public int Compare(Policy x, Policy y)
    {
      if (x.priority < y.priority)
      {
        return 1;
      }
      if (x.priority > y.priority)
      {
        return -1;
      }
      return 0;
    }
  }

  public class RuleAdult
  {
    public bool enable_heuristics { get; set; }
    public bool enable_image_filtering { get; set; }
    public bool fulltext_detection_enable { get; set; }
    public long fulltext_detection_maximum_size { get; set; }
    public long fulltext_detection_maximum_weight { get; set; }
    public long heuristics_maximum_weight { get; set; }
    public bool trust_allowed_categories { get; set; }

    /// <summary>
    /// Heuristics and full-text detection start enabled and image filtering disabled. The full-text
    /// size limit evaluates to 4,194,304.
    /// </summary>
    public RuleAdult()
    {
      this.enable_heuristics = true;
      this.enable_image_filtering = false;
      this.fulltext_detection_enable = true;
      this.fulltext_detection_maximum_size = 4 * 1024 * 1024;
      this.fulltext_detection_maximum_weight = 80;
      this.heuristics_maximum_weight = 40;
      this.trust_allowed_categories = true;
    }

    /// <summary>
    /// MemberwiseClone gives an independent copy here because every property is a bool or a long.
    /// </summary>
    public RuleAdult Clone()
    {
      return this.MemberwiseClone() as RuleAdult;
    }
  }

  /// <summary>
  /// One element of the JSON array printed by the checker. VerifyRules requires valid to be true
  /// and path to equal the file it wrote.
  /// </summary>
  public class AdvancedExeOutput
  {
    public bool valid { get; set; }
    public string path { get; set; }

    public AdvancedExeOutput()
    {
      this.valid = false;
      this.path = "";
    }
  }

  /// <summary>
  /// Runs advanced.exe from Paths.BinDir and collects everything it prints. _output is instance
  /// state: each Verify call resets it and the event handlers append to it while the process runs,
  /// and Output returns whatever the latest call collected.
  /// </summary>
  public class AdvancedExe
  {
    public string _output = "";

    public AdvancedExe()
    {
    }

    public string Output 
    { 
      get { return this._output; } 
    }

    /// <summary>
    /// Passes path as a --path argument and returns (exit code was 0, collected output). Any
    /// exception is returned as (false, full exception text) instead of being thrown; for example,
    /// Start fails when the executable is absent. Standard output and standard error lines are
    /// appended into one string with no separator between lines.
    /// </summary>
    public Tuple<bool,string> Verify(string path)
    {
      // Cleared first so the returned text holds only this run's output.
      _output = "";

      try 
      {
        // verify if such file exists
        var exe = Path.Combine(Paths.BinDir, "advanced.exe");

        using (Process process = new Process())
        {
          process.StartInfo.FileName = exe;
          // The path is wrapped in double quotes so a path containing spaces stays a single
          // argument.
          process.StartInfo.Arguments = "--path \"" + path + "\"";
          process.StartInfo.UseShellExecute = false;
          process.StartInfo.RedirectStandardOutput = true;
          process.StartInfo.RedirectStandardError =  true;
          process.StartInfo.CreateNoWindow = true;
          process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
          process.OutputDataReceived += new DataReceivedEventHandler(this.Process_OutputDataReceived);
          process.ErrorDataReceived += new DataReceivedEventHandler(this.Process_ErrorDataReceived);
          process.Start();
          // Asynchronous reading can begin only after Start. Both streams are drained by event
          // handlers, so neither pipe fills up and stalls the child process.
          process.BeginOutputReadLine();
          process.BeginErrorReadLine();
          // The parameterless WaitForExit also waits for the redirected asynchronous streams to
          // reach end of file, so _output is complete before it is read below.
          process.WaitForExit();

          // if the process terminated with non zero value, there was some error here
          if (process.ExitCode != 0)
            return new Tuple<bool, string>(false, this._output);
        }

        // looks like valid output
        return new Tuple<bool, string>(true, this._output);      
      } 
      catch (Exception ex) 
      {
        // Returned rather than thrown, so callers always get a tuple.
        return new Tuple<bool, string>(false, ex.ToString());        
      }      
    }

    /// <summary>
    /// When a stream closes, the handler is called with null Data. Appending null to a string
    /// leaves it unchanged, so no extra text appears.
    /// </summary>
    private void Process_ErrorDataReceived(object sender, DataReceivedEventArgs e)
    {
      this._output += e.Data;
    }

    /// <summary>
    /// Shares the accumulator with the error handler, so standard output and error text mix in
    /// arrival order.
    /// </summary>
    private void Process_OutputDataReceived(object sender, DataReceivedEventArgs e)
    {
      this._output += e.Data;
    }
  }

  public class RuleAdvanced 
  { 
    /// <summary>
    /// Holds the Base64 form, not plain text; use SetValue and GetValue to convert between the two.
    /// </summary>
    public string value { get; set;}
    public RuleAdvanced()
    {
      this.value = "";
    }    

    // sets plain text to the rules
    public void SetValue(string s)
    {
      // THIS IS TRICKY. 
      // The .NET framework automatically emits HTML escapes when serializing strings
      // into JSON, for example it converts '<' into '\u003c' and so on. This is just awful
      // and breaks the rules. This is why we resort to the intermediate Base64 encoding here.
      string encodedString = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(s));
      // Example: "a<b" is UTF-8 bytes 61 3C 62 and is stored as "YTxi", so no '<' reaches the
      // serializer.
      this.value = encodedString;
    }

    // returns plain text from the rules
    public string GetValue()
    {
      // Reverses SetValue by decoding Base64 and then UTF-8.
      string retval = "";
      // An empty value means no rules and returns "" without decoding. Any other value must be
      // valid Base64, or Convert.FromBase64String throws FormatException.
      if (this.value.Length > 0)
      {
        var base64EncodedBytes = System.Convert.FromBase64String(this.value);
        retval = Encoding.UTF8.GetString(base64EncodedBytes);
      }

      return retval;
    }

    // clone the list correctly
    public RuleAdvanced Clone()
    {
      // IMPORTANT: this is absolutely essential since c# COPIES REFERENCES!!!
      return new RuleAdvanced()
      {
        value = this.value
      };
    }

    // verifies the rules contents and returns (true, "") on success, (false, error) on failure
    public Tuple<bool, string> VerifyRules(string contents)
    {
      // Writes contents to advanced.conf in a fresh random directory under the temp path and has
      // the checker validate that file. The rules count as valid only when the tool exits with 0
      // and prints a one-element JSON array whose entry is valid and names exactly that file.
      // Returns (true, raw tool output) or (false, reason). The finally block deletes the
      // directory and file on every path, including early returns.
      string outputDir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
      Directory.CreateDirectory(outputDir);

      try
      {
        var output = Path.Combine(outputDir, "advanced.conf");
        File.WriteAllText(output, contents);

        // then spawn advanced.exe process
        AdvancedExe ae = new AdvancedExe();
        // On a non-zero exit or a failed launch, the checker's own text (its errors or the
        // exception details) is passed back unchanged.
        var t = ae.Verify(output);

        // if exit code was non zero -> return (false, error)
        if (t.Item1 == false)
          return t;


        // output will be of the following form:
        // [{"valid":true,"path":"C:\\Temp\\mfhj0tol.ucw\\advanced.conf"}]
        AdvancedExeOutput[] output_objects = new AdvancedExeOutput[0];
        // Exceptions from here on, including malformed JSON from the tool, are caught below and
        // become (false, message).
        output_objects = Newtonsoft.Json.JsonConvert.DeserializeObject<AdvancedExeOutput[]>(t.Item2);
        // Exactly one path was passed, so exactly one entry is required. Zero or several entries
        // are treated as an error.
        if (output_objects.Length != 1)
          throw new Exception("Unexpected size of output: " + output_objects.Length);

        // return error if at least one path is invalid (since this contains syntax errors reported by advanced.exe)
        var single_output = output_objects[0];
        // A zero exit code with valid set to false is reported as an error with the full tool
        // output attached.
        if (!single_output.valid)
          throw new Exception("Unexpected invalid output with EXIT_SUCCESS: " + t.Item2);

        // return error if output path is incorrect - this is fatal as we cannot locate the temp file 
        // that was generated by the command with --path
        if (single_output.path != output)
          throw new Exception("Unexpected wrong temp path in output with EXIT_SUCCESS: " + t.Item2);

        // if we are here the configuration was valid...
        return new Tuple<bool, string>(true, t.Item2);
      }
      catch (Exception ex)
      {
        // Only the message is returned here, while AdvancedExe.Verify returns the full exception
        // text, so failure strings differ in detail depending on where they arose.
        return new Tuple<bool, string>(false, ex.Message);
      }
      finally
      {
        // cleanup tmp directory
        if (outputDir.Length > 0)
          Directory.Delete(outputDir, true);
      }
    }
  }

  public class RuleTenants
  {
    public bool enable_google_apps {get; set; }
    public bool enable_ms_tentant_restrictions {get; set; }
    public bool block_ms_consumer_applications {get; set; }
    public bool enable_safe_search {get; set; }
    public int restrict_youtube {get; set; }
    public bool chatgpt_block_anonymous {get; set; }
    public bool chatgpt_enable_restrictions {get; set; }

    /// <summary>
    /// Every tenant feature starts off, and restrict_youtube starts at 0.
    /// </summary>
    public RuleTenants()
    {
      this.enable_google_apps = false;
      this.enable_ms_tentant_restrictions = false;
      this.enable_safe_search = false;
      this.block_ms_consumer_applications = false;
      this.restrict_youtube = 0;
      this.chatgpt_block_anonymous = false;
      this.chatgpt_enable_restrictions = false;
    }

    /// <summary>
    /// Copies the seven properties one by one. A property added to the class must also be added
    /// here, or clones silently get its default.
    /// </summary>
    public RuleTenants Clone()
    {
      return new RuleTenants()
      {
        enable_google_apps = this.enable_google_apps,
        enable_ms_tentant_restrictions = this.enable_ms_tentant_restrictions,
        enable_safe_search = this.enable_safe_search,
        block_ms_consumer_applications = this.block_ms_consumer_applications,
        restrict_youtube = this.restrict_youtube,
        chatgpt_enable_restrictions = this.chatgpt_enable_restrictions,
        chatgpt_block_anonymous = this.chatgpt_block_anonymous
      };
    }
  }

  public class RuleCategoriesBuiltIn
  {
    public bool block_ctiru { get; set; }
    public bool block_iwf { get; set; }
    public bool block_noncategorized_domains { get; set; }
    public List<string> blocked_categories { get; set; }

    /// <summary>
    /// Only block_iwf starts enabled, and the category list starts empty.
    /// </summary>
    public RuleCategoriesBuiltIn()
    {
      this.block_ctiru = false;
      this.block_iwf = true;
      this.block_noncategorized_domains = false;
      this.blocked_categories = new List<string>();
    }

    // clone the list correctly
    public RuleCategoriesBuiltIn Clone()
    {
      // The category list is copied into a new list, so adding or removing categories on the clone
      // leaves this instance's list unchanged.
      return new RuleCategoriesBuiltIn()
      {
        block_ctiru = this.block_ctiru,
        block_iwf = this.block_iwf,
        block_noncategorized_domains = this.block_noncategorized_domains,
        blocked_categories = StringUtils.CloneListOfStrings(blocked_categories)
      };
    }
  }

  public class RuleDynamicCategorization
  {
    public bool analyze_request { get; set; }
    public bool analyze_response { get; set; }
    public List<string> classifiers { get; set; }
    public int classify_type { get; set; }
    public bool enabled { get; set; }
    public int probability { get; set; }

    /// <summary>
    /// Starts enabled, analysing both request and response, with probability 80 and no classifiers.
    /// </summary>
    public RuleDynamicCategorization()
    {
      this.analyze_request = true;
      this.analyze_response = true;
      this.classifiers = new List<string>();
      this.classify_type = 0;
      this.enabled = true;
      this.probability = 80;
    }

    // clone the list correctly
    public RuleDynamicCategorization Clone()
    {
      // Copies the scalars and rebuilds classifiers as a separate list, so the two instances never
      // share it.
      return new RuleDynamicCategorization()
      {
        analyze_request = this.analyze_request,
        analyze_response = this.analyze_response,
        classifiers = StringUtils.CloneListOfStrings(this.classifiers),
        classify_type = this.classify_type,
        enabled = this.enabled,
        probability = this.probability
      };
    }
  }

  public class RuleFileSize
  {
    public bool enable { get; set; }
    public int max_size { get; set; }

    /// <summary>
    /// Starts disabled with max_size 10.
    /// </summary>
    public RuleFileSize()
    {
      this.enable = false;
      this.max_size = 10;
    }

    /// <summary>
    /// MemberwiseClone is a full copy here because both properties are value types.
    /// </summary>
    public RuleFileSize Clone()
    {
      return this.MemberwiseClone() as RuleFileSize;
    }
  }

  public class RuleGsb
  {
    public bool enable { get; set; }

    public RuleGsb() 
    { 
      this.enable = false;
    }

    /// <summary>
    /// The only property is a bool, so a shallow MemberwiseClone is already independent.
    /// </summary>
    public RuleGsb Clone()
    {
      return this.MemberwiseClone() as RuleGsb;
    }
  }

  public class RuleAv
  {
    public bool enable { get; set; }

    public RuleAv() 
    { 
      this.enable = false;
    }

    /// <summary>
    /// Same reasoning as RuleGsb: a single bool, so MemberwiseClone suffices.
    /// </summary>
    public RuleAv Clone()
    {
      return this.MemberwiseClone() as RuleAv;
    }
  }


  public class RuleHttp
  {
    public bool block_domain_fronting { get; set; }
    public bool block_numeric_addrs { get; set; }
    public string http_ports { get; set; }
    public string https_ports { get; set; }

    /// <summary>
    /// Ports are kept as strings, "80" and "443" by default, and are not parsed or checked here.
    /// </summary>
    public RuleHttp()
    {
      this.block_domain_fronting = true;
      this.block_numeric_addrs = false;
      this.http_ports = "80";
      this.https_ports = "443";
    }

    /// <summary>
    /// MemberwiseClone shares the two port strings with the original. That is harmless because .NET
    /// strings are immutable, and assigning a new string on either object does not affect the
    /// other.
    /// </summary>
    public RuleHttp Clone()
    {
      return this.MemberwiseClone() as RuleHttp;
    }
  }

  // this class provides access to Rules contents
  public class Rules
  {
    /// <summary>
    /// Every list starts empty and every rule object takes its own defaults, so a new Rules has no
    /// null members and Clone can call through each one.
    /// </summary>
    public Rules()
    {
      this.use_url_as_filename = false;
      this.try_unpacking_files = false;
      this.max_first_bytes = 256;

      // tenants are off by default
      this.tenants = new RuleTenants();

      // adult content is off by default
      this.block_adult = new RuleAdult();

      // categories are off by default
      this.block_categories = new RuleCategoriesBuiltIn();

      // advanced rules
      this.block_categories_custom = new List<string>();

      // other empty rules that are off by default
      this.block_ads = new List<string>();
      this.protect_privacy = new List<string>();

      // these are empty lists
      this.block_charset = new List<ValueComment>();
      this.block_content_type = new List<ValueComment>();
      this.block_domains = new List<ValueComment>();
      this.block_domains_regex = new List<ValueComment>();
      this.block_domains_ip = new List<ValueComment>();
      this.block_file_content = new List<ValueComment>();
      this.block_file_name = new List<ValueComment>();
      this.block_geoip = new List<ValueComment>();
      this.block_apps = new List<ValueComment>();

      // safebrowsing is off by default
      this.safe_browsing = new RuleGsb();

      // antivirus is off by default
      this.av = new RuleAv();

      // http is always on by deafult
      this.http = new Quasavia.Wfp.Data.RuleHttp();

      // adaptation is always off by deafult
      this.adapt = new RuleAdapt();

      // html is always off by deafult
      this.html = new RuleHtml();

      // these are empty lists
      this.block_urls = new List<ValueComment>();
      this.block_useragents = new List<ValueComment>();

      // block by filesize off by default
      this.block_file_size = new RuleFileSize();

      // dynamic categorization is off by default
      this.dynamic_categorization = new RuleDynamicCategorization();

      // advanced rules text form is empty by default
      this.block_advanced = new RuleAdvanced();
    }


    // clone policy rules correctly
    public Rules Clone()
    {
      // Starts from a default Rules and overwrites every property with a copy: sub-objects through
      // their Clone, string lists through StringUtils.CloneListOfStrings, and ValueComment lists
      // through CloneListOfValueComment. A property added to Rules needs a matching line here, or
      // the clone silently keeps the constructor default.
      var rules = new Rules();

      rules.use_url_as_filename = this.use_url_as_filename;
      rules.try_unpacking_files = this.try_unpacking_files;
      rules.max_first_bytes     = this.max_first_bytes;

      rules.tenants = this.tenants.Clone();
      rules.block_adult = this.block_adult.Clone();
      rules.block_advanced = this.block_advanced.Clone();

      rules.safe_browsing = this.safe_browsing.Clone();
      rules.av = this.av.Clone();

      rules.http = this.http.Clone();
      rules.adapt = this.adapt.Clone();
      rules.html = this.html.Clone();

      rules.block_categories = this.block_categories.Clone();

      rules.block_categories_custom = StringUtils.CloneListOfStrings(this.block_categories_custom); 

      rules.block_ads = StringUtils.CloneListOfStrings(this.block_ads); 

      rules.protect_privacy = StringUtils.CloneListOfStrings(this.protect_privacy); 

      rules.block_charset = CloneListOfValueComment(this.block_charset);
      rules.block_content_type = CloneListOfValueComment(this.block_content_type);
      rules.block_domains = CloneListOfValueComment(this.block_domains);
      rules.block_domains_regex = CloneListOfValueComment(this.block_domains_regex);
      rules.block_domains_ip = CloneListOfValueComment(this.block_domains_ip);
      rules.block_file_content = CloneListOfValueComment(this.block_file_content);
      rules.block_file_name = CloneListOfValueComment(this.block_file_name);
      rules.block_urls = CloneListOfValueComment(this.block_urls);
      rules.block_useragents = CloneListOfValueComment(this.block_useragents);
      rules.block_geoip = CloneListOfValueComment(this.block_geoip);
      rules.block_apps = CloneListOfValueComment(this.block_apps);

      rules.block_file_size = this.block_file_size.Clone();
      rules.dynamic_categorization = this.dynamic_categorization.Clone();

      return rules;
    }

    // properties
    public RuleTenants tenants { get; set; }
    public RuleAdult block_adult { get; set; }
    public RuleAdvanced block_advanced { get; set; }
    public RuleGsb safe_browsing { get; set; }
    public RuleAv av { get; set; }
    public RuleCategoriesBuiltIn block_categories { get; set; }
    public List<string> block_categories_custom { get; set; }
    public List<string> block_ads { get; set; }
    public List<string> protect_privacy { get; set; }

    public List<ValueComment> block_charset { get; set; }
    public List<ValueComment> block_content_type { get; set; }
    public List<ValueComment> block_domains { get; set; }
    public List<ValueComment> block_domains_regex { get; set; }
    public List<ValueComment> block_domains_ip { get; set; }
    public List<ValueComment> block_file_content { get; set; }
    public List<ValueComment> block_file_name { get; set; }
    public bool use_url_as_filename { get; set; }
    public bool try_unpacking_files { get; set; }

    public int max_first_bytes { get; set; }

    public List<ValueComment> block_urls { get; set; }
    public List<ValueComment> block_useragents { get; set; }
    public List<ValueComment> block_geoip { get; set; }
    public List<ValueComment> block_apps { get; set; }
    public RuleFileSize block_file_size { get; set; }
    public RuleDynamicCategorization dynamic_categorization { get; set; }

    public RuleHttp http { get; set; }
    public RuleAdapt adapt { get; set; }
    public RuleHtml html { get; set; }

    // selector helper
    public List<ValueComment> SelectBlockBy(ValueCommentType type)
    {
      // Returns the live list for the given kind so callers can edit it in place. ByFileType maps
      // to block_file_content. block_domains_ip and block_geoip have no case here and are reached
      // only through their properties; any unlisted value throws.
      switch (type)
      {
        case ValueCommentType.ByDomainName:
          return block_domains;

        case ValueCommentType.ByDomainRegex:
          return block_domains_regex;

        case ValueCommentType.ByRequestUrl:
          return block_urls;

        case ValueCommentType.ByUserAgent:
          return block_useragents;

        case ValueCommentType.ByFileName:
          return block_file_name;

        case ValueCommentType.ByFileType:
          return block_file_content;

        case ValueCommentType.ByCharset:
          return block_charset;

        case ValueCommentType.ByContentType:
          return block_content_type;

        case ValueCommentType.ByApp:
          return block_apps;

        default: 
          throw new Exception("Unknown ValueCommentType");
      }
    }

    /// <summary>
    /// Builds a new list by cloning each ValueComment. An empty list gives an empty list, and a
    /// null list throws NullReferenceException from the foreach.
    /// </summary>
    public static List<ValueComment> CloneListOfValueComment(List<ValueComment> array)
    {
      List<ValueComment> retval = new List<ValueComment>();
      foreach (ValueComment value in array)
      {
        retval.Add(value.Clone());
      }

      return retval;
    }

  }

  public class ExcludeFlags
  {
    public bool decrypt { get; set; }
    public bool auth { get; set; }
    public bool filter { get; set; }
    public bool cache { get; set; }

    /// <summary>
    /// A new exclusion applies to all four stages: decrypt, auth, filter and cache.
    /// </summary>
    public ExcludeFlags()
    {
      this.decrypt = true;
      this.auth = true;
      this.filter = true;
      this.cache = true;
    }

    public ExcludeFlags Clone()
    {
      return new ExcludeFlags()
      {
        decrypt = this.decrypt,
        auth = this.auth,
        filter = this.filter,
        cache = this.cache
      };
    }

    // this is what is put as a policy name, so needs to be intuitive
    public override string ToString()
    {
      // Returns "Full exclusion" only when all four flags are true. Any other mix, including all
      // four false, gives "Partial exclusion"; for example, decrypt false with the rest true is
      // partial.
      if (decrypt && auth && filter && cache)
        return "Full exclusion";

      return "Partial exclusion";
    }
  }

  public class Scanning
  {
    public bool apply_replace_heuristics { get; set; }
    public bool replace_with_image { get; set; }

    public Scanning()
    {
      // Replacement heuristics start off and image replacement starts on.
      this.apply_replace_heuristics = false;
      this.replace_with_image = true;
    }

    public Scanning Clone()
    {
      return new Scanning()
      {
        apply_replace_heuristics = this.apply_replace_heuristics,
        replace_with_image = this.replace_with_image
      };
    }
  }

  // class that for convenient storage of policy schedule 
  // operates with 24 hour format and optionally minutes too
  public class ScheduleTime
  {
    /// <summary>
    /// Hours and minutes are stored as given. Nothing here limits them to 0–23 and 0–59, and
    /// Schedule's string properties print whatever they hold.
    /// </summary>
    public int hours { get; set; }
    public int minutes { get; set; }

    // clean construct
    public ScheduleTime()
    {
      this.hours = 0;
      this.minutes = 0;
    }

    // clone construct
    public ScheduleTime Clone()
    {
      return new ScheduleTime()
      {
        hours = this.hours,
        minutes = this.minutes
      };
    }
  }

  // holds schedule weekdays on which the policy can be effective
  public class ScheduleDays
  {
    public bool mon { get; set; }
    public bool tue { get; set; }
    public bool wed { get; set; }
    public bool thu { get; set; }
    public bool fri { get; set; }
    public bool sat { get; set; }
    public bool sun { get; set; }

    // clean construct
    public ScheduleDays()
    {
      // A new set covers every weekday, so all reports true until some day is cleared.
      this.mon = true;
      this.tue = true;
      this.wed = true;
      this.thu = true;
      this.fri = true;
      this.sat = true;
      this.sun = true;
    }

    // clone construct
    public ScheduleDays Clone()
    {
      return new ScheduleDays()
      {
        mon = this.mon,
        tue = this.tue,
        wed = this.wed,
        thu = this.thu,
        fri = this.fri,
        sat = this.sat,
        sun = this.sun
      };
    }

    // all days are selected?
    public bool all
    {
      get
      {
        // all, weekend and working are mutually exclusive because each needs a different state of
        // Saturday, Sunday or the weekdays.
        if (mon && tue && wed && thu && fri && sat && sun) return true;
        return false;
      }
    }

    // weekend days are selected
    public bool weekend
    {
      get
      {
        // True only for exactly Saturday plus Sunday; Saturday alone is neither weekend nor
        // working.
        if (!mon && !tue && !wed && !thu && !fri && sat && sun) return true;
        return false;
      }
    }

    // working days are selected
    public bool working
    {
      get
      {
        // Monday to Friday with both weekend days cleared. Missing any weekday makes it false.
        if (mon && tue && wed && thu && fri && !sat && !sun) return true;
        return false;
      }
    }

    // names of the days that are selected 
    public string as_str
    {
      get
      {
        List<string> days = new List<string>();

        if (mon)
          days.Add("Monday");

        if (tue)
          days.Add("Tuesday");

        if (wed)
          days.Add("Wednesday");

        if (thu)
          days.Add("Thursday");

        if (fri)
          days.Add("Friday");

        if (sat)
          days.Add("Saturday");

        if (sun)
          days.Add("Sunday");

        // Names follow a fixed Monday-to-Sunday order joined by a bare comma; Monday and Wednesday
        // give "Monday,Wednesday". With no day selected the result is an empty string.
        return String.Join(",", days);
      }
    }
  }

  // holds schedule
  public class Schedule
  {
    public ScheduleTime from { get; set; }
    public ScheduleTime to { get; set; }
    public ScheduleDays days { get; set; }

    // clean construct
    public Schedule()
    {
      // A new schedule runs from 00:00 to 00:00 on all days.
      this.from = new ScheduleTime();
      this.to = new ScheduleTime();
      this.days = new ScheduleDays();
    }

    // clone construct
    public Schedule Clone()
    {
      // Clones both times and the day set, so the copy can be edited without affecting this
      // schedule.
      return new Schedule()
      {
        from = this.from.Clone(),
        to = this.to.Clone(),
        days = this.days.Clone()
      };
    }

    // returns from in human readable format
    public string from_str
    {
      get
      {
        // Each field is zero-padded to at least two digits and seconds are always "00"; hours 9
        // and minutes 5 give "09:05:00". Larger values are not truncated, so 123 hours prints
        // "123:05:00".
        return String.Format("{0:00}:{1:00}:00", from.hours, from.minutes);
      }
    }

    // returns to in human readable format
    public string to_str
    {
      get
      {
        return String.Format("{0:00}:{1:00}:00", to.hours, to.minutes);
      }
    }

    // return days in human readable format
    public string days_str
    {
      // The named sets are tried before the list of day names. Example: only Saturday and Sunday
      // give "Weekend only", Monday and Friday give "Monday,Friday", and no days give "".
      get
      {
        // special cases first
        if (days.all)
          return "All days of week";

        if (days.weekend)
          return "Weekend only";

        if (days.working)
          return "Workweek only";

        return days.as_str;
      }
    }
  }

  public class PlainProxy
  {
    public bool enable { get; set; }
    public string address { get; set; }
    public string port { get; set; }

    public PlainProxy()
    {
      enable = true;
      address = "0.0.0.0";
      port = "8080";
    }
  }

  public class SecureProxy
  {
    public bool enable { get; set; }
    public string address { get; set; }
    public string port { get; set; }
    public string certificate { get; set; }

    public SecureProxy()
    {
      // The secure listener starts disabled on port "8443" with an empty certificate string.
      enable = false;
      address = "0.0.0.0";
      port = "8443";
      certificate = "";
    }
  }

  public class Debugging
  {
    /// <summary>
    /// These display strings double as the only inputs set_flags recognises, so changing their text
    /// changes which strings map to which mode.
    /// </summary>
    public const string cDumpNone = "Disabled";
    public const string cDumpInclude = "Dump only included domains";
    public const string cDumpExclude = "Dump all domains with exclusions";
    public const string cDumpAll = "Dump all domains";

    public DebuggingFlags flags { get; set; }
    public List<String> includes { get; set; }
    public List<String> excludes { get; set; }

    public Debugging()
    {
      this.flags = DebuggingFlags.DumpNone;
      this.includes = new List<string>();
      this.excludes = new List<string>();
    }

    // converts flags to human readable string
    public string flags_str()
    {
      // Maps each mode to its display string. An enum value outside the four named ones falls back
      // to the "Disabled" text.
      switch (flags)
      {
        case DebuggingFlags.DumpNone: return cDumpNone;
        case DebuggingFlags.DumpInclude: return cDumpInclude;
        case DebuggingFlags.DumpExclude: return cDumpExclude;
        case DebuggingFlags.DumpAll: return cDumpAll;
        default: return cDumpNone;
      }
    }

    // sets flags from human readable string, for example received from GUI
    public void set_flags(string s)
    {
      // Reverses flags_str with an exact, case-sensitive match, and any unknown string sets
      // DumpNone instead of failing. Example: "Dump all domains" gives DumpAll, while "dump all
      // domains" gives DumpNone.
      switch (s)
      {
        case Debugging.cDumpNone: flags = DebuggingFlags.DumpNone; break;
        case Debugging.cDumpInclude: flags = DebuggingFlags.DumpInclude; break;
        case Debugging.cDumpExclude: flags = DebuggingFlags.DumpExclude; break;
        case Debugging.cDumpAll: flags = DebuggingFlags.DumpAll; break;
        default: flags = DebuggingFlags.DumpNone; break;
      }      
    }
  }

  // defines network properties
  public class Network
  {
    public int threads { get; set; }
    public PlainProxy plain_proxy { get; set; }
    public SecureProxy secure_proxy { get; set; }
    public Origin origin { get; set; }
    public Client client { get; set; }
    public Debugging debugging { get; set; }

    public Network()
    {
      // Defaults are 9 threads, the plain proxy on, the secure proxy off and dumping disabled.
      threads = 9;
      plain_proxy = new PlainProxy();
      secure_proxy = new SecureProxy();
      origin = new Origin();
      client = new Client();
      debugging = new Debugging();
    }
  }

  /// <summary>
  /// Applies configuration either by restarting the services in a fixed order or by reloading only
  /// the proxy service, depending on the flag passed at construction. Every step reports through
  /// the supplied BackgroundWorker, which must have WorkerReportsProgress enabled, or
  /// ReportProgress throws InvalidOperationException. Service errors and failed status checks
  /// propagate to the caller.
  /// </summary>
  public class ServiceRestarter
  {
    bool _restart;
    BackgroundWorker _worker;
    public ServiceRestarter(bool restart, BackgroundWorker worker)
    {
      _restart = restart;
      _worker = worker;
    }

    /// <summary>
    /// Windows accepts custom service control codes only from 128 to 255, so the reload code is
    /// 129. The receiving service has to recognise that same number.
    /// </summary>
    private enum ServiceCustomCommands
    {
      MinAvailableCommand = 128,
      ServiceReload = MinAvailableCommand + 1,
    }

    /// <summary>
    /// These are service names passed to ServiceController to locate each service.
    /// </summary>
    private const string cServiceWebProxyd = "webproxyd";
    private const string cServiceWebSyncd = "websyncd";
    private const string cServiceWebConsole = "webmond";
    private const string cServiceGsb = "webgsbd";
    private const string cServiceAv = "webavd";

    /// <summary>
    /// Progress is reported at 20, then at 30 to 70 as the services restart in the order proxy,
    /// sync, console, GSB and AV. A failure on one service ends the sequence, leaving later
    /// services untouched. Reloading touches only the proxy service and reports at 50.
    /// </summary>
    public void RestartOrReload()
    {
      _worker.ReportProgress(20, String.Format("{0} Web Filtering Proxy services...", _restart ? "Restarting" : "Reloading"));

      if (_restart)
      {
        Restart(_worker, cServiceWebProxyd, 30);
        Restart(_worker, cServiceWebSyncd, 40);
        Restart(_worker, cServiceWebConsole, 50);
        Restart(_worker, cServiceGsb, 60);

        // The AV settings are read at restart time, and the AV service is restarted only when
        // their mode is not Av.ModeNone.
        var av = AvFactory.Load(Path.Combine(Paths.EtcDir, "av", "avd.json"));
        if (av.mode != Av.ModeNone)
          Restart(_worker, cServiceAv, 70);

      }
      else
      {
        Reload(_worker, cServiceWebProxyd, 50);
      }
    }

    /// <summary>
    /// Sends the reload command only when the service is already Running; a stopped service cannot
    /// receive custom commands, so any other status throws, telling the user to restart instead.
    /// </summary>
    private void Reload(BackgroundWorker worker, String serviceName, int progressPercentage)
    {
      using (ServiceController sc = new ServiceController(serviceName))
      {
        // Reading sc.Status queries the service manager, so an unknown service name fails here
        // with InvalidOperationException.
        worker.ReportProgress(progressPercentage, String.Format("Successfully opened the '{0}', its status is '{1}'.",
                    serviceName,
                    sc.Status
                    ));

        //VERIVY STATUS OF SERVICES
        if (ServiceControllerStatus.Running != sc.Status)
          throw new Exception("The services are not running yet, use Restart Service action menu to apply the configuration and start the services.");

        worker.ReportProgress(progressPercentage, "Telling service to reload definition files...");
        sc.ExecuteCommand((int)ServiceCustomCommands.ServiceReload);

        worker.ReportProgress(progressPercentage, "Reload definitions command completed successfully. Service reloaded with new definition files.");
      }
    }

    /// <summary>
    /// Stops the service unless it is already stopped, then starts it, with one 30-second budget
    /// shared by the two waits. When a wait runs out, WaitForStatus throws
    /// System.ServiceProcess.TimeoutException, which ends the restart sequence.
    /// </summary>
    private void Restart(BackgroundWorker worker, String serviceName, int progressPercentage)
    {
      using (ServiceController sc = new ServiceController(serviceName))
      {
        worker.ReportProgress(progressPercentage, String.Format("Successfully opened the '{0}', its status is '{1}'.",
                    serviceName,
                    sc.Status
                    ));


        //STOP TIMEOUT
        int timeoutMilliseconds = 30000;
        var tickStopBefore = Environment.TickCount;
        var stopTimeout = TimeSpan.FromMilliseconds(timeoutMilliseconds);

        // Stop and its wait are skipped when the service is already stopped, leaving nearly the
        // whole budget for starting.
        if (ServiceControllerStatus.Stopped != sc.Status)
        {
          // Stop the service if its status is not set to "Stopped".
          worker.ReportProgress(progressPercentage, "Telling service to stop...");
          sc.Stop();

          worker.ReportProgress(progressPercentage, "Waiting until the service indeed stops...");
          sc.WaitForStatus(ServiceControllerStatus.Stopped, stopTimeout);
        }

        worker.ReportProgress(progressPercentage, "Service is stopped now, will try to restart it...");

        //START TIMEOUT COMPUTE
        var tickStopAfter = Environment.TickCount;
        // The start wait gets whatever remains of the 30 seconds after stopping. Example: if
        // stopping took 12,000 ms, the start wait is 18,000 ms.
        var startTimeout = TimeSpan.FromMilliseconds(timeoutMilliseconds - (tickStopAfter - tickStopBefore));

        worker.ReportProgress(progressPercentage, "Telling the service to start...");
        sc.Start();
        worker.ReportProgress(progressPercentage, "Waiting until the service indeed starts...");
        sc.WaitForStatus(ServiceControllerStatus.Running, startTimeout);

        worker.ReportProgress(progressPercentage, "Restart command completed successfully. New configuration applied.");
      }
    }
  }

  public static class StringUtils
  {
    /// <summary>
    /// Returns a new list holding the same entries. String.Clone returns the same instance, which
    /// is fine because strings are immutable; the independent part is the list itself. A null list
    /// or a null entry throws NullReferenceException.
    /// </summary>
    public static List<string> CloneListOfStrings(List<string> array)
    {
      List<string> retval = new List<string>();
      foreach (string value in array)
      {
        retval.Add((string)value.Clone());
      }

      return retval;
    }

    /// <summary>
    /// Picks the largest 1024-based unit that does not exceed the magnitude, rounds to one decimal
    /// place and keeps the sign; the decimal separator follows the current culture. Example: 1536
    /// has floor(log base 1024) = 1 and 1536/1024 = 1.5, giving "1.5 KB", and -2048 gives "-2 KB".
    /// Zero returns "0 Bytes" before the logarithm, which would be negative infinity.
    /// </summary>
    public static string BytesToString(long byteCount)
    {
      string[] suf = { "Bytes", "KB", "MB", "GB", "TB", "PB", "EB" }; //Longs run out around EB
      if (byteCount == 0)
        return "0 " + suf[0];
      long bytes = Math.Abs(byteCount);
      int place = Convert.ToInt32(Math.Floor(Math.Log(bytes, 1024)));
      // Rounding can drop the fraction: 1,100,000 gives place 2 and 1.049, rounded to 1 and
      // printed as "1 MB".
      double num = Math.Round(bytes / Math.Pow(1024, place), 1);
      return (Math.Sign(byteCount) * num).ToString() + " " + suf[place];
    }
  }
}
