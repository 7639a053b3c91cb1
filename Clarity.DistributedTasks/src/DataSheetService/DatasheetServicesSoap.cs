namespace Clarity.DistributedTasks.DataSheetService
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace = "http://services.example/DatasheetServices", ConfigurationName = "DataSheetService.DatasheetServicesSoap")]
    internal interface DatasheetServicesSoap
    {

        [System.ServiceModel.OperationContractAttribute(Action = "http://services.example/DatasheetServices/GetDataSheetItems", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        string[] GetDataSheetItems(string serviceToken, string category, string template, string projectId);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://services.example/DatasheetServices/GetDataSheetTables", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.Data.DataSet GetDataSheetTables(string serviceToken, string category, string template, string projectId);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://services.example/DatasheetServices/GetDataSheetPrintable", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        string GetDataSheetPrintable(string serviceToken, string category, string template, string projectId, string uniqueId);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://services.example/DatasheetServices/GetDataSheetTemplates", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        string[] GetDataSheetTemplates(string serviceToken, string category, string projectId);
    }
}
