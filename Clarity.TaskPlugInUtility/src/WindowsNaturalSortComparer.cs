/*
 * Compares values in Windows Explorer order through StrCmpLogicalW, so digit runs compare as
 * numbers and "a2" sorts before "a10". Null values sort before any other value, and two nulls are
 * equal.
 */
using System.Collections.Generic;

namespace Clarity.TaskPlugInUtility
{
    /// See http://stackoverflow.com/a/248613
    public sealed class WindowsNaturalSortComparer : IComparer<string>
    {
        /// <summary>
        /// Objects are compared by their ToString text, which lets DataRow cells of any type be
        /// ordered.
        /// </summary>
        public int Compare(object a, object b)
        {
            if (a == null && b == null) return 0;
            if (a == null) return -1;
            if (b == null) return 1;
            return SafeNativeMethods.StrCmpLogicalW(a.ToString(), b.ToString());
        }
        public int Compare(string a, string b)
        {
            if (a == null && b == null) return 0;
            if (a == null) return -1;
            if (b == null) return 1;
            return SafeNativeMethods.StrCmpLogicalW(a, b);
        }
    }
}
