namespace Clarity.DistributedTasks.AdminService
{
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetSettings", WrapperNamespace="http://www.Clarity.com/AdminService", IsWrapped=true)]
    internal class GetSettingsRequest
    {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.Clarity.com/AdminService")]
        public Clarity.DistributedTasks.AdminService.ClarityServiceHeader ClarityServiceHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.Clarity.com/AdminService", Order=0)]
        public string[] settingNames;
        
        public GetSettingsRequest()
        {
        }
        
        public GetSettingsRequest(Clarity.DistributedTasks.AdminService.ClarityServiceHeader ClarityServiceHeader, string[] settingNames)
        {
            this.ClarityServiceHeader = ClarityServiceHeader;
            this.settingNames = settingNames;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetCategorySettings", WrapperNamespace="http://www.Clarity.com/AdminService", IsWrapped=true)]
    internal class GetCategorySettingsRequest
    {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.Clarity.com/AdminService")]
        public Clarity.DistributedTasks.AdminService.ClarityServiceHeader ClarityServiceHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.Clarity.com/AdminService", Order=0)]
        public string category;
        
        public GetCategorySettingsRequest()
        {
        }
        
        public GetCategorySettingsRequest(Clarity.DistributedTasks.AdminService.ClarityServiceHeader ClarityServiceHeader, string category)
        {
            this.ClarityServiceHeader = ClarityServiceHeader;
            this.category = category;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetProjectSettings", WrapperNamespace="http://www.Clarity.com/AdminService", IsWrapped=true)]
    internal class GetProjectSettingsRequest
    {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.Clarity.com/AdminService")]
        public Clarity.DistributedTasks.AdminService.ClarityServiceHeader ClarityServiceHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.Clarity.com/AdminService", Order=0)]
        public string projectId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.Clarity.com/AdminService", Order=1)]
        public string category;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.Clarity.com/AdminService", Order=2)]
        public string[] settingNames;
        
        public GetProjectSettingsRequest()
        {
        }
        
        public GetProjectSettingsRequest(Clarity.DistributedTasks.AdminService.ClarityServiceHeader ClarityServiceHeader, string projectId, string category, string[] settingNames)
        {
            this.ClarityServiceHeader = ClarityServiceHeader;
            this.projectId = projectId;
            this.category = category;
            this.settingNames = settingNames;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetClarityProjectSettings", WrapperNamespace="http://www.Clarity.com/AdminService", IsWrapped=true)]
    internal class GetClarityProjectSettingsRequest
    {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.Clarity.com/AdminService")]
        public Clarity.DistributedTasks.AdminService.ClarityServiceHeader ClarityServiceHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.Clarity.com/AdminService", Order=0)]
        public string projectId;
        
        public GetClarityProjectSettingsRequest()
        {
        }
        
        public GetClarityProjectSettingsRequest(Clarity.DistributedTasks.AdminService.ClarityServiceHeader ClarityServiceHeader, string projectId)
        {
            this.ClarityServiceHeader = ClarityServiceHeader;
            this.projectId = projectId;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetUserById", WrapperNamespace="http://www.Clarity.com/AdminService", IsWrapped=true)]
    internal class GetUserByIdRequest
    {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.Clarity.com/AdminService")]
        public Clarity.DistributedTasks.AdminService.ClarityServiceHeader ClarityServiceHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.Clarity.com/AdminService", Order=0)]
        public string id;
        
        public GetUserByIdRequest()
        {
        }
        
        public GetUserByIdRequest(Clarity.DistributedTasks.AdminService.ClarityServiceHeader ClarityServiceHeader, string id)
        {
            this.ClarityServiceHeader = ClarityServiceHeader;
            this.id = id;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DoIHaveAccessToProject", WrapperNamespace="http://www.Clarity.com/AdminService", IsWrapped=true)]
    internal class DoIHaveAccessToProjectRequest
    {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.Clarity.com/AdminService")]
        public Clarity.DistributedTasks.AdminService.ClarityServiceHeader ClarityServiceHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.Clarity.com/AdminService", Order=0)]
        public string projectId;
        
        public DoIHaveAccessToProjectRequest()
        {
        }
        
        public DoIHaveAccessToProjectRequest(Clarity.DistributedTasks.AdminService.ClarityServiceHeader ClarityServiceHeader, string projectId)
        {
            this.ClarityServiceHeader = ClarityServiceHeader;
            this.projectId = projectId;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetUserAssignments", WrapperNamespace="http://www.Clarity.com/AdminService", IsWrapped=true)]
    internal class GetUserAssignmentsRequest
    {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.Clarity.com/AdminService")]
        public Clarity.DistributedTasks.AdminService.ClarityServiceHeader ClarityServiceHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.Clarity.com/AdminService", Order=0)]
        public string userId;
        
        public GetUserAssignmentsRequest()
        {
        }
        
        public GetUserAssignmentsRequest(Clarity.DistributedTasks.AdminService.ClarityServiceHeader ClarityServiceHeader, string userId)
        {
            this.ClarityServiceHeader = ClarityServiceHeader;
            this.userId = userId;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetProjectAssignments", WrapperNamespace="http://www.Clarity.com/AdminService", IsWrapped=true)]
    internal class GetProjectAssignmentsRequest
    {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.Clarity.com/AdminService")]
        public Clarity.DistributedTasks.AdminService.ClarityServiceHeader ClarityServiceHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.Clarity.com/AdminService", Order=0)]
        public string projectId;
        
        public GetProjectAssignmentsRequest()
        {
        }
        
        public GetProjectAssignmentsRequest(Clarity.DistributedTasks.AdminService.ClarityServiceHeader ClarityServiceHeader, string projectId)
        {
            this.ClarityServiceHeader = ClarityServiceHeader;
            this.projectId = projectId;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateUser", WrapperNamespace="http://www.Clarity.com/AdminService", IsWrapped=true)]
    internal class CreateUserRequest
    {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.Clarity.com/AdminService")]
        public Clarity.DistributedTasks.AdminService.ClarityServiceHeader ClarityServiceHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.Clarity.com/AdminService", Order=0)]
        public string firstName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.Clarity.com/AdminService", Order=1)]
        public string lastName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.Clarity.com/AdminService", Order=2)]
        public string email;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.Clarity.com/AdminService", Order=3)]
        public string revitUserName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.Clarity.com/AdminService", Order=4)]
        public bool isActiveDirectoryUser;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.Clarity.com/AdminService", Order=5)]
        public string activeDirectoryUserId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.Clarity.com/AdminService", Order=6)]
        public string password;
        
        public CreateUserRequest()
        {
        }
        
        public CreateUserRequest(Clarity.DistributedTasks.AdminService.ClarityServiceHeader ClarityServiceHeader, string firstName, string lastName, string email, string revitUserName, bool isActiveDirectoryUser, string activeDirectoryUserId, string password)
        {
            this.ClarityServiceHeader = ClarityServiceHeader;
            this.firstName = firstName;
            this.lastName = lastName;
            this.email = email;
            this.revitUserName = revitUserName;
            this.isActiveDirectoryUser = isActiveDirectoryUser;
            this.activeDirectoryUserId = activeDirectoryUserId;
            this.password = password;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AddProject", WrapperNamespace="http://www.Clarity.com/AdminService", IsWrapped=true)]
    internal class AddProjectRequest
    {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.Clarity.com/AdminService")]
        public Clarity.DistributedTasks.AdminService.ClarityServiceHeader ClarityServiceHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.Clarity.com/AdminService", Order=0)]
        public Clarity.DistributedTasks.AdminService.AddProject addProjectDetails;
        
        public AddProjectRequest()
        {
        }
        
        public AddProjectRequest(Clarity.DistributedTasks.AdminService.ClarityServiceHeader ClarityServiceHeader, Clarity.DistributedTasks.AdminService.AddProject addProjectDetails)
        {
            this.ClarityServiceHeader = ClarityServiceHeader;
            this.addProjectDetails = addProjectDetails;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateUserWithId", WrapperNamespace="http://www.Clarity.com/AdminService", IsWrapped=true)]
    internal class CreateUserWithIdRequest
    {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.Clarity.com/AdminService")]
        public Clarity.DistributedTasks.AdminService.ClarityServiceHeader ClarityServiceHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.Clarity.com/AdminService", Order=0)]
        public string internalId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.Clarity.com/AdminService", Order=1)]
        public string externalId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.Clarity.com/AdminService", Order=2)]
        public string firstName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.Clarity.com/AdminService", Order=3)]
        public string lastName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.Clarity.com/AdminService", Order=4)]
        public string email;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.Clarity.com/AdminService", Order=5)]
        public string revitUserName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.Clarity.com/AdminService", Order=6)]
        public bool isActiveDirectoryUser;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.Clarity.com/AdminService", Order=7)]
        public string activeDirectoryUserId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.Clarity.com/AdminService", Order=8)]
        public string password;
        
        public CreateUserWithIdRequest()
        {
        }
        
        public CreateUserWithIdRequest(Clarity.DistributedTasks.AdminService.ClarityServiceHeader ClarityServiceHeader, string internalId, string externalId, string firstName, string lastName, string email, string revitUserName, bool isActiveDirectoryUser, string activeDirectoryUserId, string password)
        {
            this.ClarityServiceHeader = ClarityServiceHeader;
            this.internalId = internalId;
            this.externalId = externalId;
            this.firstName = firstName;
            this.lastName = lastName;
            this.email = email;
            this.revitUserName = revitUserName;
            this.isActiveDirectoryUser = isActiveDirectoryUser;
            this.activeDirectoryUserId = activeDirectoryUserId;
            this.password = password;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateUser", WrapperNamespace="http://www.Clarity.com/AdminService", IsWrapped=true)]
    internal class UpdateUserRequest
    {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.Clarity.com/AdminService")]
        public Clarity.DistributedTasks.AdminService.ClarityServiceHeader ClarityServiceHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.Clarity.com/AdminService", Order=0)]
        public Clarity.DistributedTasks.AdminService.WebUser user;
        
        public UpdateUserRequest()
        {
        }
        
        public UpdateUserRequest(Clarity.DistributedTasks.AdminService.ClarityServiceHeader ClarityServiceHeader, Clarity.DistributedTasks.AdminService.WebUser user)
        {
            this.ClarityServiceHeader = ClarityServiceHeader;
            this.user = user;
        }
    }
}
