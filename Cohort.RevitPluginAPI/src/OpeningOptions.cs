/*
 * Holds the flags and workset name text that describe how a model is opened.
 */
namespace Cohort.RevitPluginAPI
{
    public class OpeningOptions
    {
        /// <summary>
        /// Gives the same values as the parameterless constructor, and each call returns a new
        /// instance that callers may change freely.
        /// </summary>
        public static OpeningOptions DefaultOpeningOptions()
        {
            return new OpeningOptions();
        }
        
        public OpeningOptions()
        {
            Audit = false;
            Standalone = false;
            WorksetSubsetNames = string.Empty;
            // Detaching is the only flag that is on by default.
            DetachModel = true;
            DetachDiscardWorksets = false;
            ChangesTheModel = false;
            ActivateView = false;
        }

        public bool DetachModel { get; set; }
        public bool DetachDiscardWorksets { get; set; }
        public bool ChangesTheModel { get; set; }
        public bool Audit { get; set; }
        public bool Standalone { get; set; }
        public bool ActivateView { get; set; }

        public string WorksetSubsetNames { get; set; }
    }
}
