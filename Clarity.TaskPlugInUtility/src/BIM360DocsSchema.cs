using System;
using System.Linq;
using System.Web;

namespace Clarity.TaskPlugInUtility
{
    /// <summary>
    /// Utility Class to handling Schema
    /// </summary>
    public class BIM360DocsSchema
    {
        /// <summary>
        /// Determine If It is Plans folder
        /// </summary>
        /// <param name="absTarget">Relative Path from Project Folder</param>
        /// <returns>true or false</returns>
        public static bool IsPlans(string absTarget)
        {
            var paths = absTarget.ToLower().Split(new char[] { '\\', '/' });
            if (paths.Length == 0) { return false; }

            return paths[0].Contains("plans");
        }

        /// <summary>
        /// Map to BIM360 Region
        /// </summary>
        /// <param name="taskRegion"></param>
        /// <returns></returns>
        public static string GetRegion(string taskRegion)
        {
            if (string.IsNullOrEmpty(taskRegion)) { return "US"; }
            switch (taskRegion)
            {
                case "US":
                    return "US";
                default:
                    return "EMEA";
            }
        }
    }
}
