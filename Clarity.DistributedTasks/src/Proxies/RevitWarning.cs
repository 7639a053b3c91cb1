/*
 * Exposes a health-service warning through read-only properties, either wrapping a received one or
 * building a new one from Revit's own warning data.
 */
using System;

namespace Clarity.DistributedTasks.Proxies
{
    /// <summary>
    /// Read-only wrapper around a document warning from the health services
    /// </summary>
    public class RevitWarning
    {
        private Clarity.DistributedTasks.HealthServices.RevitWarning _warning;

        /// <summary>
        /// Keeps the given object itself rather than a copy, so later changes to it show through
        /// the getters.
        /// </summary>
        internal RevitWarning(Clarity.DistributedTasks.HealthServices.RevitWarning w)
        {
            _warning = w;
        }

        public RevitWarning(string guid, string failureShortName, string desc, string type, string revitSeverity)
        {
            // A locally built warning always starts with a Clarity severity of "Medium";
            // Encountered is not set here and keeps the service type's default.
            _warning = new Clarity.DistributedTasks.HealthServices.RevitWarning()
            {
                Guid = guid,
                Name = failureShortName,
                Description = desc,
                Type = type,
                RevitSeverity = revitSeverity,
                ClaritySeverity = "Medium"
            };
        }

        public string Guid { get { return _warning.Guid; } }
        public string Name { get { return _warning.Name; } }
        public string Description { get { return _warning.Description; } }
        public string ClaritySeverity { get { return _warning.ClaritySeverity; } }
        public string RevitSeverity { get { return _warning.RevitSeverity; } }
        public string Type { get { return _warning.Type; } }
        public int Encountered { get { return _warning.Encountered; } }

        /// <summary>
        /// Returns the same wrapped instance, so the service sees exactly the values the getters
        /// report.
        /// </summary>
        internal Clarity.DistributedTasks.HealthServices.RevitWarning GetInternalWarning()
        {
            return _warning;
        }
    }
}
