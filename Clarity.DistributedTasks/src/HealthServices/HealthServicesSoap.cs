namespace Clarity.DistributedTasks.HealthServices
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace = "http://services.example/ServerHealth", ConfigurationName = "HealthServices.HealthServicesSoap")]
    internal interface HealthServicesSoap
    {

        [System.ServiceModel.OperationContractAttribute(Action = "http://services.example/ServerHealth/TrackLocalServer", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        void TrackLocalServer(string machineName, string externalIpAddress, string internalIpAddress);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://services.example/ServerHealth/TrackServerHealth", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        bool TrackServerHealth(string certificateName, Diagnostic[] diagnostics);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://services.example/ServerHealth/TrackRevitPerformance", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        bool TrackRevitPerformance(string revitUsername, string modelIdentifier, string revitVersion, string operation, string fromMachine, string accelerator, long fileSize, float duration, System.DateTime dateCreated);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://services.example/ServerHealth/TrackRevitMetric", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        bool TrackRevitMetric(string revitUsername, string modelIdentifier, string revitVersion, string operation, string fromMachine, string accelerator, long fileSize, float metric, System.DateTime dateCreated);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://services.example/ServerHealth/TrackRevitMetrics", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        bool TrackRevitMetrics(string revitUsername, string modelIdentifier, string revitVersion, string[] operations, string fromMachine, string accelerator, long fileSize, float[] metrics, System.DateTime dateCreated);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://services.example/ServerHealth/TrackAutoCADPerformance", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        bool TrackAutoCADPerformance(string revitUsername, string modelIdentifier, string revitVersion, string operation, string fromMachine, string accelerator, long fileSize, float duration, System.DateTime dateCreated);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://services.example/ServerHealth/TrackAutoCADMetric", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        bool TrackAutoCADMetric(string revitUsername, string modelIdentifier, string revitVersion, string operation, string fromMachine, string accelerator, long fileSize, float metric, System.DateTime dateCreated);

        [System.ServiceModel.OperationContractAttribute(Action = "http://services.example/ServerHealth/TrackAutoCADMetrics", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        bool TrackAutoCADMetrics(string revitUsername, string modelIdentifier, string revitVersion, string[] operations, string fromMachine, string accelerator, long fileSize, float[] metrics, System.DateTime dateCreated);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://services.example/ServerHealth/RevitWarningEncountered", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        RevitWarningEncounteredResponse RevitWarningEncountered(RevitWarningEncounteredRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://services.example/ServerHealth/GetRevitWarnings", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        GetRevitWarningsResponse GetRevitWarnings(GetRevitWarningsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://services.example/ServerHealth/RefreshModelMeticsSummary", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        RefreshModelMeticsSummaryResponse RefreshModelMeticsSummary(RefreshModelMeticsSummaryRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://services.example/ServerHealth/GetModelMetrics", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        WebMetric[] GetModelMetrics(string modelId, bool withGuidanceOnly);
    }
}
