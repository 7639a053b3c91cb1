#pragma warning disable 1591

namespace Clarity.DistributedTasks.HealthServices {
    using System.ServiceModel;
    using System.Diagnostics;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.Clarity.com/ServerHealth")]
    public class WebMetric : object, System.ComponentModel.INotifyPropertyChanged {
        private string nameField;
        
        private float valueField;

        private string guidanceField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
                this.RaisePropertyChanged("Name");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public float Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
                this.RaisePropertyChanged("Value");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string Guidance {
            get {
                return this.guidanceField;
            }
            set {
                this.guidanceField = value;
                this.RaisePropertyChanged("Guidance");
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.Clarity.com/ServerHealth")]
    public class ClarityServiceHeader : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string userNameField;
        
        private string tokenField;
        
        private string machineNameField;
        
        private System.Xml.XmlAttribute[] anyAttrField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string UserName {
            get {
                return this.userNameField;
            }
            set {
                this.userNameField = value;
                this.RaisePropertyChanged("UserName");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Token {
            get {
                return this.tokenField;
            }
            set {
                this.tokenField = value;
                this.RaisePropertyChanged("Token");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string MachineName {
            get {
                return this.machineNameField;
            }
            set {
                this.machineNameField = value;
                this.RaisePropertyChanged("MachineName");
            }
        }
        
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr {
            get {
                return this.anyAttrField;
            }
            set {
                this.anyAttrField = value;
                this.RaisePropertyChanged("AnyAttr");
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.Clarity.com/ServerHealth")]
    public class RevitWarning : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int idField;
        
        private string guidField;

        private string typeField;

        private string nameField;
        
        private string descriptionField;

        private string revitSeverityField;

        private string claritySeverityField;

        private int encounteredField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
                this.RaisePropertyChanged("Id");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Guid {
            get {
                return this.guidField;
            }
            set {
                this.guidField = value;
                this.RaisePropertyChanged("Guid");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
                this.RaisePropertyChanged("Type");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
                this.RaisePropertyChanged("Name");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
                this.RaisePropertyChanged("Description");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string RevitSeverity {
            get {
                return this.revitSeverityField;
            }
            set {
                this.revitSeverityField = value;
                this.RaisePropertyChanged("RevitSeverity");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string ClaritySeverity {
            get {
                return this.claritySeverityField;
            }
            set {
                this.claritySeverityField = value;
                this.RaisePropertyChanged("ClaritySeverity");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public int Encountered {
            get {
                return this.encounteredField;
            }
            set {
                this.encounteredField = value;
                this.RaisePropertyChanged("Encountered");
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
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RevitWarningEncountered", WrapperNamespace="http://www.Clarity.com/ServerHealth", IsWrapped=true)]
    internal class RevitWarningEncounteredRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.Clarity.com/ServerHealth")]
        public Clarity.DistributedTasks.HealthServices.ClarityServiceHeader ClarityServiceHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.Clarity.com/ServerHealth", Order=0)]
        public Clarity.DistributedTasks.HealthServices.RevitWarning warning;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.Clarity.com/ServerHealth", Order=1)]
        public int addToEncountered;
        
        public RevitWarningEncounteredRequest() {
        }
        
        public RevitWarningEncounteredRequest(Clarity.DistributedTasks.HealthServices.ClarityServiceHeader ClarityServiceHeader, Clarity.DistributedTasks.HealthServices.RevitWarning warning, int addToEncountered) {
            this.ClarityServiceHeader = ClarityServiceHeader;
            this.warning = warning;
            this.addToEncountered = addToEncountered;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    internal class HealthServicesSoapClient : System.ServiceModel.ClientBase<HealthServicesSoap>, HealthServicesSoap {
        
        /// <summary>
        /// Initializes a new instance of the <see cref="HealthServicesSoapClient"/> class.
        /// </summary>
        public HealthServicesSoapClient() {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="HealthServicesSoapClient"/> class.
        /// </summary>
        /// <param name="endpointConfigurationName">The endpoint configuration name.</param>
        public HealthServicesSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="HealthServicesSoapClient"/> class.
        /// </summary>
        /// <param name="endpointConfigurationName">The endpoint configuration name.</param>
        /// <param name="remoteAddress">The remote address.</param>
        public HealthServicesSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="HealthServicesSoapClient"/> class.
        /// </summary>
        /// <param name="endpointConfigurationName">The endpoint configuration name.</param>
        /// <param name="remoteAddress">The remote address.</param>
        public HealthServicesSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="HealthServicesSoapClient"/> class.
        /// </summary>
        /// <param name="binding">The binding.</param>
        /// <param name="remoteAddress">The remote address.</param>
        public HealthServicesSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        /// <summary>
        /// Method is for internal use only.
        /// </summary>
        /// <param name="machineName">Name of the machine.</param>
        /// <param name="externalIpAddress">The external ip address.</param>
        /// <param name="internalIpAddress">The internal ip address.</param>
        public void TrackLocalServer(string machineName, string externalIpAddress, string internalIpAddress) {
            base.Channel.TrackLocalServer(machineName, externalIpAddress, internalIpAddress);
        }
        
        /// <summary>
        /// Called by the content service to track server health stats
        /// </summary>
        /// <param name="certificateName">Name of the certificate.</param>
        /// <param name="diagnostics">The diagnostics.</param>
        public bool TrackServerHealth(string certificateName, Diagnostic[] diagnostics) {
            return base.Channel.TrackServerHealth(certificateName, diagnostics);
        }
        
        /// <summary>
        /// Tracks the Revit Metrics
        /// </summary>
        /// <param name="revitUsername">Revit User</param>
        /// <param name="modelIdentifier">Model; GUID</param>
        /// <param name="accelerator">Name of accelerator</param>
        public bool TrackRevitPerformance(string revitUsername, string modelIdentifier, string revitVersion, string operation, string fromMachine, string accelerator, long fileSize, float duration, System.DateTime dateCreated) {
            return base.Channel.TrackRevitPerformance(revitUsername, modelIdentifier, revitVersion, operation, fromMachine, accelerator, fileSize, duration, dateCreated);
        }
        
        /// <summary>
        /// Tracks a custom Revit Metric using the standard summary data
        /// </summary>
        /// <param name="revitUsername">Name of the revit username.</param>
        /// <param name="modelIdentifier">The model identifier.</param>
        /// <param name="revitVersion">The revit version.</param>
        /// <param name="operation">The operation.</param>
        /// <param name="fromMachine">From machine.</param>
        /// <param name="accelerator">The accelerator.</param>
        /// <param name="fileSize">Size of the file.</param>
        /// <param name="metric">The metric.</param>
        /// <param name="dateCreated">The date created.</param>
        public bool TrackRevitMetric(string revitUsername, string modelIdentifier, string revitVersion, string operation, string fromMachine, string accelerator, long fileSize, float metric, System.DateTime dateCreated) {
            return base.Channel.TrackRevitMetric(revitUsername, modelIdentifier, revitVersion, operation, fromMachine, accelerator, fileSize, metric, dateCreated);
        }
        
        /// <summary>
        /// Tracks Revit custom metrics using the standard summary data
        /// </summary>
        /// <param name="revitUsername">Name of the revit username.</param>
        /// <param name="modelIdentifier">The model identifier.</param>
        /// <param name="revitVersion">The revit version.</param>
        /// <param name="operations">The operations.</param>
        /// <param name="fromMachine">From machine.</param>
        /// <param name="accelerator">The accelerator.</param>
        /// <param name="fileSize">Size of the file.</param>
        /// <param name="metrics">The metrics.</param>
        /// <param name="dateCreated">The date created.</param>
        public bool TrackRevitMetrics(string revitUsername, string modelIdentifier, string revitVersion, string[] operations, string fromMachine, string accelerator, long fileSize, float[] metrics, System.DateTime dateCreated) {
            return base.Channel.TrackRevitMetrics(revitUsername, modelIdentifier, revitVersion, operations, fromMachine, accelerator, fileSize, metrics, dateCreated);
        }
        
        /// <summary>
        /// Method tracks the AutoCAD Metrics
        /// </summary>
        /// <param name="revitUsername">Revit User</param>
        /// <param name="modelIdentifier">Model; GUID</param>
        /// <param name="revitVersion">AutoCAD Version</param>
        /// <param name="operation">Locate, Open, Publish, Refresh, SaveAs, Save.</param>
        /// <param name="fromMachine">The machine name of the operation source.</param>
        /// <param name="accelerator">Name of accelerator - can be null.</param>
        /// <param name="fileSize">The original (DWG) file size in bytes.</param>
        /// <param name="duration">The duration to complete the operation - seconds.</param>
        /// <param name="dateCreated">The date/time the operation was performed.</param>
        /// <returns>
        ///   <c>true</c> if the API succeeds, otherwise <c>false</c>.
        /// </returns>
        public bool TrackAutoCADPerformance(string revitUsername, string modelIdentifier, string revitVersion, string operation, string fromMachine, string accelerator, long fileSize, float duration, System.DateTime dateCreated) {
            return base.Channel.TrackAutoCADPerformance(revitUsername, modelIdentifier, revitVersion, operation, fromMachine, accelerator, fileSize, duration, dateCreated);
        }

        /// <summary>
        /// Method tracks a custom AutoCAD metric using the standard summary data
        /// </summary>
        /// <param name="revitUsername">Name of the revit username.</param>
        /// <param name="modelIdentifier">The model identifier.</param>
        /// <param name="revitVersion">The revit version.</param>
        /// <param name="operation">The operation.</param>
        /// <param name="fromMachine">From machine.</param>
        /// <param name="accelerator">The accelerator.</param>
        /// <param name="fileSize">Size of the file.</param>
        /// <param name="metric">The metric.</param>
        /// <param name="dateCreated">The date created.</param>
        public bool TrackAutoCADMetric(string revitUsername, string modelIdentifier, string revitVersion, string operation, string fromMachine, string accelerator, long fileSize, float metric, System.DateTime dateCreated) {
            return base.Channel.TrackAutoCADMetric(revitUsername, modelIdentifier, revitVersion, operation, fromMachine, accelerator, fileSize, metric, dateCreated);
        }
        
        /// <summary>
        /// Tracks AutoCAD custom metrics using the standard summary data
        /// </summary>
        /// <param name="revitUsername">Name of the revit username.</param>
        /// <param name="modelIdentifier">The model identifier.</param>
        /// <param name="revitVersion">The revit version.</param>
        /// <param name="operations">The operations.</param>
        /// <param name="fromMachine">From machine.</param>
        /// <param name="accelerator">The accelerator.</param>
        /// <param name="fileSize">Size of the file.</param>
        /// <param name="metrics">The metrics.</param>
        /// <param name="dateCreated">The date created.</param>
        public bool TrackAutoCADMetrics(string revitUsername, string modelIdentifier, string revitVersion, string[] operations, string fromMachine, string accelerator, long fileSize, float[] metrics, System.DateTime dateCreated) {
            return base.Channel.TrackAutoCADMetrics(revitUsername, modelIdentifier, revitVersion, operations, fromMachine, accelerator, fileSize, metrics, dateCreated);
        }
        
        /// <summary>
        /// Revit warnings encountered.
        /// </summary>
        /// <param name="request">The request.</param>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RevitWarningEncounteredResponse HealthServicesSoap.RevitWarningEncountered(RevitWarningEncounteredRequest request) {
            return base.Channel.RevitWarningEncountered(request);
        }
        
        /// <summary>
        /// Track an additional occurance of a unique Revit Warning.
        /// </summary>
        /// <param name="ClarityServiceHeader">The clarity service header.</param>
        /// <param name="warning">The warning.</param>
        /// <param name="addToEncountered">The add to encountered.</param>
        public void RevitWarningEncountered(Clarity.DistributedTasks.HealthServices.ClarityServiceHeader ClarityServiceHeader, Clarity.DistributedTasks.HealthServices.RevitWarning warning, int addToEncountered) {
            RevitWarningEncounteredRequest inValue = new RevitWarningEncounteredRequest();
            inValue.ClarityServiceHeader = ClarityServiceHeader;
            inValue.warning = warning;
            inValue.addToEncountered = addToEncountered;
            ((HealthServicesSoap)(this)).RevitWarningEncountered(inValue);
        }
        
        /// <summary>
        /// Gets the revit warnings.
        /// </summary>
        /// <param name="request">The request.</param>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetRevitWarningsResponse HealthServicesSoap.GetRevitWarnings(GetRevitWarningsRequest request) {
            return base.Channel.GetRevitWarnings(request);
        }
        
        /// <summary>
        /// Gets the list of unique Revit Warnings encountered by users.
        /// </summary>
        /// <param name="ClarityServiceHeader">The clarity service header.</param>
        public Clarity.DistributedTasks.HealthServices.RevitWarning[] GetRevitWarnings(Clarity.DistributedTasks.HealthServices.ClarityServiceHeader ClarityServiceHeader) {
            GetRevitWarningsRequest inValue = new GetRevitWarningsRequest();
            inValue.ClarityServiceHeader = ClarityServiceHeader;
            GetRevitWarningsResponse retVal = ((HealthServicesSoap)(this)).GetRevitWarnings(inValue);
            return retVal.GetRevitWarningsResult;
        }
        
        /// <summary>
        /// Refreshes the model metics summary.
        /// </summary>
        /// <param name="request">The request.</param>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RefreshModelMeticsSummaryResponse HealthServicesSoap.RefreshModelMeticsSummary(RefreshModelMeticsSummaryRequest request) {
            return base.Channel.RefreshModelMeticsSummary(request);
        }

        /// <summary>
        /// Refreshes the model metrics summary (Internal Use Only)
        /// </summary>
        /// <param name="ClarityServiceHeader">The clarity service header - must be a machine, not user.</param>
        public void RefreshModelMeticsSummary(Clarity.DistributedTasks.HealthServices.ClarityServiceHeader ClarityServiceHeader) {
            RefreshModelMeticsSummaryRequest inValue = new RefreshModelMeticsSummaryRequest();
            inValue.ClarityServiceHeader = ClarityServiceHeader;
            ((HealthServicesSoap)(this)).RefreshModelMeticsSummary(inValue);
        }
        
        /// <summary>
        /// Method returns model metric data for display in the Server Manager's Member Metrics tab
        /// </summary>
        /// <param name="modelId">Model UID</param>
        /// <param name="withGuidanceOnly">Return only metrics that have guidance (improvement actions).</param>
        /// <returns>List Metrics with guidance</returns>
        public Clarity.DistributedTasks.HealthServices.WebMetric[] GetModelMetrics(string modelId, bool withGuidanceOnly) {
            return base.Channel.GetModelMetrics(modelId, withGuidanceOnly);
        }
    }
}
#pragma warning restore 1591
