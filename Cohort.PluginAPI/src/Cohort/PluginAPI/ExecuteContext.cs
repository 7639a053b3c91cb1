namespace Cohort.PluginAPI
{
    /// <summary>
    /// Context to be added that may be used by tasks
    /// to use specific resources say drivers. Configured under /settings/PostTaskActionParams
    /// </summary>
    public class ExecuteContext
    {
        
        /// <summary>
        /// Staging path to where the output and generated files
        /// are located for the current WORKING/LATEST
        /// </summary>
        public string ArtifactFolder { get; private set; }

        /// <summary>
        /// The filepath to where the current active hosted document 
        /// is staged
        /// </summary>
        public string ActiveDocument { get; private set; }

        public ExecuteContext(string artifactPath, string downloadedActiveDocument)
        {
            ArtifactFolder = artifactPath;
            ActiveDocument = downloadedActiveDocument;
        }



    }
}
