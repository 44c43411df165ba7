namespace Quasavia.Wfp.MmcSnapIn
{
    /// <summary>
    /// Handed to every settings page by SettingsForm; each page loads and saves its own settings file.
    /// </summary>
    public class SettingsConfig
    {
    }
}
