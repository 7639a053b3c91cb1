/*
 * Carries a document's descriptive fields, revision, process state, approval status and custom
 * attributes as settable properties with no behavior of their own.
 */
using System.Collections.Generic;

namespace Clarity.TaskPlugInUtility
{
    public class BIM360DocumentTaskMetadata
    {
        /* File Name */
        public string name { get; set; }
        /* Sheet or Document Title */
        public string title { get; set; }
        /* Sheet Number */
        public string number { get; set; }
        /* Document Type */
        public string entityType { get; set; }
        public string revisionNumber { get; set; }
        public string processState { get; set; }
        public BIM360ApprovalStatus approvalStatus { get; set; }
        /// <summary>
        /// Stays null until a caller assigns a list.
        /// </summary>
        public List<BIM360CustomAttribute> customAttributes { get; set; }
    }
}
