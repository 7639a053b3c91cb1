using Autodesk.Revit.DB;

namespace Clarity.RevitTaskUtils
{
    public static class BasicFileInfoExtension
    {
        /// <summary>
        /// Get the version of Revit that created the source file.
        ///
        /// Implements Revit 2022 BasicFileInfo.SavedInVersion()
        /// in the case that it is not available in the current Revit version.
        /// </summary>
        /// <param name="bfi">The current BasicFileInfo object.</param>
        /// <returns>Version of Revit that originally saved the currently-open model.</returns>
        public static string SavedInVersion(this BasicFileInfo bfi)
        {
            return bfi.Format;
        }
    }
}
