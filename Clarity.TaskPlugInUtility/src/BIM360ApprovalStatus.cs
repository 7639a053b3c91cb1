/*
 * Pairs an approval status's display label with its backend value.
 */
namespace Clarity.TaskPlugInUtility
{
    public class BIM360ApprovalStatus
    {
        /* Display Name */
        public string label { get; set; }
        /* Backend Value */
        public string value { get; set; }
    }
}
