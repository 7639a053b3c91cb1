using System;

namespace Cohort.PluginAPI
{
    /// <summary>
    /// Represents a Pluggin instance
    /// </summary>
    public class PlugIn
    {
        /// <summary>
        /// The plugin version
        /// </summary>
        public string Version { get; private set; }

        /// <summary>
        /// Name of the plugin host (Revit/Catia8/Civil3D/LiveHost/Windows)
        /// </summary>
        public string HostName { get; private set; }

        public string[] Capabilities { get; private set; }

        public string Platforms { get; private set; }

        public string Config { get; private set; }

        public string Scopes { get; private set; }

        public string ConfigHeader { get; private set; }

        public string HelpURL { get; private set; }

        public bool SupportsPostAction { get; private set; }

        public string HasUserSpecificResources { get; private set; }

        public string Extensions { get; private set; }

        public string PlatformParameters { get; set; }

        public string Category { get; private set; }

        public string DisplayName { get; set; }

        public bool IsSecurityAware { get; set; }

        public readonly string defaultPlatform ="REVIT, HYBRID";
        private string defaultPlatformParams = "<PlatformParameters><PlatformParameter type=\"Textbox\"  name=\"Worksets\" default=\"ALL\" hintTip=\"OPTIONAL: Select the worksets that should be Opened when the model is loaded for this task.\"  />\u00A0 </PlatformParameters>";

        public PlugIn(string version)
        {
            this.Version = version;
            IsSecurityAware = false;
        }

        public PlugIn(string version, string hostName)
        {
            this.Version = version;
            this.HostName = hostName;
            IsSecurityAware = false;
        }
        /// <summary>
        /// Creates a new instance with same version info.
        /// This is necessary for parallel tasks in the same task server instance
        /// </summary>
        /// <returns>The clone</returns>
        public PlugIn Clone()
        {
            return new PlugIn(this.Version, this.HostName);
        }

        public bool IsValid()
        {
            return (Capabilities != null && Capabilities.GetLength(0) > 0 &&
                    !String.IsNullOrEmpty(Scopes) &&
                    !String.IsNullOrEmpty(Platforms));
        }

        //Determines if a Plugin supports a platform.
        public bool SupportsPlatform(string p)
        {
            if( String.IsNullOrEmpty(Platforms))
            {
                return true;
            }
            return Platforms.ToLower().Contains(p);
        }

        /// <summary>
        /// Populate the plugin options
        /// </summary>
        /// <param name="capabilities"></param>
        /// <param name="configData">optional xml structure of list of possible configuration key-value pairs</param>
        /// <param name="scopes">optional comma separated list of valid scopes (Server,Project or File)</param>
        /// <param name="configHeader">optional html displayed at the top of configuration UI</param>
        /// <param name="helpURL">user help for this plugin</param>
        /// <param name="supportsPostAction"></param>
        /// <param name="hasUserSpecificResources"></param>
        /// <param name="platformParams">default platform dimension parameters (Revit worksets)</param>
        /// <param name="platforms">Platform that this plugin can run in. For ex Revit,Windows,Hybrid</param>
        /// <param name="category"></param>
        public void Set(string[] capabilities, string configData = "", string scopes = "",
                        string configHeader = "", string helpURL = "", bool supportsPostAction = true, string hasUserSpecificResources = "",
                        string platformParams = null, string platforms = "", string category = "Other", string displayName="",
                        bool isSecurityAware = false, string extensions = "")
        {
            Capabilities = capabilities;
            Config = configData; //pst action params
            Scopes = scopes;// select one of the UI radio buttons on the task configuration webpage
            ConfigHeader = configHeader; //extra ui will be placed here as per html supplied:likely font color
            HelpURL = helpURL;
            SupportsPostAction = supportsPostAction;
            HasUserSpecificResources = hasUserSpecificResources;
            PlatformParameters = (platformParams == null) ? defaultPlatformParams : platformParams;
            Platforms = string.IsNullOrEmpty(platforms) ? defaultPlatform : platforms;
            Category = category;
            DisplayName = displayName;
            IsSecurityAware = isSecurityAware;
            Extensions = extensions;
        }   


        internal void ClearUserSpecificResources()
        {
           HasUserSpecificResources = String.Empty;
        }

        public static string defaultWindowsPlatform = "WINDOWS, HYBRID"; //legacy default is "WINDOWS, HYBRID"
        public static string defaultWindowsPlatformBeforeOAuthsImplemented = "WINDOWS"; //legacy default is "WINDOWS, HYBRID"
        
    }
}
