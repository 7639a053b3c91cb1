/*
 * Expands placeholders in text: a literal keyword, a [CustomDate(format)] tag rendered from the
 * local clock, a [Project:(n)] tag cut from a project name, and [ClarityProject:Name] tags looked
 * up in a settings dictionary. Each method stands alone and returns the text with its tags
 * replaced, logging through an optional callback. The date and project helpers return null input
 * unchanged.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Clarity.SysUtils
{
    public class TextReplace
    {
        public const string CLARITY_PROJECT_PREFIX = "CLARITYPROJECT:";

        public static string ReplaceKeyword(string input, string keyword, string value)
        {
            // The keyword is escaped so it matches literally and case-insensitively, but value is
            // still a replacement pattern, so a $ sequence in it is read as a substitution.
            return Regex.Replace(input, Regex.Escape(keyword), value, RegexOptions.IgnoreCase);
        }

        /// <summary>
        /// Replace the Custom Date match with the formmat required
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static string ReplaceCustomDate(string input, Action<string> log)
        {
            if (input == null)
                return input;

            string output = input;

            if (input.ToUpper().Contains("[CUSTOMDATE"))
            {
                if (log != null)
                    log("Parsing Custom Date Format...");

                // Only the first tag is evaluated, and the lazy group stops at the first ")]":
                // "[CustomDate(yyyyMMdd)]" yields today's date as eight digits, and the string
                // Replace below swaps every identical copy of that tag.
                Regex rgx = new Regex(@"\[CustomDate\((.+?)\)\]", RegexOptions.IgnoreCase);
                Match match = rgx.Match(input);
                if (match.Success)
                {
                    string repl = "";
                    try
                    {
                        repl = DateTime.Now.ToString(match.Groups[1].Value);
                    }
                    catch (Exception exc)
                    {
                        if (log != null)
                            log("Error parsing custom date: " + exc);
                        // An invalid format string makes ToString throw, and the tag is then
                        // replaced with this marker.
                        repl = "DATE_ERROR";
                    }
                    output = output.Replace(match.Groups[0].Value, repl);
                }
            }
            return output;
        }

        /// <summary>
        /// Replace the ProjectSubstring match with the formmat required
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static string ReplaceProjectSubstring(string input, string project, Action<string> log = null)
        {
            if (input == null)
                return input;

            string output = input;

            if (input.ToUpper().Contains("[PROJECT:"))
            {
                if (log != null)
                    log("Parsing Project Substring...");

                Regex rgx = new Regex(@"\[Project:\((.+?)\)\]", RegexOptions.IgnoreCase);
                Match match = rgx.Match(input);
                if (match.Success)
                {
                    string repl = "";
                    try
                    {
                        int characters = -99;
                        // With project "ABC123", (3) gives "ABC" and (-3) gives "123"; 0 or a
                        // non-number leaves repl empty, so the tag is simply removed.
                        if (int.TryParse(match.Groups[1].Value, out characters))
                        {
                            if (characters > 0)
                                repl = project.Substring(0, characters);
                            if (characters < 0)
                                repl = project.Substring(project.Length + characters);
                        }

                        // This replace sits inside the try, so when Substring throws because n
                        // exceeds the project length, the output keeps the tag unchanged.
                        output = output.Replace(match.Groups[0].Value, repl);
                    }
                    catch (Exception exc)
                    {
                        if (log != null)
                            log($"Error parsing Project Substring({match.Groups[0].Value}): {exc}");
                        repl = "PROJ_SUBSTRING_ERROR";
                    }
                }
            }
            return output;
        }

        /// <summary>
        /// Replace the Property Value match with the formmat required
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static string ReplaceClarityProjectSetting(string input, Dictionary<string,string> dict, Action<string> log = null)
        {
            try
            {
                // Tags are found in the text as it was on entry, so a setting value that itself
                // contains a tag is not expanded in this call.
                var rgx = new Regex(@"\[ClarityProject:([^\]]+)\]", RegexOptions.IgnoreCase);
                var matches = rgx.Matches(input);
                if (log != null)
                    log("=> ClarityProject setting matches: " + (matches == null ? "null" : matches.Count.ToString()));
                if (matches != null && matches.Count > 0)
                {
                    foreach (Match match in matches)
                    {
                        bool found = false;
                        foreach (var check in dict)
                        {
                            // The captured name gets the prefix and both sides are upper-cased, so
                            // "[clarityproject:Region]" matches the key "ClarityProject:Region";
                            // the first matching key in dictionary order wins, and every copy of
                            // that tag text is replaced.
                            if (check.Key.ToUpper() == (CLARITY_PROJECT_PREFIX + match.Groups[1].Value).ToUpper())
                            {
                                input = input.Replace(match.Groups[0].Value, check.Value);
                                found = true;
                                break;
                            }
                        }
                        if (!found && log != null)
                            log($@"NOTE: Did not find a Clarity Project Setting match for: {input}, looking at {match.Groups[1].Value} / {match.Groups[0].Value}");
                    }
                    return input;
                }

                if (log != null)
                    log($@"NOTE: the input {input} does not have any Clarity Project Setting prefix?");
                return input;
            }
            catch (Exception exc)
            {
                if (log != null)
                    log($"Error parsing Clarity Project Setting({input} against {dict?.Count} settings?): {exc}");
            }
            // Reached only after an exception, for example a null input or dict; the input is
            // returned as it stood at that point, possibly with some tags already replaced.
            return input;
        }
    }
}
