/*
 * Gets or refreshes OAuth tokens by type, either server-wide or for one project; refreshes report
 * a bool result.
 */
namespace Clarity.DistributedTasks.Interfaces
{
    using Clarity.DistributedTasks.Proxies;

    public interface IOAuthManager
    {
        OAuthToken GetOAuthToken(string oAuthType);
        OAuthToken GetOAuthTokenForProject(string projectId, string oAuthType);
        bool RefreshOAuthToken(string oAuthType);
        bool RefreshOAuthTokenForProject(string projectId, string oAuthType);
    }
}
