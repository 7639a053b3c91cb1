/*
 * Links an integer task id to a target's string id and name.
 */
namespace ClarityAPI.Objects
{
    public class LaunchableTaskTargetModel
    {
        public int TaskId { get; set; }
        public string Id { get; set; }
        public string Name { get; set; }
    }
}
