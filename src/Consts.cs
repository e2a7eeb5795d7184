/*
 * Compile-time constants for the plugin: a license module identifier, a user PIN, error-reporting
 * and log endpoints, and release and naming strings.
 */
namespace Plugin.Extension
{
    public static class Consts
    {
        public const int PluginLicenseModuleId = 21016318;
        public const string IikoUserPin = "<iiko-user-pin>";
        public const string SentryDsn = "https://<sentry-key>@sentry.example/65";
        public const string ElkUrl = "https://logs.example";
        /// <summary>
        /// Because these are const, their values are copied into referencing code when it is
        /// compiled.
        /// </summary>
        public const string ReleaseVersion = "0.2.11";
        public const string ReleaseType = "official";
        public const string ProjectName = "iiko-northwind";
        public const string SourceName = "plugin";
        public const string PluginName = "Northwind";
    }
}
