using System;

namespace Clarity.DistributedTasks.ClarityCloud.Utilities
{
    /// <summary>
    /// Base of the managers that call the REST routes of a Clarity cloud host; the routes stand at the host
    /// as the on-premise ones do (http(s)://host/CentralServerWebServices).
    /// </summary>
    public class CloudRestClientBase : OnPremRestClientBase
    {
        /// <summary>
        /// Milliseconds a (chunk) upload may take
        /// </summary>
        protected int RequestTimeout { get; set; }

        public CloudRestClientBase(HostConfig hc)
            : base(hc.HostName, hc.Secure)
        {
            RequestTimeout = 600000;
        }
    }
}
