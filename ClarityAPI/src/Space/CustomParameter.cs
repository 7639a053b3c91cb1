namespace ClarityAPI.Space
{
    /// <summary>An ExternalId is required if we use it to update Clarity first, we will set the unique Id of any new elements on first export</summary>
    public class CustomParameter
    {
        //"ExternalId": "string",
        //"CategoryName": "string",
        //"Name": "string",
        //"DataType": "string",
        //"Description": "string",
        //"Range": "string",
        //"Ordinal": 0
        /// <summary>External Id if not the UniqueId is available</summary>
        public string ExternalId { get; set; }
        public string CategoryName { get; set; }
        public string Name { get; set; }

        public string DataType { get; set; }

        public string Description { get; set; }

        public string Range { get; set; }

        public int Ordinal { get; set; }

    }
}
