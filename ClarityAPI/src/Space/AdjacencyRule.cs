/*
 * Holds one adjacency rule between two room types within a department, along with its distance.
 */
namespace ClarityAPI.Space
{
    public class AdjacencyRule
    {
        /// <summary>External Id if not the UniqueId is available</summary>
        public string ExternalId { get; set; }

        public string DepartmentId { get; set; }
        public string RoomType1 { get; set; }
        public string RoomType2 { get; set; }
        public AdjacencyType AdjacencyType { get; set; }
        public RequirementType RequirementType { get; set; }
        public double Distance { get; set; }

        /// <summary>
        /// Returns Distance with no unit conversion applied, so 3.5 yields 3.5.
        /// </summary>
        public double GetRevitInternalDistance()
        {
            return Distance;
        }
    }
}
