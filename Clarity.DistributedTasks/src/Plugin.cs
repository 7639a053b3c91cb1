/*
 * Describes a task plug-in's type, version, configuration and where it can run, and maps those
 * settings to the engine that executes it. The short constructor fills defaults for a file-scoped
 * RVT plug-in in category Other. The full constructor takes every value and defaults only an empty
 * scope. The parameterless one leaves strings null and booleans false.
 */
namespace Clarity.DistributedTasks
{
    public class Plugin
    {
        public string Type { get; set; }
        public string Version { get; set; }
        public string Configuration { get; set; }
        public string Scopes { get; set; }
        public string ConfigHeader { get; set; }
        public string HelpURL { get; set; }
        public bool SupportsPostAction { get; set; }
        public string HasUserSpecificResources { get; set; }
        public string PlatformParameters { get; set; }
        public string Platforms { get; set; }
        public string Category { get; set; }
        public string DisplayName { get; set; }
        public string Extensions { get; set; }
        public bool IsSecurityAware { get; set; }
        public bool Disabled { get; set; }

        public Plugin(string typ, string version, string configData)
        {
            Type = typ;
            Version = version;
            Configuration = configData;
            HelpURL = string.Empty;
            SupportsPostAction = true;
            HasUserSpecificResources = string.Empty;
            PlatformParameters = string.Empty;
            Platforms = string.Empty;
            Category = "Other";
            Disabled = false;
            Scopes = "FILE";
            Extensions = "RVT";
            IsSecurityAware = false;
        }

        public Plugin(string typ, string version, string configData, string scopes, string configHeader, string helpURL, bool supportsPostAction, string hasUserSpecificResources, string platformParams, string platforms, string category, string displayName, string extensions, bool isSecurityAware)
        {
            Type = typ;
            Version = version;
            Configuration = configData;
            Scopes = scopes;
            // A null or empty scope falls back to FILE, as in the short constructor. Every other
            // argument is kept even when null or empty.
            if (string.IsNullOrEmpty(Scopes))
                Scopes = "FILE";
            ConfigHeader = configHeader;
            HelpURL = helpURL;
            SupportsPostAction = supportsPostAction;
            HasUserSpecificResources = hasUserSpecificResources;
            PlatformParameters = platformParams;
            Platforms = platforms;
            Category = category;
            DisplayName = displayName;
            Extensions = extensions;
            Disabled = false;
            IsSecurityAware = isSecurityAware;
        }

        public Plugin()
        {

        }

        /// <summary>
        /// Platforms is checked first. Only for a Windows platform do the extensions decide.
        /// Matching is by case-insensitive substring. For example, Platforms "Windows" with
        /// Extensions "DWG,DXF" gives Autocad, and "Windows" with "RVT" gives Revit. Any other
        /// combination returns an empty string.
        /// </summary>
        internal string GetEngine()
        {
            //these comparisons are backward compatible w/ plugin configs DBs that existed prior to Platform parameter on plugin
            if (Platforms == null)
                return "";

            if (Platforms.ToUpper().Contains("REVIT"))  //true for all cloud plug-ins
                return "Revit";

            if (Platforms.ToUpper().Contains("WINDOWS"))  //this is the cloudworker queue for all rest wrapped server side plug-ins
            {
                if (Extensions.ToUpper().Contains("RVT"))  //cloud and desktop revit plugins call out ".RVT", but do not specify Platform="Revit"
                    return "Revit";

                // RVT is tested first, so a Windows plug-in listing both RVT and DWG maps to
                // Revit.
                if (Extensions.ToUpper().Contains("DWG") || Extensions.ToUpper().Contains("DST"))
                    return "Autocad";
            }

            return "";
        }
    }
}
