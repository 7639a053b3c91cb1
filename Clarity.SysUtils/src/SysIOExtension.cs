/*
 * File system helpers for paths, folders and files: combining and creating folders, searching
 * upward or downward for a file, recursive deletion that clears read-only attributes, probing for
 * locked or unwritable locations, retrying copies and timestamp updates, and sorting paths into
 * drive-letter or network form. The methods lean on each other: IsWriteableTarget runs
 * ExistsOrCreateFolder then TestWritable, TestFilesLocked applies IsFileLocked to each file,
 * IsReachableFile and IsReachableDirectory combine IsUnc and IsPathed, and the extension-renaming
 * helpers finish through CombinePathWithCatch. Both folder-creation methods share one static lock.
 * Several helpers wrap failures in ApplicationException with a readable message, while others only
 * return false or log.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace Clarity.SysUtils
{
    public static class SysIOExtension
    {
        /// <summary>
        /// This returns the text after the search string
        /// </summary>
        /// <param name="value"></param>
        /// <param name="search"></param>
        /// <returns></returns>
        public static string TextAfter(this string value, string search)
        {
            // If search is absent, IndexOf gives -1, so the result drops search.Length - 1 leading
            // characters: "abcdef".TextAfter("xy") is "bcdef". An empty search returns the whole
            // string.
            return value.Substring(value.IndexOf(search) + search.Length);
        }

        public static string CombineAndCreate(this string path1, string path2)
        {
            string outPath = string.Empty;
            try
            {
                outPath = Path.Combine(path1, path2);
                if (!Directory.Exists(outPath))
                {
                    Directory.CreateDirectory(outPath);
                }
            }
            catch (PathTooLongException)
            {
                // Only this exception is rewrapped to name both inputs; access or IO errors from
                // CreateDirectory propagate unchanged.
                throw new PathTooLongException(string.Format("Combining {0}, {1} creates a path that is too long.", path1, path2));
            }
            return outPath;
        }

        public static string LookThroughParentsForFilename(string baseDir, string fileName, int numLevelsUp)
        {
            string dirCheck = baseDir;
            // Checks baseDir plus numLevelsUp ancestors, numLevelsUp + 1 folders in all: from
            // C:\a\b\c with 2 it tries c, b, then a. Reaching the drive root ends the search
            // early, and a miss returns an empty string rather than null.
            for (int i = 0; i <= numLevelsUp; i++)
            {
                string check = Path.Combine(dirCheck, fileName);
                if (File.Exists(check))
                    return check;
                DirectoryInfo parent = Directory.GetParent(dirCheck);
                if (parent == null)
                    break;
                dirCheck = parent.FullName;
            }
            return "";
        }

        /// <summary>
        /// Base on the often returned: "Directory not empty"...
        /// </summary>
        /// <param name="target_dir"></param>
        public static void DeleteDirectory(this string target_dir)
        {
            if (!Directory.Exists(target_dir))
            {
                return;
            }

            // Only this folder's own files are made normal here, because File.Delete refuses
            // read-only files; deeper files are handled by the recursion below.
            string[] files = Directory.GetFiles(target_dir);

            foreach (string file in files)
            {
                File.SetAttributes(file, FileAttributes.Normal);
                File.Delete(file);
            }

            try
            {
                // If a read-only file deeper down makes the recursive delete throw
                // UnauthorizedAccessException, the exception is swallowed and the Exists check
                // below decides whether to fall back to per-subfolder recursion; other exceptions
                // propagate.
                Directory.Delete(target_dir, true);
            }
            catch (UnauthorizedAccessException)
            {
                // a read-only file in a subfolder: clear the subfolders one by one below
            }

            if (!Directory.Exists(target_dir))
            {
                return;
            }

            // Each subfolder gets the same treatment, clearing its own files, before this folder
            // is deleted again; failures at this stage are not caught.
            foreach (string dir in Directory.GetDirectories(target_dir))
            {
                DeleteDirectory(dir);
            }
            Directory.Delete(target_dir, true);
        }

        /// <summary>
        /// Shared by ExistsOrCreateFolder and ExistsOrCreateFolderThrow so that threads of this
        /// program don't create the same folder at once; it does not coordinate with other
        /// processes.
        /// </summary>
        private static readonly object lockObject = new object();

        public static bool ExistsOrCreateFolder(this string folder)
        {
            // Already there? 
            if (Directory.Exists(folder))
                return true;

            try
            {
                lock (lockObject)
                {
                    // check again in lock 
                    if (Directory.Exists(folder))
                        return true;
                    Directory.CreateDirectory(folder);
                }
                return true;
            }
            catch (Exception)
            {
                // Every failure, such as access denied, an invalid path or null input, collapses
                // to false with no reason given.
                return false;
            }
        }

        public static bool ExistsOrCreateFolderThrow(this string folder)
        {
            // Already there? 
            if (Directory.Exists(folder))
                return true;

            try
            {
                lock (lockObject)
                {
                    // check again in lock 
                    if (Directory.Exists(folder))
                        return true;
                    Directory.CreateDirectory(folder);
                }
                return true;
            }
            catch(Exception exc)
            {
                // Only the message of the original exception is kept; it is not attached as the
                // inner exception, so its type and stack trace are lost.
                throw new ApplicationException("Error trying to create folder: " + folder + ". Details: " + exc.Message);
            }
        }

        /// <summary>
        /// Test all of the files for being locked against writing.
        /// </summary>
        /// <param name="filesInUse"></param>
        /// <param name="log"></param>
        /// <returns></returns>
        public static IList<string> TestFilesLocked(IList<string> filesInUse, Action<string> log)
        {
            IList<string> badFilesFound = new List<string>();

            foreach (var file in filesInUse)
            {
                var locked = IsFileLocked(file);
                // IsFileLocked reports missing files as locked, so they also land in the returned
                // list; log is optional and receives the reason.
                if (locked.Item1)
                {
                    badFilesFound.Add(file);
                    if (log != null)
                        log(locked.Item2);
                }
            }
            return badFilesFound;
        }

        public static Tuple<bool, string> IsFileLocked(string file)
        {
            // Returns (true, reason) when the file cannot be opened exclusively and (false, empty)
            // when it can; a missing file counts as locked.
            if (!File.Exists(file))
            {
                return new Tuple<bool, string>(true, "File " + file + " does not exist on Disk!");
            }

            FileStream stream = null;

            try
            {
                //Don't change FileAccess to ReadWrite, because if file is 
                //Read only the code inside catch 
                //block will never get execute  
                stream = File.Open(file, FileMode.Open, FileAccess.ReadWrite, FileShare.None);
            }
            catch (UnauthorizedAccessException)
            {
                // A read-only attribute or an ACL denying write makes the ReadWrite open throw
                // UnauthorizedAccessException, so an exclusive read-only open is tried to still
                // detect other handles.
                try
                {
                    //This is because of the issue : 
                    //https://stackoverflow.com/questions/876473/is-there-a-way-to-check-if-a-file-is-in-use
                    stream = File.Open(file, FileMode.Open, FileAccess.Read, FileShare.None);
                }
                catch (Exception exc)
                {
                    return new Tuple<bool, string>(true, "Unable to open file because: " + exc.Message + ".");
                }
            }
            catch (IOException)
            {
                //the file is unavailable because it is: 
                //still being written to 
                //or being processed by another thread 
                //or does not exist (has already been processed)  
                return new Tuple<bool, string>(true, "Unable to open file because it is in use. The process cannot access the file '" + file +
                    "' because it is being used by another process: " + FileLocking.FindLockerAppName(file));
            }
            catch (Exception exc)
            {
                return new Tuple<bool, string>(true, "Unable to open file because: " + exc.Message + ".");
            }
            finally
            {
                // The probe stream is closed whichever way the try ends, so after a clean check
                // this method holds no handle on the file.
                if (stream != null)
                    stream.Close();
            }
            return new Tuple<bool, string>(false, "");
        }

        public static void SetLastWriteTimeUtcWithRetry(string file, DateTime modified)
        {
            if (!File.Exists(file))
            {
                throw new ApplicationException("File " + file + " does not exist on Disk!");
            }

            int retries = 3;
            int sleep = 500;

            // Up to three attempts are made, 500 ms apart. An IOException on the third attempt
            // throws with the locker name, while other exceptions are swallowed, so three of those
            // fall through to the generic exception after the loop, following one more sleep.
            for (int count = 1; count <= retries; count++)
            {
                try
                {
                    File.SetLastWriteTimeUtc(file, modified);
                    return;
                }
                catch (System.IO.IOException)
                {
                    if (count >= retries)
                    {
                        throw new ApplicationException("Unable to set last write time. The process cannot access the file '" + file +
                            "' because it is being used by another process: " + FileLocking.FindLockerAppName(file));
                    }
                }
                catch
                {
                    // just try 3 times...
                }
                Thread.Sleep(sleep);
            }
            throw new ApplicationException("Unable to set last write time on file " + file);
        }

        /// <summary>
        /// This is a rather nasty way to verify the listed folder is writable...
        /// </summary>
        /// <param name="dir"></param>
        public static void TestWritable(this string dir)
        {
            if (!System.IO.Directory.Exists(dir))
            {
                throw new DirectoryNotFoundException("The folder " + dir + " is not found!");
            }
            try
            {
                // verify we can write to this directory: TargetFolder
                string testfile = Path.Combine(dir, "Test" + Guid.NewGuid() + ".txt");
                // A GUID in the name keeps concurrent probes from colliding with each other or
                // with existing files.
                System.IO.File.WriteAllText(testfile, "This is a test. The file should be deleted!");
                System.Threading.Thread.Sleep(50);
                File.Delete(testfile); // wait, clean up after ourselves
            }
            catch (Exception exc)
            {
                throw new ApplicationException("The folder: " + dir + " is not writable by user " +
                    Environment.UserDomainName + "\\" + Environment.UserName + "(" + exc.GetType().Name + "). Details: " + exc.Message);
            }
        }

        public static void IsWriteableTarget(this string dir)
        {
            if (!Path.IsPathRooted(dir))
            {
                throw new ApplicationException("The Target Folder must be configured as a full file path.");
            }

            // The boolean result is ignored; if creation failed, TestWritable then throws
            // DirectoryNotFoundException.
            ExistsOrCreateFolder(dir);
            TestWritable(dir);
        }

        public static bool IsReachableFile(this string absoluteTarget)
        {
            // Relative paths fail even when they exist, because only UNC or network paths and
            // drive-letter rooted paths pass the first test.
            if ((!IsUnc(absoluteTarget) && !IsPathed(absoluteTarget)) || !File.Exists(absoluteTarget))
                return false;

            return true;
        }

        public static bool IsReachableDirectory(this string absoluteTarget)
        {
            if ((!IsUnc(absoluteTarget) && !IsPathed(absoluteTarget)) || !Directory.Exists(absoluteTarget))
                return false;

            return true;
        }

        /// <summary>
        /// Is the given path actually a fully qualified file path like:
        /// 
        /// C:\Test.erp
        /// 
        /// False if the path is \\server\share\test.erp
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static bool IsPathed(this string path)
        {
            if (string.IsNullOrEmpty(path))
                return false;

            // Examples: C:\Test.erp has root C:\ (length 3, colon second) and passes; C:Test has
            // root C: and \\server\share\x has root \\server\share, so both fail the length check.
            string root = Path.GetPathRoot(path);
            if (string.IsNullOrEmpty(root))
                return false;

            // has to be immediatly followed by a colon, so only 1, but length 2 chars, final \ not allowed so final length is 3
            if (root.Length != 3)
                return false;

            if (root[1] != ':')
                return false;

            // the root has the drive letter and a colon, dont' need to check the first char to assume it "is pathed"
            return true;
        }

        public static string PathGetDirectoryNameLongPath(string path)
        {
            if (string.IsNullOrEmpty(path))
                return "";

            var altered = path.Replace("/", @"\");

            // Only a last segment with an extension is removed: C:/a/b.txt becomes C:\a, C:\a\b is
            // returned unchanged, and b.txt or \b.txt give an empty string.
            if (Path.HasExtension(altered))
            {
                if (altered.LastIndexOf('\\') > 0)
                {
                    altered = altered.Remove(altered.LastIndexOf('\\'));
                }
                else if (altered.LastIndexOf('/') > 0)
                {
                    altered = altered.Remove(altered.LastIndexOf('/'));
                }
                else
                {
                    return "";
                }
            }

            return altered;
        }

        /// <summary>
        /// Determines if given path is located on a network drive or UNC path.
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static bool IsUnc(this string path)
        {
            if (string.IsNullOrEmpty(path))
                return false;

            // \\server\share\f counts as UNC by its root alone; a mapped drive such as Z:\ is
            // asked for its DriveType; a root of just \ makes DriveInfo throw, giving false.
            string pathRoot = Path.GetPathRoot(path);
            if (string.IsNullOrEmpty(pathRoot))
                return false;

            if (pathRoot.StartsWith(@"\\"))
                return true;

            try
            {
                DriveInfo pathDrive = new DriveInfo(pathRoot);
                if (pathDrive.DriveType == DriveType.Network)
                    return true;
            }
            catch
            {
                return false;
            }

            return false;
        }

        /// <summary>
        /// This deletes the file if it exists, logging any error
        /// </summary>
        /// <param name="file"></param>
        public static void DeleteIfExists(this string file, Action<string> log = null)
        {
            if (File.Exists(file))
            {
                try
                {
                    // remove read only just in case...
                    File.SetAttributes(file, FileAttributes.Normal);
                    File.Delete(file);
                }
                catch (Exception exc)
                {
                    // Errors are never thrown; with no log callback, a failed delete goes
                    // unnoticed by the caller.
                    if (log != null)
                        log($"Error deleting path: {file}: {exc.GetType().Name}: {exc.Message}");
                }
            }
        }

        public static void DeleteFileImpersonating(string pathToDelete, string description, Action<string, bool> log, bool isImpersonating = false)
        {
            try
            {
                if (File.Exists(pathToDelete))
                {
                    // log is invoked without a null check, so callers must supply it; its second
                    // argument is always true here.
                    log("Deleting existing file : " + pathToDelete, true);
                    File.SetAttributes(pathToDelete, FileAttributes.Normal);
                    File.Delete(pathToDelete);
                }
            }
            catch (Exception exc)
            {
                // isImpersonating only changes the error text, adding a hint to check the user's
                // access to the path.
                if (!isImpersonating)
                {
                    log($"Error deleting {description} path: {pathToDelete}: {exc.GetType().Name}: {exc.Message}", true);
                }
                else
                {
                    log($"Error deleting {description} path: {pathToDelete}: {exc.GetType().Name}: {exc.Message}. The task is running in a user security context. Verify the user has access to the path.", true);
                }
            }
        }

        public static bool RemoveReadOnly(string filename)
        {
            if (!File.Exists(filename))
                return false;

            try
            {
                FileAttributes attribs = File.GetAttributes(filename);
                // Setting Normal clears every attribute, such as hidden or archive, not only
                // ReadOnly; false means the file is missing or its attributes could not be read or
                // set.
                if (attribs.HasFlag(FileAttributes.Normal))
                    return true;
                File.SetAttributes(filename, FileAttributes.Normal);
                return true;
            }
            catch
            {
                // nop
            }
            return false;
        }

        public static void CopyFileWithRetry(this string fromFile, string toFile, int retries, int waitBetween, Action<string> log = null)
        {
            if (!File.Exists(fromFile))
            {
                throw new FileNotFoundException($"     Reference file: {fromFile} not found.");
            }

            // count starts at 0 and the limit test is count >= retries, so retries = 2 gives three
            // attempts with waitBetween ms between them.
            int count = 0;
            while (true)
            {
                try
                {
                    if (File.Exists(toFile))
                    {
                        // A failed delete is logged, and before the last attempt the copy still
                        // runs since File.Copy overwrites; on the last attempt the delete error is
                        // rethrown.
                        File.Delete(toFile);
                    }
                }
                catch (Exception exc)
                {
                    if (log != null)
                        log($"     Exception deleting existing file: {toFile} msg: {exc.Message}");
                    if (count >= retries)
                    {
                        if (log != null)
                            log("     Giving up!");
                        throw;
                    }
                }

                try
                {
                    File.Copy(fromFile, toFile, true);
                    break;
                }
                catch (Exception exc)
                {
                    if (log != null)
                        log($"     Error copying {fromFile} to {toFile} msg: {exc.Message}");
                    if (count >= retries)
                    {
                        if (log != null)
                            log("     Giving up!");
                        throw;
                    }
                }
                count++;
                System.Threading.Thread.Sleep(waitBetween);
            }
        }

        public static string GetFileWithNewExtension(string f, string ext)
        {
            // Accepts ext with or without leading dots: C:\d\a.TXT with .csv becomes C:\d\a.csv,
            // built through CombinePathWithCatch.
            if (ext.StartsWith("."))
            {
                ext = ext.TrimStart('.');
            }
            var fileName = string.Format("{0}.{1}", Path.GetFileNameWithoutExtension(f), ext);
            return Path.GetDirectoryName(f).CombinePathWithCatch(fileName);
        }

        public static string GetFileWithLowerCaseExtension(string f)
        {
            // Only the extension is lowered: C:\d\Report.PDF becomes C:\d\Report.pdf, and a file
            // without an extension keeps its name.
            string existingExt = Path.GetExtension(f);
            var fileName = string.Format("{0}{1}", Path.GetFileNameWithoutExtension(f), existingExt.ToLower());
            return Path.GetDirectoryName(f).CombinePathWithCatch(fileName);
        }

        public static bool FileExistsRecursive(string rootPath, string filename)
        {
            // The search is depth-first: rootPath is checked before its subfolders and the search
            // stops at the first hit; GetDirectories errors, such as access denied, are not
            // caught.
            if (File.Exists(Path.Combine(rootPath, filename)))
            {
                return true;
            }
            else
            {
                foreach (string d in Directory.GetDirectories(rootPath))
                {
                    if (FileExistsRecursive(d, filename))
                    {
                        return true;
                    }
                }
                return false;
            }
        }
    }
}
