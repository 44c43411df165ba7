namespace WebFilter.Utils;

/// <summary>
/// The byte formatting of Quasavia.Wfp.Data.StringUtils (a net48 library) under the name the
/// console's view models call.
/// </summary>
public static class StringUtils
{
    public static string BytesToString(long byteCount)
    {
        string[] suf = { "Bytes", "KB", "MB", "GB", "TB", "PB", "EB" }; //Longs run out around EB
        if (byteCount == 0)
            return "0 " + suf[0];
        long bytes = Math.Abs(byteCount);
        int place = Convert.ToInt32(Math.Floor(Math.Log(bytes, 1024)));
        double num = Math.Round(bytes / Math.Pow(1024, place), 1);
        return (Math.Sign(byteCount) * num).ToString() + " " + suf[place];
    }
}
