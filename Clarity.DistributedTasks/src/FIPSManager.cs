/*
 * Decides whether encryption must run in FIPS mode for a server and applies that to
 * EncryptionHelper. checkForceFips reads the task configuration, finds the host config matching
 * the server and passes it to setupFIPSFromServerManifest. That method asks the security manager
 * only the first time and reuses the stored answer afterwards. Failures are logged, and the FIPS
 * setting is left as it was.
 */
namespace Clarity.DistributedTasks
{
    using Clarity.Tasks.Helpers;
    using System;
    using System.Reflection;

    internal class FIPSManager
    {
        private static log4net.ILog _log = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Null until the manifest has been asked; once set, this instance never asks again, even
        /// for another server.
        /// </summary>
        private bool? FIPSEncryption;
        public bool FIPSEncryptionHasValue
        {
            get
            {
                return FIPSEncryption.HasValue && FIPSEncryption.HasValue == true;
            }
        }

        /// <summary>
        /// Throws InvalidOperationException while FIPSEncryptionHasValue is false.
        /// </summary>
        public bool FIPSEncryptionValue
        {
            get
            {
                return FIPSEncryption.Value;
            }
        }

        internal void setupFIPSFromServerManifest(string server, HostConfig config)
        {
            var securityManager = DistributedTasksFactory.GetSecurityManager(server, config.Secure, TaskManagerConsts.TaskServerProcessingTypes.ClarityRevitTaskServer, null);

            if (!FIPSEncryption.HasValue)
            {
                FIPSEncryption = securityManager.SetupFIPSFromServerManifest(server, config.UserName, config.Secure);
            }

            EncryptionHelper.SetForceFIPS(FIPSEncryption.Value);
        }

     

        /// <summary>
        /// config is overwritten with whatever TaskConfiguration.Read returns, null included.
        /// Returns the first host config that IsSameMachine matches, or null when none matches, no
        /// file is read or an exception occurs; in those cases FIPS is not changed.
        /// </summary>
        internal HostConfig checkForceFips(string server, ref TaskConfiguration config)
        {
            HostConfig h = null;

            try
            {
                config = TaskConfiguration.Read();

                if (config != null)
                {
                    bool found = false;
                    if (config.HostConfigs != null)
                    {
                        foreach (HostConfig host in config.HostConfigs)
                        {
                            if (host.IsSameMachine(server, true))
                            {
                                found = true;
                                setupFIPSFromServerManifest(server, host);
                                h = host;
                                break;
                            }
                        }
                    }

                    if (!found)
                    {
                        _log.Info("NOTE: No task configuration/hostconfig was found that matched: " + server + ". FIPS setting will be default.");
                    }

                }
                else
                {
                    _log.Info("NOTE: No task configuration file found/readable. FIPS setting will be default."); 
                }
            }
            catch (Exception exIgnore)
            {
                _log.Error("Error attempting to check the force FIPS setting dynamically. Presuming NOT.", exIgnore);
            }

            return h;
        }
    }
}
