#pragma warning disable 1591

namespace Clarity.DistributedTasks.ContentService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.Clarity.com/ContentService")]
    public class WebContent : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string nameField;
        
        private string fullPathField;
        
        private string categoryField;
        
        private int categoryIdField;
        
        private string documentVersionField;
        
        private long fileSizeField;
        
        private int fileChecksumField;
        
        private int numSavesField;
        
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
                this.RaisePropertyChanged("Name");
            }
        }
        
        public string FullPath {
            get {
                return this.fullPathField;
            }
            set {
                this.fullPathField = value;
                this.RaisePropertyChanged("FullPath");
            }
        }
        
        public string Category {
            get {
                return this.categoryField;
            }
            set {
                this.categoryField = value;
                this.RaisePropertyChanged("Category");
            }
        }
        
        public int CategoryId {
            get {
                return this.categoryIdField;
            }
            set {
                this.categoryIdField = value;
                this.RaisePropertyChanged("CategoryId");
            }
        }
        
        public string DocumentVersion {
            get {
                return this.documentVersionField;
            }
            set {
                this.documentVersionField = value;
                this.RaisePropertyChanged("DocumentVersion");
            }
        }
        
        public long FileSize {
            get {
                return this.fileSizeField;
            }
            set {
                this.fileSizeField = value;
                this.RaisePropertyChanged("FileSize");
            }
        }
        
        public int FileChecksum {
            get {
                return this.fileChecksumField;
            }
            set {
                this.fileChecksumField = value;
                this.RaisePropertyChanged("FileChecksum");
            }
        }
        
        public int NumSaves {
            get {
                return this.numSavesField;
            }
            set {
                this.numSavesField = value;
                this.RaisePropertyChanged("NumSaves");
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAllCorpContent", WrapperNamespace="http://www.Clarity.com/ContentService", IsWrapped=true)]
    internal class GetAllCorpContentRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.Clarity.com/ContentService")]
        public Clarity.DistributedTasks.ContentService.ClarityServiceHeader ClarityServiceHeader;
        
        public GetAllCorpContentRequest() {
        }
        
        public GetAllCorpContentRequest(Clarity.DistributedTasks.ContentService.ClarityServiceHeader ClarityServiceHeader) {
            this.ClarityServiceHeader = ClarityServiceHeader;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAllCorpContentResponse", WrapperNamespace="http://www.Clarity.com/ContentService", IsWrapped=true)]
    internal class GetAllCorpContentResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.Clarity.com/ContentService", Order=0)]
        public Clarity.DistributedTasks.ContentService.WebContent[] GetAllCorpContentResult;
        
        public GetAllCorpContentResponse() {
        }
        
        public GetAllCorpContentResponse(Clarity.DistributedTasks.ContentService.WebContent[] GetAllCorpContentResult) {
            this.GetAllCorpContentResult = GetAllCorpContentResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ReIndexContent", WrapperNamespace="http://www.Clarity.com/ContentService", IsWrapped=true)]
    internal class ReIndexContentRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.Clarity.com/ContentService")]
        public Clarity.DistributedTasks.ContentService.ClarityServiceHeader ClarityServiceHeader;
        
        public ReIndexContentRequest() {
        }
        
        public ReIndexContentRequest(Clarity.DistributedTasks.ContentService.ClarityServiceHeader ClarityServiceHeader) {
            this.ClarityServiceHeader = ClarityServiceHeader;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ReIndexContentResponse", WrapperNamespace="http://www.Clarity.com/ContentService", IsWrapped=true)]
    internal class ReIndexContentResponse {
        
        public ReIndexContentResponse() {
        }
    }
}
#pragma warning restore 1591
