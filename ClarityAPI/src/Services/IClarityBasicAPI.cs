/*
 * Refit contract for fetching the manifest and a launchable task's targets.
 */
using Refit;
using ClarityAPI.Objects;
using System.Threading.Tasks;
using System.Collections.Generic;

namespace ClarityAPI.Services
{
    public interface IClarityBasicAPI
    {
        [Get("/REST/Manifest")]
        Task<ManifestModel> GetManifest();
        /// <summary>
        /// taskId fills the path segment and a list comes back.
        /// </summary>
        [Get("/REST/LaunchableTask/{taskId}/targets")]
        Task<List<LaunchableTaskTargetModel>> GetTaskTargets(int taskId);
    }
}
