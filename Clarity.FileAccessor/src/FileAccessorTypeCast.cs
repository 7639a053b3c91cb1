using System;

namespace Clarity.FileAccessor
{
    /// <summary>
    /// For getting typed API access for various types in the IProjectFileAccessor knows. 
    /// useful when a function takes a single arg... (i.e., element by ref) and you need 
    /// typed casting and get to do it.
    /// </summary>
    public class FileAccessorTypeCast
    {
        public static T getFileAccessor<T>(IProjectFileAccessor fa)
        {
            Type theType = fa.GetType();
            if (typeof(T).IsAssignableFrom(theType))
            {
                return (T)fa;
            }
            return default(T);
        }
    }
}
