using Autodesk.Revit.DB;

namespace Clarity.RevitTaskUtils
{
    public static class ElementIdExtentions
    {
        /// <summary>
        /// Is an Element's ID just an IntegerValue wrapper, unfortunately the Autodesk object doesn't have this Extension method available.
        /// </summary>
        /// <param name="elementId"> The element's ID</param>
        /// <param name="cat">The built in category to compare to.</param>
        /// <returns></returns>
        public static bool IsCategory(this ElementId elementId, BuiltInCategory cat)
        {
            return elementId.IntegerValue == (int)cat;
        }

        /// <summary>
        /// Is an Element's ID just an IntegerValue wrapper, unfortunately the Autodesk object doesn't have this Extension method available.
        /// </summary>
        /// <param name="elementId"> The element's ID</param>
        /// <param name="cat">The built in category to compare to.</param>
        /// <returns></returns>
        public static bool IsNotCategory(this ElementId elementId, BuiltInCategory cat)
        {
            return elementId.IntegerValue != (int)cat;
        }

        /// <summary>
        /// Returns the element id's integer value as a long.
        /// </summary>
        /// <param name="elementId">The element to get a long value from</param>
        /// <returns></returns>
        public static long AsLong(this ElementId elementId) => elementId.IntegerValue;

        public static BuiltInCategory AsBuiltInCategory(this ElementId elementId) => (BuiltInCategory)elementId.IntegerValue;
    }
}
