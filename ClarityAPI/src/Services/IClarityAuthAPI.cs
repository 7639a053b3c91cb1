/*
 * Refit contract for getting and refreshing tokens; both GetToken overloads post to one endpoint,
 * differing only in body type.
 */
using Refit;
using System.Threading.Tasks;
using ClarityAPI.Objects;

namespace ClarityAPI.Services
{
    public interface IClarityAuthAPI
    {
        [Post("/REST/Auth/Authenticate")]
        Task<ClarityToken> GetToken(TwoLeggedTokenRequest request);
        
        [Post("/REST/Auth/Authenticate")]
        Task<ClarityToken> GetToken(ThreeLeggedTokenRequest request);
        
        /// <summary>
        /// The refresh token goes in the query string as tokenData.
        /// </summary>
        [Get("/REST/Auth/Refresh?tokenData={refreshToken}")]
        Task<ClarityToken> Refresh(string refreshToken);
    }
}
