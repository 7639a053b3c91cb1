/*
 * Wraps a Clarity.DistributedTasks.TaskParameter behind a constructor that takes an object. It
 * exposes the wrapped Name and Value read-only and reads them from the wrapped instance on every
 * access.
 */
namespace Cohort.PluginAPI
{
    using System;

    public class TaskParameter
    {
        private Clarity.DistributedTasks.TaskParameter _tp;

        /// <summary>
        /// Anything that is not that type, including null, is rejected with ArgumentException, so a
        /// constructed wrapper always holds a non-null instance.
        /// </summary>
        public TaskParameter(object tpToProxy)
        {
            if (tpToProxy is Clarity.DistributedTasks.TaskParameter)
            {
                this._tp = tpToProxy as Clarity.DistributedTasks.TaskParameter;
            }
            else
            {
                throw new System.ArgumentException("The object supplied must be a Clarity TaskParameter!");
            }
        }

        public string Name { get { return this._tp.Name; } }
        public string Value { get { return this._tp.Value; } }
        public override string ToString()
        {
            if (this._tp == null)
            {
                return "(null?)";
            }
            return this._tp.Name+"="+this._tp.Value;
        }
    }
}
