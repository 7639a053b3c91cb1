namespace ClarityAPI.Space
{
    /// <summary>An ExternalId is required if we use it to update Clarity first, we will set the unique Id of any new elements on first export</summary>
    public class Level
    {
        //"ExternalId": "string",
        //"ProjectId": "string",
        //  "Name" : "string",
        //  "Ordinal" : 0,
        //  "TotalArea" : 0,
        //  "NetSquareFeet" : 0,
        //  "RevitLevel" : "string"
        public string ExternalId { get; set; }

        public string ProjectId { get; set; }

        public string Name { get; set; }

        public int Ordinal { get; set; }

        public decimal TotalArea { get; set; }

        public decimal NetSquareFeet { get; set; }

        public string RevitLevel { get; set; }
    }
}
