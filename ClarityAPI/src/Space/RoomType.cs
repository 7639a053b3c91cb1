using System.Collections.Generic;

namespace ClarityAPI.Space
{
    /// <summary>An RoomTypeId is required if we use it to update Clarity first, we will set the unique Id of any new elements on first export</summary>
    public class RoomType
    {
        //   "RoomTypeId": "string",
        //"Name": "string",
        //"ProjectId": "string",
        //"Area": 0,
        //"GrossFactor": 0,
        //"Occupancy": 0,
        //"Code": "string"
        public string RoomTypeId { get; set; }

        public string Name { get; set; }

        public string ProjectId { get; set; }

        public decimal Area { get; set; }

        public decimal GrossFactor { get; set; }

        public int Occupancy { get; set; }
        public string Code { get; set; }
        public List<CustomParameterValue> CustomParameters { get; set; }

        public RoomType()
        {
            CustomParameters = new List<CustomParameterValue>();
        }


    }
}
