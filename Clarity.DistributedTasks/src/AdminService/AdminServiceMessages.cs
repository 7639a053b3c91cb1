namespace Clarity.DistributedTasks.AdminService {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetCentralServerManifest", WrapperNamespace="http://www.Clarity.com/AdminService", IsWrapped=true)]
    internal class GetCentralServerManifestRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.Clarity.com/AdminService")]
        public ClarityServiceHeader ClarityServiceHeader;
        
        public GetCentralServerManifestRequest() {
        }
        
        public GetCentralServerManifestRequest(ClarityServiceHeader ClarityServiceHeader) {
            this.ClarityServiceHeader = ClarityServiceHeader;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetCentralServerManifestResponse", WrapperNamespace="http://www.Clarity.com/AdminService", IsWrapped=true)]
    internal class GetCentralServerManifestResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.Clarity.com/AdminService", Order=0)]
        public CentralServerManifest GetCentralServerManifestResult;
        
        public GetCentralServerManifestResponse() {
        }
        
        public GetCentralServerManifestResponse(CentralServerManifest GetCentralServerManifestResult) {
            this.GetCentralServerManifestResult = GetCentralServerManifestResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetSetting", WrapperNamespace="http://www.Clarity.com/AdminService", IsWrapped=true)]
    internal class GetSettingRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.Clarity.com/AdminService")]
        public ClarityServiceHeader ClarityServiceHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.Clarity.com/AdminService", Order=0)]
        public string settingName;
        
        public GetSettingRequest() {
        }
        
        public GetSettingRequest(ClarityServiceHeader ClarityServiceHeader, string settingName) {
            this.ClarityServiceHeader = ClarityServiceHeader;
            this.settingName = settingName;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetSettingResponse", WrapperNamespace="http://www.Clarity.com/AdminService", IsWrapped=true)]
    internal class GetSettingResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.Clarity.com/AdminService", Order=0)]
        public string GetSettingResult;
        
        public GetSettingResponse() {
        }
        
        public GetSettingResponse(string GetSettingResult) {
            this.GetSettingResult = GetSettingResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetSettingsResponse", WrapperNamespace="http://www.Clarity.com/AdminService", IsWrapped=true)]
    internal class GetSettingsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.Clarity.com/AdminService", Order=0)]
        public string[] GetSettingsResult;
        
        public GetSettingsResponse() {
        }
        
        public GetSettingsResponse(string[] GetSettingsResult) {
            this.GetSettingsResult = GetSettingsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetCategorySettingsResponse", WrapperNamespace="http://www.Clarity.com/AdminService", IsWrapped=true)]
    internal class GetCategorySettingsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.Clarity.com/AdminService", Order=0)]
        public WebSystemSetting[] GetCategorySettingsResult;
        
        public GetCategorySettingsResponse() {
        }
        
        public GetCategorySettingsResponse(WebSystemSetting[] GetCategorySettingsResult) {
            this.GetCategorySettingsResult = GetCategorySettingsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetProjectSettingsResponse", WrapperNamespace="http://www.Clarity.com/AdminService", IsWrapped=true)]
    internal class GetProjectSettingsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.Clarity.com/AdminService", Order=0)]
        public string[] GetProjectSettingsResult;
        
        public GetProjectSettingsResponse() {
        }
        
        public GetProjectSettingsResponse(string[] GetProjectSettingsResult) {
            this.GetProjectSettingsResult = GetProjectSettingsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetClarityProjectSettingsResponse", WrapperNamespace="http://www.Clarity.com/AdminService", IsWrapped=true)]
    internal class GetClarityProjectSettingsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.Clarity.com/AdminService", Order=0)]
        public WebSystemSetting[] GetClarityProjectSettingsResult;
        
        public GetClarityProjectSettingsResponse() {
        }
        
        public GetClarityProjectSettingsResponse(WebSystemSetting[] GetClarityProjectSettingsResult) {
            this.GetClarityProjectSettingsResult = GetClarityProjectSettingsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAllUsers", WrapperNamespace="http://www.Clarity.com/AdminService", IsWrapped=true)]
    internal class GetAllUsersRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.Clarity.com/AdminService")]
        public ClarityServiceHeader ClarityServiceHeader;
        
        public GetAllUsersRequest() {
        }
        
        public GetAllUsersRequest(ClarityServiceHeader ClarityServiceHeader) {
            this.ClarityServiceHeader = ClarityServiceHeader;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAllUsersResponse", WrapperNamespace="http://www.Clarity.com/AdminService", IsWrapped=true)]
    internal class GetAllUsersResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.Clarity.com/AdminService", Order=0)]
        public WebUser[] GetAllUsersResult;
        
        public GetAllUsersResponse() {
        }
        
        public GetAllUsersResponse(WebUser[] GetAllUsersResult) {
            this.GetAllUsersResult = GetAllUsersResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetUserByIdResponse", WrapperNamespace="http://www.Clarity.com/AdminService", IsWrapped=true)]
    internal class GetUserByIdResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.Clarity.com/AdminService", Order=0)]
        public WebUser GetUserByIdResult;
        
        public GetUserByIdResponse() {
        }
        
        public GetUserByIdResponse(WebUser GetUserByIdResult) {
            this.GetUserByIdResult = GetUserByIdResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAllProjects", WrapperNamespace="http://www.Clarity.com/AdminService", IsWrapped=true)]
    internal class GetAllProjectsRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.Clarity.com/AdminService")]
        public ClarityServiceHeader ClarityServiceHeader;
        
        public GetAllProjectsRequest() {
        }
        
        public GetAllProjectsRequest(ClarityServiceHeader ClarityServiceHeader) {
            this.ClarityServiceHeader = ClarityServiceHeader;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAllProjectsResponse", WrapperNamespace="http://www.Clarity.com/AdminService", IsWrapped=true)]
    internal class GetAllProjectsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.Clarity.com/AdminService", Order=0)]
        public WebProject[] GetAllProjectsResult;
        
        public GetAllProjectsResponse() {
        }
        
        public GetAllProjectsResponse(WebProject[] GetAllProjectsResult) {
            this.GetAllProjectsResult = GetAllProjectsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DoIHaveAccessToProjectResponse", WrapperNamespace="http://www.Clarity.com/AdminService", IsWrapped=true)]
    internal class DoIHaveAccessToProjectResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.Clarity.com/AdminService", Order=0)]
        public bool DoIHaveAccessToProjectResult;
        
        public DoIHaveAccessToProjectResponse() {
        }
        
        public DoIHaveAccessToProjectResponse(bool DoIHaveAccessToProjectResult) {
            this.DoIHaveAccessToProjectResult = DoIHaveAccessToProjectResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetUserAssignmentsResponse", WrapperNamespace="http://www.Clarity.com/AdminService", IsWrapped=true)]
    internal class GetUserAssignmentsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.Clarity.com/AdminService", Order=0)]
        public ProjectAssignment[] GetUserAssignmentsResult;
        
        public GetUserAssignmentsResponse() {
        }
        
        public GetUserAssignmentsResponse(ProjectAssignment[] GetUserAssignmentsResult) {
            this.GetUserAssignmentsResult = GetUserAssignmentsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetMyProjects", WrapperNamespace="http://www.Clarity.com/AdminService", IsWrapped=true)]
    internal class GetMyProjectsRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.Clarity.com/AdminService")]
        public ClarityServiceHeader ClarityServiceHeader;
        
        public GetMyProjectsRequest() {
        }
        
        public GetMyProjectsRequest(ClarityServiceHeader ClarityServiceHeader) {
            this.ClarityServiceHeader = ClarityServiceHeader;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetMyProjectsResponse", WrapperNamespace="http://www.Clarity.com/AdminService", IsWrapped=true)]
    internal class GetMyProjectsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.Clarity.com/AdminService", Order=0)]
        public WebProject[] GetMyProjectsResult;
        
        public GetMyProjectsResponse() {
        }
        
        public GetMyProjectsResponse(WebProject[] GetMyProjectsResult) {
            this.GetMyProjectsResult = GetMyProjectsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetProjectAssignmentsResponse", WrapperNamespace="http://www.Clarity.com/AdminService", IsWrapped=true)]
    internal class GetProjectAssignmentsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.Clarity.com/AdminService", Order=0)]
        public ProjectAssignment[] GetProjectAssignmentsResult;
        
        public GetProjectAssignmentsResponse() {
        }
        
        public GetProjectAssignmentsResponse(ProjectAssignment[] GetProjectAssignmentsResult) {
            this.GetProjectAssignmentsResult = GetProjectAssignmentsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateUserResponse", WrapperNamespace="http://www.Clarity.com/AdminService", IsWrapped=true)]
    internal class CreateUserResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.Clarity.com/AdminService", Order=0)]
        public string CreateUserResult;
        
        public CreateUserResponse() {
        }
        
        public CreateUserResponse(string CreateUserResult) {
            this.CreateUserResult = CreateUserResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AddProjectResponse", WrapperNamespace="http://www.Clarity.com/AdminService", IsWrapped=true)]
    internal class AddProjectResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.Clarity.com/AdminService", Order=0)]
        public bool AddProjectResult;
        
        public AddProjectResponse() {
        }
        
        public AddProjectResponse(bool AddProjectResult) {
            this.AddProjectResult = AddProjectResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateUserWithIdResponse", WrapperNamespace="http://www.Clarity.com/AdminService", IsWrapped=true)]
    internal class CreateUserWithIdResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.Clarity.com/AdminService", Order=0)]
        public string CreateUserWithIdResult;
        
        public CreateUserWithIdResponse() {
        }
        
        public CreateUserWithIdResponse(string CreateUserWithIdResult) {
            this.CreateUserWithIdResult = CreateUserWithIdResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateUserResponse", WrapperNamespace="http://www.Clarity.com/AdminService", IsWrapped=true)]
    internal class UpdateUserResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.Clarity.com/AdminService", Order=0)]
        public bool UpdateUserResult;
        
        public UpdateUserResponse() {
        }
        
        public UpdateUserResponse(bool UpdateUserResult) {
            this.UpdateUserResult = UpdateUserResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SetProjectAssignmentsResponse", WrapperNamespace="http://www.Clarity.com/AdminService", IsWrapped=true)]
    internal class SetProjectAssignmentsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.Clarity.com/AdminService", Order=0)]
        public bool SetProjectAssignmentsResult;
        
        public SetProjectAssignmentsResponse() {
        }
        
        public SetProjectAssignmentsResponse(bool SetProjectAssignmentsResult) {
            this.SetProjectAssignmentsResult = SetProjectAssignmentsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RemoveUserResponse", WrapperNamespace="http://www.Clarity.com/AdminService", IsWrapped=true)]
    internal class RemoveUserResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.Clarity.com/AdminService", Order=0)]
        public bool RemoveUserResult;
        
        public RemoveUserResponse() {
        }
        
        public RemoveUserResponse(bool RemoveUserResult) {
            this.RemoveUserResult = RemoveUserResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DisableUserResponse", WrapperNamespace="http://www.Clarity.com/AdminService", IsWrapped=true)]
    internal class DisableUserResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.Clarity.com/AdminService", Order=0)]
        public bool DisableUserResult;
        
        public DisableUserResponse() {
        }
        
        public DisableUserResponse(bool DisableUserResult) {
            this.DisableUserResult = DisableUserResult;
        }
    }
}
