namespace Clarity.TaskPlugInUtility
{
    public static class ParameterConsts
    {
        /// <summary>
        /// Project external ID property key
        /// </summary>
        public const string CLARITY_PROJECT = "CLARITY.PROJECTEXTERNALID";
    
        /// <summary>
        /// External project ID property key
        /// </summary>
        public const string EXTERNAL_DS_PROJECT = "CLARITY.EXTERNALPROJECTID";
    }
}
