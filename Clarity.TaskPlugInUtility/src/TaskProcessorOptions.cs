using System;
using System.IO;
using System.Linq;
using System.Reflection;

namespace Clarity.TaskPlugInUtility
{
    /// <summary>
    /// ClarityTaskProcessor
    /// </summary>
    public class TaskProcessorOptions
    {
        /// <summary>
        /// Reads a task config if within module, add an implementation of these to fetch with the right assembly otherwise.
        /// </summary>
        /// <param name="xml">This is the xml file in a C# file embedded resource in XML folder</param>
        /// <returns>Contents of a file as a string</returns>
        public static string ReadTaskConfigXML(string xml, string moduleName)
        {
            try
            {
                 var allMFiles = Assembly.GetExecutingAssembly().GetManifestResourceNames();
                var appAssembly = Assembly.GetExecutingAssembly();
                var resource = allMFiles.FirstOrDefault(x => x.EndsWith(xml));
                if (resource == null)
                {
                    //we are in Dynamic addin context.. no worries, get calling app's assembly
                    appAssembly = Assembly.GetCallingAssembly();
                     resource = appAssembly.GetManifestResourceNames().FirstOrDefault(x => x.EndsWith(xml));

                }


                if (String.IsNullOrEmpty(resource) && !String.IsNullOrEmpty(moduleName))
                {
                    //try an alternate method to get manifest used for DLL's or other outside calls
                    appAssembly = AppDomain.CurrentDomain.GetAssemblies().SingleOrDefault(assembly => assembly.GetName().Name.ToLower() == moduleName.ToLower());
                    if (appAssembly == null)
                    {
                        return null;
                    }
                    resource = appAssembly.GetManifestResourceNames().FirstOrDefault(x => x.EndsWith(xml));
                }

                if (String.IsNullOrEmpty(resource))
                {
                    return null;
                }
                Stream stream = appAssembly.GetManifestResourceStream(resource);
                String result = null;
                using (StreamReader reader = new StreamReader(stream))
                {
                    result = reader.ReadToEnd();
                }
                return result;
            }
            catch
            {
                return null;
            }
        }

    }
}
