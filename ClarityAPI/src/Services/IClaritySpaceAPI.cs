using ClarityAPI.Space;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Refit;

namespace ClarityAPI.Services 
{
    public interface IClaritySpaceAPI
    {
        #region Level

        /// <summary>
        /// Gets the levels.
        /// </summary>
        /// <param name="projectId">The project identifier.</param>
        /// <returns></returns>
        [Get("/REST/SpaceProgramming/{projectId}/levels")]
        Task<ApiResponse<List<Level>>> GetLevels(string projectId);

        /// <summary>
        /// Adds the level.
        /// </summary>
        /// <param name="projectId">The project identifier.</param>
        /// <param name="level">The level.</param>
        /// <returns></returns>
        [Post("/REST/SpaceProgramming/{projectId}/levels")]
        Task<ApiResponse<Level>> AddLevel(string projectId, [Body] Level level);

        /// <summary>
        /// Updates the level.
        /// </summary>
        /// <param name="projectId">The project identifier.</param>
        /// <param name="level">The level.</param>
        /// <returns></returns>
        [Put("/REST/SpaceProgramming/{projectId}/levels")]
        Task<ApiResponse<string>> UpdateLevel(string projectId, [Body] Level level);
        #endregion

        #region Custom Parameters

        /// <summary>
        /// Gets the custom parameters.
        /// </summary>
        /// <param name="projectId">The project identifier.</param>
        /// <returns></returns>
        [Get("/REST/SpaceProgramming/{projectId}/parameters")]
        Task<ApiResponse<List<CustomParameter>>> GetCustomParameters(string projectId);
        #endregion

        #region Room Requirements

        /// <summary>
        /// Gets the room requirements.
        /// </summary>
        /// <param name="projectId">The project identifier.</param>
        /// <param name="activeScenarioOnly">if set to <c>true</c> [active scenario only].</param>
        /// <returns></returns>
        [Get("/REST/SpaceProgramming/{projectId}/roomRequirements")]
        Task<ApiResponse<List<ProgramRequirement>>> GetRoomRequirements(string projectId, bool activeScenarioOnly = false);

        /// <summary>
        /// Adds the room requirement.
        /// </summary>
        /// <param name="projectId">The project identifier.</param>
        /// <param name="model">The model.</param>
        /// <returns></returns>
        [Post("/REST/SpaceProgramming/{projectId}/roomRequirements")]
        Task<ApiResponse<ProgramRequirement>> AddRoomRequirement(string projectId, [Body] ProgramRequirement model);

        #endregion

        #region CAD Model

        /// <summary>
        /// Gets the CAD models.
        /// </summary>
        /// <param name="projectId">The project identifier.</param>
        /// <returns></returns>
        [Get("/REST/SpaceProgramming/{projectId}/CADModels")]
        Task<ApiResponse<List<CADModel>>> GetAllCADModels(string projectId);

        /// <summary>
        /// Adds the CAD model.
        /// </summary>
        /// <param name="projectId">The project identifier.</param>
        /// <param name="model">The model.</param>
        /// <returns></returns>
        [Post("/REST/SpaceProgramming/{projectId}/CADModels")]
        Task<ApiResponse<CADModel>> AddCADModel(string projectId, [Body] CADModel model);

        /// <summary>
        /// Updates the CAD model.
        /// </summary>
        /// <param name="projectId">The project identifier.</param>
        /// <param name="model">The model.</param>
        /// <returns></returns>
        [Put("/REST/SpaceProgramming/{projectId}/CADModels")]
        Task<ApiResponse<string>> UpdateCADModel(string projectId, [Body] CADModel model);

        /// <summary>
        /// Deletes the CAD model.
        /// </summary>
        /// <param name="projectId">The project identifier.</param>
        /// <param name="modelId">The model identifier.</param>
        /// <returns></returns>
        [Delete("/REST/SpaceProgramming/{projectId}/CADModels/{modelId}")]
        Task<ApiResponse<string>> DeleteCADModel(string projectId, int modelId);
        #endregion

        #region Room Type
        /// <summary>
        /// Gets all room types.
        /// </summary>
        /// <param name="projectId">The project identifier.</param>
        /// <returns></returns>
        [Get("/REST/SpaceProgramming/{projectId}/roomTypes")]
        Task<ApiResponse<List<RoomType>>> GetAllRoomTypes(string projectId);

        /// <summary>
        /// Adds the room type.
        /// </summary>
        /// <param name="projectId">The project identifier.</param>
        /// <param name="roomType">Type of the room.</param>
        /// <returns></returns>
        [Post("/REST/SpaceProgramming/{projectId}/roomTypes")]
        Task<ApiResponse<RoomType>> AddRoomType(string projectId, [Body] RoomType roomType);
        #endregion

        #region Actuals

        /// <summary>
        /// Gets all actuals.
        /// </summary>
        /// <param name="projectId">The project identifier.</param>
        /// <returns></returns>
        [Get("/REST/SpaceProgramming/{projectId}/actualSpaces")]
        Task<ApiResponse<List<ActualRoom>>> GetAllActuals(string projectId);

        /// <summary>
        /// Adds the room.
        /// </summary>
        /// <param name="projectId">The project identifier.</param>
        /// <param name="actual">The actual.</param>
        /// <returns></returns>
        [Post("/REST/SpaceProgramming/{projectId}/actualSpaces")]
        Task<ApiResponse<ActualRoom>> AddActual(string projectId, [Body] ActualRoom actual);

        [Put("/REST/SpaceProgramming/{projectId}/actualSpaces")]
        Task<ApiResponse<ActualRoom>> UpdateActual(string projectId, [Body] ActualRoom actual);
        [Delete("/REST/SpaceProgramming/{projectId}/actualSpaces/{externalId}")]
        Task<ApiResponse<string>> DeleteActual(string projectId, string externalId);
        #endregion

        #region Departments

        /// <summary>
        /// Gets all departments.
        /// </summary>
        /// <param name="projectId">The project identifier.</param>
        /// <returns></returns>
        [Get("/REST/SpaceProgramming/{projectId}/departments")]
        Task<ApiResponse<List<Department>>> GetAllDepartments(string projectId);

        /// <summary>
        /// Adds the department.
        /// </summary>
        /// <param name="projectId">The project identifier.</param>
        /// <param name="department">The department.</param>
        /// <returns></returns>
        [Post("/REST/SpaceProgramming/{projectId}/departments")]
        Task<ApiResponse<Department>> AddDepartment(string projectId, [Body] DepartmentRequest department);
        #endregion

        #region Functional Areas

        /// <summary>
        /// Gets all functional areas.
        /// </summary>
        /// <param name="projectId">The project identifier.</param>
        /// <returns></returns>
        [Get("/REST/SpaceProgramming/{projectId}/functionalAreas")]
        Task<ApiResponse<List<FunctionalArea>>> GetAllFunctionalAreas(string projectId);

        /// <summary>
        /// Adds the functional area.
        /// </summary>
        /// <param name="projectId">The project identifier.</param>
        /// <param name="functionalArea">The functional area.</param>
        /// <returns></returns>
        [Post("/REST/SpaceProgramming/{projectId}/functionalAreas")]
        Task<ApiResponse<FunctionalArea>> AddFunctionalArea(string projectId, [Body] FunctionalArea functionalArea);
        #endregion

        #region Adjacencies

        /// <summary>
        /// Gets all adjacency rules.
        /// </summary>
        /// <param name="projectId">The project identifier.</param>
        /// <returns></returns>
        [Get("/REST/SpaceProgramming/{projectId}/adjacencyRules")]
        Task<ApiResponse<List<AdjacencyRule>>> GetAllAdjacencyRules(string projectId);
        #endregion

        #region Scenarios
        /// <summary>
        /// Gets all scenarios.
        /// </summary>
        /// <param name="projectId">The project identifier.</param>
        /// <returns></returns>
        [Get("/REST/SpaceProgramming/{projectId}/scenarios")]
        Task<ApiResponse<List<Scenario>>> GetAllScenarios(string projectId);
        #endregion

        #region FFE Catalog

        /// <summary>
        /// Gets the FFE catalog by code.
        /// </summary>
        /// <param name="ffeCatalogId">The FFE catalog identifier.</param>
        /// <returns></returns>
        [Get("/REST/SpaceProgramming/ffecatalogs/{ffeCatalogId}")]
        Task<ApiResponse<List<FFECatalog>>> GetFFECatalog(string ffeCatalogId);

        /// <summary>
        /// Gets the FFE items from the c atalog.
        /// </summary>
        /// <param name="ffeCatalogId">The FFE catalog identifier.</param>
        /// <returns></returns>
        [Get("/REST/SpaceProgramming/ffecatalogs/{ffeCatalogId}/ffeitems")]
        Task<ApiResponse<List<FFEItem>>> GetCatalogFFEItems(string ffeCatalogId);
        #endregion

        #region Room Type FFE Item
        /// <summary>
        /// Gets the room ffe items.
        /// </summary>
        /// <param name="projectId">The project identifier.</param>
        /// <param name="roomTypeId">The room type identifier.</param>
        /// <returns></returns>
        [Get("/REST/SpaceProgramming/{projectId}/roomTypes/{roomTypeId}/ffeitems")]
        Task<ApiResponse<List<FFERoomTypeItem>>> GetRoomFFEItems(string projectId, string roomTypeId);
        #endregion

        #region Actual Room FFE Item
        /// <summary>
        /// Gets all actuals ffe.
        /// </summary>
        /// <param name="projectId">The project identifier.</param>
        /// <returns></returns>
        [Get("/REST/SpaceProgramming/{projectId}/ffeactuals")]
        Task<ApiResponse<List<FFEActual>>> GetAllActualsFFE(string projectId);

        /// <summary>
        /// Adds the room ffe.
        /// </summary>
        /// <param name="projectId">The project identifier.</param>
        /// <param name="actual">The actual.</param>
        /// <returns></returns>
        [Post("/REST/SpaceProgramming/{projectId}/ffeactuals")]
        Task<ApiResponse<FFEActual>> AddActualFFE(string projectId, [Body] FFEActual actual);

        [Put("/REST/SpaceProgramming/{projectId}/ffeactuals")]
        Task<ApiResponse<FFEActual>> UpdateActualFFE(string projectId, [Body] FFEActual actual);

        [Delete("/REST/SpaceProgramming/{projectId}/ffeactuals/{actualSpaceFFEItemId}")]
        Task<ApiResponse<string>> DeleteActualFFE(string projectId, string actualSpaceFFEItemId);
        #endregion

        #region Project Settings
        [Get("/REST/SpaceProgramming/{projectId}/settings")]
        Task<ApiResponse<ProjectSettings>> GetProjectSettings(string projectId);
        #endregion
    }
}
