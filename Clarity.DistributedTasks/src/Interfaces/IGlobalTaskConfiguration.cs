/*
 * Reads global settings from a host, then answers per-property lock, default and value lookups by
 * property name.
 */
namespace Clarity.DistributedTasks.Interfaces
{
    using System.Xml.Serialization;

    public interface IGlobalTaskConfiguration
    {
        bool ReadGlobalSettings(string host, bool secure);
        bool IsLocked(string propName);
        bool IsDefault(string propName);
        string Value(string propName);
    }
}
