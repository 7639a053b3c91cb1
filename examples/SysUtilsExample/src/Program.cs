using System;
using System.Diagnostics;
using System.IO;
using Clarity.SysUtils;

namespace Clarity.SysUtilsExample
{
    /// <summary>
    /// Example of the 004 system utilities: fills the tokens of a zip path ([project], [date],
    /// [CustomDate(format)], [Project:(n)]), zips a folder to it and tells the times in words.
    /// Usage: SysUtilsExample.exe FOLDER ZIP-PATH [PROJECT]
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("Usage: SysUtilsExample.exe FOLDER ZIP-PATH [PROJECT]");
                return 1;
            }
            string folder = args[0];
            string project = args.Length > 2 ? args[2] : new DirectoryInfo(folder).Name;
            Action<string> log = (msg) => Console.WriteLine("  " + msg);

            var age = DateTime.Now - Directory.GetLastWriteTime(folder);
            Console.WriteLine("Folder " + folder + " was last written " + age.ToNiceString() + " ago");

            string zipPath = TextReplace.ReplaceKeyword(args[1], "[project]", project);
            zipPath = TextReplace.ReplaceKeyword(zipPath, "[date]", DateTime.Now.ToString("yyyyMMdd"));
            zipPath = TextReplace.ReplaceCustomDate(zipPath, log);
            zipPath = TextReplace.ReplaceProjectSubstring(zipPath, project, log);
            Console.WriteLine("Zip path: " + args[1] + " => " + zipPath);
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(zipPath)));

            var watch = Stopwatch.StartNew();
            ZipArchiveCreator.ZipFolder(folder, zipPath, (msg, visible) => log(msg));
            Console.WriteLine("Zipped in " + watch.Elapsed.ToNiceString());
            return 0;
        }
    }
}
