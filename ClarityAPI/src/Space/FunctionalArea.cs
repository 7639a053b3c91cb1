namespace ClarityAPI.Space
{
    public class FunctionalArea
    {
        //{
        //  "ExternalId": "string",
        //  "Name": "string",
        //  "ProjectId": "string"
        //}
        public string ExternalId { get; set; }
        public string Name { get; set; }
        public string ProjectId { get; set; }
    }
}
