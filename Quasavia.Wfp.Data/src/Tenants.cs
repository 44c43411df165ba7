/*
 * Holds tenant restriction settings for several services as plain strings, plus a list of
 * anonymous ChatGPT URLs. Every string and the list start empty, so none is null on a new object.
 */
using System;
using System.Collections.Generic;

namespace Quasavia.Wfp.Data
{

    public class Tenants
    {
        public string google_apps_allowed_domains { get; set; }
        public string ms_restrict_tenants { get; set; }
        public string ms_restrict_context { get; set; }
        public string ms_restrict_policy { get; set; }
        public List<String> chatgpt_anonymous_urls { get; set; }
        public string chatgpt_allowed_workspaces { get; set; }

        public Tenants()
        {
            google_apps_allowed_domains = "";
            ms_restrict_tenants = "";
            ms_restrict_context = "";
            ms_restrict_policy = "";
            chatgpt_anonymous_urls = new List<String>();
            chatgpt_allowed_workspaces = "";
        }
    }
}
