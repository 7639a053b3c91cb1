namespace Clarity.FileAccessor
{
    /// <summary>
    /// Interface for file accessors that can create folders or files within a self defined file database. 
    /// This interface augments the IProjectFileAccessor interface to permit creation ability.
    /// Primarily used for the AutoCadExporter class, since this utility provides the ability to 
    /// export files locally or to a file database of a file accessor provider.
    /// </summary>
    public interface IProjectFileAccessorCreate
    {
        /// <summary>
        /// Creates the full and absolute folder path if it does not yet exist. This function is often
        /// used in conjunction with the IProjectFileAccessorCreate.UploadNew() function since the previously
        /// folderpath of UploadNew() can be used to create relative paths to the folder, via this function.
        /// </summary>
        /// <param name="folder">The absolute path of the directory to create</param>
        /// <returns>True if the folder 'folder' is valid if it already exists, or is successfully created</returns>
        bool CreateFolderPath(string folder);

        /// <summary>
        /// Upload the new file to a file database based upon the path set in the 'destinationFile' parameter.
        /// Any metadata the will be applied to the new file must follow the format specified in the IProjectFileAccessorMetaData.
        /// Note that this function returns an optional string which the child classes must parse to pull 
        /// out the metadata of the created document.
        /// </summary>
        /// <param name="newFile">The full path of the file to upload.</param>
        /// <param name="destinationFile">The full path of the file to create. This file is of the format determined by the child class provider.</param>
        /// <param name="metaDataFile">The full path to the meta-data that should be applied to the new file.</param>
        /// <returns>A string representing the metadata of the created file, if successful, or an empty string is not successful.</returns>
        CreatedVersion UploadNew(string newFile, string destinationFile, string metaDataFile);

        /// <summary>
        /// Upload the new file to a file database based upon the path set in the 'destinationFile' parameter.
        /// Any metadata the will be applied to the new file must follow the format specified in the IProjectFileAccessorMetaData.
        /// Note that this function returns an optional string which the child classes must parse to pull 
        /// out the metadata of the created document.
        /// </summary>
        /// <param name="newFile">The full path of the file to upload.</param>
        /// <param name="destinationFile">The full path of the file to create. This file is of the format determined by the child class provider.</param>
        /// <param name="updateVersion">If true then the file the file will be updated, assuming it already exist, and the meta-data will be propagated accordingly.</param>
        /// <param name="metaDataFile">The full path to the meta-data that should be applied to the new file.</param>
        /// <returns>A string representing the metadata of the updated file, if successful, or an empty string is not successful.</returns>
        CreatedVersion UploadExisting(string newFile, string destinationFile, bool updateVersion, string metaDataFile);

        /// <summary>
        /// Permits a client to query if the file accessor supports uploading new files of its custom format.
        /// </summary>
        /// <returns>True if the IProjectFileAccessorCreate.UploadNew() function can be called, false otherwise.</returns>
        bool CanUploadNew();

        /// <summary>
        /// Permits a client to query if the file accessor supports updating existing files of its custom format.
        /// </summary>
        /// <returns>True if the IProjectFileAccessorCreate.UploadExisting() function can be called, false otherwise.</returns>
        bool CanUploadExisting();
    }
}
