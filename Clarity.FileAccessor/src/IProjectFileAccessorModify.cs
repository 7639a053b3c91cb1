namespace Clarity.FileAccessor
{
    /// <summary>
    /// Interface for file accessors that provide the ability to modify files within their own file database. 
    /// This interface augments the IProjectFileAccessor interface to permit file modification ability.
    /// </summary>
    public interface IProjectFileAccessorModify
    {
        /// <summary>
        /// Delete a file within it's file databse
        /// </summary>
        /// <param name="file">The file to delete</param>
        /// <returns>True if the file is deleted, false is not found</returns>
        bool DeleteFile(string file);

        /// <summary>
        /// Updates the metadata of a file
        /// </summary>
        /// <param name="fileInVault"></param>
        /// <param name="metaDataFile"></param>
        /// <param name="config"></param>
        /// <returns></returns>
        bool UpdateMetadata(string fileInVault, string metaDataFile, AttributeMappingConfig config);
    }
}
