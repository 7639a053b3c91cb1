/*
 * Holds the data passed between the file accessor and its callers: version records, project
 * connection settings, download requests, model entries, and BIM360 copy, publish and upload
 * requests. The BIM360 request types share a base class. It keeps a project lookup and a validator
 * built from that lookup, and the derived constructors use it to check folder and model ids.
 * BIM360 project data can only be built through static factories. Each factory fetches the project
 * details first and then sets one model-selection setting. Model entries work out their full path
 * from the folder path, an optional stored full path and the name.
 */
using System;
using System.Collections.Generic;
using Clarity.FileAccessor.Models;
using Clarity.BIM360Utils.Models;

namespace Clarity.FileAccessor
{
    /// <summary>
    /// Version number and size are stored as strings; SizeL and VersionL turn them back into
    /// numbers on each read.
    /// </summary>
    public class CreatedVersion
    {
        public CreatedVersion( string name, string version, string id, int versionNo, uint size, DateTime fileUpdateTime)
        {
            Name = name;
            VersionId = version;
            Id = id;
            // The int is formatted as a decimal string, so version 3 becomes "3", which VersionL
            // parses back to 3L.
            VersionNo = versionNo.ToString();
            // A uint can be up to 4294967295, which fits in the long that SizeL returns, so the
            // round trip does not overflow.
            Size = size.ToString();
            ModificationDate = fileUpdateTime;
        }
        public string Name { get; internal set; }
        public string VersionId { get; internal set; }
        public string VersionNo { get; internal set; }
        public DateTime ModificationDate { get; internal set; }
        public string Id { get; internal set; }
        public string Size { get; internal set; }

        public long SizeL { 
            get {
                long parsedVal = 0L;
                // When parsing fails, long.TryParse sets the out value to 0, so a null or
                // non-numeric Size reads as 0 rather than throwing.
                long.TryParse( Size, out parsedVal );
                return parsedVal;
            }
        }
        public long VersionL {
            get {
                long parsedVal = 0L;
                // As with SizeL, a VersionNo that cannot be parsed yields 0.
                long.TryParse( VersionNo, out parsedVal );
                return parsedVal;
            }
        }
    }
    /// <summary>
    /// The constructor is private, so instances come only from the static factories below. Each
    /// factory sets one of ModelId, ModelTarget or RevitModelsOnly on top of the common connection
    /// fields.
    /// </summary>
    public class BIM360FileAccessorProjectData : FileAccessorProjectData
    {
        public string HubName { get; set; }
        /// <summary>
        /// This will be a lineage to the model either Id, Urn, or View Name
        /// </summary>
        public string ModelId { get; private set; }
        public string HubId { get; set; }
        public string Region { get; private set; }

        /// <summary>
        /// The base constructor leaves PlatFormProjectId empty and RevitModelsOnly true. This
        /// constructor then replaces the project id with the one from the looked-up details.
        /// </summary>
        private BIM360FileAccessorProjectData( string projectName, BIM360ProjectLookup bim360ProjectDetails, string hubName, string hubId, string clarityProjectId, string server ) : base( projectName, clarityProjectId )
        {
            // Both model selectors start empty, so after a factory runs, only the one it assigns
            // is non-empty.
            ModelId = "";
            ModelTarget = "";
            PlatFormProjectId = bim360ProjectDetails.Id;
            Region = bim360ProjectDetails.Region;
            HubId = hubId;
            HubName = hubName;
            Server = server;
        }

        /// <summary>
        /// Selects a single model by id; ModelTarget stays empty and RevitModelsOnly keeps its base
        /// default of true.
        /// </summary>
        public static FileAccessorProjectData getDataForBIM360ConnectionModelId(string projName, string projectId, string projectRegion,
            string hubName, string hubId, string clarityProjectId, string centralServer, string modelId)
        {
            var bim360ProjectDetails = BIM360ProjectLookup.Get( projectId, projectRegion );
            return new BIM360FileAccessorProjectData( projName, bim360ProjectDetails, hubName, hubId, clarityProjectId, centralServer ) { ModelId = modelId };
        }
        /// <summary>
        /// Selects by target, which the base class uses to limit access to that root and below;
        /// ModelId stays empty.
        /// </summary>
        public static FileAccessorProjectData getDataForBIM360ConnectionTarget( string projName, string projectId, string projectRegion,
            string hubName, string hubId, string clarityProjectId, string centralServer, string modelTarget )
        {
            var bim360ProjectDetails = BIM360ProjectLookup.Get( projectId, projectRegion );
            return new BIM360FileAccessorProjectData( projName, bim360ProjectDetails, hubName, hubId, clarityProjectId, centralServer ) { ModelTarget = modelTarget };
        }
        /// <summary>
        /// Sets no model selector; only the RevitModelsOnly filter is taken from the caller.
        /// </summary>
        public static FileAccessorProjectData getDataForBIM360ConnectionNew(string projName, string projectId, string projectRegion,
            string hubName, string hubId, string clarityProjectId, string centralServer, bool revitModelsOnly)
        {
            var bim360ProjectDetails = BIM360ProjectLookup.Get( projectId, projectRegion );
            return new BIM360FileAccessorProjectData( projName, bim360ProjectDetails, hubName, hubId, clarityProjectId, centralServer ){ RevitModelsOnly = revitModelsOnly };
        }

    }

    /// <summary>
    /// Settings for one download from FileFrom to FileTo, with an optional dependency resolver,
    /// link remapping and a logging callback.
    /// </summary>
    public class DownloadData
    {
        public DownloadData( string fileFrom, string fileTo, IFileDependencies dependencyResolver, bool includeLinks,
            bool includeMetadata, List<LinkRemapInstruction> lmInstructions,
            Action<string, bool> log)
        {
            FileFrom = fileFrom;
            FileTo = fileTo;
            DependencyResolver = dependencyResolver;
            IncludeLinks = includeLinks;
            IncludeMetadata = includeMetadata;
            LinkRemapInstructions = lmInstructions;
            Log = log;

            //default
            ProjectSystem = "";
        }

        /// <summary>
        /// The parameter order here is includeMetadata, then includeLinks, which is the reverse of
        /// the other constructors. The chained call passes false for links, and the body then
        /// overwrites it with includeLinks. DependencyResolver and LinkRemapInstructions are left
        /// null.
        /// </summary>
        public DownloadData( string fileFrom, string fileTo, bool includeMetadata, bool includeLinks, Action<string,bool> log) :
            this( fileFrom, fileTo, null, false, includeMetadata, null, log ) {
                IncludeLinks = includeLinks;
        }

        public DownloadData( string fileFrom, string fileTo, IFileDependencies dependencyResolver, bool includeLinks, bool includeMetadata, string projectSystem, 
            List<LinkRemapInstruction> lmInstructions,
            Action<string, bool> log ) :
            this( fileFrom, fileTo, dependencyResolver, includeLinks, includeMetadata, lmInstructions, log )
        {
            // Runs after the chained constructor has set ProjectSystem to "", replacing that
            // default.
            ProjectSystem = projectSystem;
        }

        #region Parameters
        public string FileFrom { get; private set; }
        public string FileTo { get; private set; }
        public string ProjectSystem { get; private set; }
        public IFileDependencies DependencyResolver { get; private set; }
        public bool IncludeLinks { get; private set; }
        public bool IncludeMetadata { get; private set; }
        public List<LinkRemapInstruction> LinkRemapInstructions { get; private set; }
        public Action<string, bool> Log { get; set; }

        #endregion
    }




    /// <summary>
    /// Describes one model file: its ids, location, version, size and child count. FullPath
    /// combines the stored location parts into one path.
    /// </summary>
    public class FileAccessorModelData: FileAccessorModelDataBase {

        string _fullPath;

        private FileAccessorModelData(string name, string id) : base( name, id )
        {
            // ChildCount starts at -1 rather than 0 and keeps that value until a caller assigns
            // it.
            ChildCount = -1;
        }

        /// <param name="pId"></param>
        /// <param name="mId">Model Id</param>
        /// <param name="mUrn">Model URN, BIM360 Specific</param>
        /// <param name="n">Model name</param>
        public FileAccessorModelData( string pId, string mId, string mUrn, string n, string folderId, string fullFolderPath, string guid, string pGuid ) : this( n, mId ) { ProjectId = pId; Urn = mUrn; FolderId = folderId; FolderPath = fullFolderPath; Guid = guid; ProjectGuid = pGuid; }
        /// <summary>
        /// This overload stores an explicit full path but leaves Urn and FolderId unset, which the
        /// other overload fills in.
        /// </summary>
        public FileAccessorModelData( string pId, string mId, string n, string fullFolderPath, string guid, string pGuid, string fullPath) : this(n, mId) { ProjectId = pId;  FolderPath = fullFolderPath; Guid = guid; ProjectGuid = pGuid; _fullPath = fullPath; }
        public long Version { get; set; }
        public DateTime ModificationDate { get; set; }
        public long Size { get; set; }

        public string ProjectName { get; private set; }
        public string ProjectId { get; private set; }

        /// <summary>
        /// A URN if in context, otherwise empty
        /// </summary>
        public string Urn { get; private set; }
        public string FolderName { get; private set; }

        /// <summary>
        /// A relative URL if in context
        /// </summary>
        public FileSyncRelativeFilePath RelativePath { get; set; }
        public string Guid { get; set; }
        public string ProjectGuid { get; private set; }
        public int ChildCount { get; set; }
        public string FolderId { get; private set; }
        /// <summary>
        /// Return the folder only, missing the name.
        /// </summary>
        public string FolderPath { get; private set; }
        /// <summary>
        /// Get the full path by first checking if the Folder Path contains a Filename or not.
        /// 
        /// Setting this won't actually set it, it will set the _fullPath property, which will be returned
        /// in the FullPath property
        /// </summary>
        public string FullPath { 
            // The getter uses the stored full path when one exists, otherwise FolderPath. If that
            // value does not already end with Name, it returns FolderPath combined with Name
            // instead. For example, with FolderPath "A" and Name "m.rvt", the result is "A/m.rvt"
            // using the platform separator. A stored "X/m.rvt" is returned unchanged, but a stored
            // "X/Y" falls back to "A/m.rvt". When no full path is stored, FolderPath must not be
            // null.
            get {
                string folder = FolderPath;
                if ( !string.IsNullOrEmpty( _fullPath )) { folder = _fullPath; }
                if ( !folder.EndsWith( Name ) )
                {
                    folder = System.IO.Path.Combine( FolderPath, Name );
                }
                return folder;
            }
            set {
                // The setter only records the value; the getter still appends Name if the value
                // does not end with it.
                _fullPath = value;  
            }
        }
    }



    /// <summary>
    /// Carries the project name, ids and optional credentials for a connection. RevitModelsOnly
    /// defaults to true in every constructor.
    /// </summary>
    public class FileAccessorProjectData
    {
        public FileAccessorProjectData( string project, string clarityProjectId )
        {
            Project = project;
            PlatFormProjectId = "";
            ClarityProjectId = clarityProjectId;
            RevitModelsOnly = true;
        }
        /// <summary>
        /// Chains to the two-argument constructor and then records the target that limits access.
        /// </summary>
        public FileAccessorProjectData( string project, string clarityProjectId, string targetFilePath) : this( project, clarityProjectId ) {
            ModelTarget = targetFilePath;
        }



        /// <summary>
        /// Used for BIM360
        /// </summary>
        public FileAccessorProjectData( string project, string platformProjectId, string clarityProjectId, string username, string password )
        {
            // This constructor does not chain, so it sets each default itself, including
            // RevitModelsOnly, and leaves ModelTarget unset.
            Project = project;
            PlatFormProjectId = platformProjectId;
            ClarityProjectId = clarityProjectId;
            UserName = username;
            Password = password;
            RevitModelsOnly = true;
        }

        public string UserName { get; private set; }
        public string Password { get; private set; }
        public string Server { get; set; }

        /// <summary>
        /// When given a target, then we should constrict accessing to only root and below
        /// </summary>
        public string ModelTarget { get; protected set; }
        public string Project { get; private set; }

        public string PlatFormProjectId { get; set; }
        public string ProjectGuid { get; private set; }
        public string ConfigXML { get; private set; }

        public string ClarityProjectId { get; private set; }
        public bool RevitModelsOnly { get; set; }

        /// <summary>
        /// ConfigXML has a private setter, so this method is the only way to assign it; the given
        /// value is stored as is.
        /// </summary>
        public void SetConfigXML( string attributeMappingFile ) {
            ConfigXML = attributeMappingFile;
        }
    }

    /// <summary>
    /// Copy request for a file into a folder. Ids are validated against the project when the object
    /// is built.
    /// </summary>
    public class BIM360FileAccessorCopyData : BIM360ProjectLookupBase
    {
        
        public BIM360FileAccessorCopyData(BIM360ProjectLookup projectDetails, string fileUrn, string folderName, string folderId, Action<string, bool> log) : base( projectDetails )
        {
            // FileUrn always goes through model validation, so the stored value is the validator's
            // output, not the raw argument.
            FileUrn = ValidateModelId( fileUrn );
            Foldername = folderName;
            Log = log;

            // FolderId is validated only when one is given; otherwise it stays null and only
            // Foldername describes the target.
            if ( !string.IsNullOrEmpty( folderId ) )
            {
                FolderId = ValidateFolderId( folderId );
            }

        }
        public string FileUrn { get; private set; }
        public string Foldername { get; private set; }
        public string FolderId { get; private set; }
        public Action<string, bool> Log { get; set; }
    }
    /// <summary>
    /// Holds the project details and builds the id validator from those same details, so validation
    /// always runs against this project.
    /// </summary>
    public class BIM360ProjectLookupBase
    {
        BIM360Utils.IValidateIds _idValidator;
        readonly BIM360ProjectLookup _projectDetails;
        public BIM360ProjectLookupBase( BIM360ProjectLookup projectDetails )
        {
            _projectDetails = projectDetails;
            _idValidator = new BIM360Utils.IdtoUrnValidator( projectDetails );
        }
        public string ProjectId
        {
            get
            {
                return _projectDetails.Id;
            }
        }

        /// <summary>
        /// Internal so that the derived request types can validate ids in their constructors.
        /// </summary>
        internal string ValidateFolderId( string folderId )
        {
            return _idValidator.ValidateFolderId( folderId, true );
        }
        internal string ValidateModelId( string modelId )
        {
            return _idValidator.ValidateModelUrn( modelId, true );
        }
    }
    /// <summary>
    /// Publish request that can name a model. The shorter constructor leaves the model fields
    /// empty.
    /// </summary>
    public class BIM360FileAccessorPublishData : BIM360ProjectLookupBase
    {
        public BIM360FileAccessorPublishData( BIM360ProjectLookup projectDetails, string modelId, string modelName, bool withLinks, bool waitForCompletion, Action<string, bool> log) : this( projectDetails, withLinks, waitForCompletion, log )
        {
            ModelId = modelId;
            // ModelUrn is a get-only auto-property, so it can only be set here. ModelId keeps the
            // raw argument, while ModelUrn holds the validated form.
            ModelUrn = ValidateModelId( modelId );
            ModelName = modelName;
        }
        private bool _withLinks = true;
        public BIM360FileAccessorPublishData( BIM360ProjectLookup projectDetails, bool withLinks, bool waitForCompletion, Action<string, bool> log ) : base( projectDetails )
        {
            ModelId = string.Empty;
            ModelUrn = string.Empty;
            ModelName = string.Empty;
            Log = log;
            // NoPublishNeeded and VersionBeforePublish have public setters and start as false and
            // "" so that later steps can fill them in.
            NoPublishNeeded = false;
            _waitForCompletion = waitForCompletion;
            _withLinks = withLinks;
            VersionBeforePublish = "";
        }

        public string ModelName { get; private set; }
        /// <summary>
        /// This will likely be a model URN
        /// </summary>
        public string ModelId { get; private set; }
        public string ModelUrn { get; }
        public bool NoPublishNeeded { get; set; }
        public string VersionBeforePublish { get; set; }
        private bool _waitForCompletion;
        public bool WaitingForCompletion { get {  return _waitForCompletion; } }
        public bool WithLinks { get { return _withLinks; } }

        public Action<string, bool> Log { get; set; }
    }
    /// <summary>
    /// Upload request for a named file into a folder. Overwrite is always true because no
    /// constructor takes it and its setter is private.
    /// </summary>
    public class BIM360FileAccessorUploadData : BIM360ProjectLookupBase
    {
        public BIM360FileAccessorUploadData(BIM360ProjectLookup projectDetails, string fileName, string folderName, string folderId, Action<string,bool> log) : base( projectDetails )
        {
            Filename = fileName;
            Foldername = folderName;
            Log = log;
            Overwrite = true;

            // As in the copy request, a missing folder id leaves FolderId null instead of being
            // validated.
            if ( !string.IsNullOrEmpty( folderId ) )
            {
                FolderId = ValidateFolderId( folderId );
            }
        }
        public string Filename { get; private set; }
        public string Foldername { get; private set; }
        public string FolderId { get; private set; }
        public bool Overwrite { get; private set; }
        public Action<string,bool> Log { get; set; }
    }
}
