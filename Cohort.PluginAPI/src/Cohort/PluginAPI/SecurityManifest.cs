/*
 * Exposes a plugin-facing view of a distributed-task security manifest: the name, the user, the
 * trusted-path rules and whether a security context is needed. It reads these through the wrapped
 * proxy object. The password is the exception: the constructor moves it into a SecureString and
 * masks the proxy's copy, so that copy no longer holds the real value. IsPathInTrustedPaths
 * applies the trusted-path rule to a folder.
 */
using System;
using System.Collections.Generic;
using System.Security;

using Clarity.DistributedTasks.Proxies;

namespace Cohort.PluginAPI
{
    public class SecurityManifest
    {
        /// <summary>
        /// Shared with the caller, because the constructor stores the reference it receives. Any
        /// change made through GetManifest is therefore seen by these properties.
        /// </summary>
        private Clarity.DistributedTasks.Proxies.SecurityManifest _manifest;
        public string Name { get { return _manifest.Name; } }

        public bool RequiresTrustedPath { get { return _manifest.RequiresTrustedPaths; } }
        public IList<String> TrustedPaths { get { return _manifest.TrustedPaths; } }

        public string UserName { get { return _manifest.Username; } }

        public SecureString Password { get; private set; }

        public bool RequiresSecurityContext
        {
            get { return _manifest.RequiresSecurityContext; }
        }

        public Clarity.DistributedTasks.Proxies.SecurityManifest GetManifest()
        {
            return _manifest ;
        }

        /// <summary>
        /// The order matters here. The plain password must be read into the SecureString before it
        /// is overwritten with asterisks on the same proxy object that the caller passed in.
        /// </summary>
        internal SecurityManifest(Clarity.DistributedTasks.Proxies.SecurityManifest mft)
        {
            this._manifest = mft;
            //always get and keep the secure version
            this.Password = new System.Net.NetworkCredential("", mft.Password).SecurePassword;
            //remove the password string from this
            _manifest.Password = "********";
        }

        /// <summary>
        /// Returns true at once when trusted paths are not required, even for a null folder. When
        /// they are required, a null or blank folder throws, and a null TrustedPaths list makes
        /// every folder fail.
        /// </summary>
        public bool IsPathInTrustedPaths(string folder)
        {
            if (!RequiresTrustedPath)
                return true;
            if (string.IsNullOrEmpty(folder))
            {
                throw new ArgumentException("The input folder cannot be null/blank for checking against trusted paths.");
            }
            //else check if it has a trusted path
            if (TrustedPaths != null)
            {
                foreach( var path in TrustedPaths)
                {
                    // The comparison ignores case, and trailing separators are trimmed from the
                    // trusted path. For example, a trusted path of C:\Data\ becomes C:\DATA, which
                    // accepts c:\data and c:\data\sub. It rejects c:\database, because the
                    // character at index 7 is 'b' rather than a separator.
                    string trusted = path.ToUpper().TrimEnd(new char[]{'/','\\' });
                    if (folder.ToUpper().StartsWith(trusted) && (folder.Length == trusted.Length || folder[trusted.Length] == '/' || folder[trusted.Length] == '\\'))
                        return true;
                }
                
            }
            return false;
        }

        
    }
}
