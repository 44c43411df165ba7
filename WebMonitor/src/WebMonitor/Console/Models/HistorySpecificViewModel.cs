/*
 * Loads the report for one interval, not limited to a single user, so it can be displayed. The
 * constructor resolves ReportsDir/interval and rejects it unless it lies inside ReportsDir, but
 * does not check that it exists, so a missing folder only fails when a property first reads a
 * file. User rankings come from the users subfolder and domain rankings from the domains
 * subfolder, each as a .table.json list plus a .total.json single value. Every property rereads
 * and parses its file on each access.
 */
using System.Text.Json;
using WebFilter.Paths;

namespace WebMonitor.Console.Models;

public class HistorySpecificViewModel : HistorySpecificBaseViewModel
{
    private List<Entry1> _entries;
    private string _storageDir = "";

    public HistorySpecificViewModel(string interval) : base(interval)
    {
        // A rooted interval makes Path.Combine return it unchanged, discarding ReportsDir, and
        // IsInsideDir then rejects it. An interval such as '../x' resolves beside ReportsDir and
        // is rejected too.
        _storageDir = Path.Combine(Installation.ReportsDir, interval);
        if (!IsInsideDir(Installation.ReportsDir, _storageDir))
            throw new Exception(
                $"Report folder '{_storageDir}' is not valid");
    }

    /// <summary>
    /// Performs the same check as the per-user model. Both paths become full paths with '..'
    /// segments collapsed, and the base is forced to end in a separator so that 'reports2' cannot
    /// pass as inside 'reports'. An empty base is treated as the current directory, and the match
    /// is ordinal and case-sensitive.
    /// </summary>
    private static bool IsInsideDir(string baseDir, string path)
    {
        var root = Path.GetFullPath(string.IsNullOrEmpty(baseDir) ? "." : baseDir);
        if (!Path.EndsInDirectorySeparator(root))
            root += Path.DirectorySeparatorChar;
        return Path.GetFullPath(path).StartsWith(root, StringComparison.Ordinal);
    }

    public override string StorageDir => _storageDir;
    /// <summary>
    /// Neither the constructor nor any property here fills this, so it stays null until a caller
    /// assigns it.
    /// </summary>
    public List<Entry1> Entries
    {
        get => _entries;
        set => _entries = value;
    }

    /// <summary>
    /// These ranking files share the users subfolder with the per-user folders that
    /// HistorySpecificUserViewModel opens.
    /// </summary>
    public IEnumerable<UserValue> TopUsersByRequestUrl =>
        JsonSerializer.Deserialize<List<UserValue>>(
            File.ReadAllText(Path.Combine(_storageDir, "users", "top_users_by_request_url.table.json")));

    /// <summary>
    /// The total is a single UserValue read on its own, without touching the matching table file,
    /// so the two agree only as far as the files do.
    /// </summary>
    public UserValue TopUsersByRequestUrlTotal =>
        JsonSerializer.Deserialize<UserValue>(
            File.ReadAllText(Path.Combine(_storageDir, "users", "top_users_by_request_url.total.json")));

    public IEnumerable<UserValue> TopUsersByRequestSize =>
        JsonSerializer.Deserialize<List<UserValue>>(
            File.ReadAllText(Path.Combine(_storageDir, "users", "top_users_by_request_size.table.json")));

    public UserValue TopUsersByRequestSizeTotal =>
        JsonSerializer.Deserialize<UserValue>(
            File.ReadAllText(Path.Combine(_storageDir, "users", "top_users_by_request_size.total.json")));

    public IEnumerable<UserValue> TopUsersByResponseSize =>
        JsonSerializer.Deserialize<List<UserValue>>(
            File.ReadAllText(Path.Combine(_storageDir, "users", "top_users_by_response_size.table.json")));

    public UserValue TopUsersByResponseSizeTotal =>
        JsonSerializer.Deserialize<UserValue>(
            File.ReadAllText(Path.Combine(_storageDir, "users", "top_users_by_response_size.total.json")));

    public IEnumerable<UserValue> TopUsersBlocked =>
        JsonSerializer.Deserialize<List<UserValue>>(
            File.ReadAllText(Path.Combine(_storageDir, "users", "top_users_blocked.table.json")));

    public UserValue TopUsersBlockedTotal =>
        JsonSerializer.Deserialize<UserValue>(
            File.ReadAllText(Path.Combine(_storageDir, "users", "top_users_blocked.total.json")));

    public IEnumerable<UserValue> TopUsersOffensive =>
        JsonSerializer.Deserialize<List<UserValue>>(
            File.ReadAllText(Path.Combine(_storageDir, "users", "top_users_offensive.table.json")));

    public UserValue TopUsersOffensiveTotal =>
        JsonSerializer.Deserialize<UserValue>(
            File.ReadAllText(Path.Combine(_storageDir, "users", "top_users_offensive.total.json")));

    public IEnumerable<UserValue> TopUsersExcluded =>
        JsonSerializer.Deserialize<List<UserValue>>(
            File.ReadAllText(Path.Combine(_storageDir, "users", "top_users_excluded.table.json")));

    public UserValue TopUsersExcludedTotal =>
        JsonSerializer.Deserialize<UserValue>(
            File.ReadAllText(Path.Combine(_storageDir, "users", "top_users_excluded.total.json")));

    public IEnumerable<DownloadedFile> DownloadedFiles
    {
        get
        {
            // Goes through the StorageDir override, which returns _storageDir. A JSON null
            // deserializes to a null sequence.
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
    /// Same file names as in the per-user model, but resolved from interval/domains rather than
    /// interval/users/user/domains.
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
}
