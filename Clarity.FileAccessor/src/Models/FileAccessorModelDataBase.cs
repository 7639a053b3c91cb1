namespace Clarity.FileAccessor.Models
{
    /// <summary>
    /// Models providing a common base for CI/ModelWorks/Other like FileAccessorModelData and FileAccessorModelMetaData
    /// </summary>
    public class FileAccessorModelDataBase
    {
        private string name;
        private string mId;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="name"></param>
        /// <param name="mId"></param>
        public FileAccessorModelDataBase(string name, string mId)
        {
            this.name = name;
            this.mId = mId;
        }

        /// <summary>
        /// Denote the model have a Name
        /// </summary>
        public string Name
        {
            get => name;
        }
        /// <summary>
        /// Denote the model have an Id 
        /// </summary>
        public string Id
        {
            get => mId;
        }
    }
}
