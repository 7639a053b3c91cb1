using System;
using System.IO;

namespace Clarity.SysUtils
{
    public static class PathExtension
    {
        /// <summary>
        /// Shouldn't be used: Rather go to the parent directory and work from there. 
        /// </summary>
        /// <param name="path1"></param>
        /// <param name="path2"></param>
        /// <returns></returns>
        public static string CombinePathWithCatch(this string path1, string path2)
        {
            string outPath = string.Empty;
            try
            {
                outPath = Path.Combine(path1, path2);
                string parent = Path.GetDirectoryName(outPath);
            }
            catch (PathTooLongException)
            {
                throw new PathTooLongException(string.Format("Combining {0}, {1} creates a path that is too long.", path1, path2));
            }
            return outPath;
        }

        /// <summary>
        /// Shouldn't be used: Rather go to the parent directory and work from there. 
        /// </summary>
        /// <param name="path1"></param>
        /// <param name="path2"></param>
        /// <returns></returns>
        public static string CombinePathWithCatchAndAlternate(this string path1, string path2)
        {
            string outPath = string.Empty;
            try
            {
                outPath = Path.Combine(path1, path2);
            }
            catch(PathTooLongException)
            {
                return path1.Replace("/", "\\").TrimEnd(new char[] { '\\' }) + "\\" + path2;
            }
            return outPath;
        }

        /// <summary>
        /// Shouldn't be used: Rather go to the parent directory and work from there. 
        /// </summary>
        /// <param name="path1"></param>
        /// <param name="path2"></param>
        /// <param name="path3"></param>
        /// <returns></returns>
        public static string CombinePathWithCatch(string path1, string path2, string path3)
        {
            string outPath = string.Empty;
            try
            {
                outPath = Path.Combine(path1, path2, path3);
                string parent = Path.GetDirectoryName(outPath);
            }
            catch (PathTooLongException)
            {
                throw new PathTooLongException(string.Format("Combining {0} {1} {2} creates a path that is too long.", path1, path2, path3));
            }
            return outPath;
        }
        /// <summary>
        /// Shouldn't be used: Rather go to the parent directory and work from there. 
        /// </summary>
        /// <param name="path1"></param>
        /// <param name="path2"></param>
        /// <param name="path3"></param>
        /// <param name="path4"></param>
        /// <returns></returns>
        public static string CombinePathWithCatch(string path1, string path2, string path3, string path4)
        {
            string outPath = string.Empty;
            try
            {
                outPath = Path.Combine(path1, path2, path3, path4);
                string parent = Path.GetDirectoryName(outPath);
            }
            catch (PathTooLongException)
            {
                throw new PathTooLongException(string.Format("Combining {0}, {1}, {2}, {3} creates a path that is too long.", path1, path2, path3, path4));
            }
            return outPath;
        }

    }
}
