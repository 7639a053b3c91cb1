namespace ClarityAPI.SecurityService {
    using System.Xml.Serialization;
    using System.ServiceModel;
    using System.Text.Json.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute(Namespace="http://www.Clarity.com/Security", ConfigurationName="SecurityService.SecuritySoap")]
    internal interface SecuritySoap {

        [OperationContract(Action="http://www.Clarity.com/Security/ClaritySignIn", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        string ClaritySignIn(string userId, string password, string machineName);

        [OperationContract(Action="http://www.Clarity.com/Security/ClaritySignIn", ReplyAction="*")]
        System.Threading.Tasks.Task<string> ClaritySignInAsync(string userId, string password, string machineName);

        [OperationContract(Action="http://www.Clarity.com/Security/AuthenticateClarityUser", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        string AuthenticateClarityUser(string userId, string password);

        [OperationContract(Action="http://www.Clarity.com/Security/AuthenticateClarityUser", ReplyAction="*")]
        System.Threading.Tasks.Task<string> AuthenticateClarityUserAsync(string userId, string password);

        [OperationContract(Action="http://www.Clarity.com/Security/GetSAMLResponse", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        SAMLAuthenticatedUser GetSAMLResponse(string requestId, string machineName);

        [OperationContract(Action="http://www.Clarity.com/Security/GetSAMLResponse", ReplyAction="*")]
        System.Threading.Tasks.Task<SAMLAuthenticatedUser> GetSAMLResponseAsync(string requestId, string machineName);

        [OperationContract(Action="http://www.Clarity.com/Security/GetRESTToken", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        GetRESTTokenResponse GetRESTToken(GetRESTTokenRequest request);

        [OperationContract(Action="http://www.Clarity.com/Security/GetRESTToken", ReplyAction="*")]
        System.Threading.Tasks.Task<GetRESTTokenResponse> GetRESTTokenAsync(GetRESTTokenRequest request);

        [OperationContract(Action="http://www.Clarity.com/Security/ResetPassword", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        string ResetPassword(string userId);

        [OperationContract(Action="http://www.Clarity.com/Security/ResetPassword", ReplyAction="*")]
        System.Threading.Tasks.Task<string> ResetPasswordAsync(string userId);
    }
}
