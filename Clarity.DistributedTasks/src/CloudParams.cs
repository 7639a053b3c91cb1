/*
 * Carries a token and a format version that defaults to 1.0, and turns itself into text through
 * TaskSerializer.
 */
using System;

namespace Clarity.DistributedTasks
{
    [Serializable]
    public class CloudParams
    {
        #region Public Properties
        public string Token { get; set; }
        public double Version { get; set; }

        #endregion

        #region Public Constructors

        public CloudParams()
        {
            this.Version = 1.0;
        }

        /// <summary>
        /// Chains to the parameterless constructor so Version is set here too.
        /// </summary>
        public CloudParams(string t)
            : this()
        {
            this.Token = t;
        }

        #endregion

        #region Public Methods
        public string Serialize()
        {
            return TaskSerializer.Serialize(this);
        }

        #endregion
        
    }
}
