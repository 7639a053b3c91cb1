/*
 * Describes a task server when it registers: name, processor type, capacity limits, versions and
 * plugins, plus a nested environment record. The environment holds office, supported versions and
 * builds, user info, memory size and a list of drives. Both constructors create an empty
 * environment and an empty plugin list, so neither is null on a new object. The XmlType and
 * XmlAttribute markings control how XmlSerializer names these types and writes the drive fields.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Clarity.DistributedTasks.Proxies
{
    /// <summary>
    /// Used when registering a server
    /// </summary>
    public class TaskServerRegistration
    {
        public Int32 Id { get; set; }
        public String ServerName { get; set; }
        public String ProcessorType { get; set; }
        public Boolean Paused { get; set; }
        public String ClarityVersion { get; set; }
        public String UpdateVersion { get; set; }
        public String Office { get; set; }
        public Int32 MaxNumberOfProcesses { get; set; }
        public Double MaxMemoryConsumption { get; set; }
        public Boolean AllowMultipleWinSessions { get; set; }
        public TaskServerEnvironment Environment { get; set; }
        public String TimeZone { get; set; }
        /// <summary>
        /// These setters are private and no code here sets the dates, so they remain null on a new
        /// registration.
        /// </summary>
        public DateTime? DateLastUpdated { get; private set; }
        public DateTime? DateLastCheckedIn { get; private set; }

        public List<Plugin> Plugins { get; set; }

        public TaskServerRegistration()
        {
            Environment = new TaskServerEnvironment();
            Plugins = new List<Plugin>();
        }

        /// <summary>
        /// Same as the parameterless constructor but also fills the server name and processor type.
        /// </summary>
        public TaskServerRegistration(String server, String procType)
        {
            ServerName = server;
            ProcessorType = procType;
            Environment = new TaskServerEnvironment();
            Plugins = new List<Plugin>();
        }
    }

    /// <summary>
    /// XmlSerializer uses "Environment" as this type's XML name instead of the class name.
    /// </summary>
    [XmlType("Environment")]
    public class TaskServerEnvironment
    {
        public String Office { get; set; }

        public String VersionsSupported { get; set; }

        public String BuildsSupported { get; set; }

        public String UserInfo { get; set; }

        public String TimeZone { get; set; }

        public List<ServerDriveInfo> DriveInfo { get; set; }

        public String BIM360User { get; set; }

        public DateTime? BIM360Expiration { get; set; }
        public string MemorySize { get; set; }

        /// <summary>
        /// DriveInfo starts as an empty list so drives can be added without a null check.
        /// </summary>
        public TaskServerEnvironment()
        {
            DriveInfo = new List<ServerDriveInfo>();
        }
    }

    /// <summary>
    /// Each drive is written with XML name "Drive", its three fields as attributes rather than
    /// child elements.
    /// </summary>
    [XmlType("Drive")]
    public class ServerDriveInfo
    {
        [XmlAttribute]
        public String Name { get; set; }
        [XmlAttribute]
        public String Type { get; set; }
        [XmlAttribute]
        public Int64 FreeSpace { get; set; }


    }
}
