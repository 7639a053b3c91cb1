using Clarity.FileAccessor.Models;
using System.Collections.Generic;

namespace Clarity.FileAccessor
{
    /// <summary>
    /// Interface that queries the properties and the dependencies of a file vault and its subfolders
    /// </summary>
    public interface IProjectFileAccessorQuery
    {
        /// <summary>
        /// Query the folders under the directoryRoot, search subfolers if signalled
        /// </summary>
        /// <param name="directoryRoot">The root folder to begin the folder hierarchy search</param>
        /// <param name="searchSubFolders">True to search subfolders.</param>
        /// <param name="modelData">A collection of the file data found.</param>
        /// <returns>True if any file data was found and added to the collection, false if none was found and the collection is empty.</returns>
        bool GetFolders(string directoryRoot, bool searchSubFolders, List<FileAccessorModelData> modelData);

        /// <summary>
        /// Query the files under the directoryRoot, search subfolers if signalled
        /// </summary>
        /// <param name="directoryRoot">The root folder to begin the folder hierarchy search</param>
        /// <param name="searchSubFolders">True to search subfolders.</param>
        /// <param name="modelData">A collection of the file data found.</param>
        /// <returns>True if any file data was found and added to the collection, false if none was found and the collection is empty.</returns>
        bool GetFiles(string directoryRoot, bool searchSubFolders, List<FileAccessorModelData> modelData);

        /// <summary>
        /// Find model data from the specific file.  If more than one model is found with the same name, all file data in the collection are returned.
        /// </summary>
        /// <param name="file">The full file path <see cref="FileAccessorModelData.FilePath"/></param>
        /// <param name="modelData">A collection of the file data found.</param>
        /// <returns>True if any file data was found and added to the collection, false if none was found and the collection is empty.</returns>
        bool GetModelDataByName(string file, List<FileAccessorModelData> modelData);

        /// <summary>
        /// Queries whether a file exists or does not exists
        /// </summary>
        /// <param name="file">The full file path <see cref="FileAccessorModelData.FilePath"/></param>
        /// <returns>True if the file exists, false otherwise.</returns>
        bool FileExists(string file);

        /// <summary>
        /// Queries whether a folder exists or does not exist
        /// </summary>
        /// <param name="folder">The full folder path <see cref="FileAccessorModelData.FilePath"/></param>
        /// <returns>True if the folder exists, false otherwise.</returns>
        bool FolderExists(string folder);
    }
}
