namespace Clarity.SysUtils
{
    using System.IO;

    public static class FileSystemUtils
    {
        /// <summary>
        /// Appends the separator to a folder path (one without an extension) so that Uri treats it as a folder.
        /// </summary>
        public static string AppendDirectorySeparatorChar( string path )
        {
            if (!Path.HasExtension( path ) && !path.EndsWith( Path.DirectorySeparatorChar.ToString() ))
            {
                return path + Path.DirectorySeparatorChar;
            }

            return path;
        }

        public static void CreateEmpty( string filename )
        {
            File.WriteAllBytes( filename, new byte[0] );
        }
    }
}
