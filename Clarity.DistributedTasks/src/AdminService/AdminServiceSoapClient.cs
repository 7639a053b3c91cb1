namespace Clarity.DistributedTasks.AdminService {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SetProjectAssignments", WrapperNamespace="http://www.Clarity.com/AdminService", IsWrapped=true)]
    internal class SetProjectAssignmentsRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.Clarity.com/AdminService")]
        public ClarityServiceHeader ClarityServiceHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.Clarity.com/AdminService", Order=0)]
        public string userId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.Clarity.com/AdminService", Order=1)]
        public ProjectAssignment[] assignments;
        
        public SetProjectAssignmentsRequest() {
        }
        
        public SetProjectAssignmentsRequest(ClarityServiceHeader ClarityServiceHeader, string userId, ProjectAssignment[] assignments) {
            this.ClarityServiceHeader = ClarityServiceHeader;
            this.userId = userId;
            this.assignments = assignments;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RemoveUser", WrapperNamespace="http://www.Clarity.com/AdminService", IsWrapped=true)]
    internal class RemoveUserRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.Clarity.com/AdminService")]
        public ClarityServiceHeader ClarityServiceHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.Clarity.com/AdminService", Order=0)]
        public string userId;
        
        public RemoveUserRequest() {
        }
        
        public RemoveUserRequest(ClarityServiceHeader ClarityServiceHeader, string userId) {
            this.ClarityServiceHeader = ClarityServiceHeader;
            this.userId = userId;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DisableUser", WrapperNamespace="http://www.Clarity.com/AdminService", IsWrapped=true)]
    internal class DisableUserRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.Clarity.com/AdminService")]
        public ClarityServiceHeader ClarityServiceHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.Clarity.com/AdminService", Order=0)]
        public string userId;
        
        public DisableUserRequest() {
        }
        
        public DisableUserRequest(ClarityServiceHeader ClarityServiceHeader, string userId) {
            this.ClarityServiceHeader = ClarityServiceHeader;
            this.userId = userId;
        }
    }
}

namespace Clarity.DistributedTasks.AdminService {
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    internal class AdminServiceSoapClient : System.ServiceModel.ClientBase<AdminServiceSoap>, AdminServiceSoap {
        
        public AdminServiceSoapClient() {
        }
        
        public AdminServiceSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public AdminServiceSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AdminServiceSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AdminServiceSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetCentralServerManifestResponse AdminServiceSoap.GetCentralServerManifest(GetCentralServerManifestRequest request) {
            return base.Channel.GetCentralServerManifest(request);
        }
        
        public CentralServerManifest GetCentralServerManifest(ClarityServiceHeader ClarityServiceHeader) {
            GetCentralServerManifestRequest inValue = new GetCentralServerManifestRequest();
            inValue.ClarityServiceHeader = ClarityServiceHeader;
            GetCentralServerManifestResponse retVal = ((AdminServiceSoap)(this)).GetCentralServerManifest(inValue);
            return retVal.GetCentralServerManifestResult;
        }
        public bool IsMaster() {
            return base.Channel.IsMaster();
        }
        public string GetMasterServer() {
            return base.Channel.GetMasterServer();
        }
        public string GetLicenseType() {
            return base.Channel.GetLicenseType();
        }
        public string GetMinimumClientVersion() {
            return base.Channel.GetMinimumClientVersion();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetSettingResponse AdminServiceSoap.GetSetting(GetSettingRequest request) {
            return base.Channel.GetSetting(request);
        }
        
        public string GetSetting(ClarityServiceHeader ClarityServiceHeader, string settingName) {
            GetSettingRequest inValue = new GetSettingRequest();
            inValue.ClarityServiceHeader = ClarityServiceHeader;
            inValue.settingName = settingName;
            GetSettingResponse retVal = ((AdminServiceSoap)(this)).GetSetting(inValue);
            return retVal.GetSettingResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetSettingsResponse AdminServiceSoap.GetSettings(GetSettingsRequest request) {
            return base.Channel.GetSettings(request);
        }
        
        public string[] GetSettings(ClarityServiceHeader ClarityServiceHeader, string[] settingNames) {
            GetSettingsRequest inValue = new GetSettingsRequest();
            inValue.ClarityServiceHeader = ClarityServiceHeader;
            inValue.settingNames = settingNames;
            GetSettingsResponse retVal = ((AdminServiceSoap)(this)).GetSettings(inValue);
            return retVal.GetSettingsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetCategorySettingsResponse AdminServiceSoap.GetCategorySettings(GetCategorySettingsRequest request) {
            return base.Channel.GetCategorySettings(request);
        }
        
        public WebSystemSetting[] GetCategorySettings(ClarityServiceHeader ClarityServiceHeader, string category) {
            GetCategorySettingsRequest inValue = new GetCategorySettingsRequest();
            inValue.ClarityServiceHeader = ClarityServiceHeader;
            inValue.category = category;
            GetCategorySettingsResponse retVal = ((AdminServiceSoap)(this)).GetCategorySettings(inValue);
            return retVal.GetCategorySettingsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetProjectSettingsResponse AdminServiceSoap.GetProjectSettings(GetProjectSettingsRequest request) {
            return base.Channel.GetProjectSettings(request);
        }
        
        public string[] GetProjectSettings(ClarityServiceHeader ClarityServiceHeader, string projectId, string category, string[] settingNames) {
            GetProjectSettingsRequest inValue = new GetProjectSettingsRequest();
            inValue.ClarityServiceHeader = ClarityServiceHeader;
            inValue.projectId = projectId;
            inValue.category = category;
            inValue.settingNames = settingNames;
            GetProjectSettingsResponse retVal = ((AdminServiceSoap)(this)).GetProjectSettings(inValue);
            return retVal.GetProjectSettingsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetClarityProjectSettingsResponse AdminServiceSoap.GetClarityProjectSettings(GetClarityProjectSettingsRequest request) {
            return base.Channel.GetClarityProjectSettings(request);
        }
        
        public WebSystemSetting[] GetClarityProjectSettings(ClarityServiceHeader ClarityServiceHeader, string projectId) {
            GetClarityProjectSettingsRequest inValue = new GetClarityProjectSettingsRequest();
            inValue.ClarityServiceHeader = ClarityServiceHeader;
            inValue.projectId = projectId;
            GetClarityProjectSettingsResponse retVal = ((AdminServiceSoap)(this)).GetClarityProjectSettings(inValue);
            return retVal.GetClarityProjectSettingsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetAllUsersResponse AdminServiceSoap.GetAllUsers(GetAllUsersRequest request) {
            return base.Channel.GetAllUsers(request);
        }
        
        public WebUser[] GetAllUsers(ClarityServiceHeader ClarityServiceHeader) {
            GetAllUsersRequest inValue = new GetAllUsersRequest();
            inValue.ClarityServiceHeader = ClarityServiceHeader;
            GetAllUsersResponse retVal = ((AdminServiceSoap)(this)).GetAllUsers(inValue);
            return retVal.GetAllUsersResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetUserByIdResponse AdminServiceSoap.GetUserById(GetUserByIdRequest request) {
            return base.Channel.GetUserById(request);
        }
        
        public WebUser GetUserById(ClarityServiceHeader ClarityServiceHeader, string id) {
            GetUserByIdRequest inValue = new GetUserByIdRequest();
            inValue.ClarityServiceHeader = ClarityServiceHeader;
            inValue.id = id;
            GetUserByIdResponse retVal = ((AdminServiceSoap)(this)).GetUserById(inValue);
            return retVal.GetUserByIdResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetAllProjectsResponse AdminServiceSoap.GetAllProjects(GetAllProjectsRequest request) {
            return base.Channel.GetAllProjects(request);
        }
        
        public WebProject[] GetAllProjects(ClarityServiceHeader ClarityServiceHeader) {
            GetAllProjectsRequest inValue = new GetAllProjectsRequest();
            inValue.ClarityServiceHeader = ClarityServiceHeader;
            GetAllProjectsResponse retVal = ((AdminServiceSoap)(this)).GetAllProjects(inValue);
            return retVal.GetAllProjectsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DoIHaveAccessToProjectResponse AdminServiceSoap.DoIHaveAccessToProject(DoIHaveAccessToProjectRequest request) {
            return base.Channel.DoIHaveAccessToProject(request);
        }
        
        public bool DoIHaveAccessToProject(ClarityServiceHeader ClarityServiceHeader, string projectId) {
            DoIHaveAccessToProjectRequest inValue = new DoIHaveAccessToProjectRequest();
            inValue.ClarityServiceHeader = ClarityServiceHeader;
            inValue.projectId = projectId;
            DoIHaveAccessToProjectResponse retVal = ((AdminServiceSoap)(this)).DoIHaveAccessToProject(inValue);
            return retVal.DoIHaveAccessToProjectResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetUserAssignmentsResponse AdminServiceSoap.GetUserAssignments(GetUserAssignmentsRequest request) {
            return base.Channel.GetUserAssignments(request);
        }
        
        public ProjectAssignment[] GetUserAssignments(ClarityServiceHeader ClarityServiceHeader, string userId) {
            GetUserAssignmentsRequest inValue = new GetUserAssignmentsRequest();
            inValue.ClarityServiceHeader = ClarityServiceHeader;
            inValue.userId = userId;
            GetUserAssignmentsResponse retVal = ((AdminServiceSoap)(this)).GetUserAssignments(inValue);
            return retVal.GetUserAssignmentsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetMyProjectsResponse AdminServiceSoap.GetMyProjects(GetMyProjectsRequest request) {
            return base.Channel.GetMyProjects(request);
        }
        
        public WebProject[] GetMyProjects(ClarityServiceHeader ClarityServiceHeader) {
            GetMyProjectsRequest inValue = new GetMyProjectsRequest();
            inValue.ClarityServiceHeader = ClarityServiceHeader;
            GetMyProjectsResponse retVal = ((AdminServiceSoap)(this)).GetMyProjects(inValue);
            return retVal.GetMyProjectsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetProjectAssignmentsResponse AdminServiceSoap.GetProjectAssignments(GetProjectAssignmentsRequest request) {
            return base.Channel.GetProjectAssignments(request);
        }
        
        public ProjectAssignment[] GetProjectAssignments(ClarityServiceHeader ClarityServiceHeader, string projectId) {
            GetProjectAssignmentsRequest inValue = new GetProjectAssignmentsRequest();
            inValue.ClarityServiceHeader = ClarityServiceHeader;
            inValue.projectId = projectId;
            GetProjectAssignmentsResponse retVal = ((AdminServiceSoap)(this)).GetProjectAssignments(inValue);
            return retVal.GetProjectAssignmentsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateUserResponse AdminServiceSoap.CreateUser(CreateUserRequest request) {
            return base.Channel.CreateUser(request);
        }
        
        public string CreateUser(ClarityServiceHeader ClarityServiceHeader, string firstName, string lastName, string email, string revitUserName, bool isActiveDirectoryUser, string activeDirectoryUserId, string password) {
            CreateUserRequest inValue = new CreateUserRequest();
            inValue.ClarityServiceHeader = ClarityServiceHeader;
            inValue.firstName = firstName;
            inValue.lastName = lastName;
            inValue.email = email;
            inValue.revitUserName = revitUserName;
            inValue.isActiveDirectoryUser = isActiveDirectoryUser;
            inValue.activeDirectoryUserId = activeDirectoryUserId;
            inValue.password = password;
            CreateUserResponse retVal = ((AdminServiceSoap)(this)).CreateUser(inValue);
            return retVal.CreateUserResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AddProjectResponse AdminServiceSoap.AddProject(AddProjectRequest request) {
            return base.Channel.AddProject(request);
        }
        
        public bool AddProject(ClarityServiceHeader ClarityServiceHeader, AddProject addProjectDetails) {
            AddProjectRequest inValue = new AddProjectRequest();
            inValue.ClarityServiceHeader = ClarityServiceHeader;
            inValue.addProjectDetails = addProjectDetails;
            AddProjectResponse retVal = ((AdminServiceSoap)(this)).AddProject(inValue);
            return retVal.AddProjectResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateUserWithIdResponse AdminServiceSoap.CreateUserWithId(CreateUserWithIdRequest request) {
            return base.Channel.CreateUserWithId(request);
        }
        
        public string CreateUserWithId(ClarityServiceHeader ClarityServiceHeader, string internalId, string externalId, string firstName, string lastName, string email, string revitUserName, bool isActiveDirectoryUser, string activeDirectoryUserId, string password) {
            CreateUserWithIdRequest inValue = new CreateUserWithIdRequest();
            inValue.ClarityServiceHeader = ClarityServiceHeader;
            inValue.internalId = internalId;
            inValue.externalId = externalId;
            inValue.firstName = firstName;
            inValue.lastName = lastName;
            inValue.email = email;
            inValue.revitUserName = revitUserName;
            inValue.isActiveDirectoryUser = isActiveDirectoryUser;
            inValue.activeDirectoryUserId = activeDirectoryUserId;
            inValue.password = password;
            CreateUserWithIdResponse retVal = ((AdminServiceSoap)(this)).CreateUserWithId(inValue);
            return retVal.CreateUserWithIdResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpdateUserResponse AdminServiceSoap.UpdateUser(UpdateUserRequest request) {
            return base.Channel.UpdateUser(request);
        }
        
        public bool UpdateUser(ClarityServiceHeader ClarityServiceHeader, WebUser user) {
            UpdateUserRequest inValue = new UpdateUserRequest();
            inValue.ClarityServiceHeader = ClarityServiceHeader;
            inValue.user = user;
            UpdateUserResponse retVal = ((AdminServiceSoap)(this)).UpdateUser(inValue);
            return retVal.UpdateUserResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetProjectAssignmentsResponse AdminServiceSoap.SetProjectAssignments(SetProjectAssignmentsRequest request) {
            return base.Channel.SetProjectAssignments(request);
        }
        
        public bool SetProjectAssignments(ClarityServiceHeader ClarityServiceHeader, string userId, ProjectAssignment[] assignments) {
            SetProjectAssignmentsRequest inValue = new SetProjectAssignmentsRequest();
            inValue.ClarityServiceHeader = ClarityServiceHeader;
            inValue.userId = userId;
            inValue.assignments = assignments;
            SetProjectAssignmentsResponse retVal = ((AdminServiceSoap)(this)).SetProjectAssignments(inValue);
            return retVal.SetProjectAssignmentsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RemoveUserResponse AdminServiceSoap.RemoveUser(RemoveUserRequest request) {
            return base.Channel.RemoveUser(request);
        }
        
        public bool RemoveUser(ClarityServiceHeader ClarityServiceHeader, string userId) {
            RemoveUserRequest inValue = new RemoveUserRequest();
            inValue.ClarityServiceHeader = ClarityServiceHeader;
            inValue.userId = userId;
            RemoveUserResponse retVal = ((AdminServiceSoap)(this)).RemoveUser(inValue);
            return retVal.RemoveUserResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DisableUserResponse AdminServiceSoap.DisableUser(DisableUserRequest request) {
            return base.Channel.DisableUser(request);
        }
        
        public bool DisableUser(ClarityServiceHeader ClarityServiceHeader, string userId) {
            DisableUserRequest inValue = new DisableUserRequest();
            inValue.ClarityServiceHeader = ClarityServiceHeader;
            inValue.userId = userId;
            DisableUserResponse retVal = ((AdminServiceSoap)(this)).DisableUser(inValue);
            return retVal.DisableUserResult;
        }
    }
}
