using Microsoft.AspNetCore.Razor.Hosting;

// The precompiled views in AspNetCoreGeneratedDocument, registered at the paths where MVC looks
// them up (the summary_line partials are shared by the domain and user summaries).
[assembly: RazorCompiledItem(typeof(AspNetCoreGeneratedDocument.Views_HistoryPeriodic_users), "mvc.1.0.view", "/Views/HistoryPeriodic/users.cshtml")]
[assembly: RazorCompiledItem(typeof(AspNetCoreGeneratedDocument.Views_HistoryPeriodic_users_table_partial), "mvc.1.0.view", "/Views/HistoryPeriodic/users_table_partial.cshtml")]
[assembly: RazorCompiledItem(typeof(AspNetCoreGeneratedDocument.Views_HistorySpecific_activity), "mvc.1.0.view", "/Views/HistorySpecific/activity.cshtml")]
[assembly: RazorCompiledItem(typeof(AspNetCoreGeneratedDocument.Views_HistorySpecificDomain_summary), "mvc.1.0.view", "/Views/HistorySpecificDomain/summary.cshtml")]
[assembly: RazorCompiledItem(typeof(AspNetCoreGeneratedDocument.Views_HistorySpecificUser_videos), "mvc.1.0.view", "/Views/HistorySpecificUser/videos.cshtml")]
[assembly: RazorCompiledItem(typeof(AspNetCoreGeneratedDocument.Views_HistorySpecificUser_summary_line1_partial), "mvc.1.0.view", "/Views/Shared/summary_line1_partial.cshtml")]
