/*
 * Plain settings record for a project: units as text, two enforcement flags and an FFE catalog id,
 * with no logic.
 */
namespace ClarityAPI.Space
{
    public class ProjectSettings
    {
        //    "Units": "string",
        //"HasRoomTypeEnforcement": true,
        //"HasCoordinatorOnlyEnforcement": true,
        //"FFECatalogId": "string"
        public string Units { get; set; }  
        public bool HasRoomTypeEnforcement { get; set; }
        public bool HasCoordinatorOnlyEnforcement { get; set; }
        public string FFECatalogId { get; set; }
    }
}
