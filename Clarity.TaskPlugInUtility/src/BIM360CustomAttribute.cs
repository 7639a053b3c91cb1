/*
 * Holds one custom attribute as a name and value string pair.
 */
namespace Clarity.TaskPlugInUtility
{
    public class BIM360CustomAttribute
    {
        /* Attribute Name */
        public string name { get; set; }
        /* Attribute Value */
        public string value { get; set; }
    }
}
