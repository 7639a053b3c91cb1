namespace ClarityAPI.Space
{
    public class FFERoomTypeItem
    {
        /// <summary>External Id if not the UniqueId is available</summary>
        public string ExternalId { get; set; }

        public string Name { get; set; }

        public string Category { get; set; }

        public string Subcategory { get; set; }

        public string FFECode { get; set; }

        public string ItemCode { get; set; }

        public string Family { get; set; }

        public int Quantity { get; set; }

        public bool IsModeled { get; set; }
    }
}

// Used by Actual Furniture Update
//{
//  "ExternalId": "string",
//  "Name": "string",
//  "Category": "string",
//  "Subcategory": "string",
//  "FFECode": "string",
//  "ItemCode": "string",
//  "Family": "string",
//  "IsModeled": true
//}

//Used by GetRoomTypeFFE return type
//{
// "ExternalId": "string",
// "Name": "string",
// "Category": "string",
// "Subcategory": "string",
// "FFECode": "string",
// "ItemCode": "string",
// "Family": "string",
// "Quantity": 0,
// "IsModeled": false
//}
