#pragma warning disable 1591

namespace Clarity.DistributedTasks.ChangeRequestService {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetActiveChangeRequestsResponse", WrapperNamespace="http://www.Clarity.com/ChangeRequests", IsWrapped=true)]
    internal class GetActiveChangeRequestsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.Clarity.com/ChangeRequests", Order=0)]
        public Clarity.DistributedTasks.ChangeRequestService.ChangeRequest[] GetActiveChangeRequestsResult;
        
        public GetActiveChangeRequestsResponse() {
        }
        
        public GetActiveChangeRequestsResponse(Clarity.DistributedTasks.ChangeRequestService.ChangeRequest[] GetActiveChangeRequestsResult) {
            this.GetActiveChangeRequestsResult = GetActiveChangeRequestsResult;
        }
    }
}
#pragma warning restore 1591
