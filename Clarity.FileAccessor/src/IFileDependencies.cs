namespace Clarity.FileAccessor
{
    /// <summary>
    /// Interface that denotes a ProjectFileAccessor has the ability to gather dependencies and
    /// remap external dependencies.
    /// </summary>
    /// <remarks>
    /// In order to reupload an Inventor assembly and preserve assembly relationships, we much call autodesks inventor
    /// api.
    /// </remarks>
    public interface IFileDependencies
    {
        /// <summary>
        /// Gathers the dependencies, synchronously, of all the files that are part of the main file
        /// </summary>
        /// <param name="fn">The full path of the file to translate</param>
        /// <param name="baseFolder">For remap to resolve broken external references, gather can find files under the baseFolder directory</param>
        /// <returns></returns>
        string[] getAllDependencies(string fn, string baseFolder);

        /// <summary>
        /// Call to remap any existing external file references relationship for a given file, at fullPath
        /// </summary>
        /// <param name="fullPath">The full path of the file</param>
        /// <param name="lmInstructions">The set of remapping instructions to remap external references to either new absolute locations, or to local relative locations</param>
        /// <returns>The number of files remapped.  -1 on an error condition</returns>
        int RemapLinks(string fullPath, System.Collections.Generic.List<LinkRemapInstruction> lmInstructions);
    }
}
