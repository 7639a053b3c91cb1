namespace Clarity.FileAccessor
{
    /// <summary>
    /// Interface for BIM 360 file accessors, that domnstrate the ability to publish and upload models, and copy stuff in the BIM 360 project.
    /// </summary>
    public interface IBIM360FileAccessor
    {
        /// <summary>
        /// Publish a model
        /// </summary>
        /// <param name="pData">The publish data</param>
        /// <returns>True if publish started, otherwise false</returns>
        /// <remarks>
        /// The upload occurs asynchronously, and thus a validation of when the actually publish occurs must be done with IsPublishFinished
        /// </remarks>
        bool PublishModel(BIM360FileAccessorPublishData pData);

        /// <summary>
        /// Publish all design models
        /// </summary>
        /// <param name="pData">The publish data</param>
        /// <returns>True if publish started, otherwise false</returns>
        /// <remarks>
        /// The upload occurs asynchronously, and thus a validation of when the actually publish occurs must be done with IsPublishFinished
        /// </remarks>
        bool PublishAllModels(BIM360FileAccessorPublishData pData);

        /// <summary>
        /// Call to check if the models has been published.  We need to expose this do
        /// as BIM 360 design collaborate publish is an asynchronous process, and so we 
        /// ping the REST API to validate if the upload has occured
        /// </summary>
        /// <param name="pData"></param>
        /// <returns>A flag denoting if the publishing is complete</returns>
        bool IsPublishFinished(BIM360FileAccessorPublishData pData);

        /// <summary>
        /// Get the folder and folder Id of a folder path
        /// </summary>
        /// <param name="folder"></param>
        /// <param name="folderId"></param>
        /// <returns></returns>
        bool GetFolder(string folder, ref string folderId);

        /// <summary>
        /// Uploads a model file to BIM 360 including meta data
        /// </summary>
        /// <param name="uData"></param>
        /// <returns></returns>
        bool UploadModel(BIM360FileAccessorUploadData uData);

        /// <summary>
        /// Copy a model
        /// </summary>
        /// <param name="cData"></param>
        /// <returns></returns>
        /// <remarks>
        /// We now use the api/data
        /// </remarks>
        bool CopyModel(BIM360FileAccessorCopyData cData);

        /// <summary>
        /// Call to delete a model.
        /// </summary>
        /// <param name="modelId">The model Id. Generated under FileAccessorData.Id</param>
        /// <param name="modelName">The model/file name</param>
        /// <returns>True on success, false otherwise.</returns>
        bool DeleteModel(string modelId, string modelName);

        /// <summary>
        /// Resets the cache stored in this POC
        /// </summary>
        /// <param name="model"></param>
        /// <param name="project"></param>
        void ResetCache(bool model, bool project);
    }
}
