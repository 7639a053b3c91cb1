using System;
using System.Collections.Generic;

namespace Clarity.DistributedTasks.Proxies
{
    /// <summary>
    /// Non-Dynamo authorization manifest for web requests
    /// </summary>
    public class SecurityManifest
    {
        public SecurityManifest() { }

        public SecurityManifest(SecurityManifest smCopy)
        {
            Id = smCopy.Id;
            Name = smCopy.Name;
            Priority = smCopy.Priority;
            RequiresSecurityContext = smCopy.RequiresSecurityContext;
            RequiresTrustedPaths = smCopy.RequiresTrustedPaths;
            Username = smCopy.Username;
            Password = smCopy.Password;
            TrustedPaths = smCopy.TrustedPaths;
        }

        /// <summary>
        /// The id in the db
        /// </summary>
        public Int32 Id { get; set; }

        /// <summary>
        /// The name in the db
        /// </summary>
        public String Name { get; set; }

        /// <summary>
        /// The priority (order evalutated)
        /// </summary>
        public Int32 Priority { get; set; }

        /// <summary>
        /// True the task processor must run within a given network share context (chrooted, not an actual windows security context)
        /// </summary>
        public Boolean RequiresTrustedPaths { get; set; }

        /// <summary>
        /// The valid network shares under which this job may be run
        /// </summary>
        public List<String> TrustedPaths { get; set; }

        /// <summary>
        /// True if the task processor must run within a specific set of windows credentials provided (ie, like dynamo authorization)
        /// </summary>
        public Boolean RequiresSecurityContext { get; set; }

        /// <summary>
        /// The windows username (including domain, if applicable as domain\username) to use for the security context for this task to run under
        /// </summary>
        public String Username { get; set; }

        /// <summary>
        /// The plain text password of the specified user.  
        /// </summary>
        public String Password { get; set; }
    }
}
