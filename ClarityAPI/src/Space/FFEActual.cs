using System.Text.Json.Serialization;

namespace ClarityAPI.Space
{
    /// <summary>An ExternalId is required if we use it to update Clarity first, we will set the unique Id of any new elements on first export</summary>
    public class FFEActual
    {
        /// <summary>External Id if not the UniqueId is available</summary>
        public string ExternalId { get; set; }

        /// <summary>Actual Space Id in which this furniture resides</summary>
        public string ActualSpaceId { get; set; }
        /// <summary>The FFE requirement Id of this furniture</summary>
        public string FFERequirementId { get; set; }

        public string FFECode { get; set; }
        public int Quantity { get; set; }
        public string UserId { get; set; }  // Revit user who generated this
        public int ModelRefId { get; set; }  // Reference ID to sql load id for which cad model this came from

        [JsonIgnore]
        public ActualRoom.ActualStatus Status { get; set; }
        [JsonIgnore]
        public int MatchingRequirementId { get; set; }
        [JsonIgnore]
        public string RoomType { get; set; }
        [JsonIgnore]
        public string RoomName { get; set; }

        public FFEActual()
        {
            Status = ActualRoom.ActualStatus.Unknown;
        }
        public override string ToString()
        {
            return string.Format("{0}: {1}: RoomType: {2} Name:{3} Quantity: {4} ", Status, FFECode, RoomType, RoomName, Quantity);
        }

        //        From most recent Swagger
        //{
        //  "ExternalId": "string",
        //  "ActualSpaceId": "string",
        //  "FFERequirementId": "string",
        //  "FFECode": "string",
        //  "Quantity": 0,
        //  "UserId": "string",
        //  "ModelRefId": 0
        //}
    }

}
