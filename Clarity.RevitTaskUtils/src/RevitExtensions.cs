using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace Clarity.RevitTaskUtils
{
    /// <summary>
    /// Provides a set of extension methods for Revit model types.
    /// </summary>
    public static class RevitExtensions
    {
        /// <summary>
        /// Converts a Revit API ViewSet object to a collection of ElementIds.
        /// </summary>
        /// <param name="vs"></param>
        /// <returns></returns>
        public static ICollection<ElementId> ToElementIds(this ViewSet vs)
        {
            List<ElementId> elementIds = new List<ElementId>();
            foreach (View view in vs)
            {
                elementIds.Add(view.Id);
            }
            return elementIds;
        }

        /// <summary>
        /// Converts a Revit API ViewSet object to a list of View objects.
        /// </summary>
        /// <param name="vs"></param>
        /// <returns></returns>
        public static IList<View> ToList(this ViewSet vs)
        {
            List<View> views = new List<View>();
            foreach (View view in vs)
            {
                views.Add(view);
            }
            return views;
        }
    }
}
