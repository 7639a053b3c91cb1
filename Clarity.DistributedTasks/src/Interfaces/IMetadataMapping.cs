/*
 * Returns the metadata mapping string for a given destination name.
 */
namespace Clarity.DistributedTasks.Interfaces
{
    public interface IMetadataMapping
    {
        string GetMetadataMapping(string destination);
    }
}
