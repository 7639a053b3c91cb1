/*
 * Filters lists of document paths or model records by a comma-separated list of DOS-style wildcard
 * patterns matched against the file name only. Each pattern goes through
 * FindFilesPatternToRegex.Convert, and a document is kept when any pattern matches. When the first
 * entry is "[ALL]", "*.*" or empty, the input list is returned unchanged.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Clarity.FileAccessor;
using Clarity.FileAccessor.Models;

namespace Clarity.TaskPlugInUtility
{
    public class FileFilters
    {
        Action<string> log;
        public FileFilters(Action<string> log)
        {
            this.log = log;
        }
        /// <summary>
        /// A null or empty filter string returns the same list instance, not a copy. Example:
        /// "*.rvt,*.nwc" keeps both kinds, and the log line reports the counts before and after.
        /// </summary>
        public List<string> filterForExtensionsAndFiles(List<string> documents, string inputFilters)
        {
            if (String.IsNullOrEmpty(inputFilters))
            {
                return documents;
            }
            List<string> filters = inputFilters.Split(',').ToList();

            // Only the first entry is tested for these catch-all values, so "*.rvt,[ALL]" still
            // filters.
            if (filters.Count <= 0 || filters[0].ToUpper() == "[ALL]" || filters[0].ToUpper() == "*.*" || filters[0].ToUpper() == "")
            {
                return documents;
            }

            List<string> filteredDocs = new List<string>();
            foreach (var d in documents)
            {
                Filter(filters, filteredDocs, d);
            }

            log(documents.Count + " found and filtered to " + filteredDocs.Count + " documents to process.");

            return filteredDocs;
        }

        /// <summary>
        /// overload to use FileAccessorModelData from ProjectTaskModelTarget
        /// </summary>
        /// <param name="modelDataDocuments"></param>
        /// <param name="inputFilters"></param>
        /// <returns></returns>
        public List<FileAccessorModelData> filterForExtensionsAndFiles(List<FileAccessorModelData> modelDataDocuments, string inputFilters)
        {
            // Unlike the string overload, this one has no separate null or empty check, so
            // inputFilters is split directly.
            List<string> filters = inputFilters.Split(',').ToList();

            if (filters.Count <= 0 || filters[0].ToUpper() == "[ALL]" || filters[0].ToUpper() == "*.*" || filters[0].ToUpper() == "")
            {
                return modelDataDocuments;
            }

            List<FileAccessorModelData> filteredDocs = new List<FileAccessorModelData>();

            List<Regex> regexList = new List<Regex>();

            //convert to regex once...
            foreach (string f in filters)
            {
                // Convert trims each entry and throws on empty or illegal ones, so an input such
                // as "*.rvt," ends in an exception here.
                regexList.Add(TaskPlugInUtility.FindFilesByRegex.FindFilesPatternToRegex.Convert(f));
            }

            foreach (var d in modelDataDocuments)
            {
                bool passesFilter = false;

                foreach (var r in regexList)
                {
                    // Only the name part of the model path is matched, so folder names never
                    // affect the result.
                    if (r.IsMatch(Path.GetFileName(d.Name)))
                    {
                        passesFilter = true;
                    }
                }

                if (passesFilter)
                {
                    filteredDocs.Add(d);
                }
            }

            log(modelDataDocuments.Count + " filtered to " + filteredDocs.Count);
            return filteredDocs;
        }

        /// <summary>
        /// Adds d to filteredDocs when it passes. The patterns are converted on each call before
        /// the single "*.*" or "*" shortcut is tested, so any invalid entry throws even in that
        /// case.
        /// </summary>
        internal void Filter(List<string> filters, List<string> filteredDocs, string d)
        {
            List<Regex> regexList = new List<Regex>();

            //convert to regex once...
            foreach(string f in filters)
            {
                regexList.Add(TaskPlugInUtility.FindFilesByRegex.FindFilesPatternToRegex.Convert(f));
            }

            if (((filters.Count == 1) && ((filters[0].Trim() == "*.*") || (filters[0].Trim() == "*"))))
            {
                filteredDocs.Add(d);
            }
            else
            {
                bool passesFilter = false;
                foreach (var r in regexList)
                {
                    if (r.IsMatch(Path.GetFileName(d)))
                    {
                        passesFilter = true;
                    }
                }
                if (!passesFilter)
                {
                    return;
                }
                filteredDocs.Add(d);
            }
        }
    }
}
