#pragma warning disable 1591

namespace Clarity.DistributedTasks.ChangeRequestService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetActiveChangeRequestsByProjectResponse", WrapperNamespace="http://www.Clarity.com/ChangeRequests", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    internal class GetActiveChangeRequestsByProjectResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.Clarity.com/ChangeRequests", Order=0)]
        public Clarity.DistributedTasks.ChangeRequestService.ChangeRequest[] GetActiveChangeRequestsByProjectResult;
        
        public GetActiveChangeRequestsByProjectResponse() {
        }
        
        public GetActiveChangeRequestsByProjectResponse(Clarity.DistributedTasks.ChangeRequestService.ChangeRequest[] GetActiveChangeRequestsByProjectResult) {
            this.GetActiveChangeRequestsByProjectResult = GetActiveChangeRequestsByProjectResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateChangeRequest", WrapperNamespace="http://www.Clarity.com/ChangeRequests", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    internal class UpdateChangeRequestRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.Clarity.com/ChangeRequests")]
        public Clarity.DistributedTasks.ChangeRequestService.ClarityServiceHeader ClarityServiceHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.Clarity.com/ChangeRequests", Order=0)]
        public string[] requestIds;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.Clarity.com/ChangeRequests", Order=1)]
        public string status;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.Clarity.com/ChangeRequests", Order=2)]
        public string comment;
        
        public UpdateChangeRequestRequest() {
        }
        
        public UpdateChangeRequestRequest(Clarity.DistributedTasks.ChangeRequestService.ClarityServiceHeader ClarityServiceHeader, string[] requestIds, string status, string comment) {
            this.ClarityServiceHeader = ClarityServiceHeader;
            this.requestIds = requestIds;
            this.status = status;
            this.comment = comment;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateChangeRequestResponse", WrapperNamespace="http://www.Clarity.com/ChangeRequests", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    internal class UpdateChangeRequestResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.Clarity.com/ChangeRequests", Order=0)]
        public bool UpdateChangeRequestResult;
        
        public UpdateChangeRequestResponse() {
        }
        
        public UpdateChangeRequestResponse(bool UpdateChangeRequestResult) {
            this.UpdateChangeRequestResult = UpdateChangeRequestResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    internal class ChangeRequestsSoapClient : System.ServiceModel.ClientBase<ChangeRequestsSoap>, ChangeRequestsSoap {
        
        public ChangeRequestsSoapClient() {
        }
        
        public ChangeRequestsSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public ChangeRequestsSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ChangeRequestsSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ChangeRequestsSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Clarity.DistributedTasks.ChangeRequestService.GetActiveChangeRequestsResponse ChangeRequestsSoap.GetActiveChangeRequests(Clarity.DistributedTasks.ChangeRequestService.GetActiveChangeRequestsRequest request) {
            return base.Channel.GetActiveChangeRequests(request);
        }
        
        public Clarity.DistributedTasks.ChangeRequestService.ChangeRequest[] GetActiveChangeRequests(Clarity.DistributedTasks.ChangeRequestService.ClarityServiceHeader ClarityServiceHeader, string projectIdentifier) {
            Clarity.DistributedTasks.ChangeRequestService.GetActiveChangeRequestsRequest inValue = new Clarity.DistributedTasks.ChangeRequestService.GetActiveChangeRequestsRequest();
            inValue.ClarityServiceHeader = ClarityServiceHeader;
            inValue.projectIdentifier = projectIdentifier;
            Clarity.DistributedTasks.ChangeRequestService.GetActiveChangeRequestsResponse retVal = ((Clarity.DistributedTasks.ChangeRequestService.ChangeRequestsSoap)(this)).GetActiveChangeRequests(inValue);
            return retVal.GetActiveChangeRequestsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Clarity.DistributedTasks.ChangeRequestService.GetActiveChangeRequestsResponse> ChangeRequestsSoap.GetActiveChangeRequestsAsync(Clarity.DistributedTasks.ChangeRequestService.GetActiveChangeRequestsRequest request) {
            return base.Channel.GetActiveChangeRequestsAsync(request);
        }
        
        public System.Threading.Tasks.Task<Clarity.DistributedTasks.ChangeRequestService.GetActiveChangeRequestsResponse> GetActiveChangeRequestsAsync(Clarity.DistributedTasks.ChangeRequestService.ClarityServiceHeader ClarityServiceHeader, string projectIdentifier) {
            Clarity.DistributedTasks.ChangeRequestService.GetActiveChangeRequestsRequest inValue = new Clarity.DistributedTasks.ChangeRequestService.GetActiveChangeRequestsRequest();
            inValue.ClarityServiceHeader = ClarityServiceHeader;
            inValue.projectIdentifier = projectIdentifier;
            return ((Clarity.DistributedTasks.ChangeRequestService.ChangeRequestsSoap)(this)).GetActiveChangeRequestsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Clarity.DistributedTasks.ChangeRequestService.GetActiveChangeRequestsByProjectResponse ChangeRequestsSoap.GetActiveChangeRequestsByProject(Clarity.DistributedTasks.ChangeRequestService.GetActiveChangeRequestsByProjectRequest request) {
            return base.Channel.GetActiveChangeRequestsByProject(request);
        }
        
        public Clarity.DistributedTasks.ChangeRequestService.ChangeRequest[] GetActiveChangeRequestsByProject(Clarity.DistributedTasks.ChangeRequestService.ClarityServiceHeader ClarityServiceHeader, string projectId) {
            Clarity.DistributedTasks.ChangeRequestService.GetActiveChangeRequestsByProjectRequest inValue = new Clarity.DistributedTasks.ChangeRequestService.GetActiveChangeRequestsByProjectRequest();
            inValue.ClarityServiceHeader = ClarityServiceHeader;
            inValue.projectId = projectId;
            Clarity.DistributedTasks.ChangeRequestService.GetActiveChangeRequestsByProjectResponse retVal = ((Clarity.DistributedTasks.ChangeRequestService.ChangeRequestsSoap)(this)).GetActiveChangeRequestsByProject(inValue);
            return retVal.GetActiveChangeRequestsByProjectResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Clarity.DistributedTasks.ChangeRequestService.GetActiveChangeRequestsByProjectResponse> ChangeRequestsSoap.GetActiveChangeRequestsByProjectAsync(Clarity.DistributedTasks.ChangeRequestService.GetActiveChangeRequestsByProjectRequest request) {
            return base.Channel.GetActiveChangeRequestsByProjectAsync(request);
        }
        
        public System.Threading.Tasks.Task<Clarity.DistributedTasks.ChangeRequestService.GetActiveChangeRequestsByProjectResponse> GetActiveChangeRequestsByProjectAsync(Clarity.DistributedTasks.ChangeRequestService.ClarityServiceHeader ClarityServiceHeader, string projectId) {
            Clarity.DistributedTasks.ChangeRequestService.GetActiveChangeRequestsByProjectRequest inValue = new Clarity.DistributedTasks.ChangeRequestService.GetActiveChangeRequestsByProjectRequest();
            inValue.ClarityServiceHeader = ClarityServiceHeader;
            inValue.projectId = projectId;
            return ((Clarity.DistributedTasks.ChangeRequestService.ChangeRequestsSoap)(this)).GetActiveChangeRequestsByProjectAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Clarity.DistributedTasks.ChangeRequestService.UpdateChangeRequestResponse ChangeRequestsSoap.UpdateChangeRequest(Clarity.DistributedTasks.ChangeRequestService.UpdateChangeRequestRequest request) {
            return base.Channel.UpdateChangeRequest(request);
        }
        
        public bool UpdateChangeRequest(Clarity.DistributedTasks.ChangeRequestService.ClarityServiceHeader ClarityServiceHeader, string[] requestIds, string status, string comment) {
            Clarity.DistributedTasks.ChangeRequestService.UpdateChangeRequestRequest inValue = new Clarity.DistributedTasks.ChangeRequestService.UpdateChangeRequestRequest();
            inValue.ClarityServiceHeader = ClarityServiceHeader;
            inValue.requestIds = requestIds;
            inValue.status = status;
            inValue.comment = comment;
            Clarity.DistributedTasks.ChangeRequestService.UpdateChangeRequestResponse retVal = ((Clarity.DistributedTasks.ChangeRequestService.ChangeRequestsSoap)(this)).UpdateChangeRequest(inValue);
            return retVal.UpdateChangeRequestResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Clarity.DistributedTasks.ChangeRequestService.UpdateChangeRequestResponse> ChangeRequestsSoap.UpdateChangeRequestAsync(Clarity.DistributedTasks.ChangeRequestService.UpdateChangeRequestRequest request) {
            return base.Channel.UpdateChangeRequestAsync(request);
        }
        
        public System.Threading.Tasks.Task<Clarity.DistributedTasks.ChangeRequestService.UpdateChangeRequestResponse> UpdateChangeRequestAsync(Clarity.DistributedTasks.ChangeRequestService.ClarityServiceHeader ClarityServiceHeader, string[] requestIds, string status, string comment) {
            Clarity.DistributedTasks.ChangeRequestService.UpdateChangeRequestRequest inValue = new Clarity.DistributedTasks.ChangeRequestService.UpdateChangeRequestRequest();
            inValue.ClarityServiceHeader = ClarityServiceHeader;
            inValue.requestIds = requestIds;
            inValue.status = status;
            inValue.comment = comment;
            return ((Clarity.DistributedTasks.ChangeRequestService.ChangeRequestsSoap)(this)).UpdateChangeRequestAsync(inValue);
        }
    }
}
