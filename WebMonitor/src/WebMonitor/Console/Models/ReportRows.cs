namespace WebMonitor.Console.Models;

// Rows of the report files (JSON tables) that the view models read; members are named as the keys
// of the files.

/// <summary>A row of users/top_users_*.table.json (and its .total.json).</summary>
public class UserValue
{
    public string user_id { get; set; }
    public long value { get; set; }
    public long value_percent { get; set; }
}

/// <summary>A row of domains/top_domains_*.table.json (and its .total.json); user_id counts the users.</summary>
public class DomainValue
{
    public string domain { get; set; }
    public string categories_str { get; set; }
    public long value { get; set; }
    public long value_percent { get; set; }
    public long user_id { get; set; }
}

/// <summary>A time slot of graph.json: requests, blocked requests and bytes in that slot (epoch in ms).</summary>
public class Graph
{
    public long epoch { get; set; }
    public long request_url { get; set; }
    public long verdict_block { get; set; }
    public long response_size { get; set; }
    public long request_size { get; set; }
}

/// <summary>A row of videos.json.</summary>
public class Video
{
    public string localtime { get; set; }
    public long session { get; set; }
    public string video_id { get; set; }
    public string video_title { get; set; }
    public string video_category { get; set; }
    public string video_desc { get; set; }
}

/// <summary>A row of searches.json.</summary>
public class Search
{
    public string localtime { get; set; }
    public long session { get; set; }
    public string domain { get; set; }
    public string query { get; set; }
}

/// <summary>An hour of time_of_day_by_*.json.</summary>
public class TimeOfDay
{
    public int hour { get; set; }
    public long value { get; set; }
}

/// <summary>A row of downloaded_files.json.</summary>
public class DownloadedFile
{
    public string localtime { get; set; }
    public string user_id { get; set; }
    public string domain { get; set; }
    public string request_url { get; set; }
    public string content_type { get; set; }
    public long response_size { get; set; }
}

/// <summary>A row of uploaded_files.json.</summary>
public class UploadedFile
{
    public string localtime { get; set; }
    public string user_id { get; set; }
    public string domain { get; set; }
    public string request_url { get; set; }
    public string content_type { get; set; }
    public long request_size { get; set; }
}
