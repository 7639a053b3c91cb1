using System;
using System.IO;

namespace Clarity.SysUtils
{
	public static class TempLocationUtils
	{
		/// <summary>
		/// Create a temporary location for various activities.
		/// </summary>
		/// <returns>returns the path to the location created.</returns>
		public static string CreateTempLocation() 
		{
			string tempFolderLocation = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
			try
			{
				Directory.CreateDirectory(tempFolderLocation);
			}
			catch
			{
				// not multiprocess safe but seems it doesn't always work off of GetTempFile
				try
				{
					tempFolderLocation = Path.Combine("C:\\Users\\" + Environment.UserName + "\\AppData\\local\\temp\\", DateTime.Now.Ticks.ToString());
					Directory.CreateDirectory(tempFolderLocation);
				}
				catch
				{
					try
					{
						tempFolderLocation = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\temp", DateTime.Now.Ticks.ToString());
						Directory.CreateDirectory(tempFolderLocation);
					}
					catch
					{
						tempFolderLocation = Path.Combine(Environment.GetFolderPath(System.Environment.SpecialFolder.System) + "\\temp", DateTime.Now.Ticks.ToString());
						Directory.CreateDirectory(tempFolderLocation);
					}
				}
			}

			if (String.IsNullOrEmpty(tempFolderLocation))
				throw new ApplicationException("Unable to access " + tempFolderLocation + "!");

			return tempFolderLocation;
		}

		/// <summary>
		/// Create a temporary location for various activities.
		/// </summary>
		/// <returns>returns the path to the location created.</returns>
		public static string CreateTempLocation(string appendedString)
		{
            // do not use random characters, so we can orgainze the temporaary locations if removals failed
			string folderLocation = Path.Combine(Path.GetTempPath(), appendedString);
			try
			{
				Directory.CreateDirectory(folderLocation);
			}
			catch
			{
				folderLocation = Path.Combine("C:\\Users\\" + Environment.UserName + "\\AppData\\local\\temp\\", appendedString);
				Directory.CreateDirectory(folderLocation);
			}

			if (String.IsNullOrEmpty(folderLocation))
				throw new ApplicationException("Unable to access " + folderLocation + "!");

			return folderLocation;
		}

		public static void CleanupTemp(string tmpFolder)
		{
			if (string.IsNullOrEmpty(tmpFolder))
				return;
			if (Directory.Exists(tmpFolder))
			{
				try
				{
					tmpFolder.DeleteDirectory();
				}
				catch
				{
				}
			}
		}
	}
}
