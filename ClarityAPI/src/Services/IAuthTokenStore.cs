/*
 * Supplies an access token asynchronously; how it is obtained is left to implementations.
 */
using System.Threading.Tasks;
namespace ClarityAPI.Services {
    internal interface IAuthTokenStore {
        Task<string> GetToken();
    }
}
