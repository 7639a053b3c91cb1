#pragma warning disable 1591

namespace Clarity.DistributedTasks.ProjectService {
    using System.ServiceModel;
    using System.Diagnostics;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    public class ProjectServicesSoapClient : System.ServiceModel.ClientBase<ProjectServicesSoap>, ProjectServicesSoap {
        
        /// <summary>
        /// Initializes a new instance of the <see cref="ProjectServicesSoapClient"/> class.
        /// </summary>
        public ProjectServicesSoapClient() {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="ProjectServicesSoapClient"/> class.
        /// </summary>
        /// <param name="endpointConfigurationName">The endpoint configuration name.</param>
        public ProjectServicesSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="ProjectServicesSoapClient"/> class.
        /// </summary>
        /// <param name="endpointConfigurationName">The endpoint configuration name.</param>
        /// <param name="remoteAddress">The remote address.</param>
        public ProjectServicesSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="ProjectServicesSoapClient"/> class.
        /// </summary>
        /// <param name="endpointConfigurationName">The endpoint configuration name.</param>
        /// <param name="remoteAddress">The remote address.</param>
        public ProjectServicesSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="ProjectServicesSoapClient"/> class.
        /// </summary>
        /// <param name="binding">The binding.</param>
        /// <param name="remoteAddress">The remote address.</param>
        public ProjectServicesSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        /// <summary>
        /// Gets all remote projects.
        /// </summary>
        /// <param name="request">The request.</param>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetAllRemoteProjectsResponse ProjectServicesSoap.GetAllRemoteProjects(GetAllRemoteProjectsRequest request) {
            return base.Channel.GetAllRemoteProjects(request);
        }
        
        /// <summary>
        /// Retrieves all the projects stored on a remote Project Service, denoted by the security token provided.
        /// </summary>
        /// <param name="serviceToken">Token for authentication</param>
        public ProjectDetails[] GetAllRemoteProjects(string serviceToken) {
            GetAllRemoteProjectsRequest inValue = new GetAllRemoteProjectsRequest();
            inValue.Body = new GetAllRemoteProjectsRequestBody();
            inValue.Body.serviceToken = serviceToken;
            GetAllRemoteProjectsResponse retVal = ((ProjectServicesSoap)(this)).GetAllRemoteProjects(inValue);
            return retVal.Body.GetAllRemoteProjectsResult;
        }
        
        /// <summary>
        /// Syncs the projects.
        /// </summary>
        /// <param name="request">The request.</param>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SyncProjectsResponse ProjectServicesSoap.SyncProjects(SyncProjectsRequest request) {
            return base.Channel.SyncProjects(request);
        }
        
        /// <summary>
        /// Synchronizes the projects from one central server to our server
        /// </summary>
        /// <param name="serviceToken">Token for authentication</param>
        /// <param name="centralServerName">the central server's name</param>
        /// <param name="projects">the list of projects - all will be deleted from the local server</param>
        public void SyncProjects(string serviceToken, string centralServerName, ProjectDetails[] projects) {
            SyncProjectsRequest inValue = new SyncProjectsRequest();
            inValue.Body = new SyncProjectsRequestBody();
            inValue.Body.serviceToken = serviceToken;
            inValue.Body.centralServerName = centralServerName;
            inValue.Body.projects = projects;
            ((ProjectServicesSoap)(this)).SyncProjects(inValue);
        }
        
        /// <summary>
        /// Determines whether specified project exists.
        /// </summary>
        /// <param name="request">The request.</param>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        HasProjectResponse ProjectServicesSoap.HasProject(HasProjectRequest request) {
            return base.Channel.HasProject(request);
        }
        
        /// <summary>
        /// Determines whether a project with the specified ExternalId already exists.
        /// </summary>
        /// <param name="serviceToken">Token for authentication</param>
        /// <param name="externalId">The ExternalId of the project to search for.</param>
        public bool HasProject(string serviceToken, string externalId) {
            HasProjectRequest inValue = new HasProjectRequest();
            inValue.Body = new HasProjectRequestBody();
            inValue.Body.serviceToken = serviceToken;
            inValue.Body.externalId = externalId;
            HasProjectResponse retVal = ((ProjectServicesSoap)(this)).HasProject(inValue);
            return retVal.Body.HasProjectResult;
        }
        
        /// <summary>
        /// Creates the project.
        /// </summary>
        /// <param name="request">The request.</param>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateProjectResponse ProjectServicesSoap.CreateProject(CreateProjectRequest request) {
            return base.Channel.CreateProject(request);
        }
        
        /// <summary>
        /// Create a new project based on the given metadata.
        /// </summary>
        /// <param name="serviceToken">Token for authentication</param>
        /// <param name="projectDetails">Project metadata to use when creating the project.</param>
        public void CreateProject(string serviceToken, ProjectDetails projectDetails) {
            CreateProjectRequest inValue = new CreateProjectRequest();
            inValue.Body = new CreateProjectRequestBody();
            inValue.Body.serviceToken = serviceToken;
            inValue.Body.projectDetails = projectDetails;
            ((ProjectServicesSoap)(this)).CreateProject(inValue);
        }
        
        /// <summary>
        /// Updates the project.
        /// </summary>
        /// <param name="request">The request.</param>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpdateProjectResponse ProjectServicesSoap.UpdateProject(UpdateProjectRequest request) {
            return base.Channel.UpdateProject(request);
        }
        
        /// <summary>
        /// Update the project to match the provided metadata. Requires matching ExternalIds.
        /// </summary>
        /// <param name="serviceToken">Token for authentication</param>
        /// <param name="projectDetails">Project metadata.</param>
        public void UpdateProject(string serviceToken, ProjectDetails projectDetails) {
            UpdateProjectRequest inValue = new UpdateProjectRequest();
            inValue.Body = new UpdateProjectRequestBody();
            inValue.Body.serviceToken = serviceToken;
            inValue.Body.projectDetails = projectDetails;
            ((ProjectServicesSoap)(this)).UpdateProject(inValue);
        }
        
        /// <summary>
        /// Deletes the project.
        /// </summary>
        /// <param name="request">The request.</param>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DeleteProjectResponse ProjectServicesSoap.DeleteProject(DeleteProjectRequest request) {
            return base.Channel.DeleteProject(request);
        }
        
        /// <summary>
        /// Deletes the project.
        /// </summary>
        /// <param name="serviceToken">Token for authentication</param>
        /// <param name="externalId">The external id.</param>
        public void DeleteProject(string serviceToken, string externalId) {
            DeleteProjectRequest inValue = new DeleteProjectRequest();
            inValue.Body = new DeleteProjectRequestBody();
            inValue.Body.serviceToken = serviceToken;
            inValue.Body.externalId = externalId;
            ((ProjectServicesSoap)(this)).DeleteProject(inValue);
        }
        
        /// <summary>
        /// Lookups the project from model.
        /// </summary>
        /// <param name="request">The request.</param>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LookupProjectFromModelResponse ProjectServicesSoap.LookupProjectFromModel(LookupProjectFromModelRequest request) {
            return base.Channel.LookupProjectFromModel(request);
        }
        
        /// <summary>
        /// Gets the project details associatd with a model (if any).
        /// </summary>
        /// <param name="serviceToken">Token for authentication</param>
        /// <param name="modelId">The model identifier.</param>
        /// <returns>
        /// ProjectDetails that include the projectId, name, and lead info
        /// </returns>
        public ProjectDetails LookupProjectFromModel(string serviceToken, string modelId) {
            LookupProjectFromModelRequest inValue = new LookupProjectFromModelRequest();
            inValue.Body = new LookupProjectFromModelRequestBody();
            inValue.Body.serviceToken = serviceToken;
            inValue.Body.modelId = modelId;
            LookupProjectFromModelResponse retVal = ((ProjectServicesSoap)(this)).LookupProjectFromModel(inValue);
            return retVal.Body.LookupProjectFromModelResult;
        }
        
        /// <summary>
        /// Gets all projects file filters.
        /// </summary>
        /// <param name="request">The request.</param>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetAllProjectFileFiltersResponse ProjectServicesSoap.GetAllProjectFileFilters(GetAllProjectFileFiltersRequest request) {
            return base.Channel.GetAllProjectFileFilters(request);
        }
        
        /// <summary>
        /// Method returns the list of all the file filter's associated with a project.
        /// </summary>
        /// <param name="serviceToken">The authenticated user service token.</param>
        /// <param name="projectId">The project identifier.</param>
        /// <returns>
        /// List of file filter.
        /// </returns>
        public Clarity.DistributedTasks.ProjectService.ProjectFilter[] GetAllProjectFileFilters(string serviceToken, string projectId) {
            GetAllProjectFileFiltersRequest inValue = new GetAllProjectFileFiltersRequest();
            inValue.Body = new GetAllProjectFileFiltersRequestBody();
            inValue.Body.serviceToken = serviceToken;
            inValue.Body.projectId = projectId;
            GetAllProjectFileFiltersResponse retVal = ((ProjectServicesSoap)(this)).GetAllProjectFileFilters(inValue);
            return retVal.Body.GetAllProjectFileFiltersResult;
        }
    }
}
#pragma warning restore 1591
