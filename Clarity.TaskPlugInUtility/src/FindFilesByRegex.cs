/*
 * Matches file names against DOS-style wildcard patterns by turning them into case-insensitive
 * regular expressions. FindFiles returns the names a single pattern matches, FilePasses asks
 * whether any pattern in a list accepts one name, and MatchesName tests a name or path against
 * exact names or '*' patterns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace Clarity.TaskPlugInUtility
{
    /// <summary>
    /// see https://stackoverflow.com/questions/31902/how-do-you-iterate-through-every-file-directory-recursively-in-c-sharp - good performance test for this!
    /// </summary>
    public class FindFilesByRegex
    {
        public static string[] FindFiles(string pattern, string[] names)
        {
            List<string> files = new List<string>();

            // Pattern and names are lowercased, even though Convert already ignores case.
            var patternWc = FindFilesPatternToRegex.Convert(pattern.ToLower());

            foreach (string name in names)
            {
                if (patternWc.IsMatch(name.ToLower()))
                {
                    files.Add(name);
                }
            }

            return files.ToArray();
        }

        /// <summary>
        /// Stops at the first matching filter. An exception from Convert, such as an empty or
        /// illegal pattern, is logged and counts as not passing.
        /// </summary>
        public static bool FilePasses(IList<string> filePaths, string name, Action<string> log)
        {
            try
            {
                foreach (var fileFilter in filePaths)
                {
                    if (FindFiles(fileFilter, new[] { name }).Length == 1)
                    {
                        return true;
                    }
                }
            }
            catch (Exception e)
            {
                log("File Passes() exception when checking file: " + name + ". ExMessage: " + e.Message);
            }
            return false;
        }

        /// <summary>
        /// Null or empty names, and a null, empty or single-blank list, never match.
        /// </summary>
        public static bool MatchesName(string name, IList<string> matches)
        {
            if (string.IsNullOrEmpty(name)) return false;
            if (matches == null) return false;
            if (matches.Count == 0) return false;

            if (matches.Count == 1 && string.IsNullOrEmpty(matches[0])) return false;

            foreach (var m in matches)
            {
                if (name.ToUpper() == m.ToUpper())
                {
                    return true;
                }
                if (m.Contains("*"))
                {
                    // The pattern must match a whole final part of the path, so "*.rvt" matches
                    // @"C:\jobs\a.rvt", and the leading anchor requires a separator or the start
                    // of the string before the literal text.
                    Regex rex = new Regex(@"(^|[\\/])" + Regex.Escape(m).Replace(@"\*", ".*") + "$", RegexOptions.IgnoreCase);
                    if (rex.IsMatch(name))
                        return true;
                }
            }
            return false;
        }

        //https://stackoverflow.com/questions/30229389/how-can-i-use-a-wildcard-in-the-system-io-directoryinfo-getfiles-function
        public static class FindFilesPatternToRegex
        {
            private static Regex HasQuestionMarkRegEx = new Regex(@"\?", RegexOptions.Compiled);
            /// <summary>
            /// Rejects slashes, colon, angle brackets, pipe and double quote, so patterns cannot
            /// contain path parts.
            /// </summary>
            private static Regex IllegalCharactersRegex = new Regex("[" + @"\/:<>|" + "\"]", RegexOptions.Compiled);
            /// <summary>
            /// Group 1 captures the text after the last dot, which decides the DOS three-letter
            /// extension behavior below.
            /// </summary>
            private static Regex ExtensionRegex = new Regex(@"^\s*.+\.([^\.]+)\s*$", RegexOptions.Compiled);
            private static string NonDotCharacters = @"[^.]*";
            /// <summary>
            ///     Converts a pattern to a regular expression pattern using DOS asterisk and question mark syntax.
            /// </summary>
            /// <param name="pattern">
            ///     The pattern to convert. Using DOS syntax.
            /// </param>
            /// <returns>
            ///     A regular expression pattern equivalent to the given DOS pattern.
            /// </returns>
            public static Regex Convert(string pattern)
            {
                if (pattern == null)
                {
                    throw new ArgumentNullException();
                }

                pattern = pattern.Trim();
                if (pattern.Length == 0)
                {
                    throw new ArgumentException("Pattern is empty.");
                }

                if (IllegalCharactersRegex.IsMatch(pattern))
                {
                    throw new ArgumentException("Pattern contains illegal characters.");
                }

                bool hasExtension = ExtensionRegex.IsMatch(pattern);
                bool matchExact = false;
                if (HasQuestionMarkRegEx.IsMatch(pattern))
                {
                    matchExact = true;
                }
                else if (hasExtension)
                {
                    matchExact = ExtensionRegex.Match(pattern).Groups[1].Length != 3;
                }

                string regexString = Regex.Escape(pattern); 

                // After escaping, '*' appears as "\*", and this replaces that pair with ".*".
                regexString = "^" + Regex.Replace(regexString, @"\\\*", ".*"); 
                // "\?" becomes "." so each '?' matches exactly one character.
                regexString = Regex.Replace(regexString, @"\\\?", ".");

                if (!matchExact && hasExtension)
                {
                    regexString += NonDotCharacters;
                }

                regexString += "$";

                Regex regex = new Regex(regexString, RegexOptions.Compiled | RegexOptions.IgnoreCase);

                return regex;
            }
        }
    }
}
