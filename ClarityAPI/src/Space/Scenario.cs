namespace ClarityAPI.Space
{
    public class Scenario
    {
        //{
        //  "ExternalId": "string",
        //  "ProjectId": "string",
        //  "Name": "string",
        //  "IsActive": true
        //}
        public string ExternalId { get; set; }
        public string ProjectId { get; set; }
        public string Name { get; set; }
        public bool IsActive { get; set; }
    }
}
