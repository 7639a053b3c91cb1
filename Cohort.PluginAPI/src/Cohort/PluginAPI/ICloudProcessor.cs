namespace Cohort.PluginAPI
{
    using System.Collections.Generic;

    public interface ICloudProcessor
    {
        /// <summary>
        /// Whether this processor can handle a task type string
        /// </summary>
        bool CanProcess(string taskType);
        /// <summary>
        /// Whether this processor can process this task 'as is' based on current status of input data
        /// </summary>
        bool CanProcessTask(Task t);

        /// <summary>
        /// To ask for extra plugin configuration info such as AuthProfile or CustomOptionsString=something
        /// (must be defined in the task parameters the user will see)
        /// </summary>
        void GetPlugInOptions(PlugIn plugIn);

        /// <summary>
        /// The Forge or Cloud activity id we are using
        /// </summary>
        string GetForgeActivity();
        /// <summary>
        /// Preprocessor step which returns a list of paths from the inputs
        /// that we need to get ready
        /// </summary>
        IList<string> PreprocessInputs(Task t);

        /// <summary>
        /// Step to process the resulting file(s) that come back from the activity.
        /// </summary>
        void FinalizeResults(Task t, string artifactPath);

        /// <summary>
        /// Some subfolder by which to separate these artifacts / results
        /// E.g. BIM360 or GLUE etc
        /// </summary>
        string ArtifactSubFolder { get; }

    }
}
