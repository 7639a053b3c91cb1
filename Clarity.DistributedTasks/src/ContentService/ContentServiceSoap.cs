namespace Clarity.DistributedTasks.ContentService
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace = "http://services.example/ContentService", ConfigurationName = "ContentService.ContentServiceSoap")]
    internal interface ContentServiceSoap
    {
        [System.ServiceModel.OperationContractAttribute(Action = "http://services.example/ContentService/GetAllCorpContent", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        GetAllCorpContentResponse GetAllCorpContent(GetAllCorpContentRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://services.example/ContentService/ReIndexContent", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        ReIndexContentResponse ReIndexContent(ReIndexContentRequest request);
    }
}
