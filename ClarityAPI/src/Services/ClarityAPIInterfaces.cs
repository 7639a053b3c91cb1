/*
 * Declares Refit contracts for the Clarity HTTP services: journal uploads, manifest and
 * launch-target queries, OAuth token calls, project listing and the burjxbridge space-planning
 * endpoints. Refit generates each implementation at runtime, filling every {placeholder} in a
 * route from the parameter of the same name and serializing [Body] arguments into the request.
 * Methods returning ApiResponse or IApiResponse give the caller the status and error instead of
 * throwing on a non-success status. Methods returning a bare model, such as GetManifest or
 * GetToken, throw on failure.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using ClarityAPI.Objects;
using ClarityAPI.Space;
using Refit;

namespace ClarityAPI.Services
{
    /// <summary>
    /// Journal upload calls: a single multipart post of a whole file, or a resumable session
    /// followed by chunk posts.
    /// </summary>
    public interface IClarityJournalAPI
    {
        /// <summary>
        /// With Multipart, fileName and stream are not in the route, so Refit sends each of them as
        /// a separate form part.
        /// </summary>
        [Multipart]
        [Post("/journal")]
        Task<IApiResponse> UploadJournal(string fileName, ByteArrayContent stream);

        /// <summary>
        /// Posts to the same route as UploadJournal, but with no parameters and no multipart body,
        /// so the request carries no file.
        /// </summary>
        [Post("/journal")]
        Task<ApiResponse<NewUploadSession>> StartResumableUploadSession();

        /// <summary>
        /// fileName and sessionId fill the route, while contentRange and the chunk bytes travel as
        /// multipart parts. The caller supplies the sessionId and the range string for each chunk.
        /// </summary>
        [Multipart]
        [Post("/journal/{fileName}/session/{sessionId}")]
        Task<IApiResponse> UploadFileInChunks(string fileName, string sessionId, string contentRange, ByteArrayContent stream);
    }

    /// <summary>
    /// Read-only calls that return deserialized models directly, so a failed request surfaces as an
    /// exception.
    /// </summary>
    public interface IClarityBasicAPI
    {
        [Get("/manifest")]
        Task<ManifestModel> GetManifest();

        /// <summary>
        /// taskId is an int and is written into the path as its decimal text.
        /// </summary>
        [Get("/launch-codes/task/{taskId}/targets")]
        Task<List<LaunchableTaskTargetModel>> GetTaskTargets(int taskId);
    }

    /// <summary>
    /// Every call posts to the same token route and is told apart only by the request type it
    /// sends.
    /// </summary>
    public interface IClarityAuthAPI
    {
        [Headers("Content-Type: application/json", "Accept: application/json")]
        [Post("/oauth/token")]
        Task<ClarityToken> GetToken(TwoLeggedTokenRequest request);

        /// <summary>
        /// Unlike the two-legged overload, this one sets only Content-Type and no Accept header.
        /// </summary>
        [Headers("Content-Type: application/json")]
        [Post("/oauth/token")]
        Task<ClarityToken> GetToken(ThreeLeggedTokenRequest request);

        [Headers("Content-Type: application/json", "Accept: application/json")]
        [Post("/oauth/token")]
        Task<ClarityToken> Refresh(string refreshToken);
    }

    public interface IClarityAPI
    {
        [Get("/rest/projects")]
        Task<List<ClarityProject>> GetProjects();
    }

    /// <summary>
    /// Space-planning endpoints under burjxbridge. Most of them take the project id as the first
    /// path segment after the prefix.
    /// </summary>
    public interface IClaritySpaceAPI
    {
        [Get("/burjxbridge/{projectId}/floor")]
        Task<ApiResponse<List<Level>>> GetLevels(string projectId);

        /// <summary>
        /// Add and update for levels share one route and differ only by verb, so the Level body
        /// must identify which record an update targets.
        /// </summary>
        [Post("/burjxbridge/{projectId}/floor")]
        Task<ApiResponse<Level>> AddLevel(string projectId, [Body] Level level);

        [Put("/burjxbridge/{projectId}/floor")]
        Task<ApiResponse<string>> UpdateLevel(string projectId, [Body] Level level);

        [Get("/burjxbridge/{projectId}/customparameter")]
        Task<ApiResponse<List<CustomParameter>>> GetCustomParameters(string projectId);

        /// <summary>
        /// activeScenarioOnly is written into the query string from the template placeholder rather
        /// than added as a separate query parameter.
        /// </summary>
        [Get("/burjxbridge/{projectId}/roomrequirement?activeScenarioOnly={activeScenarioOnly}")]
        Task<ApiResponse<List<ProgramRequirement>>> GetRoomRequirements(string projectId, bool activeScenarioOnly);

        [Post("/burjxbridge/{projectId}/roomrequirement")]
        Task<ApiResponse<ProgramRequirement>> AddRoomRequirement(string projectId, [Body] ProgramRequirement model);

        [Get("/burjxbridge/{projectId}/cad")]
        Task<ApiResponse<List<CADModel>>> GetAllCADModels(string projectId);

        [Post("/burjxbridge/{projectId}/cad")]
        Task<ApiResponse<CADModel>> AddCADModel(string projectId, [Body] CADModel model);

        [Put("/burjxbridge/{projectId}/cad")]
        Task<ApiResponse<string>> UpdateCADModel(string projectId, [Body] CADModel model);

        /// <summary>
        /// CAD models are deleted by a numeric id, whereas actuals and actual FFE items below use
        /// string ids in the path.
        /// </summary>
        [Delete("/burjxbridge/{projectId}/cad/{modelId}")]
        Task<ApiResponse<string>> DeleteCADModel(string projectId, int modelId);

        [Get("/burjxbridge/{projectId}/roomtype")]
        Task<ApiResponse<List<RoomType>>> GetAllRoomTypes(string projectId);

        [Post("/burjxbridge/{projectId}/roomtype")]
        Task<ApiResponse<RoomType>> AddRoomType(string projectId, [Body] RoomType roomType);

        [Get("/burjxbridge/{projectId}/actual")]
        Task<ApiResponse<List<ActualRoom>>> GetAllActuals(string projectId);

        [Post("/burjxbridge/{projectId}/actual")]
        Task<ApiResponse<ActualRoom>> AddActual(string projectId, [Body] ActualRoom actual);

        [Put("/burjxbridge/{projectId}/actual")]
        Task<ApiResponse<ActualRoom>> UpdateActual(string projectId, [Body] ActualRoom actual);

        [Delete("/burjxbridge/{projectId}/actual/{externalId}")]
        Task<ApiResponse<string>> DeleteActual(string projectId, string externalId);

        [Get("/burjxbridge/{projectId}/department")]
        Task<ApiResponse<List<Department>>> GetAllDepartments(string projectId);

        [Post("/burjxbridge/{projectId}/department")]
        Task<ApiResponse<Department>> AddDepartment(string projectId, [Body] DepartmentRequest department);

        [Get("/burjxbridge/{projectId}/functionalarea")]
        Task<ApiResponse<List<FunctionalArea>>> GetAllFunctionalAreas(string projectId);

        [Post("/burjxbridge/{projectId}/functionalarea")]
        Task<ApiResponse<FunctionalArea>> AddFunctionalArea(string projectId, [Body] FunctionalArea functionalArea);

        [Get("/burjxbridge/{projectId}/adjacencyrule")]
        Task<ApiResponse<List<AdjacencyRule>>> GetAllAdjacencyRules(string projectId);

        [Get("/burjxbridge/{projectId}/scenario")]
        Task<ApiResponse<List<Scenario>>> GetAllScenarios(string projectId);

        /// <summary>
        /// The catalog routes are not scoped by project and are addressed only by the catalog id.
        /// </summary>
        [Get("/burjxbridge/ffecatalog/{ffeCatalogId}")]
        Task<ApiResponse<List<FFECatalog>>> GetFFECatalog(string ffeCatalogId);

        [Get("/burjxbridge/ffecatalog/{ffeCatalogId}/ffeitem")]
        Task<ApiResponse<List<FFEItem>>> GetCatalogFFEItems(string ffeCatalogId);

        /// <summary>
        /// The allowOverride=true query is fixed in the template and is sent on every call. Only
        /// roomTypeId varies beside the project.
        /// </summary>
        [Get("/burjxbridge/{projectId}/roomffeitem/{roomTypeId}?allowOverride=true")]
        Task<ApiResponse<List<FFERoomTypeItem>>> GetRoomFFEItems(string projectId, string roomTypeId);

        [Get("/burjxbridge/{projectId}/actualffe?allowOverride=true")]
        Task<ApiResponse<List<FFEActual>>> GetAllActualsFFE(string projectId);

        [Post("/burjxbridge/{projectId}/actualffe")]
        Task<ApiResponse<FFEActual>> AddActualFFE(string projectId, [Body] FFEActual actual);

        [Put("/burjxbridge/{projectId}/actualffe")]
        Task<ApiResponse<FFEActual>> UpdateActualFFE(string projectId, [Body] FFEActual actual);

        /// <summary>
        /// The path segment is the FFE item id of the actual space, not the id of the actual room
        /// itself.
        /// </summary>
        [Delete("/burjxbridge/{projectId}/actualffe/{actualSpaceFFEItemId}")]
        Task<ApiResponse<string>> DeleteActualFFE(string projectId, string actualSpaceFFEItemId);

        /// <summary>
        /// Returns a single settings object for the project, not a list.
        /// </summary>
        [Get("/burjxbridge/{projectId}/setting")]
        Task<ApiResponse<ProjectSettings>> GetProjectSettings(string projectId);
    }
}
