/*
 * Carries one alert raised for a task server: headline, message and named tokens for the message.
 */
using System;
using System.Collections.Generic;

namespace Clarity.DistributedTasks.Proxies
{
    public class TaskServerAlert
    {
        #region Public Properties
        public String TaskServerName { get; set; }
        public String AlertType { get; set; }
        public String AlertHeadline { get; set; }
        public String AlertMessage { get; set; }
        public Dictionary<String, String> MessageTokens { get; set; }
        #endregion

        #region Constructors
        /// <summary>
        /// Starts with an empty token dictionary so callers can add tokens without a null check.
        /// </summary>
        public TaskServerAlert()
        {
            MessageTokens = new Dictionary<string, string>();
        }
        #endregion
    }
}
