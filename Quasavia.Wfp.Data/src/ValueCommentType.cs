namespace Quasavia.Wfp.Data
{
    /// <summary>
    /// Eleven value kinds valued 0 to 10; ValueComment.IsValid compiles regexes for four, sends
    /// ByDomainIp to Verifier and forbids wildcards in the rest.
    /// </summary>
    public enum ValueCommentType
    {
        // strings
        ByDomainName            = 0,
        ByDomainRegex           = 1,
        ByDomainIp              = 2,
        ByFileName              = 3,
        ByFileType              = 4,
        ByRequestUrl            = 5,
        ByUserAgent             = 6,
        ByCharset               = 7,
        ByContentType           = 8,
        ByGeoIp                 = 9,
        ByApp                   = 10
    }
}
