using log4net;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.ComponentModel.Composition.Primitives;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;

namespace Clarity.FileAccessor
{
    /// <summary>
    /// Generic project file reading accessor manager
    /// </summary>
    /// <remarks>
    /// Valid parsers should implement the IProjectFileAccessor interface.
    /// </remarks>
    public class ProjectFileAccessManager
    {
        /// <summary>
        /// Plug-in system used to find all classes that implement a specific
        /// interface.
        /// Each class that contains the [Export(typeof(IProjectFileAccessor))] 
        /// attribute 
        /// is found and listed in the ProjectFileAccessors accessor
        /// </summary>
        /// <remarks>
        /// The composition needed for the plugin system to work is
        /// accessible via .dll or directly within a C# program.
        /// </remarks>
        [ImportMany(typeof(IProjectFileAccessor))]
        public IEnumerable<IProjectFileAccessor> ProjectFileAccessors { get; set; }

        private Action<string, bool> _log;
        private bool _includeExe;

        /// <summary>
        /// Flag to denote file accessors have been composed
        /// </summary>
        public bool IsValid
        {
            get
            {
                return ProjectFileAccessors != null;
            }
        }

        /// <summary>
        /// Basic Constructor:
        /// Finds project accessors within C# assemblies
        /// </summary>
        /// <param name="log"></param>
        public ProjectFileAccessManager(Action<string, bool> log)
        {
            _log = log;

            findProjectPlugins();
        }

        /// <summary>
        /// Basic Constructor with includeExe
        /// Finds project accessors within C# assemblies
        /// </summary>
        /// <param name="includeExe">True to search executables</param>
        /// <param name="log">The call back logging function</param>
        public ProjectFileAccessManager(bool includeExe, Action<string, bool> log)
        {
            _includeExe = includeExe;
            _log = log;

            findProjectPlugins();
        }

        #region support logic

        /// <summary>
        /// Locate all implementations of IProjectFileAccessor within the
        /// dlls located in the same directory as the FileAccessor.dll.
        /// 
        /// http://stackoverflow.com/questions/4879018/mef-how-do-i-get-fresh-instance-with-exportfactory
        /// </summary>
        /// <param name="dirInput"></param>
        private void findProjectPlugins(string dirInput = "")
        {
            try
            {
                AggregateCatalog searchCatalog = new AggregateCatalog();
                string fileAccessorDir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                DirectoryInfo fileAccessorFolder = new DirectoryInfo(fileAccessorDir);
                List<FileSystemInfo> filesToSearch = new List<FileSystemInfo>();

                //Add dlls
                FileSystemInfo[] dllFiles = fileAccessorFolder.GetFileSystemInfos("*.dll");
                filesToSearch.AddRange(dllFiles);

                //Add exes
                if (_includeExe == true)
                {
                    FileSystemInfo[] exeFiles = fileAccessorFolder.GetFileSystemInfos("*.exe");
                    _log?.Invoke($"Adding {exeFiles.Length} executables to scan.", false);
                    filesToSearch.AddRange(exeFiles);
                }

                _log?.Invoke("Checking  " + filesToSearch.Count + " libraries in directory " + fileAccessorDir + ".", false);

                int libraryIndex = 0;
                foreach (var file in filesToSearch)
                {
                    _log?.Invoke(string.Format("Checking library {0}/{1} = {2}", libraryIndex++, filesToSearch.Count, file.Name), false);

                    //has to be fa or server to check
                    if (file.Name.Contains("FileAccessor") ||
                        file.Name.Contains("ClarityRevitTaskServer") ||
                        file.Name.Contains("TaskCommandTester") ||
                        file.Name.Contains("Clarity.TaskServerWinService.exe"))
                    {
                        try
                        {
                            //Disallow all of the infrastructure - prevents name collisions
                            if (file.Name.ToLower() == "clarity.fileaccessor.dll")
                                continue;

                            _log?.Invoke("Adding library " + file.FullName, false);
                            
                            //overridre projectwise accessor?
                            if (file.FullName.ToLower().Contains("projectwisefileaccessor"))
                            {
                                FileSystemInfo dllinfo = filesToSearch
                                                             .FirstOrDefault(x => x.FullName.ToLower().Contains("projectwisebridge"));
                                loadProjectWiseBridge(dllinfo);
                            }

                            AssemblyCatalog catalog = new AssemblyCatalog(Assembly.LoadFile(file.FullName));

                            //https://connect.microsoft.com/VisualStudio/feedback/details/709861/mef-assemblycatalog-fails-silently-when-loading-an-assembly-twice
                            ComposablePartDefinition[] parts = catalog.Parts.ToArray();

                            searchCatalog.Catalogs.Add(catalog);
                        }
                        catch (Exception ex)
                        {
                            if (ex is ReflectionTypeLoadException)
                            {
                                foreach (var innerexcept in (ex as ReflectionTypeLoadException).LoaderExceptions)
                                {
                                    _log?.Invoke("Exception loading file accessor " + file.FullName + " in directory " + fileAccessorDir + "! "
                                        + string.Format("{0} - {1}", innerexcept.GetType(), innerexcept.Message), true);
                                }
                            }
                            _log?.Invoke("Invalid file " + file.FullName + " in directory " + fileAccessorDir + "." + ex.Message, true);
                        }
                    }
                }

                CompositionContainer container = new CompositionContainer(searchCatalog);
                container.ComposeParts(this);

                _log?.Invoke($"Composed {this.AvailableNumberOfFileAccessors} Parts", false);
            }
            catch (Exception ex)
            {
                _log?.Invoke("Exception in MEF composition. Details: " + ex.Message, true);
            }
        }

        private void loadProjectWiseBridge(FileSystemInfo projectWiseBridgeDll)
        {
            if (projectWiseBridgeDll != null)
            {
                if (File.Exists(projectWiseBridgeDll.FullName))
                {
                    _log?.Invoke("forced load of " + projectWiseBridgeDll.Name, false);
                    Assembly.LoadFrom(projectWiseBridgeDll.FullName);
                }
                else
                {
                    _log?.Invoke("ProjectWise Bridge dll does not exist " + projectWiseBridgeDll.FullName, false);
                }
            }
            else
            {
                _log?.Invoke("ProjectWise Bridge dll not found in dlls", false);
            }
        }

        /// <summary>
        /// Counts the number of project file accessors
        /// </summary>
        public int AvailableNumberOfFileAccessors
        {
            get => ProjectFileAccessors == null ? 0 : ProjectFileAccessors.Count();
        }

        /// <summary>
        /// Initializes a project file accessor, commonly called from Revit for example
        /// BIM360DM project file accessors.
        ///
        /// If you are using projetWise with file proxy, then Pass null as the setting dictionary
        /// and in settings of the revit file proxy the following parameters should be added.
        ///             {"Server", Server },
        ///             {"Database", Database },
        ///             {"Username",Username },
        ///             {"Password",Password }
        /// </summary>
        /// <param name="name"></param>
        /// <param name="settings"></param>
        /// <param name="log"></param>
        public void initProjectFileAccessorPlugin(string name, IDictionary<string, string> settings, Action<string, bool> log = null)
        {
            //Exit if there are no FFA's defined
            if (AvailableNumberOfFileAccessors == 0)
                return;

            try
            {
                IProjectFileAccessor pfa = ProjectFileAccessors.Where(x => x.Name.ToUpper() == name.ToUpper()).FirstOrDefault();

                if (pfa != null)
                {
                    if (log != null)
                    {
                        log($"Initialize file accessor logging for {pfa.Name}", false);
                        pfa.DefaultLogFunction = log;
                    }

                    _log?.Invoke("Initialize file accessor " + pfa.Name, false);

                    if (!pfa.Initialize(settings))
                    {
                        _log?.Invoke("Unable to initialize project file accessor '" + pfa.Name + "'.", true);
                    }
                }
            }
            catch (Exception ex)
            {
                _log?.Invoke("Exception occured when trying to initialize project file accessor '"
                    + name + $"'. Details: {ex.GetType()} : {ex.Message}", true);
            }
        }

        /// <summary>
        /// Checks whether a folder is a ProjectWise path
        /// </summary>
        /// <param name="folder"></param>
        /// <returns></returns>
        public bool IsFolderProjectWise(string folder)
        {
            folder = folder.Replace('/', '\\');
            Regex pwRegex = new Regex(@"pw:\\\\(.+):([^\\]+)\\(.+)", RegexOptions.IgnoreCase);

            if (folder.ToUpper().StartsWith("PW:") && pwRegex.Match(folder).Success)
                return true;

            return false;
        }

        /// <summary>
        /// Locate a file accessor by name
        /// </summary>
        /// <param name="name">The friendly name of the file accessor</param>
        public IProjectFileAccessor GetProjectAccessor(string name)
        {
            if (AvailableNumberOfFileAccessors == 0)
                return null;

            var projectAccessor = ProjectFileAccessors.Where(x => x.Name.ToUpper() == name.ToUpper()).FirstOrDefault();

            if (projectAccessor != null)
            {
                if (projectAccessor.TestReady())
                {
                    return projectAccessor;
                }
                else
                    throw new ApplicationException("Project file accessor " + name + " has not been initialized!");
            }

            return null;
        }

        /// <summary>
        /// Returns a dictionary of the plugins as name : pfa combinations
        /// </summary>
        /// <returns></returns>
        public IDictionary<string, IProjectFileAccessor> GetProjectAccessorsAsDictionary()
        {
            IDictionary<string, IProjectFileAccessor> projectDict = new Dictionary<string, IProjectFileAccessor>();

            if (ProjectFileAccessors != null)
                foreach (var pfa in ProjectFileAccessors)
                {
                    if (pfa != null && !projectDict.ContainsKey(pfa.Name.ToUpper()))
                        projectDict.Add(pfa.Name.ToUpper(), pfa);
                    else
                        _log?.Invoke("Failed to adding file accessor " + (pfa == null ? "UNKNOWN" : pfa.Name), true);
                }

            if (projectDict.Count != this.AvailableNumberOfFileAccessors)
                throw new ApplicationException("Project file accessor dictionary initializion failure!  Missing items: " +
                    string.Format("{0} {1} {2} found, ", projectDict.Count, Environment.NewLine, string.Join(",", projectDict.Keys)) +
                    $"{this.AvailableNumberOfFileAccessors} expected");

            return projectDict;
        }

        /// <summary>
        /// Builds a string of all the available project accessors
        /// </summary>
        /// <returns></returns>
        public string GetProjectAccessorsAsString()
        {
            return string.Join(", ", ProjectFileAccessors.Select(x => x.Name));
        }

        #endregion
    }
}
