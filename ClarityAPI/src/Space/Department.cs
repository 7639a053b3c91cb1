namespace ClarityAPI.Space
{
    /// <summary>An ExternalId is required if we use it to update Clarity first, we will set the unique Id of any new elements on first export</summary>
    public class Department
    {
        //   "ProjectId": "string",
        //"ExternalId": "string",
        //"ProjectExternalId": "string",
        //"Name": "string",
        //"Color": "string",
        //"IsTargetArea": true,
        //"TargetArea": 0,
        //"IsActive": true,
        //"DepartmentCode": "string",
        //"ParentExeternalId": "string"
        public string ProjectId { get; set; }
        public string ExternalId { get; set; }

        public string ProjectExternalId { get; set; }

        public string Name { get; set; }

        public string Color { get; set; }

        public bool IsTargetArea { get; set; }

        public double TargetArea { get; set; }

        public bool IsActive { get; set; }

        public string DepartmentCode { get; set; }
        public string ParentExeternalId { get; set; }

        //"DepartmentNumber": "string",
        //  added "FullDepartmentNumber": "string"
        public string DepartmentNumber { get; set; }
        public string FullDepartmentNumber { get; set; }
    }
}
