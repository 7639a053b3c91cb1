using System;
using System.Runtime.CompilerServices;

namespace Clarity.TaskPlugInUtility
{
    public static class NamingUtils
    {
        /// <summary>
        /// Used when creating links between objects (like Project parameter ties for Renaming) COM-698
        /// </summary>
        /// <param name="targetType"></param>
        /// <returns></returns>
        public static string BIM360Type(string targetType)
        {
            if (string.IsNullOrEmpty(targetType))
                return "Unknown";

            return targetType.ToUpper().StartsWith("BIM360") ? "BIM360 Docs" : "BIM360 Team"; // need to include BIM360 since codes can include editor name (ie, BI360TEAM_REVIT, etc)
        }
    }
}
