/*
 * Security contract: it fetches a project's security manifest by source, resolves a user's server
 * name and signs in from a host configuration.
 */
namespace Clarity.DistributedTasks.Interfaces
{
    using System.Xml.Serialization;
    using Clarity.DistributedTasks.Interfaces;
    using Clarity.DistributedTasks.Proxies;

    public interface ISecurityManager
    {
        SecurityManifest GetSecurityManifest(string source, string clarityProjectId);
        string GetServerName(string userName, bool secure);
        /// <summary>
        /// The FIPSEncryption flag goes with the host configuration; SetupFIPSFromServerManifest is
        /// a separate call that takes a host name and password.
        /// </summary>
        string SignIn(HostConfig hc, bool FIPSEncryption);
        bool SetupFIPSFromServerManifest(string hostName, string password, bool secure);
    }
}
