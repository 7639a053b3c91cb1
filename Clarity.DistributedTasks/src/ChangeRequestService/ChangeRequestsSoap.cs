namespace Clarity.DistributedTasks.ChangeRequestService
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace = "http://services.example/ChangeRequests", ConfigurationName = "ChangeRequestService.ChangeRequestsSoap")]
    internal interface ChangeRequestsSoap
    {

        [System.ServiceModel.OperationContractAttribute(Action = "http://services.example/ChangeRequests/GetActiveChangeRequests", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        GetActiveChangeRequestsResponse GetActiveChangeRequests(GetActiveChangeRequestsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://services.example/ChangeRequests/GetActiveChangeRequests", ReplyAction = "*")]
        System.Threading.Tasks.Task<GetActiveChangeRequestsResponse> GetActiveChangeRequestsAsync(GetActiveChangeRequestsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://services.example/ChangeRequests/GetActiveChangeRequestsByProject", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        GetActiveChangeRequestsByProjectResponse GetActiveChangeRequestsByProject(GetActiveChangeRequestsByProjectRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://services.example/ChangeRequests/GetActiveChangeRequestsByProject", ReplyAction = "*")]
        System.Threading.Tasks.Task<GetActiveChangeRequestsByProjectResponse> GetActiveChangeRequestsByProjectAsync(GetActiveChangeRequestsByProjectRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://services.example/ChangeRequests/UpdateChangeRequest", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        UpdateChangeRequestResponse UpdateChangeRequest(UpdateChangeRequestRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://services.example/ChangeRequests/UpdateChangeRequest", ReplyAction = "*")]
        System.Threading.Tasks.Task<UpdateChangeRequestResponse> UpdateChangeRequestAsync(UpdateChangeRequestRequest request);
    }
}
