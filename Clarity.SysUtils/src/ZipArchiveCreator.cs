/*
 * Builds zip archives either from a whole folder tree or from a list of files, reporting progress
 * and sizes through an optional log callback whose flag argument is always false here. Both
 * methods only log when no zip name is given. When there is nothing to add, both write an empty
 * file through FileSystemUtils.CreateEmpty instead of an archive.
 */
namespace Clarity.SysUtils
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.IO.Compression;

    public static class ZipArchiveCreator
    {
        public static void ZipFolder( string folderToZip, string zipFilename, Action<string, bool> log )
        {
            if (string.IsNullOrEmpty( zipFilename ))
            {
                log?.Invoke( "No Zip filename found!", false );
                return;
            }

            // Clearing the target first matters because ZipFile.CreateFromDirectory throws if the
            // destination file already exists.
            SysIOExtension.DeleteIfExists( zipFilename, null );
            var artifacts = Directory.GetFiles( folderToZip, "*.*", SearchOption.AllDirectories );
            if (log != null)
            {
                log?.Invoke( "Found " + artifacts.Length + " file(s).", false );
                foreach (var artifact in artifacts)
                {
                    var fi = new FileInfo( artifact );
                    log( "  => " + artifact + " Size:  " + Formatting.BytesToString( fi.Length ), false );
                }
            }

            if (artifacts.Length <= 0)
            {
                log?.Invoke( "No output files to zip. Creating empty " + zipFilename, false );
                FileSystemUtils.CreateEmpty( zipFilename );
                return;
            }

            log?.Invoke( "Making zip file : " + zipFilename + "...", false );
            // Entry names keep each file's path relative to folderToZip, so subfolders are
            // preserved, unlike in ZipFiles.
            ZipFile.CreateFromDirectory( folderToZip, zipFilename );
            var fileInfo = new FileInfo( zipFilename );
            log?.Invoke( "Zip file " + zipFilename + " completed. Size:  " + Formatting.BytesToString( fileInfo.Length ), false );
        }

        public static void ZipFiles( IList<string> filesToZip, string zipFilename, Action<string, bool> log )
        {
            if (string.IsNullOrEmpty( zipFilename ))
            {
                log?.Invoke( "No Zip filename found!", false );
                return;
            }

            if (filesToZip.Count > 0)
            {
                log?.Invoke( "Making zip file : " + zipFilename + "...", false );
                // ZipArchiveMode.Create opens the file with create-new semantics, so an existing
                // target has to be removed before opening.
                SysIOExtension.DeleteIfExists( zipFilename, null );
                using (var archive = ZipFile.Open( zipFilename, ZipArchiveMode.Create ))
                {
                    foreach (var file in filesToZip)
                    {
                        // Entries are named by file name only, so folder structure is flattened.
                        // Two files with the same name become two entries sharing one name.
                        archive.CreateEntryFromFile( file, Path.GetFileName( file ) );
                    }
                }

                var fileInfo = new FileInfo( zipFilename );
                log?.Invoke( "Zip file " + zipFilename + " completed. Size:  " + Formatting.BytesToString( fileInfo.Length ), false );
            }
            else
            {
                log?.Invoke( "No output files to zip. Creating empty " + zipFilename, false );
                FileSystemUtils.CreateEmpty( zipFilename );
            }
        }
    }
}
