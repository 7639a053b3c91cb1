namespace Clarity.DistributedTasks.ChangeRequestService {
    using System;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetActiveChangeRequests", WrapperNamespace="http://www.Clarity.com/ChangeRequests", IsWrapped=true)]
    internal class GetActiveChangeRequestsRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.Clarity.com/ChangeRequests")]
        public ClarityServiceHeader ClarityServiceHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.Clarity.com/ChangeRequests", Order=0)]
        public string projectIdentifier;
        
        public GetActiveChangeRequestsRequest() {
        }
        
        public GetActiveChangeRequestsRequest(ClarityServiceHeader ClarityServiceHeader, string projectIdentifier) {
            this.ClarityServiceHeader = ClarityServiceHeader;
            this.projectIdentifier = projectIdentifier;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetActiveChangeRequestsByProject", WrapperNamespace="http://www.Clarity.com/ChangeRequests", IsWrapped=true)]
    internal class GetActiveChangeRequestsByProjectRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.Clarity.com/ChangeRequests")]
        public ClarityServiceHeader ClarityServiceHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.Clarity.com/ChangeRequests", Order=0)]
        public string projectId;
        
        public GetActiveChangeRequestsByProjectRequest() {
        }
        
        public GetActiveChangeRequestsByProjectRequest(ClarityServiceHeader ClarityServiceHeader, string projectId) {
            this.ClarityServiceHeader = ClarityServiceHeader;
            this.projectId = projectId;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.Clarity.com/ChangeRequests")]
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.Clarity.com/ChangeRequests")]
    public class ChangeRequest : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string idField;
        
        private string groupIdField;
        
        private string projectNameField;
        
        private string elementNameField;
        
        private string categoryField;
        
        private string changeTypeField;
        
        private string roomUniqueIdField;
        
        private string uniqueIdField;
        
        private string parameterNameField;
        
        private string fromValueField;
        
        private string toValueField;
        
        private string commentField;
        
        private string emailField;
        
        private string firstnameField;
        
        private string lastnameField;
        
        private System.DateTime dateRequestedField;
        
        private string statusField;
        
        private string modelNameField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
                this.RaisePropertyChanged("Id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string GroupId {
            get {
                return this.groupIdField;
            }
            set {
                this.groupIdField = value;
                this.RaisePropertyChanged("GroupId");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string ProjectName {
            get {
                return this.projectNameField;
            }
            set {
                this.projectNameField = value;
                this.RaisePropertyChanged("ProjectName");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string ElementName {
            get {
                return this.elementNameField;
            }
            set {
                this.elementNameField = value;
                this.RaisePropertyChanged("ElementName");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string Category {
            get {
                return this.categoryField;
            }
            set {
                this.categoryField = value;
                this.RaisePropertyChanged("Category");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string ChangeType {
            get {
                return this.changeTypeField;
            }
            set {
                this.changeTypeField = value;
                this.RaisePropertyChanged("ChangeType");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string RoomUniqueId {
            get {
                return this.roomUniqueIdField;
            }
            set {
                this.roomUniqueIdField = value;
                this.RaisePropertyChanged("RoomUniqueId");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string UniqueId {
            get {
                return this.uniqueIdField;
            }
            set {
                this.uniqueIdField = value;
                this.RaisePropertyChanged("UniqueId");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string ParameterName {
            get {
                return this.parameterNameField;
            }
            set {
                this.parameterNameField = value;
                this.RaisePropertyChanged("ParameterName");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string FromValue {
            get {
                return this.fromValueField;
            }
            set {
                this.fromValueField = value;
                this.RaisePropertyChanged("FromValue");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string ToValue {
            get {
                return this.toValueField;
            }
            set {
                this.toValueField = value;
                this.RaisePropertyChanged("ToValue");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string Comment {
            get {
                return this.commentField;
            }
            set {
                this.commentField = value;
                this.RaisePropertyChanged("Comment");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string Email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
                this.RaisePropertyChanged("Email");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string Firstname {
            get {
                return this.firstnameField;
            }
            set {
                this.firstnameField = value;
                this.RaisePropertyChanged("Firstname");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string Lastname {
            get {
                return this.lastnameField;
            }
            set {
                this.lastnameField = value;
                this.RaisePropertyChanged("Lastname");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public System.DateTime DateRequested {
            get {
                return this.dateRequestedField;
            }
            set {
                this.dateRequestedField = value;
                this.RaisePropertyChanged("DateRequested");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public string Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
                this.RaisePropertyChanged("Status");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public string ModelName {
            get {
                return this.modelNameField;
            }
            set {
                this.modelNameField = value;
                this.RaisePropertyChanged("ModelName");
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
