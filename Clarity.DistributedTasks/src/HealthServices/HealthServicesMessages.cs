#pragma warning disable 1591

namespace Clarity.DistributedTasks.HealthServices {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.Clarity.com/ServerHealth")]
    public class Diagnostic : object, System.ComponentModel.INotifyPropertyChanged {
        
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
    [System.ServiceModel.MessageContractAttribute(WrapperName="RevitWarningEncounteredResponse", WrapperNamespace="http://www.Clarity.com/ServerHealth", IsWrapped=true)]
    internal class RevitWarningEncounteredResponse {
        
        public RevitWarningEncounteredResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetRevitWarnings", WrapperNamespace="http://www.Clarity.com/ServerHealth", IsWrapped=true)]
    internal class GetRevitWarningsRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.Clarity.com/ServerHealth")]
        public Clarity.DistributedTasks.HealthServices.ClarityServiceHeader ClarityServiceHeader;
        
        public GetRevitWarningsRequest() {
        }
        
        public GetRevitWarningsRequest(Clarity.DistributedTasks.HealthServices.ClarityServiceHeader ClarityServiceHeader) {
            this.ClarityServiceHeader = ClarityServiceHeader;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetRevitWarningsResponse", WrapperNamespace="http://www.Clarity.com/ServerHealth", IsWrapped=true)]
    internal class GetRevitWarningsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.Clarity.com/ServerHealth", Order=0)]
        public Clarity.DistributedTasks.HealthServices.RevitWarning[] GetRevitWarningsResult;
        
        public GetRevitWarningsResponse() {
        }
        
        public GetRevitWarningsResponse(Clarity.DistributedTasks.HealthServices.RevitWarning[] GetRevitWarningsResult) {
            this.GetRevitWarningsResult = GetRevitWarningsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RefreshModelMeticsSummary", WrapperNamespace="http://www.Clarity.com/ServerHealth", IsWrapped=true)]
    internal class RefreshModelMeticsSummaryRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.Clarity.com/ServerHealth")]
        public Clarity.DistributedTasks.HealthServices.ClarityServiceHeader ClarityServiceHeader;
        
        public RefreshModelMeticsSummaryRequest() {
        }
        
        public RefreshModelMeticsSummaryRequest(Clarity.DistributedTasks.HealthServices.ClarityServiceHeader ClarityServiceHeader) {
            this.ClarityServiceHeader = ClarityServiceHeader;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RefreshModelMeticsSummaryResponse", WrapperNamespace="http://www.Clarity.com/ServerHealth", IsWrapped=true)]
    internal class RefreshModelMeticsSummaryResponse {
        
        public RefreshModelMeticsSummaryResponse() {
        }
    }
}
#pragma warning restore 1591
