/*
 * Holds the task server configuration as XML-serializable properties and loads it from disk. Read
 * sets the static ConfigFile path when it is empty. It returns null if the file is missing, and
 * otherwise hands off to Deserialize. Deserialize returns null on any read or parse failure, after
 * reporting through the given callback. The XmlIgnore properties are views computed from the
 * serialized ones on each access.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml.Serialization;
using log4net;

namespace Clarity.DistributedTasks
{
    /// <summary>
    /// The task server configuration, kept XML serialized in ClarityTaskService.config
    /// (%ProgramData%\VelbeDor Technologies\Clarity Task Server N\ unless ConfigFile says otherwise).
    /// </summary>
    public class TaskConfiguration
    {
        private static ILog _log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public const string CONFIG_FILENAME = "ClarityTaskService.config";

        /// <summary>
        /// The file Read() reads; set by Read() to the default location when empty.
        /// </summary>
        public static string ConfigFile { get; set; }

        public string Office { get; set; }
        public bool AllowMultipleHostAppSessions { get; set; }
        public double MaxRevitMemoryConsumptionPercentage { get; set; }
        public int MaxInstancesOfRevit { get; set; }
        public string A360User { get; set; }

        /// <summary>
        /// Serialized as a WhichRevit element holding Revit items. Each item has a Version
        /// attribute and the value as element text.
        /// </summary>
        [XmlArray("WhichRevit")]
        [XmlArrayItem("Revit")]
        public List<RevitVersion> RevitVersions { get; set; }

        public List<HostConfig> HostConfigs { get; set; }

        [XmlIgnore]
        public int MaxRevitMemoryConsumptionPercentageAsInt
        {
            // Math.Round rounds halves to even by default: 62.5 gives 62, 63.5 gives 64, 62.4
            // gives 62.
            get { return (int)Math.Round(MaxRevitMemoryConsumptionPercentage); }
        }

        /// <summary>
        /// Which Revit serves each version, keyed by version
        /// </summary>
        [XmlIgnore]
        public Dictionary<string, string> WhichRevit
        {
            get
            {
                // A new dictionary is built on each get, so changes to it do not reach
                // RevitVersions. A repeated version keeps the later value, and a null list gives
                // an empty dictionary.
                var retVal = new Dictionary<string, string>();
                if (RevitVersions != null)
                {
                    foreach (var v in RevitVersions)
                        retVal[v.Version] = v.Value;
                }
                return retVal;
            }
        }

        public TaskConfiguration()
        {
            // These defaults remain when the XML lacks the elements. The lists start non-null so
            // callers can iterate without checks.
            MaxInstancesOfRevit = 1;
            RevitVersions = new List<RevitVersion>();
            HostConfigs = new List<HostConfig>();
        }

        public class RevitVersion
        {
            [XmlAttribute]
            public string Version { get; set; }

            [XmlText]
            public string Value { get; set; }
        }

        /// <summary>
        /// Reads the task server configuration file. Null when there is none or it can't be read.
        /// </summary>
        public static TaskConfiguration Read()
        {
            // ConfigFile is static, so the default path chosen here stays for all later Reads in
            // the process. The folder name carries the assembly's major version, for example 3
            // gives "... Server 3".
            if (String.IsNullOrEmpty(ConfigFile))
            {
                var appId = string.Format("Clarity Task Server {0}", Assembly.GetExecutingAssembly().GetName().Version.Major);
                ConfigFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                                    "VelbeDor Technologies", appId, CONFIG_FILENAME);
            }

            // A missing file is logged at Info. An unreadable one is logged at Warn by
            // Deserialize.
            if (!File.Exists(ConfigFile))
            {
                _log.Info("No task configuration file: " + ConfigFile);
                return null;
            }

            return Deserialize(ConfigFile, (m) => _log.Warn(m));
        }

        public static TaskConfiguration Deserialize(string fileName, Action<string> log)
        {
            try
            {
                // The using block closes the file even when deserialization throws.
                using (var reader = new StreamReader(fileName))
                {
                    // "as" yields null instead of throwing if the result is some other type.
                    return new XmlSerializer(typeof(TaskConfiguration)).Deserialize(reader) as TaskConfiguration;
                }
            }
            catch (Exception ex)
            {
                // With a null callback, a failure returns null silently. Otherwise the message
                // carries the exception type, its message and any inner message.
                if (log != null)
                    log("Unable to read the task configuration " + fileName + ": " + ex.GetType().Name + ": " + ex.Message + (ex.InnerException != null ? " " + ex.InnerException.Message : ""));
                return null;
            }
        }
    }
}
