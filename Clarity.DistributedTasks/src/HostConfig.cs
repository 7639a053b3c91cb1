/*
 * Holds the connection settings for one task server and answers whether a given machine name
 * refers to that server. Names are upper-cased and cut at the first dot (IsSameMachine keeps an IP
 * address whole). They are then matched
 * against the alternate-name list, then against the server name reported by the security manager,
 * and, for IsSameMachine, finally against overlapping DNS addresses. GetHostConfig reads the
 * stored configuration and tries three matches in turn: an exact host name, then a machine match,
 * then the only configured host. Machine and single-host matches are kept in a static cache shared
 * by every caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;

namespace Clarity.DistributedTasks
{
    public class HostConfig
    {
        /// <summary>
        /// Static, so once the single-host fallback has been reported, no later call in the process
        /// reports it again.
        /// </summary>
        private static bool _first = true; //to avoid over-logging about the issue

        public enum ENCRYPTION_TYPES
        {
            ENCRYPT_UNSET = -1,
            ENCRYPT_MDA5 = 0,
            ENCRYPT_SHA256 = 1
        }

        public string HostName { get; set; }
        public bool IsClarityCloud { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public string AlternateHostName { get; set; }
        public List<string> DisabledTasks { get; set; }
        public List<string> DisabledWindowsTasks { get; set; }
        public List<string> DisabledCloudTasks { get; set; }
        /// <summary>
        /// Holds an ENCRYPTION_TYPES value as an int. The constructor starts it at ENCRYPT_UNSET
        /// (-1).
        /// </summary>
        public int EA { get; set; }
        public bool Secure { get; set; }
        public bool UseCentralizedSettings { get; set; }
        public List<string> PreferredProjects { get; set; }
        /// <summary>
        /// Keyed by the server name exactly as the caller passed it, so names that differ only in
        /// case get separate entries.
        /// </summary>
        private static Dictionary<string, HostConfig> _HostCache = new Dictionary<string, HostConfig>();

        public HostConfig()
        {
            EA = (int)ENCRYPTION_TYPES.ENCRYPT_UNSET;
            Secure = false;
            UseCentralizedSettings = false;
            PreferredProjects = new List<string>();
        }

        public HostConfig Copy()
        {
            // MemberwiseClone is shallow, so the copy shares the same DisabledTasks,
            // DisabledWindowsTasks, DisabledCloudTasks and PreferredProjects list objects with the
            // original.
            return MemberwiseClone() as HostConfig;
        }

        public override string ToString()
        {
            return HostName;
        }

        /// <summary>
        /// Two configs are equal when HostName, UserName and Password match case-sensitively. All
        /// other settings are ignored.
        /// </summary>
        public override bool Equals(object obj)
        {
            HostConfig other = obj as HostConfig;
            if (other != null)
                return other.HostName == HostName && other.UserName == UserName && other.Password == Password;

            return false;
        }

        public override int GetHashCode()
        {
            // Joins the same three fields Equals compares, so equal configs hash alike. A null
            // field joins as empty, e.g. "a", "b", null hashes the string "a-b-".
            return (HostName + "-" + UserName + "-" + Password).GetHashCode();
        }

        /// <summary>
        /// Generally the HostName will be a dns or machine name and the AlternateHostName a comma delimited list of names that can identify this config as well, ie:
        ///   HostName = taskserver.corp.example, AlternateHostName = taskserver,203.0.113.10,localhost
        /// </summary>
        /// <returns></returns>
        public bool IsCurrentMachine()
        {
            if (HostName == null)
                return false;
            string currMachine = Environment.MachineName.ToUpper();
            string host = HostName.Trim().ToUpper();

            if (host == "LOCALHOST")
                return true;

            if (host.Contains("."))
                host = host.Substring(0, host.IndexOf('.'));

            if (host == currMachine)
                return true;

            if (!string.IsNullOrEmpty(AlternateHostName))
            {
                // Alternate names are trimmed and compared whole. Their domain parts are not
                // stripped, so a fully qualified alternate never equals the bare machine name.
                string[] hosts = AlternateHostName.ToUpper().Split(',');
                foreach (var h in hosts)
                {
                    if (currMachine == h.Trim())
                        return true;
                }
            }

            //check for FIPS/FIPS like host that is same machine
            var clarityServerSecurity = DistributedTasksFactory.GetSecurityManager(HostName, Secure, TaskManagerConsts.TaskServerProcessingTypes.ClarityRevitTaskServer);
            // Reached only after every local name check fails. It asks the security manager for
            // the server's name using the stored password.
            string machine = clarityServerSecurity.GetServerName(Password, Secure);
            if (machine.ToUpper() == currMachine)
                return true;

            return false;
        }

        /// <summary>
        /// This method consumes both machine names and host/DNS names.
        /// When consuming IP addresses it can handle both
        /// and will still make a best guess about what machine name it's equivalent to.
        /// </summary>
        /// <param name="machineName">The machine name (or host name) to compare to this HostConfig.</param>
        /// <param name="useDNS">If set to true, then the IP addresses for HostName
        /// and MachineName will be compared (where applicable).</param>
        public bool IsSameMachine(string machineName, bool useDNS = true)
        {
            if (HostName == null)
                return false;
            if (machineName == null)
                return false;

            string hostName = HostName.ToUpper().Trim();
            machineName = machineName.ToUpper().Trim();

            // LOCALHOST is replaced by this machine's name on both sides, so "localhost" and the
            // local machine name compare equal.
            hostName = hostName.Replace("LOCALHOST", Environment.MachineName.ToUpper());
            machineName = machineName.Replace("LOCALHOST", Environment.MachineName.ToUpper());

            //clean up to make comparison
            IPAddress address;
            if (!IPAddress.TryParse(hostName, out address))
                hostName = hostName.Split('.').First();
            // Same first-label rule as IsCurrentMachine. Split also handles names without a dot,
            // returning the whole name. An IP address is kept whole.
            if (!IPAddress.TryParse(machineName, out address))
                machineName = machineName.Split('.').First();

            if (hostName == machineName)
                return true;

            if (!string.IsNullOrEmpty(AlternateHostName))
            {
                string[] hosts = AlternateHostName.ToUpper().Split(',');
                foreach (var h in hosts)
                {
                    if (machineName.ToUpper() == h.Trim())
                        return true;
                }
            }

            //check for FIPS/FIPS like host and compare
            var clarityServerSecurity = DistributedTasksFactory.GetSecurityManager(HostName, Secure, TaskManagerConsts.TaskServerProcessingTypes.ClarityRevitTaskServer);
            string machine = clarityServerSecurity.GetServerName(Password, Secure);
            // Compared case-insensitively, since machineName is already upper-cased and the
            // reported name may not be.
            if (machine.ToLower() == machineName.ToLower())
                return true;

            //if we made it here, so far it's not the same machine, but we can check by DNS for deeper comparison
            if (useDNS)
            {
                // The lookups use the shortened, upper-cased machineName but the untouched
                // HostName. A lookup failure on either side returns false instead of throwing.
                IPAddress[] machineAddr = null;
                IPAddress[] hostNameAddr = null;

                try
                {
                    machineAddr = Dns.GetHostAddresses(machineName);
                }
                catch 
                {
                    return false;
                }

                try
                {
                    hostNameAddr = Dns.GetHostAddresses(HostName);
                }
                catch 
                {
                    return false;
                }

                // Any single shared address between the two lists counts as the same machine.
                foreach (var addr1 in machineAddr)
                {
                    foreach (var addr2 in hostNameAddr)
                    {
                        if (addr1.Equals(addr2))
                            return true;
                    }
                }
            }

            return false;
        }

        public static HostConfig GetHostConfig(string serverName, Action<string> log = null)
        {
            // Checked first, so a name once resolved by a machine match or the single-host
            // fallback keeps that answer for the life of the process, even if the stored
            // configuration changes.
            if (_HostCache.ContainsKey(serverName))
                return _HostCache[serverName];

            //load from from local config
            var config = TaskConfiguration.Read();
            if (config == null)
                return null;

            // Case-insensitive exact match on HostName. This result is returned without caching,
            // so a repeated call reads the configuration again.
            var hostConfig = config.HostConfigs.FirstOrDefault(h => h.HostName != null && h.HostName.ToUpper() == serverName.ToUpper());

            if (hostConfig != null)
                return hostConfig;

            // With useDNS true, this may resolve DNS for each stored config in turn until one
            // matches.
            hostConfig = config.HostConfigs.FirstOrDefault(h => h.IsSameMachine(serverName, true));

            if (hostConfig != null)
            {
                _HostCache[serverName] = hostConfig;
                return hostConfig;
            }

            //if reaching here, we did not find a direct HostConfig for this serverName
            //when only one host config is stored, then we can sense the user has configured for just one server
            //if this is the case we can relax this rule and use that one server name since the user has no other option
            if (config.HostConfigs.Count == 1)
            {
                hostConfig = config.HostConfigs.First();
                if (log != null && _first)
                    log("Only one host name is configured, we will use this host: " + hostConfig.HostName);
                _first = false;
                _HostCache[serverName] = hostConfig;
                return hostConfig;
            }

            return null;  //no config found for this machine
        }
    }
}
