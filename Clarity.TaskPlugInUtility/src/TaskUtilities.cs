using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using Cohort.PluginAPI;
using System.Text.RegularExpressions;
using System.IO;
using Clarity.SysUtils;
using Clarity.DistributedTasks.Proxies;
using System.Xml;

namespace Clarity.TaskPlugInUtility
{

    public static class TaskUtilities
    {

        /// <summary>
        /// Process an output list of files to create a unique PreTask temporary folder for the post task action.  If
        /// the file is located on a UNC path, the file is added to the output files list.  If the file is not at a UNC
        /// path, it is copied and the copy is added to the output files list.  NOTE: because the files will be cleaned
        /// up after the post task (and all related post tasks with similar parentIDs, don't use in a direct way unless
        /// you are careful.
        /// </summary>
        /// <param name="t"></param>
        /// <param name="artifactFolder"></param>
        /// <param name="contents"></param>
        public static void ProcessOutputFilesForPostTaskAction(Cohort.PluginAPI.Task t, string artifactFolder, string[] contents)
        {
            string artifactTempFolder = System.IO.Path.Combine(artifactFolder, "TemporaryTaskOutput", t.Id + "_" + t.TypeName);
            foreach (string file in contents)
            {
                if (!file.IsUnc())
                {
                    //if not a unc path, lets coopy to a temp directory
                    //id of the task, as well as the type name of the task to ensure it is unique
                    if (string.IsNullOrEmpty(artifactFolder) || !Directory.Exists(artifactFolder))
                        throw new ApplicationException("Unable to process the files for a post task action because the source path is not a valid network UNC path!");
                    if (!Directory.Exists(artifactTempFolder)) Directory.CreateDirectory(artifactTempFolder);

                    string newFile = System.IO.Path.Combine(artifactTempFolder, System.IO.Path.GetFileName(file));
                    System.IO.File.Copy(file, newFile); //don't overwrite, if for some reason it exists
                    t.OutputFiles.Add(newFile); //copy the new output files
                }
                else
                {
                    t.OutputFiles.Add(file); //copy the new output files
                }
            }
        }


        /// <summary>
        /// Retrieve all files in a given folder as a List
        /// </summary>
        /// <param name="folder">Folder to seek</param>
        /// <returns>List of the files</returns>
        public static List<string> RetrieveFiles(string folder)
        {
            string[] files = System.IO.Directory.GetFiles(folder);
            if (files == null || files.Length == 0)
                return null;
            else
                return new List<string>(files);
        }

        internal static List<string> RetrieveFiles(string folder, string extension)
        {
            string[] files = System.IO.Directory.GetFiles(folder, extension);
            if (files == null || files.Length == 0)
                return null;
            else
                return new List<string>(files);
        }

        public static List<string> RetrieveFilesSince(string folder, DateTime since)
        {
            DirectoryInfo dir = new DirectoryInfo(folder);
            return dir.GetFiles().Where<FileInfo>(f => f.LastWriteTime >= since).Select<FileInfo,string>(f => f.FullName).ToList();
        }

        /// <summary>
        /// Updates a string for variables that Clarity allows to be used in a file path.  Replaced parameters are as follows:
        /// [project] - the current project name
        /// [date] - the current date in yyyyMMdd 
        /// [artifactFolder] - returns current artifact path folder
        /// </summary>
        /// <param name="inputFolder"></param>
        /// <param name="t"></param>
        /// <returns></returns>
        public static string ParseFolder(string inputFolder, Task t, string artifactPath)
        {
            if (inputFolder == null)
                return null;
            if (inputFolder == string.Empty)
                return string.Empty;

            string target = inputFolder;
            target = TextReplace.ReplaceKeyword(target, "[project]", CleanFileName(TaskParameterUtilities.GetTaskParameterValue(t, "Clarity.Project", "Project")));
            target = TextReplace.ReplaceKeyword(target, "[date]", DateTime.Now.ToString("yyyyMMdd"));
            if (!string.IsNullOrEmpty(artifactPath))
                target = TextReplace.ReplaceKeyword(target, "[artifactfolder]", artifactPath);

            if (target.ToUpper().Contains("[CUSTOM"))
                target = TextReplace.ReplaceCustomDate(target, (msg) => { t.AddToLog(msg, false); });


            //added -- 5/2/2017 -- allow shorthand parameters for clarity project and notifications
            target = TextReplace.ReplaceKeyword(target, "[temp]", Path.Combine(Path.GetTempPath(), "Clarity" + DateTime.Now.Ticks.ToString())); //always a Clarity temp folder
            target = TextReplace.ReplaceKeyword(target, "[user]", System.Environment.UserName);
            target = TextReplace.ReplaceKeyword(target, "[taskId]", t.Id.ToString()); //get the current task id in the path
            target = TextReplace.ReplaceKeyword(target, "[parenttaskId]", t.ParentId.HasValue ? t.ParentId.Value.ToString() : t.Id.ToString()); //get the parent task id in the path

            if (target.Contains("%")) //first, expand any system env variables
                target = Environment.ExpandEnvironmentVariables(target);

            if (target.ToUpper().Contains("[CLARITYPROJECT")) //may need to look up another setting -- check last 
            {
                t.AddToLog("Parsing ClarityProject settings into " + target, false);
                Dictionary<string, string> taskParameters = new Dictionary<string, string>();
                foreach (TaskParameter tp in t.TaskParameters)
                {
                    taskParameters[tp.Name] = tp.Value;
                }
                target = TextReplace.ReplaceClarityProjectSetting(target, taskParameters, (msg) => { t.AddToLog(msg, false); });
            }



            return target;
        }

        public static XmlElement CreateComboParam(XmlDocument doc, string name, string defValue, IList<string> options, string hintTip)
        {
            XmlElement param = doc.CreateElement("TaskParameter");

            param.Attributes.Append(doc.CreateAttribute("type"));
            param.Attributes.Append(doc.CreateAttribute("name"));
            param.Attributes.Append(doc.CreateAttribute("default"));
            param.Attributes.Append(doc.CreateAttribute("hintTip"));
            param.Attributes["type"].Value = "Combobox";
            param.Attributes["name"].Value = name;
            param.Attributes["default"].Value = defValue;
            param.Attributes["hintTip"].Value = hintTip;

            foreach (string comboOption in options)
            {
                XmlElement item = doc.CreateElement("Item");
                item.Attributes.Append(doc.CreateAttribute("name"));
                item.Attributes["name"].Value = comboOption;
                param.AppendChild(item);
            }

            return param;
        }

        public static XmlElement CreateTextParam(XmlDocument doc, string name, string defValue, string hintTip, string autocomplete)
        {
            XmlElement param = doc.CreateElement("TaskParameter");

            param.Attributes.Append(doc.CreateAttribute("type"));
            param.Attributes.Append(doc.CreateAttribute("name"));
            param.Attributes.Append(doc.CreateAttribute("default"));
            param.Attributes.Append(doc.CreateAttribute("hintTip"));
            param.Attributes["type"].Value = "Textbox";
            param.Attributes["name"].Value = name;
            param.Attributes["default"].Value = defValue;
            param.Attributes["hintTip"].Value = hintTip;
            if (!string.IsNullOrEmpty(autocomplete))
            {
                param.Attributes.Append(doc.CreateAttribute("autocomplete"));
                param.Attributes["autocomplete"].Value = autocomplete;
            }

            return param;
        }
 
        public static string getArtifactSubFolder(Task t, string curTargetFolder, string subFolder, Action<string> log)
        {
            if (String.IsNullOrEmpty(curTargetFolder))
                throw new ArgumentNullException("Null target folder found.");
            if (string.IsNullOrEmpty(subFolder) || t == null || log == null)
                return curTargetFolder; //just return the user defined folder now...


            DirectoryInfo newtarget = new DirectoryInfo(Path.Combine(curTargetFolder, subFolder));
            DirectoryInfo artifactFolder = new DirectoryInfo(curTargetFolder);

            if (!newtarget.FullName.StartsWith(artifactFolder.FullName, StringComparison.InvariantCultureIgnoreCase))
            {
                log(String.Format("Invalid artifact subfolder path {0}.  Subfolder must be inside the artifact folder.", newtarget.FullName));
                return curTargetFolder;
            }
            return newtarget.FullName;
        }

        public static void CleanTarget(Task t, string targetFolder)
        {
            if (t.Server.ToUpper() != Environment.MachineName.ToUpper() && Directory.Exists(targetFolder))
            {
                //empty the target folder to allow for easier cleanup and data transfer
                string[] deleteContents = System.IO.Directory.GetFiles(targetFolder, "*.*", SearchOption.AllDirectories);
                if (deleteContents != null && deleteContents.Length > 0)
                {
                    //delete any files inside using File object always
                    foreach (string file in deleteContents)
                    {
                        try
                        {
                            File.Delete(file);
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Clean a input file for any invalid chars now or in the future
        /// </summary>
        /// <param name="inputFile"></param>
        /// <returns></returns>
        public static string CleanFileName(string inputFile)
        {

            if (inputFile == null) return string.Empty;

            string target = inputFile;

            //get all possible invalid chars to create filename
            foreach (char c in System.IO.Path.GetInvalidFileNameChars())
                target = target.Replace(c, '_');

            //get rid of slashes
            target = target.Replace("/", "_");

            //gets rid of anything else that isnt valid in WINVER that may occur in future
            char[] chars = target.ToCharArray();
            List<char> invalidChars = new List<char>();
            foreach (char c in chars)
            {
                if (char.GetUnicodeCategory(c) == System.Globalization.UnicodeCategory.Format)
                    invalidChars.Add(c);
            }
            if (invalidChars.Count > 0)
            {
                foreach (char c in invalidChars)
                {
                    int ind = 1;
                    while (ind >= 0)
                    {
                        ind = target.IndexOf(c);
                        if (ind >= 0)
                            target = target.Remove(ind, 1);
                    }

                }
            }

            return target;
        }

        public static bool CleanupFile(string filename, string description)
        {
            if (!File.Exists(filename)) return true; //first check to see if file exists as this is true most often.

            return true;
        }

        
        public static void CopyFolderOnDisk(string sourceFolder, string targetFolder, string filters = "")
        {
            if (!Directory.Exists(sourceFolder))
            {
                throw new DirectoryNotFoundException();
            }

            if (!Directory.Exists(targetFolder))
                Directory.CreateDirectory(targetFolder);

            string[] filterArray = filters.Split(';');

            foreach (string filter in filterArray)
            {
                string[] targetFiles = null;

                if (string.IsNullOrEmpty(filter))
                {
                    targetFiles = Directory.GetFiles(sourceFolder);
                }
                else
                {
                    targetFiles = Directory.GetFiles(sourceFolder, filter);
                }

                foreach(string f in targetFiles)
                {
                    File.Copy(f, Path.Combine(targetFolder, Path.GetFileName(f)), true);
                }
            }

            
            DirectoryInfo[] dirs = new DirectoryInfo(sourceFolder).GetDirectories();
            foreach (var d in dirs)
            {
                CopyFolderOnDisk(d.FullName, Path.Combine(targetFolder, d.Name), filters);
            }
        }

        public static bool MakeFileWritable(string filename)
        {
            try
            {
                if (!File.Exists(filename))
                    return false;

                System.Security.AccessControl.FileSystemAccessRule rule = new System.Security.AccessControl.FileSystemAccessRule(
                                                                                new System.Security.Principal.SecurityIdentifier(System.Security.Principal.WellKnownSidType.WorldSid, null),
                                                                                System.Security.AccessControl.FileSystemRights.FullControl,
                                                                                System.Security.AccessControl.AccessControlType.Allow);
                System.Security.AccessControl.FileSecurity fileSecurity = File.GetAccessControl(filename);
                fileSecurity.AddAccessRule(rule);
                File.SetAccessControl(filename, fileSecurity);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Determines if there is at least one match of the given keyword in the input
        /// NOTE: The expression is ignore-case so don't pass it empty
        /// </summary>
        /// <param name="input">String to scan against</param>
        /// <param name="keyword">The thing to exact search for</param>
        /// <returns>True if there is at least one match, else false</returns>
        public static bool ContainsKeyword(string input, string keyword)
        {
            return Regex.IsMatch(input, Regex.Escape(keyword),
                                 RegexOptions.IgnoreCase);
        }
        
        /// <summary>
        /// Returns all the tokens that are found inside [] in the input
        /// </summary>
        /// <param name="input">The string to search against</param>
        /// <returns>A list (string[]) of all the found tokens</returns>
        public static string[] FindTokens(string input)
        {
            MatchCollection col = _Tokens.Matches(input);
            if (col == null) return new string[0];
            List<string> list = new List<string>();
            foreach (Match m in col)
            {
                if (!m.Success) continue;
                string tok = m.Groups[1].Value;
                list.Add(tok);
            }
            return list.ToArray();
        }



        private static Regex _Tokens = new Regex(@"\[(.+?)\]", RegexOptions.Compiled);

        public static bool IsHostNameCurrentMachine(string hostName)
        {
            string localMachine = Environment.MachineName.ToUpper();
            string hostNameUpper = hostName.ToUpper().Trim();
            if (hostNameUpper == "LOCALHOST") return true;
            if (hostNameUpper == localMachine) return true;

            //remove domain to check machine name only
            int index = hostNameUpper.IndexOf('.');
            if (index > 0)
                hostNameUpper = hostNameUpper.Substring(0, index);

            if (hostNameUpper == localMachine) return true;

            return false;
        }

        public static string RenderTableToHTML(DataTable dt, string thStyle = null, string tdStyle = null)
        {
            System.Text.StringBuilder sb = new StringBuilder();

            sb.AppendLine(@"<table border='1' style='border-collapse:collapse;'><thead><tr>");

            //header
            foreach (DataColumn col in dt.Columns)
            {
                sb.Append("<th" + (string.IsNullOrEmpty(thStyle) ? "" : " style='" + thStyle + ";'") + ">" + System.Net.WebUtility.HtmlEncode(col.Caption) + "</th>");
            }
            sb.Append("</tr></thead><tbody>");

            //data
            foreach (DataRow row in dt.Rows)
            {
                sb.Append("<tr>");
                foreach (DataColumn col in dt.Columns)
                {
                    object o = row[col];
                    if (o == null) o = "";
                    sb.Append("<td" + (string.IsNullOrEmpty(tdStyle) ? "" : " style='" + tdStyle + ";'") + ">" + escapeVal(o) + "</td>");
                }
                sb.Append("</tr>");
            }
            sb.AppendLine("</tbody></table>");
            return sb.ToString();
        }
        static string escapeVal(object o)
        {
            string s = o.ToString();
            if (string.IsNullOrEmpty(s)) return "&nbsp;";
            return System.Net.WebUtility.HtmlEncode(s);
        }
    }
}
