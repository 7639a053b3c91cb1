/*
 * Holds a project's identifier and display name, both as strings.
 */
namespace ClarityAPI.Objects
{
    public class ClarityProject
    {
        public string Id { get; set; }
        public string Name { get; set; }
    }
}
