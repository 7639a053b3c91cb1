/*
 * Checks the text helpers: a trace writer that prefixes lines, a thread-id message, TimeSpan
 * formatting in the largest fitting unit, and the replacement of keyword, date, project setting
 * and project substring tokens in templates.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using Clarity.SysUtils;
using Xunit;

namespace Backend.Tests.SysUtils
{
    public class TextTests
    {
        [Fact]
        public void TraceWriter_LogsPrefixedLinesWithThreadId()
        {
            var lines = new List<string>();
            var writer = new TraceWriter("stdout", lines.Add);

            writer.WriteLine(ThreadMessage.GetMessageWithThreadId("started"));

            // Each line reads "<prefix>: Thread ID: <id>: <message>".
            Assert.Equal("stdout: Thread ID: " + Thread.CurrentThread.ManagedThreadId + ": started", Assert.Single(lines));
        }

        /// <summary>
        /// A unit is used once the span reaches one of it: 90 minutes gives 1.5 hours, 36 hours
        /// gives 1.5 days, minutes show one decimal, and 30 seconds stays in seconds.
        /// </summary>
        [Theory]
        [InlineData(0, 0, 30, "30 seconds")]
        [InlineData(0, 5, 0, "5.0 mins")]
        [InlineData(0, 90, 0, "1.5 hours")]
        [InlineData(36, 0, 0, "1.5 days")]
        public void ToNiceString_UsesLargestUnitAboveOne(int hours, int minutes, int seconds, string expected)
        {
            // Invariant culture fixes the decimal point in the formatted numbers.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            Assert.Equal(expected, new TimeSpan(hours, minutes, seconds).ToNiceString());
        }

        [Fact]
        public void TextReplace_FillsKeywordDateAndProjectSetting()
        {
            var settings = new Dictionary<string, string> { { "ClarityProject:Number", "42" }, { "ClarityProject:Code", "T1" } };

            // Keyword matching ignores case, so "[PROJECT]" replaces "[project]".
            Assert.Equal(@"Out\ACME\x", TextReplace.ReplaceKeyword(@"Out\[project]\x", "[PROJECT]", "ACME"));
            Assert.Equal("R-" + DateTime.Now.ToString("yyyy") + ".zip", TextReplace.ReplaceCustomDate("R-[CustomDate(yyyy)].zip", null));
            // Only CustomDate tokens are replaced, and other bracketed text is left as it is.
            Assert.Equal(DateTime.Now.ToString("yyyy") + "_[x(1)]", TextReplace.ReplaceCustomDate("[CustomDate(yyyy)]_[x(1)]", null));
            // Setting names match without regard to case, and unknown settings stay as written.
            Assert.Equal("Job 42", TextReplace.ReplaceClarityProjectSetting("Job [ClarityProject:number]", settings));
            Assert.Equal("T1/42", TextReplace.ReplaceClarityProjectSetting("[ClarityProject:Code]/[ClarityProject:Number]", settings));
            Assert.Equal("Job [ClarityProject:Name]", TextReplace.ReplaceClarityProjectSetting("Job [ClarityProject:Name]", settings));
        }

        /// <summary>
        /// For "ABCDEF", a positive count takes leading characters (3 gives ABC) and a negative
        /// count takes trailing ones (-2 gives EF). A non-numeric count gives an empty string, a
        /// count past the length leaves the token unchanged, and other tokens stay as they are.
        /// </summary>
        [Theory]
        [InlineData("[Project:(3)]-A", "ABC-A")]
        [InlineData("[project:(-2)]", "EF")]
        [InlineData("[Project:(x)]", "")]
        [InlineData("[Project:(9)]", "[Project:(9)]")]
        [InlineData("[Project:(2)]_[x(1)]", "AB_[x(1)]")]
        public void ReplaceProjectSubstring_TakesLeadingOrTrailingCharacters(string input, string expected)
        {
            Assert.Equal(expected, TextReplace.ReplaceProjectSubstring(input, "ABCDEF"));
        }
    }
}
