/*
 * Drives a task server. Start reads the configuration, connects to the host's task manager, scans
 * the exe's folder for ITaskProcessor plug-ins and registers their capabilities. Poll then claims
 * matching tasks, and RunTask executes each one through its plug-in. The _plugIns list pairs each
 * processor instance with each PlugIn description it reported, and discovery, polling and
 * execution all share it. Start's order matters: Connect needs _hostConfig from ReadConfiguration,
 * and Register needs _manager and _config. RunTask marks each task skipped, completed or errored,
 * and removes its temporary artifact folder.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using Clarity.DistributedTasks;
using Clarity.DistributedTasks.Interfaces;
using Clarity.FileAccessor;
using Clarity.SysUtils;
using Cohort.PluginAPI;
using log4net;

namespace Clarity.TaskServerWinService
{
    /// <summary>
    /// The start of the task server: reads the configuration, gets the task manager of the host,
    /// finds and registers the plug-ins beside the exe, then polls for tasks and runs each one
    /// through its plug-in.
    /// </summary>
    public class TaskServer
    {
        private static ILog _log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Processing type name passed to the factory when the task manager is obtained.
        /// </summary>
        public static readonly string PROCESSOR = TaskManagerConsts.TaskServerProcessingTypes.ClarityWindowsTaskServer.ToString();

        #region fields

        private TaskConfiguration _config;
        private HostConfig _hostConfig;
        private ITaskManager _manager;
        private ProjectFileAccessManager _accessManager;
        /// <summary>
        /// A processor appears once for each valid PlugIn it reported, so a multi-task processor
        /// fills several entries that share one instance. Discovery order decides which entry
        /// findPlugIn picks first.
        /// </summary>
        private readonly List<KeyValuePair<ITaskProcessor, PlugIn>> _plugIns = new List<KeyValuePair<ITaskProcessor, PlugIn>>();
        private readonly string _version = Assembly.GetExecutingAssembly().GetName().Version.ToString();

        #endregion

        #region start

        /// <summary>
        /// Reads ClarityTaskService.config from its usual place, else the one shipped beside the exe
        /// </summary>
        public HostConfig ReadConfiguration()
        {
            // A null result means no usable file at the default path; the fallback points
            // ConfigFile beside the exe and reads again.
            _config = TaskConfiguration.Read();
            if (_config == null)
            {
                TaskConfiguration.ConfigFile = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), TaskConfiguration.CONFIG_FILENAME);
                _config = TaskConfiguration.Read();
            }
            if (_config == null || _config.HostConfigs == null || _config.HostConfigs.Count == 0)
                throw new ApplicationException("No host is configured in ClarityTaskService.config!");

            // Only the first configured host is served.
            _hostConfig = _config.HostConfigs.First();
            _log.Info("Task server for host " + _hostConfig.HostName);
            return _hostConfig;
        }

        public ITaskManager Connect()
        {
            _manager = DistributedTasksFactory.GetTaskManager(_hostConfig, PROCESSOR);
            // Important access messages are logged as warnings and the rest at debug level.
            _accessManager = new ProjectFileAccessManager((m, important) => { if (important) _log.Warn(m); else _log.Debug(m); });
            return _manager;
        }

        /// <summary>
        /// Finds the ITaskProcessor plug-ins in the DLLs of the folder and fills a PlugIn for each
        /// (one per sub type for an IMultiTaskProcessor)
        /// </summary>
        public List<Plugin> FindPlugIns(string folder)
        {
            // Clearing first means a repeated scan replaces the earlier list instead of adding to
            // it.
            _plugIns.Clear();
            foreach (var file in Directory.GetFiles(folder, "*.dll"))
            {
                Type[] types;
                try
                {
                    types = Assembly.LoadFrom(file).GetTypes();
                }
                catch (ReflectionTypeLoadException ex)
                {
                    // When some types fail to load, the ones that did load are still checked; the
                    // failed ones come back as null slots.
                    types = ex.Types.Where(x => x != null).ToArray();
                }
                catch (Exception ex)
                {
                    // Any other load failure, for example a native DLL in the folder, only skips
                    // that file.
                    _log.Debug("Skipping " + file + ": " + ex.Message);
                    continue;
                }

                // Activator.CreateInstance needs a public parameterless constructor; a failure
                // there is caught per type below.
                foreach (var type in types.Where(x => x.IsClass && !x.IsAbstract && typeof(ITaskProcessor).IsAssignableFrom(x)))
                {
                    try
                    {
                        var processor = (ITaskProcessor)Activator.CreateInstance(type);
                        // The sample carries the plug-in assembly's version and the Windows
                        // platform, and is handed to the processor to fill in.
                        var sample = new PlugIn(type.Assembly.GetName().Version.ToString(), "Windows");
                        IList<PlugIn> options;
                        if (processor is IMultiTaskProcessor)
                        {
                            options = ((IMultiTaskProcessor)processor).GetMultiplePlugInOptions(sample);
                        }
                        else
                        {
                            // A single processor fills the sample in place; the call's return
                            // value is not used.
                            processor.GetPlugInOptions(sample);
                            options = new List<PlugIn> { sample };
                        }

                        // Options that fail IsValid are dropped without a log entry.
                        foreach (var plugIn in options.Where(p => p.IsValid()))
                        {
                            _log.Info("Found plug-in " + type.FullName + ": " + string.Join(",", plugIn.Capabilities));
                            _plugIns.Add(new KeyValuePair<ITaskProcessor, PlugIn>(processor, plugIn));
                        }
                    }
                    catch (Exception ex)
                    {
                        // A throwing type is logged and skipped; any entries it already added stay
                        // in the list.
                        _log.Error("Unable to load plug-in " + type.FullName, ex);
                    }
                }
            }

            // Produces one Plugin per capability: a PlugIn listing A and B yields two Plugin
            // records with the same version, config and other settings.
            return _plugIns.SelectMany(kv => kv.Value.Capabilities.Select(c => new Plugin(c, kv.Value.Version, kv.Value.Config, kv.Value.Scopes,
                kv.Value.ConfigHeader, kv.Value.HelpURL, kv.Value.SupportsPostAction, kv.Value.HasUserSpecificResources, kv.Value.PlatformParameters,
                kv.Value.Platforms, kv.Value.Category, kv.Value.DisplayName, kv.Value.Extensions, kv.Value.IsSecurityAware))).ToList();
        }

        public void Register(List<Plugin> plugins)
        {
            // Needs _manager from Connect and _config from ReadConfiguration.
            _manager.Register(_version, string.Empty, _config, plugins);
            _manager.UpdateTaskServerVersion(_version, string.Empty);
        }

        /// <summary>
        /// All the start steps, with the plug-ins found beside the exe
        /// </summary>
        public void Start()
        {
            ReadConfiguration();
            Connect();
            // Plug-ins are looked for only in the exe's own folder, not in sub folders.
            Register(FindPlugIns(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)));
        }

        #endregion

        #region polling

        /// <summary>
        /// One poll: claims the suitable tasks a plug-in can process and runs them
        /// </summary>
        /// <returns>the number of tasks run</returns>
        public int Poll()
        {
            // The status is reported on every poll, even one that finds nothing.
            _manager.UpdateTaskServerStatus("Running");

            var tasks = _manager.RetrieveSuitableTasks(string.Empty, false);
            if (tasks == null)
                return 0;

            // Only tasks that some plug-in accepts are claimed; the rest are left unclaimed.
            var mine = tasks.Where(t => findPlugIn(t.TypeName).Key != null).ToList();
            if (mine.Count == 0)
                return 0;

            // Only the returned tasks run, one after another on this thread, so Poll returns only
            // when all of them are done.
            var claimed = _manager.ClaimTasks2(mine, Process.GetCurrentProcess().Id, string.Empty);
            if (claimed == null)
                return 0;

            foreach (var t in claimed)
                RunTask(t);
            return claimed.Count;
        }

        public void RunTask(Clarity.DistributedTasks.Task t)
        {
            var entry = findPlugIn(t.TypeName);
            // Declared outside the try so the catch and finally can tell how far the run got.
            Cohort.PluginAPI.Task ct = null;
            string artifactFolder = null;
            try
            {
                t.DateStarted = DateTime.Now;
                _manager.SetTaskInProgress(t);
                // Project parameters are injected into t before the plug-in Task wrapper is built
                // from it.
                ClarityProjectSettings.InjectClarityProjectParameters(t, _manager.GetSettingsMgr());

                ct = new Cohort.PluginAPI.Task(t, new TaskLogger(_manager), Cohort.PluginAPI.Task.EnvironmentType.Windows);
                // Gives the plug-in the project accessors, plus a security manifest when the
                // plug-in is security-aware.
                var extra = new PluginExtraData(_accessManager.GetProjectAccessorsAsDictionary(), getSecurityManifest(t, entry.Value));

                // A refused task is marked skipped and the method returns; the finally block still
                // runs.
                if (!entry.Key.CanProcessTask(ct, extra))
                {
                    _log.Info("Skipping " + t);
                    _manager.SetTaskSkipped(t);
                    return;
                }

                artifactFolder = TempLocationUtils.CreateTempLocation();
                // Only IWindowsPlugIn processors receive the artifact folder and absolute target
                // before Execute.
                if (entry.Key is IWindowsPlugIn)
                    ((IWindowsPlugIn)entry.Key).Initialize(new ExecuteContext(artifactFolder, t.AbsoluteTarget), extra);

                ct.AddToLog("Running " + t.TypeName + " on " + Environment.MachineName);
                bool result = entry.Key.Execute(ct);
                // Errors are validated after Execute whatever its result.
                ct.ValidateErrors();

                // Outputs are uploaded only on success, and before the task is marked completed.
                if (result)
                    uploadOutput(t, ct);

                t.DateCompleted = DateTime.Now;
                if (result)
                    _manager.SetTaskCompleted(t);
                else
                    _manager.SetTaskInErrored(t);
                _log.Info("Task " + t.Id + " " + t.TypeName + (result ? " completed" : " errored: " + t.ErrorMessage));
            }
            catch (Exception ex)
            {
                // Any exception marks the task errored, and a ClarityException also sets its
                // numeric code. Once the wrapper exists, the failure goes through TaskLogger,
                // which also sends it to the task log; before that it goes only to log4net.
                t.ErrorMessage = ex.Message;
                if (ex is ClarityException)
                    t.ErrorNumber = (int)((ClarityException)ex).ClarityErrorCode;
                if (ct != null)
                {
                    ct.TaskLogger.LogException("Task failed:", ex);
                    ct.ValidateErrors();
                }
                else
                    _log.Error("Task failed: " + t, ex);

                t.DateCompleted = DateTime.Now;
                _manager.SetTaskInErrored(t);
            }
            finally
            {
                // The temp folder is cleaned up on every path, including skip and failure.
                TempLocationUtils.CleanupTemp(artifactFolder);
            }
        }

        #endregion

        #region support logic

        /// <summary>
        /// Capability matching ignores case, so task type "build" matches capability "Build"; the
        /// processor must also accept the type. The first match wins, and no match gives a pair
        /// whose Key is null.
        /// </summary>
        private KeyValuePair<ITaskProcessor, PlugIn> findPlugIn(string taskType)
        {
            return _plugIns.FirstOrDefault(kv => kv.Value.Capabilities.Any(c => string.Equals(c, taskType, StringComparison.OrdinalIgnoreCase))
                                                 && kv.Key.CanProcess(taskType));
        }

        private Cohort.PluginAPI.SecurityManifest getSecurityManifest(Clarity.DistributedTasks.Task t, PlugIn plugIn)
        {
            // Plug-ins that are not security-aware get no manifest and cause no security manager
            // call.
            if (!plugIn.IsSecurityAware)
                return null;

            // A new security manager is obtained on each call, from the first host's name and
            // Secure flag.
            var securityManager = DistributedTasksFactory.GetSecurityManager(_hostConfig.HostName, _hostConfig.Secure, TaskManagerConsts.TaskServerProcessingTypes.ClarityWindowsTaskServer);
            var manifest = securityManager.GetSecurityManifest(t.TypeName, t.ClarityProjectId);
            return manifest == null ? null : new Cohort.PluginAPI.SecurityManifest(manifest);
        }

        private void uploadOutput(Clarity.DistributedTasks.Task t, Cohort.PluginAPI.Task ct)
        {
            // Nothing is uploaded when the wrapper turns uploads off or the task has no output
            // files.
            if (!ct.ShouldUploadFiles || t.OutputFiles.Count == 0)
                return;

            // Files are stored under a root named after the task id, so task 42 uploads under
            // "42".
            var outputRoot = t.Id.ToString();
            // On premise, all files go in a single call and the root is then reported; otherwise
            // each file is uploaded separately with the task.
            if (_manager is IUploadOnPrem)
            {
                ((IUploadOnPrem)_manager).UploadFiles(TaskManager.UploadDestinationEnum.Artifacts, t.OutputFiles.ToArray(), outputRoot);
                _manager.SendOutputFolderRoot(t.Id, outputRoot);
            }
            else
            {
                foreach (var file in t.OutputFiles)
                    ((IUploadCloud)_manager).UploadFiles(t, file);
            }
        }

        #endregion
    }
}
