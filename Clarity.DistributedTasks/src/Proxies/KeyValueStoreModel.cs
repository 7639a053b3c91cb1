using System;

namespace Clarity.DistributedTasks.Proxies
{
    public class KeyValueStoreModel
    {
        /// <summary>
        /// Key
        /// </summary>
        public string Key { get; set; }

        /// <summary>
        /// Value
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// Date last serialized and saved to database
        /// </summary>
        public DateTime DateLastUpdated { get; set; }
    }
}
