/*
 * Task-query scope: tasks assigned to any task server (0) or only to this one (1).
 */
namespace Clarity.DistributedTasks.ClarityCloud.Models.Enums
{
    public enum QueryTaskServerAssignedType
    {
        ToAnyTaskServer = 0,
        ToMyTaskServer = 1,
    }
}
