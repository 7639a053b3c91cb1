using System;
using System.Collections.Generic;
using System.Linq;
using Clarity.DistributedTasks.ChangeRequestService;

namespace Clarity.DistributedTasks.Proxies
{
    /// <summary>
    /// Bridge class between web oriented ChangeRequest class and internal data
    /// </summary>
    public class ChangeRequestAdapter
    {
        private readonly ChangeRequest _request;
        /// <summary>
        /// Element id retrieved from UniqueId
        /// </summary>
        public int Element { get; set; }
        /// <summary>
        /// Room id retrieved from RoomUniqueId
        /// </summary>
        public int Room { get; set; }
        /// <summary>
        /// Indicates whether the room was found in the file
        /// </summary>
        public bool HasRoom { get; set; }
        
        /// <summary>
        /// Indicates whether Element ID is valid
        /// </summary>
        public bool ElementIsValid { get; set; }
        /// <summary>
        /// Name of the room from Asset Management 
        /// </summary>
        public string RoomName { get; set; }
        /// <summary>
        /// Room Number form Asset Management
        /// </summary>
        public string RoomNumber { get; set; }
        /// <summary>
        /// Name of the Element affected
        /// </summary>
        public string ElementName { get; set; }
        /// <summary>
        /// Issue discovered during element finding or application of the change
        /// </summary>
        public string Issue { get; set; }
        /// <summary>
        /// If a parameter update indicates the parameter wasn't found
        /// </summary>
        public bool ParameterFound { get; set; }
        /// <summary>
        /// If a type change indicates the requested type wasn't found
        /// </summary>
        public bool TypeFound { get; set; }
        /// <summary>
        /// Type Element IF from integer of ToValue
        /// </summary>
        public int TargetTypeId { get; set; }
        /// <summary>
        /// Indicates whether the Unique ID is referencing a Type element
        /// </summary>
        public bool IsTypeElement { get; set; }
        /// <summary>
        /// For Group Element, the number of instances
        /// </summary>
        public int NumberOfInstances { get; set; }

        /// <summary>
        /// Determines whether the change is a general change
        /// </summary>
        public bool IsManual
        {
            get { return _request.ChangeType.ToUpper() == "GENERAL"; }
        }
        /// <summary>
        /// Category of the object
        /// </summary>
        public string Category
        {
            get { return _request.Category; }
        }
        /// <summary>
        /// String GroupId from the repository object
        /// </summary>
        public string GroupId
        {
            get { return _request.GroupId; }
        }
        /// <summary>
        /// Email address for the user who created the request
        /// </summary>
        public string Email
        {
            get { return _request.Email; }
        }
        /// <summary>
        /// First name for the user who created the request
        /// </summary>
        public string FirstName
        {
            get { return _request.Firstname; }
        }
        /// <summary>
        /// Last Name for the user who created the request
        /// </summary>
        public string LastName
        {
            get { return _request.Lastname; }
        }
        /// <summary>
        /// Element's UniqueId
        /// </summary>
        public string UniqueId
        {
            get { return _request.UniqueId; }
        }
        /// <summary>
        /// Room's UniqueId
        /// </summary>
        public string RoomUniqueId
        {
            get { return _request.RoomUniqueId; }
        }
        /// <summary>
        /// Parameter name to change for parameter and certain type change requests
        /// </summary>
        public string ParameterName
        {
            get { return _request.ParameterName; }
        }
        /// <summary>
        /// type of change request received: values include: Parameter, TypeChange, General
        /// </summary>
        public string ChangeType
        {
            get { return _request.ChangeType; }
        }
        /// <summary>
        /// The original value of the Parameter or Element Type
        /// </summary>
        public string FromValue
        {
            get { return _request.FromValue; }
        }
        /// <summary>
        /// The new value of the parameter or Element Type
        /// </summary>
        public string ToValue
        {
            get { return _request.ToValue; }
        }
        /// <summary>
        /// When the change was requested
        /// </summary>
        public DateTime DateRequested
        {
            get { return _request.DateRequested; }
        }
        /// <summary>
        /// String Id field from the repository API
        /// </summary>
        public string Id
        {
            get { return _request.Id; }
        }
        /// <summary>
        /// Comment on the change request
        /// </summary>
        public string Comment
        {
            get { return _request.Comment; }
        }
        /// <summary>
        /// Status of the change request: Valid values are ACTIVE, CLOSED, Complete
        /// </summary>
        public string Status { get; set; }
        /// <summary>
        /// Issue string passed in to the web service while sending data back
        /// </summary>
        public string UpdateIssue { get; set; }
        /// <summary>
        /// Indicates whether a conflict occurred while checking for conflicting updates
        /// </summary>
        public bool HasConflict { get; set; }

        #region Constructors

        internal ChangeRequestAdapter(ChangeRequest request)
        {
            _request = request;
            HasConflict = false;
            Status = _request.Status;

            Room = -1;
            Element = -1;
            Int32 val;
            if (!String.IsNullOrEmpty(_request.UniqueId) && _request.UniqueId.Contains(":") && Int32.TryParse(_request.UniqueId.Split(':')[1], out val))
            {
                Element = val;
            }

            if (!String.IsNullOrEmpty(_request.RoomUniqueId) && _request.RoomUniqueId.Contains(":") && Int32.TryParse(_request.RoomUniqueId.Split(':')[1], out val))
            {
                Room = val;
            }

            if(_request.ChangeType.ToUpper() == "TYPECHANGE" && !String.IsNullOrEmpty(_request.ToValue) && _request.ToValue.Contains(":") && Int32.TryParse(_request.ToValue.Split(':')[1], out val))
            {
                TargetTypeId = val;
            }

            HasRoom = Room > 0;
            ElementIsValid = Element >= 0;
            ParameterFound = false;
        }
        #endregion

        #region API
        internal static void CheckConflicts(IList<ChangeRequestAdapter> changes)
        {
            if (changes == null)
            {
                return;
            }

            if (changes.Count == 0)
            {
                return;
            }
            foreach (ChangeRequestAdapter c in changes)
            {
                c.HasConflict = false;
            }
            Dictionary<string, ChangeRequestAdapter> dict = new Dictionary<string, ChangeRequestAdapter>();
            foreach (ChangeRequestAdapter c in changes)
            {
                string comparisonKey = c.Element + "-" + c.ParameterName;
                if (dict.ContainsKey(comparisonKey))
                {
                    dict[comparisonKey].HasConflict = true;
                    c.HasConflict = true;
                }
                else
                {
                    dict.Add(comparisonKey, c);
                }
            }
        }
        #endregion

        internal bool IsValid()
        {
            switch (ChangeType.ToUpper())
            {
                case "PARAMETER":
                    if (ElementIsValid)
                    {
                        return ParameterFound;
                    }
                    break;
                case "TYPECHANGE":
                    if (ElementIsValid)
                    {
                        return TypeFound;
                    }
                    break;
                case "GENERAL":
                    return true;
                default:
                    throw new SystemException("Unexpected ChangeType while checking validity: " + ChangeType);
            }
            return false;
        }

        public override string ToString()
        {
            switch (ChangeType.ToUpper())
            {
                case "PARAMETER":
                    return String.Format("{0} {1} ({2}) Change Parameter {3} from {4} to {5}", Category, ElementName, Element, ParameterName, FromValue, ToValue);
                case "TYPECHANGE":
                    return String.Format("{0} {1} ({2}) Change Type to {3}", Category, ElementName, Element, TargetTypeId);
                case "GENERAL":
                    return "General Change: " + Comment;
                default:
                    throw new SystemException("Unexpected ChangeType while checking validity: " + ChangeType);
            }
        }
    }
}
