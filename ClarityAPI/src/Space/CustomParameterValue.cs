namespace ClarityAPI.Space
{
    /// <summary>An ExternalId is required if we use it to update Clarity first, we will set the unique Id of any new elements on first export</summary>
    public class CustomParameterValue
    {
        //"ExternalId": "string",
        //"Name": "string",
        //"Description": "string",
        //"DataType": "string",
        //"Value": "string",
        public string ExternalId { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string DataType { get; set; }
        public string Value { get; set; }

    }
}
