/*
 * Refit contract listing projects; Refit generates the HTTP client that implements it.
 */
using Refit;
using ClarityAPI.Objects;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ClarityAPI.Services
{
    public interface IClarityAPI
    {
        [Get("/REST/Project")]
        Task<List<ClarityProject>> GetProjects();
    }
}
