/*
 * Plain data for one workset: identity, name, kind, owner and its default, editable, open and
 * visibility flags; nothing here checks the values.
 */
using System;
namespace Clarity.DistributedTasks.Proxies
{
    public class Workset
    {
        public Int32 Id { get; set; }
        public String ElementGuid { get; set; }
        public String Name { get; set; }
        public String Kind { get; set; }
        public String Owner { get; set; }
        public Boolean IsDefault { get; set; }
        public Boolean IsEditable { get; set; }
        public Boolean IsOpen { get; set; }
        public Boolean IsVisibleByDefault { get; set; }
    }
}
