using Autodesk.Revit.DB;

namespace Clarity.RevitTaskUtils
{
    public static class ViewExtension
    {
        /// <summary>
        /// Gets the view name by looking element record.
        /// Using the View Document, this records element record by using element Id 
        /// and we then take the name from this element, instead of using view.name
        /// So we get correct value for name property even if view name is changed by entering view document.
        /// </summary>
        /// <param name="v">The view.</param>
        /// <param name="d">The Revit Document.</param>
        /// <returns>the View Name</returns>
        public static string ViewName(this View v, Document d)
        {
            var e = d.GetElement(v.Id);
            if (e != null)
                return e.Name;
            return "";
        }
    }
}
