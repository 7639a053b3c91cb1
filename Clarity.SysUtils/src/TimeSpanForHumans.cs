/*
 * Formats a TimeSpan in the largest unit strictly above one, so exactly one day prints as 24.0
 * hours; seconds are left unrounded.
 */
using System;

namespace Clarity.SysUtils
{
	public static class TimeSpanForHumans
	{
		public static string ToNiceString(this TimeSpan ts)
		{
			if (ts.TotalDays > 1)
			{
				return ts.TotalDays.ToString("F1") + " days";
			}
			if (ts.TotalHours > 1)
			{
				return ts.TotalHours.ToString("F1") + " hours";
			}
			if (ts.TotalMinutes > 1)
			{
				return ts.TotalMinutes.ToString("F1") + " mins";
			}
			return ts.TotalSeconds.ToString() + " seconds";
		}

	}
}
