/*
 * Gathers enums shared with the task web service, plus delegate types that describe web service
 * method signatures. Two enums are cast by number to web service types, so their member order is
 * part of the contract. Each delegate takes a string token first, then the call's own arguments.
 */
using System;
using Clarity.DistributedTasks.TaskService;

namespace Clarity.DistributedTasks
{
    public static class TaskManagerConsts
    {
        #region enums

        /// <summary>
        /// The kind of task server asking for tasks. Revit and Forge are the cloud processing types.
        /// </summary>
        public enum TaskServerProcessingTypes
        {
            ClarityRevitTaskServer,
            ClarityWindowsTaskServer,
            ClarityCloudTaskServer,
            Revit,
            Forge
        }

        /// <summary>
        /// The member names are written as the "Location" value when a task is serialized, and
        /// compared when it is read back. Renaming a member breaks reading tasks already
        /// serialized.
        /// </summary>
        public enum TaskServerLocation
        {
            OnPremise,
            ClarityCloud
        }

        /// <summary>
        /// Same order as the web service's WebTaskScope (cast by number), System is a task with no project
        /// </summary>
        public enum TaskScopeEnum
        {
            /// <summary>
            /// Values follow declaration order, 0 to 3. Inserting or reordering members shifts the
            /// numbers and miscasts against the service.
            /// </summary>
            Server,
            Project,
            File,
            System
        }

        /// <summary>
        /// Same order as the web service's WebTaskStatus (cast by number)
        /// </summary>
        public enum TaskStatusEnum
        {
            /// <summary>
            /// Unknown is 0, so default(TaskStatusEnum) is Unknown. Skipped is 6.
            /// </summary>
            Unknown,
            New,
            InProgress,
            Completed,
            Error,
            Killed,
            Skipped
        }

        #endregion

        #region web service call signatures (for attemptCallWithRetry)

        /// <summary>
        /// In most names the string count includes the token: FourStrings is the token plus three
        /// strings.
        /// </summary>
        public delegate void FourStrings<T>(string token, string s1, string s2, string s3);
        public delegate void FiveStrings<T>(string token, string s1, string s2, string s3, string s4);
        public delegate T[] GivesArray<T>(string token);
        /// <summary>
        /// Here the count leaves the token out: the token plus one string.
        /// </summary>
        public delegate T[] OneStringGivesArray<T>(string token, string s1);
        public delegate T[] ThreeStringsGivesArray<T>(string token, string s1, string s2);
        public delegate T[] FiveStringsGivesArray<T>(string token, string s1, string s2, string s3, string s4);
        /// <summary>
        /// Same signature as LookupObjectById. A method group converts to either, but an instance
        /// of one delegate type cannot be assigned to the other.
        /// </summary>
        public delegate T GetObjectById<T>(string token, int id);
        public delegate T LookupObjectById<T>(string token, int id);
        /// <summary>
        /// Takes server, name, process id, journal file and task ids, and returns a T.
        /// </summary>
        public delegate T OddballSignature2<T>(string token, string server, string name, int processId, string journalFile, int[] taskIds);
        public delegate bool OneStringAndObject<T>(string token, T obj);
        /// <summary>
        /// The cloud form of OneStringAndObject adds an external job time and job data.
        /// </summary>
        public delegate bool OneStringAndObjectCloudTask<T>(string token, T obj, float externalJobTime, string externalJobData);
        public delegate bool StringAndIdBoolRet<T>(string token, int id);
        public delegate void OneStringOneIntOneArray<T>(string token, int id, T[] items);
        public delegate void ThreeStringsAndAnIntReturnsNothing<T>(string token, string s1, string s2, int i1);
        public delegate string ThreeStringsGivesString(string token, string s1, string s2);
        /// <summary>
        /// Both file delegates name a destination and location. Only the upload carries the file
        /// bytes.
        /// </summary>
        public delegate void CleanFolderDelegate(string token, FileUploadDestination destination, string location);
        public delegate void FileUploadDelegate(string token, FileUploadDestination destination, byte[] contents, string location);

        #endregion
    }
}
