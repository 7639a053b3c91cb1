namespace ClarityAPI.SecurityService {
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using System.ServiceModel;

    // Mono writes message headers with the DataContractSerializer, hence the DataContract members beside the Xml ones
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.Clarity.com/Security")]
    [DataContractAttribute(Namespace="http://www.Clarity.com/Security")]
    public class ClarityServiceHeader {

        [XmlElementAttribute()]
        [DataMemberAttribute(Order=0)]
        public string UserName { get; set; }

        [XmlElementAttribute()]
        [DataMemberAttribute(Order=1)]
        public string Token { get; set; }

        [XmlElementAttribute()]
        [DataMemberAttribute(Order=2)]
        public string MachineName { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.Clarity.com/Security")]
    public class WebRESTToken {

        [XmlElementAttribute()]
        public string AccessToken { get; set; }

        [XmlElementAttribute()]
        public string RefreshToken { get; set; }

        [XmlElementAttribute()]
        public System.DateTime Expires { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.Clarity.com/Security")]
    public class SAMLAuthenticatedUser {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="GetRESTToken", WrapperNamespace="http://www.Clarity.com/Security", IsWrapped=true)]
    internal class GetRESTTokenRequest {

        [MessageHeaderAttribute(Namespace="http://www.Clarity.com/Security")]
        public ClarityServiceHeader ClarityServiceHeader;

        [MessageBodyMemberAttribute(Namespace="http://www.Clarity.com/Security", Order=0)]
        public string userName;

        public GetRESTTokenRequest() {
        }

        public GetRESTTokenRequest(ClarityServiceHeader ClarityServiceHeader, string userName) {
            this.ClarityServiceHeader = ClarityServiceHeader;
            this.userName = userName;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="GetRESTTokenResponse", WrapperNamespace="http://www.Clarity.com/Security", IsWrapped=true)]
    internal class GetRESTTokenResponse {

        [MessageBodyMemberAttribute(Namespace="http://www.Clarity.com/Security", Order=0)]
        public WebRESTToken GetRESTTokenResult;

        public GetRESTTokenResponse() {
        }

        public GetRESTTokenResponse(WebRESTToken GetRESTTokenResult) {
            this.GetRESTTokenResult = GetRESTTokenResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    internal class SecuritySoapClient : ClientBase<SecuritySoap> {

        public SecuritySoapClient(System.ServiceModel.Channels.Binding binding, EndpointAddress remoteAddress) :
                base(binding, remoteAddress) {
        }

        public WebRESTToken GetRESTToken(ClarityServiceHeader ClarityServiceHeader, string userName) {
            GetRESTTokenRequest inValue = new GetRESTTokenRequest();
            inValue.ClarityServiceHeader = ClarityServiceHeader;
            inValue.userName = userName;
            GetRESTTokenResponse retVal = base.Channel.GetRESTToken(inValue);
            return retVal.GetRESTTokenResult;
        }
    }
}
