// Stand-in for the outside library Clarity.BIM360Utils (BIM 360 project lookup). Only the members
// that 002 FileAccessorModelData uses: the project id in its data-management form ("b." + id) and
// its region.
using System;

namespace Clarity.BIM360Utils.Models
{
    public class BIM360ProjectLookup
    {
        public string Id { get; private set; }
        public string Region { get; private set; }

        public static BIM360ProjectLookup Get(string projectId, string region)
        {
            if (string.IsNullOrEmpty(projectId))
            {
                throw new ArgumentException("No BIM 360 project id given.");
            }
            string id = projectId.StartsWith("b.") ? projectId : "b." + projectId;
            return new BIM360ProjectLookup() { Id = id, Region = string.IsNullOrEmpty(region) ? "US" : region.ToUpper() };
        }
    }
}
