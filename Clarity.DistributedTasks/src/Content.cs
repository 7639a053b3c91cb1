/*
 * Gives a read-only view of a content file record returned by the content web service. Each
 * property reads straight through to the wrapped WebContent, so values reflect that object rather
 * than a copy. The constructor is internal, so only this library creates instances.
 */
using Clarity.DistributedTasks.ContentService;
using System.ServiceModel;

namespace Clarity.DistributedTasks
{
    public class Content
    {
        private WebContent _content;

        internal Content(WebContent c)
        {
            _content = c;
        }

        public string Filename
        {
            get { return _content.Name; }
        }

        public string FullPath
        {
            get { return _content.FullPath; }
        }
        public long FileSize
        {
            get { return _content.FileSize; }
        }
        public int FileChecksum
        {
            get { return _content.FileChecksum; }
        }
        public string Category
        {
            get { return _content.Category; }
        }
        public int CategoryId
        {
            get { return _content.CategoryId; }
        }
        public string DocumentVersion
        {
            get { return _content.DocumentVersion; }
        }
        public int NumSaves
        {
            get { return _content.NumSaves; }
        }
    }
}
