/*
 * Declares shared identifiers for the snap-in: enums for rule controls, image indexes for nodes
 * and actions, load/save interfaces for settings and rule controls, and parameterless delegates
 * for change notifications.
 */
using Quasavia.Wfp.Data;


namespace Quasavia.Wfp.MmcSnapIn
{
    // Identifiers of the control selected inside the Rule Definitions view
    public enum RuleDefinitionsControlType : int
    {
        /// <summary>
        /// No values are given explicitly, so members are numbered from 0 in order (BlockAds is 0,
        /// BlockCustom is 2); reordering them changes their numbers.
        /// </summary>
        BlockAds,
        ProtectPrivacy,
        BlockCustom
    }


    // Identifiers of the control shown when specific rule type is selected
    public enum RuleValueControlType : int
    {
        /// <summary>
        /// Numbered implicitly from 0 (BlockByFileName) to 10 (BlockByApp).
        /// </summary>
        BlockByFileName,
        BlockByFileContent,
        BlockByContentType,
        BlockByCharset,

        BlockByDomainName,
        BlockByDomainRegex,
        BlockByDomainIp,

        BlockByUrlRegex,
        BlockByUserAgent,
        BlockByGeoIp,
        BlockByApp
    }


    // --------------------------------------------------------------------------------------------------------

    // Icon indexes for the MMC snap-in icons
    internal static class IconIndexes
    {
        /// <summary>
        /// Several names share an index and so show the same image. For example, Root and Folder
        /// are both 9; Properties, ClusterManager and the three *New entries are all 1;
        /// GlobalExclusions and PolicyExclusions are both 16.
        /// </summary>
        public const int Root = 9;
        public const int Folder = 9;
        
        public const int Properties = 1;
        public const int Monitoring = 10;
        public const int ProxySettings = 13;
        public const int UpgradeManager = 3;
        public const int ClusterManager = 1;

        public const int GlobalExclusions = 16;
        public const int LocalUsers = 20;
        public const int IpLabels = 19;
        public const int DomainRecategorization = 21;

        public const int SaveAndReload = 11;
        public const int SaveAndRestart = 12;

        public const int PoliciesAddNew = 18;

        public const int PolicySettings = 14;
        public const int PolicyRules = 15;
        public const int PolicyMembers = 17;
        public const int PolicyExclusions= 16;

        public const int ConfigurationGuides = 4;
        public const int HealthCheck = 4;

        public const int ListenerNew = 1;
        public const int UserListNew = 1;
        public const int LabelListNew = 1;
    }

    // --------------------------------------------------------------------------------------------------------

    // Controls
    internal interface ISettingsControl
    {
        /// <summary>
        /// The same SettingsConfig type is used for loading and for saving, so one config object
        /// can be used in both directions.
        /// </summary>
        void LoadIntoUi( SettingsConfig config );
        void SaveFromUi( SettingsConfig config );
    }

    internal interface IRulesControl
    {
        void LoadIntoUi( Policy policy );
        void SaveFromUi( Policy policy );
    }
    // --------------------------------------------------------------------------------------------------------

    public delegate void ChangesApplied();
    /// <summary>
    /// These delegates carry no arguments, so handlers must re-read any state they need.
    /// </summary>
    public delegate void ClusterClientStateChanged();
    public delegate void RefreshEntries();
    public delegate void RefreshPolicyList();
    public delegate void RefreshStatistics();
    public delegate void PolicyPriorityChanged();
}
