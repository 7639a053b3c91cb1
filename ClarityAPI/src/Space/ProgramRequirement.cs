using System.Collections.Generic;

namespace ClarityAPI.Space
{
    /// <summary>An ExternalId is required if we use it to update Clarity first, we will set the unique Id of any new elements on first export</summary>
    public class ProgramRequirement
    {
        /// <summary>External Id if not the UniqueId is available</summary>
        public string ExternalId { get; set; }
        public int ReqId { get; set; }
        public string RoomTypeId { get; set; }
        public int NoRooms { get; set; }
        public decimal Area { get; set; }
        public string LevelId { get; set; }
        public string FunctionalAreaId { get; set; }
        public string DepartmentId { get; set; }
        public string ScenarioId { get; set; }
        public string CreatedBy { get; set; }
        public System.DateTime CreatedDate { get; set; }
        public List<CustomParameterValue> CustomParameters { get; set; }

        public ProgramRequirement()
        {
            CustomParameters = new List<CustomParameterValue>();
        }
    }
}
