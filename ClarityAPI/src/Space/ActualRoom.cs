using System.Linq;
using System.Text.Json.Serialization;

namespace ClarityAPI.Space
{
    /// <summary>An ExternalId is required if we use it to update Clarity first, we will set the unique Id of any new elements on first export</summary>
    public class ActualRoom
    {
        /// <summary>External Id if not the UniqueId is available</summary>
        public string ExternalId { get; set; }
        public string CADIdentifier { get; set; }

        /// <summary>The current Internal Clarity (Revit) Universal Identifier</summary>
        public string UniqueId { get; set; }
        /// <summary>CAD type can be a room Mass or Family (generic model / from room schedule) / Area</summary>
        public CADTypeEnum CADType { get; set; }
        /// <summary>Should always be zero unless generated from a CAD file</summary>
        public int ModelRefId { get; set; }
        [JsonPropertyName("ActualArea")]
        public double Area { get; set; }

        [JsonPropertyName("RequirementId")]
        public string RequirementId { get; set; }

        [JsonPropertyName("LevelId")]
        public string Level { get; set; }

        /// <summary>Silently ignored in state we track requirement by requirementId</summary>
        [JsonIgnore]
        public int MatchingRequirementId { get; set; }
        [JsonIgnore]
        public long ElementId { get; set; }
        [JsonIgnore]
        public ActualStatus Status { get; set; }
        public ActualRoom()
        {
            Status = ActualStatus.Unknown;
        }
        public override string ToString()
        {
            return string.Format("{0}: {1}: Requirement: {2} Area: {3:0.0} Id:{4}", CADType, Status, MatchingRequirementId, Area, UniqueId?.Split(':').LastOrDefault());
        }
        public enum ActualStatus // Should match its counterpart in VSTO
        {
            Unknown, // Default Value
            New,  // True New Element with no reconciliation match with an existing sql record based on UniqueId
            Update,   // Matches an existing item but has changed one or more properties that would need an update
            Delete  // Matches an existing item but the item has been logically deleted from the model
        }
        /// <summary>Room Mass or Generic Model / Family from Room Schedule</summary>
        public enum CADTypeEnum
        {
            Room = 1, // rooms to match revit view
            Mass = 2,
            GenericModel = 3,
            Area = 4
        }
    }
}
