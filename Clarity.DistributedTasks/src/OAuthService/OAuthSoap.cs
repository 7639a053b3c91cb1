namespace Clarity.DistributedTasks.OAuthService
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace = "http://services.example/OAuthService", ConfigurationName = "OAuthService.OAuthSoap")]
    public interface OAuthSoap
    {
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://services.example/OAuthService/GetOAuthToken", ReplyAction = "*")]
        GetOAuthTokenResponse GetOAuthToken(GetOAuthTokenRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://services.example/OAuthService/GetOAuthTokenForProject", ReplyAction = "*")]
        GetOAuthTokenForProjectResponse GetOAuthTokenForProject(GetOAuthTokenForProjectRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://services.example/OAuthService/RefreshOAuthToken", ReplyAction = "*")]
        RefreshOAuthTokenResponse RefreshOAuthToken(RefreshOAuthTokenRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://services.example/OAuthService/RefreshOAuthTokenForProject", ReplyAction = "*")]
        RefreshOAuthTokenForProjectResponse RefreshOAuthTokenForProject(RefreshOAuthTokenForProjectRequest request);
    }

}
