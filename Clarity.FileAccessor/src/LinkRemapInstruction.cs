namespace Clarity.FileAccessor
{
    /// <summary>
    /// Describes how a link inside a project model is to be remapped.
    /// </summary>
    public class LinkRemapInstruction
    {
        // The model that the link resides in
        public string ProjectName { get; set; }

        // The type of link to remap
        public string LinkType { get; set; }

        // The link path type show the intial, original link is.
        public string PathType { get; set; }

        // The link to remap
        public string SearchFor { get; set; }

        // Replacement value path is now expected relative to the project root i.e. "\\Model\\FILE.rvt"
        public string ReplaceWith { get; set; }

        // Full Replacement is a TRUE full replacement.. matches the full link... cuting it out completely from the 
        // last line all the way to the front!
        public bool FullReplacement { get; set; }

        // Force an unload and remapping.
        public bool ForceUnload { get; set; }

        // Even if the remainder of the remap performs the appropriate remapping.. 
        //   Make the link a relative model again... after we are done...  
        public bool ForceMakeRelative { get; set; }

        public LinkRemapInstruction()
        {
            FullReplacement = false;
            ForceUnload = false;
            ForceMakeRelative = false;
        }
    }
}
