#pragma warning disable 1591

namespace Clarity.DistributedTasks.TaskService {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ClarityServiceHeader", Namespace="http://www.taskvendor.example/TaskService")]
    [System.SerializableAttribute()]
    public class ClarityServiceHeader : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string userNameField;
        
        private string tokenField;
        
        private string machineNameField;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public string UserName {
            get {
                return this.userNameField;
            }
            set {
                this.userNameField = value;
                this.RaisePropertyChanged("UserName");
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public string Token {
            get {
                return this.tokenField;
            }
            set {
                this.tokenField = value;
                this.RaisePropertyChanged("Token");
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public string MachineName {
            get {
                return this.machineNameField;
            }
            set {
                this.machineNameField = value;
                this.RaisePropertyChanged("MachineName");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.Clarity.com/TaskService")]
    public class WebTask : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int idField;
        
        private System.Nullable<int> parentIdField;
        
        private string typeNameField;
        
        private string targetTypeField;
        
        private string targetField;
        
        private string absoluteTargetField;
        
        private string serverField;
        
        private string projectField;
        
        private string projectExternalDatasourceField;
        
        private string externalProjectIdField;
        
        private string projectSystemField;
        
        private string processorField;
        
        private int priorityField;
        
        private WebTaskScope scopeField;
        
        private WebTaskStatus statusField;
        
        private int revitUserIdField;
        
        private string usernameField;
        
        private string passwordField;
        
        private bool specificUserCredentialsField;
        
        private string userSpecificResourcesField;
        
        private System.DateTime dateCreatedField;
        
        private System.DateTime dateStartedField;
        
        private System.DateTime dateCompletedField;
        
        private string errorMessageField;
        
        private System.Nullable<int> errorNumberField;
        
        private System.Nullable<TaskErrorType> errorTypeField;
        
        private bool createActivityField;
        
        private string activityMessageField;
        
        private string activityURLField;
        
        private string thumbnailURLField;
        
        private bool hasActionsField;
        
        private bool processedPostActionField;
        
        private System.Nullable<int> fileLoadTimeField;
        
        private System.Nullable<int> taskProcessIdField;
        
        private string logFileField;
        
        private string[] outputFilesField;
        
        private int[] childTasksField;
        
        private WebTaskParameter[] taskParametersField;
        
        private WebTaskEventLog[] logsField;
        
        public int Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
                this.RaisePropertyChanged("Id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> ParentId {
            get {
                return this.parentIdField;
            }
            set {
                this.parentIdField = value;
                this.RaisePropertyChanged("ParentId");
            }
        }
        
        public string TypeName {
            get {
                return this.typeNameField;
            }
            set {
                this.typeNameField = value;
                this.RaisePropertyChanged("TypeName");
            }
        }
        
        public string TargetType {
            get {
                return this.targetTypeField;
            }
            set {
                this.targetTypeField = value;
                this.RaisePropertyChanged("TargetType");
            }
        }
        
        public string Target {
            get {
                return this.targetField;
            }
            set {
                this.targetField = value;
                this.RaisePropertyChanged("Target");
            }
        }
        
        public string AbsoluteTarget {
            get {
                return this.absoluteTargetField;
            }
            set {
                this.absoluteTargetField = value;
                this.RaisePropertyChanged("AbsoluteTarget");
            }
        }
        
        public string Server {
            get {
                return this.serverField;
            }
            set {
                this.serverField = value;
                this.RaisePropertyChanged("Server");
            }
        }
        
        public string Project {
            get {
                return this.projectField;
            }
            set {
                this.projectField = value;
                this.RaisePropertyChanged("Project");
            }
        }
        
        public string ProjectExternalDatasource {
            get {
                return this.projectExternalDatasourceField;
            }
            set {
                this.projectExternalDatasourceField = value;
                this.RaisePropertyChanged("ProjectExternalDatasource");
            }
        }
        
        public string ExternalProjectId {
            get {
                return this.externalProjectIdField;
            }
            set {
                this.externalProjectIdField = value;
                this.RaisePropertyChanged("ExternalProjectId");
            }
        }
        
        public string ProjectSystem {
            get {
                return this.projectSystemField;
            }
            set {
                this.projectSystemField = value;
                this.RaisePropertyChanged("ProjectSystem");
            }
        }
        
        public string Processor {
            get {
                return this.processorField;
            }
            set {
                this.processorField = value;
                this.RaisePropertyChanged("Processor");
            }
        }
        
        public int Priority {
            get {
                return this.priorityField;
            }
            set {
                this.priorityField = value;
                this.RaisePropertyChanged("Priority");
            }
        }
        
        public WebTaskScope Scope {
            get {
                return this.scopeField;
            }
            set {
                this.scopeField = value;
                this.RaisePropertyChanged("Scope");
            }
        }
        
        public WebTaskStatus Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
                this.RaisePropertyChanged("Status");
            }
        }
        
        public int RevitUserId {
            get {
                return this.revitUserIdField;
            }
            set {
                this.revitUserIdField = value;
                this.RaisePropertyChanged("RevitUserId");
            }
        }
        
        public string Username {
            get {
                return this.usernameField;
            }
            set {
                this.usernameField = value;
                this.RaisePropertyChanged("Username");
            }
        }
        
        public string Password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
                this.RaisePropertyChanged("Password");
            }
        }
        
        public bool SpecificUserCredentials {
            get {
                return this.specificUserCredentialsField;
            }
            set {
                this.specificUserCredentialsField = value;
                this.RaisePropertyChanged("SpecificUserCredentials");
            }
        }
        
        public string UserSpecificResources {
            get {
                return this.userSpecificResourcesField;
            }
            set {
                this.userSpecificResourcesField = value;
                this.RaisePropertyChanged("UserSpecificResources");
            }
        }
        
        public System.DateTime DateCreated {
            get {
                return this.dateCreatedField;
            }
            set {
                this.dateCreatedField = value;
                this.RaisePropertyChanged("DateCreated");
            }
        }
        
        public System.DateTime DateStarted {
            get {
                return this.dateStartedField;
            }
            set {
                this.dateStartedField = value;
                this.RaisePropertyChanged("DateStarted");
            }
        }
        
        public System.DateTime DateCompleted {
            get {
                return this.dateCompletedField;
            }
            set {
                this.dateCompletedField = value;
                this.RaisePropertyChanged("DateCompleted");
            }
        }
        
        public string ErrorMessage {
            get {
                return this.errorMessageField;
            }
            set {
                this.errorMessageField = value;
                this.RaisePropertyChanged("ErrorMessage");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> ErrorNumber {
            get {
                return this.errorNumberField;
            }
            set {
                this.errorNumberField = value;
                this.RaisePropertyChanged("ErrorNumber");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<TaskErrorType> ErrorType {
            get {
                return this.errorTypeField;
            }
            set {
                this.errorTypeField = value;
                this.RaisePropertyChanged("ErrorType");
            }
        }
        
        public bool CreateActivity {
            get {
                return this.createActivityField;
            }
            set {
                this.createActivityField = value;
                this.RaisePropertyChanged("CreateActivity");
            }
        }
        
        public string ActivityMessage {
            get {
                return this.activityMessageField;
            }
            set {
                this.activityMessageField = value;
                this.RaisePropertyChanged("ActivityMessage");
            }
        }
        
        public string ActivityURL {
            get {
                return this.activityURLField;
            }
            set {
                this.activityURLField = value;
                this.RaisePropertyChanged("ActivityURL");
            }
        }
        
        public string ThumbnailURL {
            get {
                return this.thumbnailURLField;
            }
            set {
                this.thumbnailURLField = value;
                this.RaisePropertyChanged("ThumbnailURL");
            }
        }
        
        public bool HasActions {
            get {
                return this.hasActionsField;
            }
            set {
                this.hasActionsField = value;
                this.RaisePropertyChanged("HasActions");
            }
        }
        
        public bool ProcessedPostAction {
            get {
                return this.processedPostActionField;
            }
            set {
                this.processedPostActionField = value;
                this.RaisePropertyChanged("ProcessedPostAction");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> FileLoadTime {
            get {
                return this.fileLoadTimeField;
            }
            set {
                this.fileLoadTimeField = value;
                this.RaisePropertyChanged("FileLoadTime");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> TaskProcessId {
            get {
                return this.taskProcessIdField;
            }
            set {
                this.taskProcessIdField = value;
                this.RaisePropertyChanged("TaskProcessId");
            }
        }
        
        public string LogFile {
            get {
                return this.logFileField;
            }
            set {
                this.logFileField = value;
                this.RaisePropertyChanged("LogFile");
            }
        }
        
        public string[] OutputFiles {
            get {
                return this.outputFilesField;
            }
            set {
                this.outputFilesField = value;
                this.RaisePropertyChanged("OutputFiles");
            }
        }
        
        public int[] ChildTasks {
            get {
                return this.childTasksField;
            }
            set {
                this.childTasksField = value;
                this.RaisePropertyChanged("ChildTasks");
            }
        }
        
        public WebTaskParameter[] TaskParameters {
            get {
                return this.taskParametersField;
            }
            set {
                this.taskParametersField = value;
                this.RaisePropertyChanged("TaskParameters");
            }
        }
        
        public WebTaskEventLog[] Logs {
            get {
                return this.logsField;
            }
            set {
                this.logsField = value;
                this.RaisePropertyChanged("Logs");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.Clarity.com/TaskService")]
    public class WebTaskParameter : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string nameField;
        
        private string valueField;
        
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
                this.RaisePropertyChanged("Name");
            }
        }
        
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
                this.RaisePropertyChanged("Value");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.Clarity.com/TaskService")]
    public class WebTaskEventLog : object, System.ComponentModel.INotifyPropertyChanged {
        
        private System.DateTime dateCreatedField;
        
        private string logEntryField;
        
        public System.DateTime DateCreated {
            get {
                return this.dateCreatedField;
            }
            set {
                this.dateCreatedField = value;
                this.RaisePropertyChanged("DateCreated");
            }
        }
        
        public string LogEntry {
            get {
                return this.logEntryField;
            }
            set {
                this.logEntryField = value;
                this.RaisePropertyChanged("LogEntry");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.Clarity.com/TaskService")]
    public class WebTaskPostAction : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string typeNameField;
        
        private WebTaskParameter[] parametersField;
        
        public string TypeName {
            get {
                return this.typeNameField;
            }
            set {
                this.typeNameField = value;
                this.RaisePropertyChanged("TypeName");
            }
        }
        
        public WebTaskParameter[] Parameters {
            get {
                return this.parametersField;
            }
            set {
                this.parametersField = value;
                this.RaisePropertyChanged("Parameters");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.Clarity.com/TaskService")]
    public class WebPaperSize : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string nameField;
        
        private double widthField;
        
        private double heightField;
        
        private string unitField;
        
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
                this.RaisePropertyChanged("Name");
            }
        }
        
        public double Width {
            get {
                return this.widthField;
            }
            set {
                this.widthField = value;
                this.RaisePropertyChanged("Width");
            }
        }
        
        public double Height {
            get {
                return this.heightField;
            }
            set {
                this.heightField = value;
                this.RaisePropertyChanged("Height");
            }
        }
        
        public string Unit {
            get {
                return this.unitField;
            }
            set {
                this.unitField = value;
                this.RaisePropertyChanged("Unit");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.Clarity.com/TaskService")]
    public class WebTaskSchedule : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int idField;
        
        private string nameField;
        
        public int Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
                this.RaisePropertyChanged("Id");
            }
        }
        
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
                this.RaisePropertyChanged("Name");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
#pragma warning restore 1591
