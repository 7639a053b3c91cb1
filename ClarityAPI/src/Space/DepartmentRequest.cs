namespace ClarityAPI.Space
{
    /// <summary>An Id is required if we use it to update Clarity first, we will set the unique Id of any new elements on first export</summary>
    public class DepartmentRequest
    {
        //"Name": "string",
        //"Color": "string",
        //"IsTargetArea": true,
        //"TargetArea": 0,
        //"DepartmentCode": "string",
        //"ParentExeternalId": "string"  
        //  added "DepartmentNumber": "string"
        public string Name { get; set; }
        public string Color { get; set; }
        public bool IsTargetArea { get; set; }
        public double TargetArea { get; set; }
        public string DepartmentCode { get; set; }
        public string ParentExeternalId { get; set; }
        public string DepartmentNumber { get; set; }
    }
}
