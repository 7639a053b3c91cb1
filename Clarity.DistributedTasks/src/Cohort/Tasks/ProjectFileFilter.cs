/*
 * Holds one include or exclude rule for project paths and tests paths against it. The filter type
 * name is parsed case-insensitively into FilterTypeEnum once, lazily, and a Regex filter compiles
 * its pattern at the same time. Test then compares a path by prefix, suffix, substring, equality
 * or pattern, ignoring case and, for most types, leading slashes.
 */
using System;
using log4net;
using System.Reflection;
using System.Text.RegularExpressions;
using Cohort.Tasks;

namespace Cohort.Tasks
{	
	/// <summary>
	/// A class that represents a BIM 360 Project Path and whether or not it is included
	/// or excluded from overall processing
	/// </summary>
	public class ProjectFileFilter
	{
		private static readonly ILog _log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

		public enum FilterTypeEnum
		{
			Unknown,
			StartsWith, 
			EndsWith,
			Contains,
			Regex,
			Equals
		};

		private string _FilterType;
		private string _Text;
        private bool _Include = true;
		private Regex _regex;
		
		FilterTypeEnum _fType = FilterTypeEnum.Unknown;

		public bool Include
		{
			get { return _Include; }
		}

		public string FilterType
		{
			get { return _FilterType; }
		}

		public string Text
		{
			get { return _Text; }
		}

		public ProjectFileFilter(bool include, string filterType, string text)
		{
			_Include = include;
			_FilterType = filterType;
            // Non-regex text has its backslashes turned into forward slashes, so Windows-style
            // filter paths compare against slash-separated paths. Regex text is kept as is because
            // backslashes there are escapes.
            if (filterType != null && filterType.ToUpper() != "REGEX")
            {
                _Text = text.Replace('\\', '/');
            }
            else
            {
                _Text = text;
            }
            // Parsing in the constructor makes an unknown filter type or a bad regex fail when the
            // filter is created rather than at the first Test.
            setup();
		}

		public override string ToString()
		{
			return (_Include ? "Include" : "Exclude") + " " + _FilterType + " " + _Text;
		}

		public bool Test(string text)
		{
			setup();

			if (text == null)
				text = string.Empty;

			bool retVal = false;
			switch (_fType)
			{
				case FilterTypeEnum.Contains:
                    // The filter "/Model.rvt" is not contained in the bare name "Model.rvt". So
                    // when the text is exactly one character shorter and has no leading slash, the
                    // names are compared after trimming the filter's slash. Any other text uses a
                    // plain case-insensitive substring test.
                    if (_Text.StartsWith("/") && _Text.ToUpper().EndsWith(".RVT") && !text.StartsWith("/") && (_Text.Length == (text.Length + 1)))
                    {
                        retVal = (text.ToUpper() == _Text.TrimStart(new char[] { '/' }).ToUpper());

                    }
                    else
                    {
                    retVal = text.ToUpper().Contains(_Text.ToUpper());
                    }
					break;

				case FilterTypeEnum.EndsWith:
					retVal = text.ToUpper().EndsWith(_Text.ToUpper());
					break;

				case FilterTypeEnum.StartsWith:
					// Leading slashes are trimmed on both sides, so the filter "/Proj/A" matches
					// "Proj/A/b.rvt".
					retVal = text.TrimStart(new char[] { '/' }).ToUpper().StartsWith(_Text.TrimStart(new char[] { '/' }).ToUpper());
					break;

				case FilterTypeEnum.Regex:
					_log.Debug("Evaluating FileFilter Regex: " + _Text + " against: " + text);

					// If the raw text does not match, it is retried with "//" prepended, then with
					// exactly one leading slash. This lets patterns anchored on a leading slash
					// match paths given without one.
					if (!_regex.IsMatch(text))
					{
                        // try checking again with a leading "//", then with a single leading "/"
                        if (_regex.IsMatch("//" + text))
                        {
                            retVal = true;
                        }
                        else if (_regex.IsMatch("/" + text.TrimStart(new char[] { '/' })))
                        {
                            retVal = true;
                        }
						else
						{
							retVal = false;
						}
					}
					else
					{
						retVal = true;
					}

					break;

				case FilterTypeEnum.Equals:
					// Compares for equality regardless of case, after trimming leading slashes on
					// both sides.
					retVal = (string.Compare(text.TrimStart(new char[] { '/' }), _Text.TrimStart(new char[] { '/' }), true) == 0);
					break;

				default:
					// Reached only for Unknown, that is, a filter type name of "Unknown".
					throw new ApplicationException("Unrecognized Filter Type: " + _fType.ToString());
			}

			return retVal;
		}

		#region Internal implementation
		private void setup()
		{
			// After the first successful parse _fType is no longer Unknown, so the calls from Test
			// skip this work. An unrecognized or null type name makes Enum.Parse throw.
			if (_fType == FilterTypeEnum.Unknown)
			{
				_fType = (FilterTypeEnum)Enum.Parse(typeof(FilterTypeEnum), _FilterType, true);
				if (_fType == FilterTypeEnum.Regex)
				{
					try
					{
						if (string.IsNullOrEmpty(_Text))
						{
							throw new ApplicationException("Why is Regex value null/empty for this FileFilter?");
						}
						// The pattern is compiled once with IgnoreCase. An empty pattern or
						// invalid syntax is logged and rethrown to the caller.
						_regex = new Regex(_Text, RegexOptions.IgnoreCase);
					}
					catch
					{
						_log.Error("Error in Project FileFilter Regex: " + _Text);
                        throw;
					}
				}
			}
           
		}
		#endregion

	}
}
