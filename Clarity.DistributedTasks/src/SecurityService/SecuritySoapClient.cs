#pragma warning disable 1591

namespace Clarity.DistributedTasks.SecurityService {
    using System.ServiceModel;
    using System.Diagnostics;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class ClaritySignInRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ClaritySignIn", Namespace="http://www.Clarity.com/Security", Order=0)]
        public ClaritySignInRequestBody Body;
        
        public ClaritySignInRequest() {
        }
        
        public ClaritySignInRequest(ClaritySignInRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.Clarity.com/Security")]
    internal class ClaritySignInRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string userId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string password;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string machineName;
        
        public ClaritySignInRequestBody() {
        }
        
        public ClaritySignInRequestBody(string userId, string password, string machineName) {
            this.userId = userId;
            this.password = password;
            this.machineName = machineName;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class ClaritySignInResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ClaritySignInResponse", Namespace="http://www.Clarity.com/Security", Order=0)]
        public ClaritySignInResponseBody Body;
        
        public ClaritySignInResponse() {
        }
        
        public ClaritySignInResponse(ClaritySignInResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.Clarity.com/Security")]
    internal class ClaritySignInResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string ClaritySignInResult;
        
        public ClaritySignInResponseBody() {
        }
        
        public ClaritySignInResponseBody(string ClaritySignInResult) {
            this.ClaritySignInResult = ClaritySignInResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class AuthenticateClarityUserRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="AuthenticateClarityUser", Namespace="http://www.Clarity.com/Security", Order=0)]
        public AuthenticateClarityUserRequestBody Body;
        
        public AuthenticateClarityUserRequest() {
        }
        
        public AuthenticateClarityUserRequest(AuthenticateClarityUserRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.Clarity.com/Security")]
    internal class AuthenticateClarityUserRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string userId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string password;
        
        public AuthenticateClarityUserRequestBody() {
        }
        
        public AuthenticateClarityUserRequestBody(string userId, string password) {
            this.userId = userId;
            this.password = password;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class AuthenticateClarityUserResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="AuthenticateClarityUserResponse", Namespace="http://www.Clarity.com/Security", Order=0)]
        public AuthenticateClarityUserResponseBody Body;
        
        public AuthenticateClarityUserResponse() {
        }
        
        public AuthenticateClarityUserResponse(AuthenticateClarityUserResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.Clarity.com/Security")]
    internal class AuthenticateClarityUserResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string AuthenticateClarityUserResult;
        
        public AuthenticateClarityUserResponseBody() {
        }
        
        public AuthenticateClarityUserResponseBody(string AuthenticateClarityUserResult) {
            this.AuthenticateClarityUserResult = AuthenticateClarityUserResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class ResetPasswordRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ResetPassword", Namespace="http://www.Clarity.com/Security", Order=0)]
        public ResetPasswordRequestBody Body;
        
        public ResetPasswordRequest() {
        }
        
        public ResetPasswordRequest(ResetPasswordRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.Clarity.com/Security")]
    internal class ResetPasswordRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string userId;
        
        public ResetPasswordRequestBody() {
        }
        
        public ResetPasswordRequestBody(string userId) {
            this.userId = userId;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class ResetPasswordResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ResetPasswordResponse", Namespace="http://www.Clarity.com/Security", Order=0)]
        public ResetPasswordResponseBody Body;
        
        public ResetPasswordResponse() {
        }
        
        public ResetPasswordResponse(ResetPasswordResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.Clarity.com/Security")]
    internal class ResetPasswordResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string ResetPasswordResult;
        
        public ResetPasswordResponseBody() {
        }
        
        public ResetPasswordResponseBody(string ResetPasswordResult) {
            this.ResetPasswordResult = ResetPasswordResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    internal class SecuritySoapClient : System.ServiceModel.ClientBase<SecuritySoap>, SecuritySoap {
        
        public SecuritySoapClient() {
        }
        
        public SecuritySoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public SecuritySoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SecuritySoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SecuritySoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ClaritySignInResponse SecuritySoap.ClaritySignIn(ClaritySignInRequest request) {
            return base.Channel.ClaritySignIn(request);
        }
        
        /// <summary>
        /// Signs a user in with the encrypted password and returns the security token.
        /// </summary>
        public string ClaritySignIn(string userId, string password, string machineName) {
            ClaritySignInRequest inValue = new ClaritySignInRequest();
            inValue.Body = new ClaritySignInRequestBody();
            inValue.Body.userId = userId;
            inValue.Body.password = password;
            inValue.Body.machineName = machineName;
            ClaritySignInResponse retVal = ((SecuritySoap)(this)).ClaritySignIn(inValue);
            return retVal.Body.ClaritySignInResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AuthenticateClarityUserResponse SecuritySoap.AuthenticateClarityUser(AuthenticateClarityUserRequest request) {
            return base.Channel.AuthenticateClarityUser(request);
        }
        
        /// <summary>
        /// Authenticates a user with the encrypted password.
        /// </summary>
        public string AuthenticateClarityUser(string userId, string password) {
            AuthenticateClarityUserRequest inValue = new AuthenticateClarityUserRequest();
            inValue.Body = new AuthenticateClarityUserRequestBody();
            inValue.Body.userId = userId;
            inValue.Body.password = password;
            AuthenticateClarityUserResponse retVal = ((SecuritySoap)(this)).AuthenticateClarityUser(inValue);
            return retVal.Body.AuthenticateClarityUserResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ResetPasswordResponse SecuritySoap.ResetPassword(ResetPasswordRequest request) {
            return base.Channel.ResetPassword(request);
        }
        
        /// <summary>
        /// Resets the password of a user.
        /// </summary>
        public string ResetPassword(string userId) {
            ResetPasswordRequest inValue = new ResetPasswordRequest();
            inValue.Body = new ResetPasswordRequestBody();
            inValue.Body.userId = userId;
            ResetPasswordResponse retVal = ((SecuritySoap)(this)).ResetPassword(inValue);
            return retVal.Body.ResetPasswordResult;
        }
    }
}
#pragma warning restore 1591
