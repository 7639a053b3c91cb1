using Cohort.PluginAPI;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Task = Cohort.PluginAPI.Task;

namespace Clarity.TaskPlugInUtility
{
    public static class TaskParameterUtilities
    {

        /*
            An issue found in SCW 3.2.0 was that a different Task Parameter name was being used for the ModelGuid during Open Model and Finish Task control changes. 
            Open Model was using BIM360ModelGuid while Finish Task was using ModelGuid. Working with BIM developers, the ModelGuid was now updated to be BIM360ModelGuid. 
            To detect the value of BIM360ModelGuid regardless of what new modules with an older compiled version of the extension may send, 
            the new functions below should be used in all places the BIM360ModelGuid is referenced. It will evaluate all possibilities and use the correct value. 
            */

        /// <summary>
        /// Gets the Live Model Guid from either a setting called BIM360ModelGuid or ModelGuid
        /// </summary>
        public static string GetBIMModelGuid(Task t)
        {
            if (!t.TargetType.StartsWith("BIM360"))
            {
                return "";
            }
            string parsedBim360ModelGuid = t.GetParameterValue("CLARITY.BIM360MODELGUID", "");
            string parsedModelGuid = t.GetParameterValue("MODELGUID", "");
            if (!String.IsNullOrEmpty(parsedBim360ModelGuid))
            {
                return parsedBim360ModelGuid;
            }
            return parsedModelGuid;
        }

        /// <summary>
        /// Gets the Live Project Guid from either a setting called BIM360ProjectGuid or ProjectGuid
        /// </summary>
        public static string GetBIMProjectGuid(Task t)
        {
            if (!t.TargetType.StartsWith("BIM360"))
            {
                return "";
            }
            string parsedBim360ProjectGuid = t.GetParameterValue("CLARITY.BIM360PROJECTGUID", "");
            string parsedProjectGuid = t.GetParameterValue("PROJECTGUID", "");
            if (!String.IsNullOrEmpty(parsedBim360ProjectGuid))
            {
                return parsedBim360ProjectGuid;
            }
            return parsedProjectGuid;
        }

        public static string GetBIMHubId(Task currentTask)
        {
            return GetTaskParameterValue(currentTask, "CLARITY.HUBID");
        }
        public static string GetBIMHubName(Task currentTask)
        {
           return currentTask.GetBIM360HubName();
        }

        public static string GetExternalProjectId(Task t)
        {
            var externalId = GetTaskParameterValue(t, ParameterConsts.EXTERNAL_DS_PROJECT, "");
            if (String.IsNullOrEmpty(externalId) || externalId.ToUpper() == "ERROR")
            {
                externalId = t.ExternalProjectId;
            }
            if (String.IsNullOrEmpty(externalId))
            {
                throw new ApplicationException("The datasource external project id for task was not set??");
            }
            return externalId;
        }

        public static bool IsLiveModelEnabled(Task t)
        {

            var useWorkingCopy = TaskParameterUtilities.GetTaskParameterBool(t, Clarity.DistributedTasks.ParameterConsts.USE_WORKING_COPY_OBSOLETE, false);
            var useLiveModel = TaskParameterUtilities.GetTaskParameterBool(t, Clarity.DistributedTasks.ParameterConsts.OPEN_LIVE_MODEL, false);
            return useWorkingCopy || useLiveModel;
        }

        public static string GetClarityProjectId(Task t)
        {
            var externalId = GetTaskParameterValue(t, ParameterConsts.CLARITY_PROJECT, "");
            if (String.IsNullOrEmpty(externalId))
            {
                throw new ApplicationException("The clarity project id for task was not set??");
            }
            return externalId;
        }

        public static string GetTaskParameterValue(Task t, string paramName, string defaultValue)
        {
            var val = GetTaskParameterValue(t, paramName);
            if (val == null)
            {
                return defaultValue;
            }
            return val.Trim();
        }

        public static string GetTaskParameterValue(Task t, string paramName)
        {
            var param = t.TaskParameters.Where(tp => (tp.Name.ToUpper() == paramName.ToUpper())).FirstOrDefault();
            if (param == null)
            {
                return null;
            }
            if (param.Value == null)
            {
                return null;
            }
            return param.Value.Trim();
        }

        public static string GetModelIdentFromTask(Task t, string existingIdent)
        {
            if (t == null) { return existingIdent; }//keep using working dir
            if (!t.TargetType.StartsWith("BIM360")) { return existingIdent; }//keep using working dir

            string existingCloudGuid =  t.GetParameterValue("Clarity.BIM360ModelGuid", "");
            string projCloudGuid = t.GetParameterValue("Clarity.BIM360ProjectGuid", "");

            if (string.IsNullOrEmpty(existingCloudGuid))
            {   
                existingCloudGuid = t.GetParameterValue("Clarity.ModelExternalId", "");
            }

            if (string.IsNullOrEmpty(projCloudGuid))
            {
                projCloudGuid = Guid.Empty.ToString();
            }                 

            return @"CLD:\\{" + projCloudGuid + @"}" + t.GetParameterValue("Clarity.SkyscraperProjectName", @"(name)") +
                         @"\{" + existingCloudGuid + @"}" +
                         Path.GetFileName(t.Target);
        }

        /// <summary>
        /// Gets the first value of a task parameter that is not ERROR.
        /// If not found, returns null.
        /// </summary>
        /// <param name="t"></param>
        /// <param name="paramName"></param>
        /// <returns></returns>
        public static string GetTaskParameterValueError(Task t, string paramName)
        {
            var tps = t.TaskParameters.Where(tp => (tp.Name.ToUpper() == paramName.ToUpper())).ToList();
            if (tps == null)
            {
                return null;
            }
            foreach (var tp in tps)
            {
                var val = tp.Value?.Trim();
                if (val != null && val.ToUpper() != "ERROR")
                {
                    return val;
                }
            }
            return null;
        }


        public static bool GetTaskParameterBool(Task t, string paramName, bool defaultVal)
        {
            var val = GetTaskParameterValue(t, paramName);
            if (val == null)
            {
                return defaultVal;
            }
            if (val.ToUpper() == @"YES" || val.ToUpper() == true.ToString().ToUpper())
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public static TEnum GetTaskParameterEnum<TEnum>(Task t, string paramName, TEnum defaultValue) where TEnum : struct
        {
            var val = GetTaskParameterValue(t, paramName);
            if (val == null)
            {
                return defaultValue;
            }
            val = val.Replace(" ", "");
            if (Enum.TryParse(val, out TEnum parameterValue))
            {
                return parameterValue;
            }
            else
            {
                return defaultValue;
            }
        }

        public static IList<string> GetTaskParamStringList(Task t, string paramName)
        {
            var val = GetTaskParameterValue(t, paramName);
            if (val == null)
            {
                return null;
            }

            return new List<string>(val.Split(new string[] { "\n", "\r\n" }, StringSplitOptions.RemoveEmptyEntries));
        }

        public static double GetTaskParameterDouble(Task t, string paramName, double defaultVal)
        {
            var val = GetTaskParameterValue(t, paramName);
            if (String.IsNullOrEmpty(val))
            {
                return defaultVal;
            }
            double d = 0.0;
            if (double.TryParse(val, out d))
            {
                return d;
            }
            throw new ArgumentException(@"The configured value for Task: " + t.Id.ToString() + @" Parameter: " + paramName + @" was not a valid numeric value: " + val);
        }

        /// <summary>
        /// Gets the external id, project name, hubtype, hubname, huid, region, and model external id from the given task.
        /// </summary>
        /// <param name="t"></param>
        public static void GetC4RParameters(Task t, ref String externalprojId, ref String projName, ref String hubType, ref String hubName, ref String hubId, ref String region, ref String modelId)
        {
            externalprojId = TaskParameterUtilities.GetExternalProjectId(t);
            projName = TaskParameterUtilities.GetTaskParameterValue(t, "CLARITY.SKYSCRAPERPROJECTNAME");
            hubType = TaskParameterUtilities.GetTaskParameterValue(t, "CLARITY.HUBTYPE");
            hubId = TaskParameterUtilities.GetBIMHubId(t);
            hubName = TaskParameterUtilities.GetBIMHubName(t);
            modelId = TaskParameterUtilities.GetTaskParameterValue(t, "CLARITY.MODELEXTERNALID");
            region = TaskParameterUtilities.GetTaskParameterValue(t, "CLARITY.BIM360REGION", "US");
        }




    }
}
