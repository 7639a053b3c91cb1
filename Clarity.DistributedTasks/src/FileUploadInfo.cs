/*
 * Wraps a readable stream with a key and its length so an upload can decide whether to send it in
 * pieces. The constructor is private, so instances come only from the two static factories, which
 * fill Key, Length and InputStream together.
 */
using System.IO;

namespace Clarity.DistributedTasks
{
    public class FileUploadInfo
    {
        /// <summary>
        /// Chunk threshold in bytes, and it can be changed per instance. With the default of
        /// 1,000,000, a 1,500,000-byte stream needs chunking, while one of exactly 1,000,000 bytes
        /// does not.
        /// </summary>
        public int byteRange = 1000 * 1000;

        public bool NeedsChunking {
            get { return Length > byteRange; }
        }
        public string Key { get; set; }

        private FileUploadInfo()
        {

        }

        public Stream InputStream { get; set; }
        public long Length { get; set; }

        public static FileUploadInfo CreateFromStream(string key, Stream stream)
        {
            return new FileUploadInfo { Key = key, Length = stream.Length, InputStream = stream };
        }
        public static FileUploadInfo CreateFromFile(string key, string filename)
        {
            if (!File.Exists(filename))
            {
                throw new FileNotFoundException("The specified file was not found: " + filename, filename);
            }
            var file = new FileUploadInfo { Key = key };
            // FileShare.ReadWrite lets the file open even while another process has it open for
            // writing. The stream stays open in InputStream for the uploader to read.
            var stream = File.Open(filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            file.Length = stream.Length;
            file.InputStream = stream;
            return file;
        }
    }
}
