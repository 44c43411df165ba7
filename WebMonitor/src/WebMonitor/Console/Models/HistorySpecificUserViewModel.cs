/*
 * Loads the report for one interval and one user so it can be displayed. The constructor builds
 * ReportsDir/interval/users/user and throws unless each level resolves inside the one above it and
 * the folder exists. Every data property reads and deserializes one JSON file from that folder
 * each time it is accessed, and nothing is cached, so a view that reads a property twice reads the
 * file twice. A missing or malformed file raises an exception from the file or JSON call when the
 * property is read.
 */
using System.Text.Json;
using WebFilter.Paths;

namespace WebMonitor.Console.Models;

public class HistorySpecificUserViewModel : HistorySpecificBaseViewModel
{
    private string _storageDir = "";
    private string _user = "";

    public HistorySpecificUserViewModel(string interval, string user) : base(interval)
    {
        _user = user;
        // Path.Combine drops the earlier parts when a later one is rooted, so a rooted interval or
        // user would replace the base. The containment checks below reject that case.
        var usersDir = Path.Combine(Installation.ReportsDir, interval, "users");
        _storageDir = Path.Combine(usersDir, user);
        // Both levels are checked. A user of '..' resolves to the interval folder itself, which
        // lies inside ReportsDir but not inside usersDir, so it throws.
        if (!IsInsideDir(Installation.ReportsDir, usersDir) || !IsInsideDir(usersDir, _storageDir))
            throw new Exception(
                $"Report folder '{_storageDir}' is not valid");
        // Only this per-user model checks that the folder exists, so an absent user fails when the
        // object is built rather than on the first property read.
        if (!Directory.Exists(_storageDir))
            throw new Exception(
                $"Report folder '{_storageDir}' does not exist");
    }

    /// <summary>
    /// Resolves both paths to absolute form, which collapses '.' and '..', then tests for a prefix
    /// match against the base plus a trailing separator. The separator stops a sibling such as
    /// 'reports2' from passing as inside 'reports'. An empty base means the current directory, and
    /// the ordinal comparison is case-sensitive.
    /// </summary>
    private static bool IsInsideDir(string baseDir, string path)
    {
        var root = Path.GetFullPath(string.IsNullOrEmpty(baseDir) ? "." : baseDir);
        if (!Path.EndsInDirectorySeparator(root))
            root += Path.DirectorySeparatorChar;
        return Path.GetFullPath(path).StartsWith(root, StringComparison.Ordinal);
    }

    public override string StorageDir => _storageDir;

    public string User => _user;

    public IEnumerable<DownloadedFile> DownloadedFiles
    {
        get
        {
            // Goes through the StorageDir override, which returns the same _storageDir that the
            // other properties use directly. A JSON literal null deserializes to a null result
            // here.
            var json = File.ReadAllText(Path.Combine(StorageDir, "downloaded_files.json"));
            var result = JsonSerializer.Deserialize<List<DownloadedFile>>(json);
            return result;
        }
    }

    public IEnumerable<UploadedFile> UploadedFiles
    {
        get
        {
            var json = File.ReadAllText(Path.Combine(StorageDir, "uploaded_files.json"));
            var result = JsonSerializer.Deserialize<List<UploadedFile>>(json);
            return result;
        }
    }

    /// <summary>
    /// Each domains .table.json file holds an array of DomainValue, and its paired .total.json
    /// holds a single object. Each is read independently, and the two are never compared.
    /// </summary>
    public IEnumerable<DomainValue> TopDomainsByRequestUrl =>
        JsonSerializer.Deserialize<List<DomainValue>>(
            File.ReadAllText(Path.Combine(_storageDir, "domains", "top_domains_by_request_url.table.json")));

    public DomainValue TopDomainsByRequestUrlTotal =>
        JsonSerializer.Deserialize<DomainValue>(
            File.ReadAllText(Path.Combine(_storageDir, "domains", "top_domains_by_request_url.total.json")));

    public IEnumerable<DomainValue> TopDomainsByResponseSize =>
        JsonSerializer.Deserialize<List<DomainValue>>(
            File.ReadAllText(Path.Combine(_storageDir, "domains", "top_domains_by_response_size.table.json")));

    public DomainValue TopDomainsByResponseSizeTotal =>
        JsonSerializer.Deserialize<DomainValue>(
            File.ReadAllText(Path.Combine(_storageDir, "domains", "top_domains_by_response_size.total.json")));

    public IEnumerable<DomainValue> TopDomainsByRequestSize =>
        JsonSerializer.Deserialize<List<DomainValue>>(
            File.ReadAllText(Path.Combine(_storageDir, "domains", "top_domains_by_request_size.table.json")));

    public DomainValue TopDomainsByRequestSizeTotal =>
        JsonSerializer.Deserialize<DomainValue>(
            File.ReadAllText(Path.Combine(_storageDir, "domains", "top_domains_by_request_size.total.json")));

    public IEnumerable<DomainValue> TopDomainsBlocked =>
        JsonSerializer.Deserialize<List<DomainValue>>(
            File.ReadAllText(Path.Combine(_storageDir, "domains", "top_domains_blocked.table.json")));

    public DomainValue TopDomainsBlockedTotal =>
        JsonSerializer.Deserialize<DomainValue>(
            File.ReadAllText(Path.Combine(_storageDir, "domains", "top_domains_blocked.total.json")));

    public IEnumerable<DomainValue> TopDomainsOffensive =>
        JsonSerializer.Deserialize<List<DomainValue>>(
            File.ReadAllText(Path.Combine(_storageDir, "domains", "top_domains_offensive.table.json")));

    public DomainValue TopDomainsOffensiveTotal =>
        JsonSerializer.Deserialize<DomainValue>(
            File.ReadAllText(Path.Combine(_storageDir, "domains", "top_domains_offensive.total.json")));

    public IEnumerable<DomainValue> TopDomainsExcluded =>
        JsonSerializer.Deserialize<List<DomainValue>>(
            File.ReadAllText(Path.Combine(_storageDir, "domains", "top_domains_excluded.table.json")));

    public DomainValue TopDomainsExcludedTotal =>
        JsonSerializer.Deserialize<DomainValue>(
            File.ReadAllText(Path.Combine(_storageDir, "domains", "top_domains_excluded.total.json")));

    /// <summary>
    /// Unlike its neighbours, this returns a List, so callers can index it or count it directly.
    /// </summary>
    public List<Search> Searches => JsonSerializer.Deserialize<List<Search>>(
        File.ReadAllText(Path.Combine(_storageDir, "searches.json")));
    
    public IEnumerable<Video> Videos => JsonSerializer.Deserialize<List<Video>>(
        File.ReadAllText(Path.Combine(_storageDir, "videos.json")));

    public IEnumerable<TimeOfDay> TimeOfDayByRequestSize => JsonSerializer.Deserialize<List<TimeOfDay>>(
        File.ReadAllText(Path.Combine(_storageDir, "time_of_day_by_request_size.json")));
    public IEnumerable<TimeOfDay> TimeOfDayByRequestUrl => JsonSerializer.Deserialize<List<TimeOfDay>>(
        File.ReadAllText(Path.Combine(_storageDir, "time_of_day_by_request_url.json")));
    public IEnumerable<TimeOfDay> TimeOfDayByResponseSize => JsonSerializer.Deserialize<List<TimeOfDay>>(
        File.ReadAllText(Path.Combine(_storageDir, "time_of_day_by_response_size.json")));
}
