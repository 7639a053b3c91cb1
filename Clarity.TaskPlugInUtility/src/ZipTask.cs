using System;
using System.IO;
using System.Linq;
using System.Web.Script.Serialization;
using System.Collections;
using System.Text.RegularExpressions;
using System.Security.Cryptography;
using System.Net.Mail;
using Ionic.Zip;
using System.Data.Sql;
using System.Data.SqlClient;
using Cohort.PluginAPI;
using System.Collections.Generic;
using Clarity.SysUtils;
using Clarity.DistributedTasks.Proxies;

namespace Clarity.TaskPlugInUtility
{
    /// <summary>
    /// A class with some common Zip routines
    /// </summary>
    public class ZipTask
    {
        Action<string, bool> _logFun;
        string _originalTitle;
        Dictionary<string, string> _projectParams;
        public bool LogSaveProgress { get; set; }
        public bool DeleteBeforeZip { get; set; }

        public ZipTask(Action<string, bool> logFun)
        {
            _logFun = logFun;
            LogSaveProgress = true; //default
        }
        public ZipTask(Action<string, bool> logFun, bool logSave)
        {
            _logFun = logFun;
            LogSaveProgress = logSave;
        }

        public ZipTask(Action<string, bool> logFun, string originalTitle)
        {
            _logFun = logFun;
            _originalTitle = originalTitle;
            LogSaveProgress = true; //default
        }

        public ZipTask AddProjectParams(Dictionary<string, string> values)
        {
            _projectParams = values;
            return this;
        }

        /// <summary>
        /// Count up all files held recursively by directories
        /// </summary>
        /// <param name="folder"></param>
        /// <returns></returns>
        private long getFolderSize(string folder)
        {
            long fsize = 0;
            if (!Directory.Exists(folder)) return 0;

            foreach (FileInfo info in new System.IO.DirectoryInfo(folder).EnumerateFiles("*.*", SearchOption.AllDirectories))
            {
                fsize += info.Length;
            }
            return fsize;
        }

        private long getFilesSize(IList<string> files)
        {
            long fsize = 0;
            foreach (var f in files)
            {
                System.IO.FileInfo fi = new FileInfo(f);
                fsize += fi.Length;
            }
            return fsize;
        }

        public static string cleanProjectName(string project)
        {
            return project.Replace(" ", "_")
                .Replace(@"\", "_")
                .Replace("/", "_")
                .Replace(":", "_")
                .Replace("*", "_")
                .Replace("?", "_")
                .Replace("\"", "_")
                .Replace("<", "_")
                .Replace(">", "_")
                .Replace("|", "_");
        }

        private void zipfile_SaveProgress(object sender, SaveProgressEventArgs e)
        {
            if (e.EventType == ZipProgressEventType.Saving_EntryBytesRead)
                return; //skip info marks for each file or log becomes too big & complicated at times

            if(LogSaveProgress)
                log("  Zip Save Progress: " + e.EventType.ToString() + " " + e.CurrentEntry?.ToString(), true);

        }


        private string getZipName(Task t, string directory, bool isBackup)
        {
            //-- OUTPUT TARGET --      
            if (!isBackup)
            {
                if (string.IsNullOrEmpty(_originalTitle)) _originalTitle = t.TypeName;
                string filter = TaskParameterUtilities.GetTaskParameterValue(t, "ZIP Filename");
                filter = TextReplace.ReplaceKeyword(filter, "[document]", _originalTitle.ToLower().Replace(".rvt", ""));
                filter = TextReplace.ReplaceKeyword(filter, "[date]", DateTime.Now.ToString("yyyy-MM-dd"));
                filter = TextReplace.ReplaceKeyword(filter, "[fulldate]", DateTime.Now.ToString("yyyy-MM-dd-HH-mm"));
                filter = TextReplace.ReplaceKeyword(filter, "[project]", t.Project);
                filter = TextReplace.ReplaceCustomDate(filter, msg => log(msg, true));

                if (_projectParams != null)
                {
                    Regex reg = new Regex(@"\[([^\]]*?)\]");  //gets all [tokens] in the filename
                    foreach (Match m in reg.Matches(filter))
                    {
                        string tok = m.Groups[1].Value;
                        if (tok.ToUpper().StartsWith("PROJECT:"))
                        {
                            tok = tok.Substring(8); //remove start portion
                            foreach (KeyValuePair<string, string> kv in _projectParams)
                            {
                                if (kv.Key.ToUpper() == tok.ToUpper())
                                {
                                    filter = filter.Replace(m.Groups[0].Value, kv.Value);
                                }
                            }
                        }
                    }
                }

                string zipPath = System.IO.Path.Combine(directory, filter);
                if (System.IO.File.Exists(zipPath))
                {
                    log("Removing existing zip file: " + zipPath);
                    System.IO.File.Delete(zipPath);
                }
                return zipPath;
            }
            else
            {
                //this is a backup of another zip files, use a generic name for now
                return System.IO.Path.Combine(directory, cleanProjectName(t.Target) + "-Backup-" + DateTime.Now.ToString("yyyyMMdd.HHmm") + ".zip");
            }
        }

        /// <summary>
        /// Creates a new zip file containing the files in the given folder
        /// </summary>
        /// <param name="folderOfFiles">Folder to zip</param>
        /// <param name="folderForZipFile">Folder in which to put the zip file</param>
        /// <param name="t">The Clarity task (for tracking down task param for zip filename)</param>
        /// <param name="isBackup">Determines whether this is a backup copy, or a real copy, The backup is located in a different directory</param>
        /// <returns>The full name of the zip file just created</returns>
        public string CreateZip(string folderOfFiles, string folderForZipFile, Task t, bool isBackup)
        {
            DirectoryInfo targetZipDir;
            if (isBackup)
            {

                //when making a backup, you are given a folder to archive, and you need to get the parent of that directory first
                //did this so it can be passed to other functions as designed
                //folderForZipFile -> archive folder -> destination folder (i.e. destination folder = parent of archive folder)
                targetZipDir = Directory.GetParent(folderForZipFile); 
            }
            else
            {
                targetZipDir = new DirectoryInfo(folderForZipFile);
            }
            string zipName = getZipName(t, targetZipDir.FullName, isBackup);

            long originalSize = getFolderSize(folderOfFiles);
            log("Total uncompressed file size: " + originalSize.ToString("N0"), true);
            log("Target Zip File: " + zipName, false);
            log("Target Zip File: " + Path.GetFileName(zipName), true);

            if (DeleteBeforeZip)
            {
                Clarity.SysUtils.SysIOExtension.DeleteFileImpersonating(zipName, "pre-existing zip file", log, false);
            }

            using (ZipFile zip = new ZipFile(zipName))
            {
                zip.ParallelDeflateThreshold = -1; //avoid memory problems
                zip.BufferSize = 1000000; //faster io
                zip.CodecBufferSize = 1000000; //faster io
                zip.ZipErrorAction = ZipErrorAction.Throw;
                zip.UseZip64WhenSaving = Zip64Option.AsNecessary; //8/26/2015 -- files larger than 4GB need this option
                zip.SaveProgress += zipfile_SaveProgress;
                zip.AddDirectory(folderOfFiles);
                zip.Comment = t.TypeName + t.Target + " in Clarity at " + DateTime.Now.ToString("G");
                zip.Save();

            }

            FileInfo fileInfo = new FileInfo(zipName);
            log("Zipped File Size: " + fileInfo.Length.ToString("N0"), true);

            if (!isBackup)
                cleanupFiles(folderOfFiles, zipName);

            return zipName;
        }

        public string CreateZip(IList<string> listOfFiles, string mainFolder, string zipPath)
        {
            long originalSize = getFilesSize(listOfFiles);
            log("Total uncompressed file size: " + originalSize.ToString("N0"), true);
            log("Target Zip File: " + zipPath, false);
            log("Target Zip File: " + Path.GetFileName(zipPath), true);

            if (DeleteBeforeZip)
            {
                Clarity.SysUtils.SysIOExtension.DeleteFileImpersonating(zipPath, "pre-existing zip file", log, false);
            }

            using (ZipFile zip = new ZipFile(zipPath))
            {
                zip.ParallelDeflateThreshold = -1; //avoid memory problems
                zip.BufferSize = 1000000; //faster io
                zip.CodecBufferSize = 1000000; //faster io
                zip.ZipErrorAction = ZipErrorAction.Throw;
                zip.UseZip64WhenSaving = Zip64Option.AsNecessary; //8/26/2015 -- files larger than 4GB need this option
                zip.SaveProgress += zipfile_SaveProgress;
                foreach (string file in listOfFiles)
                {
                    if (file.ToUpper().StartsWith(mainFolder.ToUpper())) //handle things like a /rev folder for graphisoft, where we have to control the directory layout
                    {
                        //this keeps things like a Revit set-up for wire-strip models, where we can't backup wire data to profile folder, but also cant backup top folder
                        if (System.IO.Path.GetDirectoryName(file).ToUpper() == mainFolder.ToUpper())
                        {
                            zip.AddFile(file, "\\");
                        }
                        else
                        {
                            string newLocation = System.IO.Path.GetDirectoryName(file);
                            newLocation = newLocation.Substring(mainFolder.Length);
                            newLocation = newLocation.Trim(new char[]{'/','\\'});
                            zip.AddFile(file, newLocation);
                        }
                    }
                    else
                    {
                        zip.AddFile(file);
                    }
                }

                zip.Save();

            }

            FileInfo fileInfo = new FileInfo(zipPath);
            log("Zipped File Size: " + fileInfo.Length.ToString("N0"), true);
            return zipPath;
        }

        /// <summary>
        /// Reused code to create a zip from source folder in a temporary intermediate folder for transfer
        /// </summary>
        /// <param name="folderOfFiles">Folder to zip</param>
        /// <param name="folderForZipFile">Folder in which to put the zip file</param>
        /// <param name="t">The Clarity task (for tracking down task param for zip filename)</param>
        /// <param name="isBackup">Determines whether this is a backup copy, or a real copy, The backup is located in a different directory</param>
        /// <returns>The full name of the zip file just created</returns>
        public string CreateZip(string folderOfFiles, string folderForZipFile, Task t, bool isBackup, List<string> excludeFolders)
        {
            //folderForZipFile -> archive folder (end) -> folderOfFiles (contents to archive) --> note: folderForZipFile & folderOfFiles can be same
            DirectoryInfo targetZipDir;
            if (isBackup)
            {
                //when making a backup, you are given a folder to archive, and you need to get the parent of that directory first
                //did this so it can be passed to other functions as designed
                targetZipDir = Directory.GetParent(folderForZipFile);
            }
            else
            {
                targetZipDir = new DirectoryInfo(folderForZipFile);
            }

            string zipName = getZipName(t, targetZipDir.FullName, isBackup);
            if (Path.GetExtension(zipName).ToUpper() != ".ZIP")
            {
                log("Adding .zip to file extension? Original: " + zipName);
                zipName = zipName + ".zip";
            }
            
            if(DeleteBeforeZip)
            {
                Clarity.SysUtils.SysIOExtension.DeleteFileImpersonating(zipName, "pre-existing zip file", t.AddToLog, t.IsImpersonating());
            }

            long originalSize = getFolderSize(folderOfFiles);
            log("Total uncompressed file size: " + originalSize.ToString("N0"), true);
            log("Target Zip File: " + zipName, false);
            log("Target Zip File: " + Path.GetFileName(zipName), true);


            using (ZipFile zip = new ZipFile(zipName))
            {
                zip.ParallelDeflateThreshold = -1; //avoid memory problems
                zip.BufferSize = 1000000; //faster io
                zip.CodecBufferSize = 1000000; //faster io
                zip.ZipErrorAction = ZipErrorAction.Throw;
                zip.UseZip64WhenSaving = Zip64Option.AsNecessary; //8/26/2015 -- files larger than 4GB need this option
                zip.SaveProgress += zipfile_SaveProgress;
                
                //don't bother blowing the zip file up by including the folder name we are zipping.  It just makes folks unzip the folder first all the time.  not a big deal, but just extra work

                //just add the files in the directory and then the subfolders, disregards excluded folders
                foreach (string file in Directory.GetFiles(folderOfFiles))
                {
                    zip.AddFile(file, "\\");
                }
                foreach (string dir in Directory.GetDirectories(folderOfFiles))
                {
                    string dirUpper = dir.ToUpper();
                    if (excludeFolders.Any(s => dirUpper.Contains(s)))
                    {
                        //skip this directory
                        continue;
                    }

                    zip.AddDirectory(dir, Path.GetFileName(dir)); //add everything else in there (images, etc)
                }
                zip.Comment = t.TypeName + t.Target + " in Clarity at " + DateTime.Now.ToString("G");

                zip.Save();

            }

            FileInfo fileInfo = new FileInfo(zipName);
            log("Zipped File Size: " + fileInfo.Length.ToString("N0"), true);

            if(!isBackup)
                cleanupFiles(folderOfFiles, zipName);

            return zipName;
        }

        private void cleanupFiles(string folderOfFiles, string zipPath)
        {
            int attempts = 0;
            log("Zip File: " + Path.GetFileName(zipPath) + " was created. Cleaning up other files.");
            string[] files = Directory.GetFiles(folderOfFiles);
            foreach (string file in files)
            {
                if (attempts > 30) break;
                try
                {
                    if (Path.GetExtension(file).ToUpper() != ".ZIP")
                    {
                        File.Delete(file);
                    }
                }
                catch (Exception ex)
                {
                    log("Unable to clean up file: " + file + "Error: " + ex.GetType().Name + ": " + ex.Message);
                    attempts++;
                }
            }
           
        }

        private void log(string v, bool toUI = false)
        {
            if(_logFun != null)
                _logFun(v, toUI);
        }
    }
}
