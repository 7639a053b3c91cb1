#pragma warning disable 1591

namespace Clarity.DistributedTasks.ProjectService {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ProjectDetails", Namespace="http://www.Clarity.com/ProjectServices")]
    [System.SerializableAttribute()]
    public class ProjectDetails : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string externalIdField;
        
        private string nameField;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string ExternalId {
            get {
                return this.externalIdField;
            }
            set {
                this.externalIdField = value;
                this.RaisePropertyChanged("ExternalId");
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
                this.RaisePropertyChanged("Name");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ProjectFilter", Namespace="http://www.Clarity.com/ProjectServices")]
    [System.SerializableAttribute()]
    public class ProjectFilter : object, System.ComponentModel.INotifyPropertyChanged {
        
        private bool includeField;
        
        private string filterTypeField;
        
        private string textField;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public bool Include {
            get {
                return this.includeField;
            }
            set {
                this.includeField = value;
                this.RaisePropertyChanged("Include");
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string FilterType {
            get {
                return this.filterTypeField;
            }
            set {
                this.filterTypeField = value;
                this.RaisePropertyChanged("FilterType");
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string Text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
                this.RaisePropertyChanged("Text");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetAllRemoteProjectsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetAllRemoteProjects", Namespace="http://www.Clarity.com/ProjectServices", Order=0)]
        public GetAllRemoteProjectsRequestBody Body;
        
        public GetAllRemoteProjectsRequest() {
        }
        
        public GetAllRemoteProjectsRequest(GetAllRemoteProjectsRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.Clarity.com/ProjectServices")]
    public class GetAllRemoteProjectsRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string serviceToken;
        
        public GetAllRemoteProjectsRequestBody() {
        }
        
        public GetAllRemoteProjectsRequestBody(string serviceToken) {
            this.serviceToken = serviceToken;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetAllRemoteProjectsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetAllRemoteProjectsResponse", Namespace="http://www.Clarity.com/ProjectServices", Order=0)]
        public GetAllRemoteProjectsResponseBody Body;
        
        public GetAllRemoteProjectsResponse() {
        }
        
        public GetAllRemoteProjectsResponse(GetAllRemoteProjectsResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.Clarity.com/ProjectServices")]
    public class GetAllRemoteProjectsResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public ProjectDetails[] GetAllRemoteProjectsResult;
        
        public GetAllRemoteProjectsResponseBody() {
        }
        
        public GetAllRemoteProjectsResponseBody(ProjectDetails[] GetAllRemoteProjectsResult) {
            this.GetAllRemoteProjectsResult = GetAllRemoteProjectsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class SyncProjectsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SyncProjects", Namespace="http://www.Clarity.com/ProjectServices", Order=0)]
        public SyncProjectsRequestBody Body;
        
        public SyncProjectsRequest() {
        }
        
        public SyncProjectsRequest(SyncProjectsRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.Clarity.com/ProjectServices")]
    public class SyncProjectsRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string serviceToken;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string centralServerName;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public ProjectDetails[] projects;
        
        public SyncProjectsRequestBody() {
        }
        
        public SyncProjectsRequestBody(string serviceToken, string centralServerName, ProjectDetails[] projects) {
            this.serviceToken = serviceToken;
            this.centralServerName = centralServerName;
            this.projects = projects;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class SyncProjectsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SyncProjectsResponse", Namespace="http://www.Clarity.com/ProjectServices", Order=0)]
        public SyncProjectsResponseBody Body;
        
        public SyncProjectsResponse() {
        }
        
        public SyncProjectsResponse(SyncProjectsResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.Clarity.com/ProjectServices")]
    public class SyncProjectsResponseBody {
        
        public SyncProjectsResponseBody() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class HasProjectRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="HasProject", Namespace="http://www.Clarity.com/ProjectServices", Order=0)]
        public HasProjectRequestBody Body;
        
        public HasProjectRequest() {
        }
        
        public HasProjectRequest(HasProjectRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.Clarity.com/ProjectServices")]
    public class HasProjectRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string serviceToken;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string externalId;
        
        public HasProjectRequestBody() {
        }
        
        public HasProjectRequestBody(string serviceToken, string externalId) {
            this.serviceToken = serviceToken;
            this.externalId = externalId;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class HasProjectResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="HasProjectResponse", Namespace="http://www.Clarity.com/ProjectServices", Order=0)]
        public HasProjectResponseBody Body;
        
        public HasProjectResponse() {
        }
        
        public HasProjectResponse(HasProjectResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.Clarity.com/ProjectServices")]
    public class HasProjectResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public bool HasProjectResult;
        
        public HasProjectResponseBody() {
        }
        
        public HasProjectResponseBody(bool HasProjectResult) {
            this.HasProjectResult = HasProjectResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class CreateProjectRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="CreateProject", Namespace="http://www.Clarity.com/ProjectServices", Order=0)]
        public CreateProjectRequestBody Body;
        
        public CreateProjectRequest() {
        }
        
        public CreateProjectRequest(CreateProjectRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.Clarity.com/ProjectServices")]
    public class CreateProjectRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string serviceToken;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public ProjectDetails projectDetails;
        
        public CreateProjectRequestBody() {
        }
        
        public CreateProjectRequestBody(string serviceToken, ProjectDetails projectDetails) {
            this.serviceToken = serviceToken;
            this.projectDetails = projectDetails;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class CreateProjectResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="CreateProjectResponse", Namespace="http://www.Clarity.com/ProjectServices", Order=0)]
        public CreateProjectResponseBody Body;
        
        public CreateProjectResponse() {
        }
        
        public CreateProjectResponse(CreateProjectResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.Clarity.com/ProjectServices")]
    public class CreateProjectResponseBody {
        
        public CreateProjectResponseBody() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class UpdateProjectRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="UpdateProject", Namespace="http://www.Clarity.com/ProjectServices", Order=0)]
        public UpdateProjectRequestBody Body;
        
        public UpdateProjectRequest() {
        }
        
        public UpdateProjectRequest(UpdateProjectRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.Clarity.com/ProjectServices")]
    public class UpdateProjectRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string serviceToken;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public ProjectDetails projectDetails;
        
        public UpdateProjectRequestBody() {
        }
        
        public UpdateProjectRequestBody(string serviceToken, ProjectDetails projectDetails) {
            this.serviceToken = serviceToken;
            this.projectDetails = projectDetails;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class UpdateProjectResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="UpdateProjectResponse", Namespace="http://www.Clarity.com/ProjectServices", Order=0)]
        public UpdateProjectResponseBody Body;
        
        public UpdateProjectResponse() {
        }
        
        public UpdateProjectResponse(UpdateProjectResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.Clarity.com/ProjectServices")]
    public class UpdateProjectResponseBody {
        
        public UpdateProjectResponseBody() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class DeleteProjectRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="DeleteProject", Namespace="http://www.Clarity.com/ProjectServices", Order=0)]
        public DeleteProjectRequestBody Body;
        
        public DeleteProjectRequest() {
        }
        
        public DeleteProjectRequest(DeleteProjectRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.Clarity.com/ProjectServices")]
    public class DeleteProjectRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string serviceToken;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string externalId;
        
        public DeleteProjectRequestBody() {
        }
        
        public DeleteProjectRequestBody(string serviceToken, string externalId) {
            this.serviceToken = serviceToken;
            this.externalId = externalId;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class DeleteProjectResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="DeleteProjectResponse", Namespace="http://www.Clarity.com/ProjectServices", Order=0)]
        public DeleteProjectResponseBody Body;
        
        public DeleteProjectResponse() {
        }
        
        public DeleteProjectResponse(DeleteProjectResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.Clarity.com/ProjectServices")]
    public class DeleteProjectResponseBody {
        
        public DeleteProjectResponseBody() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class LookupProjectFromModelRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="LookupProjectFromModel", Namespace="http://www.Clarity.com/ProjectServices", Order=0)]
        public LookupProjectFromModelRequestBody Body;
        
        public LookupProjectFromModelRequest() {
        }
        
        public LookupProjectFromModelRequest(LookupProjectFromModelRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.Clarity.com/ProjectServices")]
    public class LookupProjectFromModelRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string serviceToken;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string modelId;
        
        public LookupProjectFromModelRequestBody() {
        }
        
        public LookupProjectFromModelRequestBody(string serviceToken, string modelId) {
            this.serviceToken = serviceToken;
            this.modelId = modelId;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class LookupProjectFromModelResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="LookupProjectFromModelResponse", Namespace="http://www.Clarity.com/ProjectServices", Order=0)]
        public LookupProjectFromModelResponseBody Body;
        
        public LookupProjectFromModelResponse() {
        }
        
        public LookupProjectFromModelResponse(LookupProjectFromModelResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.Clarity.com/ProjectServices")]
    public class LookupProjectFromModelResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public ProjectDetails LookupProjectFromModelResult;
        
        public LookupProjectFromModelResponseBody() {
        }
        
        public LookupProjectFromModelResponseBody(ProjectDetails LookupProjectFromModelResult) {
            this.LookupProjectFromModelResult = LookupProjectFromModelResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetAllProjectFileFiltersRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetAllProjectFileFilters", Namespace="http://www.Clarity.com/ProjectServices", Order=0)]
        public GetAllProjectFileFiltersRequestBody Body;
        
        public GetAllProjectFileFiltersRequest() {
        }
        
        public GetAllProjectFileFiltersRequest(GetAllProjectFileFiltersRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.Clarity.com/ProjectServices")]
    public class GetAllProjectFileFiltersRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string serviceToken;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string projectId;
        
        public GetAllProjectFileFiltersRequestBody() {
        }
        
        public GetAllProjectFileFiltersRequestBody(string serviceToken, string projectId) {
            this.serviceToken = serviceToken;
            this.projectId = projectId;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetAllProjectFileFiltersResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetAllProjectFileFiltersResponse", Namespace="http://www.Clarity.com/ProjectServices", Order=0)]
        public GetAllProjectFileFiltersResponseBody Body;
        
        public GetAllProjectFileFiltersResponse() {
        }
        
        public GetAllProjectFileFiltersResponse(GetAllProjectFileFiltersResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.Clarity.com/ProjectServices")]
    public class GetAllProjectFileFiltersResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public ProjectFilter[] GetAllProjectFileFiltersResult;
        
        public GetAllProjectFileFiltersResponseBody() {
        }
        
        public GetAllProjectFileFiltersResponseBody(ProjectFilter[] GetAllProjectFileFiltersResult) {
            this.GetAllProjectFileFiltersResult = GetAllProjectFileFiltersResult;
        }
    }
}
#pragma warning restore 1591
