/*
 * Name and value pair fixed at construction; ToString joins them as "Name=Value", so ("Office",
 * "NY") gives "Office=NY".
 */
using System;

namespace Clarity.DistributedTasks.Proxies
{
    public class SystemSetting
    {
        public String Name { get; private set; }
        public String Value { get; private set; }

        public SystemSetting(String name, String value)
        {
            Name = name;
            Value = value;
        }

        public override string ToString()
        {
            return Name + "=" + Value;
        }
    }
}
