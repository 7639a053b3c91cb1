// Stand-in for the outside library Clarity.ProjectWiseUtils (ProjectWise connection helpers). Only the
// member that 008 ProjectWiseTaskFileAccessorUtil uses: the project data a ProjectWise file accessor
// is initialized with.
using Clarity.FileAccessor;

namespace Clarity.ProjectWiseUtils
{
    public static class ProjectWiseServerUtils
    {
        /// <summary>
        /// Project data for a ProjectWise connection: the datasource ("server:datasource") is the
        /// platform project id, the central server is the server.
        /// </summary>
        public static FileAccessorProjectData getDataForProjectwiseConnection(string project, string clarityProjectId, string server, string projectExternalDatasource)
        {
            return new FileAccessorProjectData(project, clarityProjectId)
            {
                Server = server,
                PlatFormProjectId = projectExternalDatasource ?? ""
            };
        }
    }
}
