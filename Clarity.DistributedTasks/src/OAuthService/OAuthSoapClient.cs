#pragma warning disable 1591

namespace Clarity.DistributedTasks.OAuthService {
    using System.ServiceModel;
    using System.Diagnostics;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="WebOAuthToken", Namespace="http://www.Clarity.com/OAuthService")]
    [System.SerializableAttribute()]
    public class WebOAuthToken : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string accessTokenField;
        
        private string refreshTokenField;
        
        private System.Nullable<System.DateTime> expireDateField;
        
        private string authenticatedByField;
        
        private string additionalField;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string AccessToken {
            get {
                return this.accessTokenField;
            }
            set {
                this.accessTokenField = value;
                this.RaisePropertyChanged("AccessToken");
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string RefreshToken {
            get {
                return this.refreshTokenField;
            }
            set {
                this.refreshTokenField = value;
                this.RaisePropertyChanged("RefreshToken");
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public System.Nullable<System.DateTime> ExpireDate {
            get {
                return this.expireDateField;
            }
            set {
                this.expireDateField = value;
                this.RaisePropertyChanged("ExpireDate");
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string AuthenticatedBy {
            get {
                return this.authenticatedByField;
            }
            set {
                this.authenticatedByField = value;
                this.RaisePropertyChanged("AuthenticatedBy");
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string Additional {
            get {
                return this.additionalField;
            }
            set {
                this.additionalField = value;
                this.RaisePropertyChanged("Additional");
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
    public class GetOAuthTokenRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetOAuthToken", Namespace="http://www.Clarity.com/OAuthService", Order=0)]
        public GetOAuthTokenRequestBody Body;
        
        public GetOAuthTokenRequest() {
        }
        
        public GetOAuthTokenRequest(GetOAuthTokenRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.Clarity.com/OAuthService")]
    public class GetOAuthTokenRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string serviceToken;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string oAuthType;
        
        public GetOAuthTokenRequestBody() {
        }
        
        public GetOAuthTokenRequestBody(string serviceToken, string oAuthType) {
            this.serviceToken = serviceToken;
            this.oAuthType = oAuthType;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetOAuthTokenResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetOAuthTokenResponse", Namespace="http://www.Clarity.com/OAuthService", Order=0)]
        public GetOAuthTokenResponseBody Body;
        
        public GetOAuthTokenResponse() {
        }
        
        public GetOAuthTokenResponse(GetOAuthTokenResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.Clarity.com/OAuthService")]
    public class GetOAuthTokenResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public WebOAuthToken GetOAuthTokenResult;
        
        public GetOAuthTokenResponseBody() {
        }
        
        public GetOAuthTokenResponseBody(WebOAuthToken GetOAuthTokenResult) {
            this.GetOAuthTokenResult = GetOAuthTokenResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetOAuthTokenForProjectRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetOAuthTokenForProject", Namespace="http://www.Clarity.com/OAuthService", Order=0)]
        public GetOAuthTokenForProjectRequestBody Body;
        
        public GetOAuthTokenForProjectRequest() {
        }
        
        public GetOAuthTokenForProjectRequest(GetOAuthTokenForProjectRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.Clarity.com/OAuthService")]
    public class GetOAuthTokenForProjectRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string serviceToken;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string projectId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string oAuthType;
        
        public GetOAuthTokenForProjectRequestBody() {
        }
        
        public GetOAuthTokenForProjectRequestBody(string serviceToken, string projectId, string oAuthType) {
            this.serviceToken = serviceToken;
            this.projectId = projectId;
            this.oAuthType = oAuthType;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetOAuthTokenForProjectResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetOAuthTokenForProjectResponse", Namespace="http://www.Clarity.com/OAuthService", Order=0)]
        public GetOAuthTokenForProjectResponseBody Body;
        
        public GetOAuthTokenForProjectResponse() {
        }
        
        public GetOAuthTokenForProjectResponse(GetOAuthTokenForProjectResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.Clarity.com/OAuthService")]
    public class GetOAuthTokenForProjectResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public WebOAuthToken GetOAuthTokenForProjectResult;
        
        public GetOAuthTokenForProjectResponseBody() {
        }
        
        public GetOAuthTokenForProjectResponseBody(WebOAuthToken GetOAuthTokenForProjectResult) {
            this.GetOAuthTokenForProjectResult = GetOAuthTokenForProjectResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class RefreshOAuthTokenRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="RefreshOAuthToken", Namespace="http://www.Clarity.com/OAuthService", Order=0)]
        public RefreshOAuthTokenRequestBody Body;
        
        public RefreshOAuthTokenRequest() {
        }
        
        public RefreshOAuthTokenRequest(RefreshOAuthTokenRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.Clarity.com/OAuthService")]
    public class RefreshOAuthTokenRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string serviceToken;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string oAuthType;
        
        public RefreshOAuthTokenRequestBody() {
        }
        
        public RefreshOAuthTokenRequestBody(string serviceToken, string oAuthType) {
            this.serviceToken = serviceToken;
            this.oAuthType = oAuthType;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class RefreshOAuthTokenResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="RefreshOAuthTokenResponse", Namespace="http://www.Clarity.com/OAuthService", Order=0)]
        public RefreshOAuthTokenResponseBody Body;
        
        public RefreshOAuthTokenResponse() {
        }
        
        public RefreshOAuthTokenResponse(RefreshOAuthTokenResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.Clarity.com/OAuthService")]
    public class RefreshOAuthTokenResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public bool RefreshOAuthTokenResult;
        
        public RefreshOAuthTokenResponseBody() {
        }
        
        public RefreshOAuthTokenResponseBody(bool RefreshOAuthTokenResult) {
            this.RefreshOAuthTokenResult = RefreshOAuthTokenResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class RefreshOAuthTokenForProjectRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="RefreshOAuthTokenForProject", Namespace="http://www.Clarity.com/OAuthService", Order=0)]
        public RefreshOAuthTokenForProjectRequestBody Body;
        
        public RefreshOAuthTokenForProjectRequest() {
        }
        
        public RefreshOAuthTokenForProjectRequest(RefreshOAuthTokenForProjectRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.Clarity.com/OAuthService")]
    public class RefreshOAuthTokenForProjectRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string serviceToken;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string projectId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string oAuthType;
        
        public RefreshOAuthTokenForProjectRequestBody() {
        }
        
        public RefreshOAuthTokenForProjectRequestBody(string serviceToken, string projectId, string oAuthType) {
            this.serviceToken = serviceToken;
            this.projectId = projectId;
            this.oAuthType = oAuthType;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class RefreshOAuthTokenForProjectResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="RefreshOAuthTokenForProjectResponse", Namespace="http://www.Clarity.com/OAuthService", Order=0)]
        public RefreshOAuthTokenForProjectResponseBody Body;
        
        public RefreshOAuthTokenForProjectResponse() {
        }
        
        public RefreshOAuthTokenForProjectResponse(RefreshOAuthTokenForProjectResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.Clarity.com/OAuthService")]
    public class RefreshOAuthTokenForProjectResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public bool RefreshOAuthTokenForProjectResult;
        
        public RefreshOAuthTokenForProjectResponseBody() {
        }
        
        public RefreshOAuthTokenForProjectResponseBody(bool RefreshOAuthTokenForProjectResult) {
            this.RefreshOAuthTokenForProjectResult = RefreshOAuthTokenForProjectResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    public class OAuthSoapClient : System.ServiceModel.ClientBase<OAuthSoap>, OAuthSoap {
        
        public OAuthSoapClient() {
        }
        
        public OAuthSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public OAuthSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public OAuthSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public OAuthSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetOAuthTokenResponse OAuthSoap.GetOAuthToken(GetOAuthTokenRequest request) {
            return base.Channel.GetOAuthToken(request);
        }
        
        /// <summary>
        /// Gets the stored OAuth token of the given OAuth type.
        /// </summary>
        public WebOAuthToken GetOAuthToken(string serviceToken, string oAuthType) {
            GetOAuthTokenRequest inValue = new GetOAuthTokenRequest();
            inValue.Body = new GetOAuthTokenRequestBody();
            inValue.Body.serviceToken = serviceToken;
            inValue.Body.oAuthType = oAuthType;
            GetOAuthTokenResponse retVal = ((OAuthSoap)(this)).GetOAuthToken(inValue);
            return retVal.Body.GetOAuthTokenResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetOAuthTokenForProjectResponse OAuthSoap.GetOAuthTokenForProject(GetOAuthTokenForProjectRequest request) {
            return base.Channel.GetOAuthTokenForProject(request);
        }
        
        /// <summary>
        /// Gets the stored OAuth token of the given OAuth type for a project.
        /// </summary>
        public WebOAuthToken GetOAuthTokenForProject(string serviceToken, string projectId, string oAuthType) {
            GetOAuthTokenForProjectRequest inValue = new GetOAuthTokenForProjectRequest();
            inValue.Body = new GetOAuthTokenForProjectRequestBody();
            inValue.Body.serviceToken = serviceToken;
            inValue.Body.projectId = projectId;
            inValue.Body.oAuthType = oAuthType;
            GetOAuthTokenForProjectResponse retVal = ((OAuthSoap)(this)).GetOAuthTokenForProject(inValue);
            return retVal.Body.GetOAuthTokenForProjectResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RefreshOAuthTokenResponse OAuthSoap.RefreshOAuthToken(RefreshOAuthTokenRequest request) {
            return base.Channel.RefreshOAuthToken(request);
        }
        
        /// <summary>
        /// Refreshes the stored OAuth token of the given OAuth type.
        /// </summary>
        public bool RefreshOAuthToken(string serviceToken, string oAuthType) {
            RefreshOAuthTokenRequest inValue = new RefreshOAuthTokenRequest();
            inValue.Body = new RefreshOAuthTokenRequestBody();
            inValue.Body.serviceToken = serviceToken;
            inValue.Body.oAuthType = oAuthType;
            RefreshOAuthTokenResponse retVal = ((OAuthSoap)(this)).RefreshOAuthToken(inValue);
            return retVal.Body.RefreshOAuthTokenResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RefreshOAuthTokenForProjectResponse OAuthSoap.RefreshOAuthTokenForProject(RefreshOAuthTokenForProjectRequest request) {
            return base.Channel.RefreshOAuthTokenForProject(request);
        }
        
        /// <summary>
        /// Refreshes the stored OAuth token of the given OAuth type for a project.
        /// </summary>
        public bool RefreshOAuthTokenForProject(string serviceToken, string projectId, string oAuthType) {
            RefreshOAuthTokenForProjectRequest inValue = new RefreshOAuthTokenForProjectRequest();
            inValue.Body = new RefreshOAuthTokenForProjectRequestBody();
            inValue.Body.serviceToken = serviceToken;
            inValue.Body.projectId = projectId;
            inValue.Body.oAuthType = oAuthType;
            RefreshOAuthTokenForProjectResponse retVal = ((OAuthSoap)(this)).RefreshOAuthTokenForProject(inValue);
            return retVal.Body.RefreshOAuthTokenForProjectResult;
        }
    }
}
#pragma warning restore 1591
