using System;
using log4net;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Collections.Generic;
namespace Cohort.Tasks
{
	/// <summary>
	/// A class that represents a Revit File and whether or not it is included
	/// or excluded from overall processing
	/// </summary>
	public class RevitFile
	{
		private static ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

		//handles different builds that are effectively equivalent and shouldn't
		//generate a mismatch error, this is normally used when two applications installed on a computer
		//are distributed in a single app by a reseller, and single-app updates have been released to equalize
		//this but some of the files built may have built from different source code branches - and show up as different
		private static Dictionary<string, string> _EquivalentBuilds = 
			new Dictionary<string, string>() { 
				{ "Autodesk Revit 2015 (Build: 20140903_1530(x64))", "Autodesk Revit 2015 (Build: 20140905_0730(x64))"},
				{ "Autodesk Revit 2015 (Build: 20150127_1515(x64))", "Autodesk Revit 2015 (Build: 20150127_0715(x64))"},
				{ "Autodesk Revit 2015 (Build: 20141119_1515(x64))", "Autodesk Revit 2015 (Build: 20141119_0715(x64))"},
				{ "Autodesk Revit 2015 (Build: 20150303_1515(x64))", "Autodesk Revit 2015 (Build: 20150303_0715(x64))"},
				{ "Autodesk Revit 2015 (Build: 20150512_1015(x64))", "Autodesk Revit 2015 (Build: 20150511_0715(x64))"},
				{ "Autodesk Revit 2015 (Build: 20150702_1515(x64))", "Autodesk Revit 2015 (Build: 20150704_0715(x64))"},
				{ "Autodesk Revit 2015 (Build: 20151007_1515(x64))", "Autodesk Revit 2015 (Build: 20151008_0715(x64))"}
			};

		public string FullPath { get; set; }
		public string Project { get; set; }
		private string _relativePath = string.Empty;
		public string RelativePath 
		{
			get
			{
				return _relativePath;
			}
			set
			{
				setRelative(value);
			}
		}
		public bool Include { get; set; }

		//stores model and support file sizes - this provides info about total size of 
		//all files found for a task, so that we can sum what is downloaded vs. downloaded and also total for all
		//tasks in a session, and prorate these in the status, as downloading should generally account for the bulk
		//of time during a revit access task
		public long ModelFileSize { get; set; }
		public long SupportFileSize { get; set; }
		public enum BuildComparisonEnum
		{
			Unknown,
			Older,
			Equal,
			Later
		};

		public RevitFile()
		{
			Include = true;
		}

		public override string ToString()
		{
			return RelativePath;
		}

		public static int getBuildNumberFromString(string build1, ref string buildNumber)
		{
			Regex rB = new Regex(@".*Autodesk Revit.+(20[0-9][0-9]).+\(Build:(.+)\)", RegexOptions.IgnoreCase);
			Match mB = rB.Match(build1);
			Regex rC = new Regex("^20[0-9][0-9]$", RegexOptions.IgnoreCase);
			Match mC = rC.Match(build1);
			Regex rD = new Regex("^(20[0-9][0-9]).+", RegexOptions.IgnoreCase);
			Match mD = rD.Match(build1);

			int build_1_num = -1;
			buildNumber = "";

			if (mB.Success)
			{
				if (!int.TryParse(mB.Groups[1].Value, out build_1_num))
				{
					log.Error("Error trying to parse build number1: " + build1 + " match value: " + mB.Groups[1].Value);
					return -2;
				}
				buildNumber = mB.Groups[2].Value;
			}
			else if (mC.Success)
			{
				if (!int.TryParse(mC.Groups[0].Value, out build_1_num))
				{
					log.Error("Error trying to parse build number2: " + build1 + " match value: " + mC.Groups[0].Value);
					return -3;
				}
			}
			else
			{
				if (!int.TryParse(mD.Groups[1].Value, out build_1_num))
				{
					log.Error("Error trying to parse build number3: " + build1 + " match value: " + mD.Groups[1].Value);
					return -4;
				}
				buildNumber = mD.Groups[0].Value;
			}

			return build_1_num;
		}

		public static BuildComparisonEnum CompareBuilds(string build1, string build2)
		{
			if (build1 == null) throw new ArgumentNullException("build1");
			if (build2 == null) throw new ArgumentNullException("build2");
			string bnum1 = "";
			string bnum2 = "";
			int build_1_num = getBuildNumberFromString(build1, ref bnum1);
			int build_2_num = getBuildNumberFromString(build2, ref bnum2);
			bool isEquivalentBuild = false;

			if (!string.IsNullOrEmpty(bnum1) && !string.IsNullOrEmpty(bnum2))
			{
				isEquivalentBuild = (bnum1 == bnum2);
				if (isEquivalentBuild)
				{
					return BuildComparisonEnum.Equal;
				}
			}

			if (!isEquivalentBuild)
			{
				//if build 1 is in the equivalent builds key list, compare build2 against its (string)keyvalue
				if (_EquivalentBuilds.ContainsKey(build1))
				{
					isEquivalentBuild = (_EquivalentBuilds[build1] == build2);
					if (isEquivalentBuild)
					{
						return BuildComparisonEnum.Equal;
					}
				}
				else if (_EquivalentBuilds.ContainsKey(build2)) //if build2 is in the key list, compare against (string)keyvalue
				{
					isEquivalentBuild = (_EquivalentBuilds[build2] == build1);
					if (isEquivalentBuild)
					{
						return BuildComparisonEnum.Equal;
					}
				}
			}

			if (build_1_num != build_2_num)
			{
				if (build_1_num < build_2_num)
					return BuildComparisonEnum.Older;
				else if (build_1_num > build_2_num)
					return BuildComparisonEnum.Later;
			}

			//same version year, so compare the build dates
			Regex rA = new Regex(@".*([0-9]{8})_([0-9]{4})\((.+)\)");
			Match mA = rA.Match(build1);
			Match mB = rA.Match(build2);

			if (mA.Success && mB.Success)
			{
				// 20131009_1515
				int build_1_date = int.Parse(mA.Groups[1].Value);
				int build_2_date = int.Parse(mB.Groups[1].Value);

				if (build_1_date < build_2_date)
				{
					return BuildComparisonEnum.Older;
				}
				else if (build_1_date == build_2_date)
				{
					return BuildComparisonEnum.Equal; //if the dates are equal, consider it the same
				}
				else if (build_1_date > build_2_date)
				{
					return BuildComparisonEnum.Later;
				}
				else
				{
					return BuildComparisonEnum.Unknown;
				}
			}

			if (build_1_num == build_2_num)
			{
				return BuildComparisonEnum.Equal;
			}

			return BuildComparisonEnum.Unknown;
		}

		private void setRelative(string val)
		{
			if (string.IsNullOrEmpty(val))
			{
				_relativePath = val;
				return;
			}

			_relativePath = val.TrimStart(new char[] { '\\', '/' });
		}
	}
}
