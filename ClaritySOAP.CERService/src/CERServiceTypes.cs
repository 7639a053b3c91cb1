namespace ClaritySOAP.CERService
{
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class ReportErrorRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ReportError", Namespace="http://www.errorreports.example/webservices/20090601", Order=0)]
        public ClaritySOAP.CERService.ReportErrorRequestBody Body;
        
        public ReportErrorRequest()
        {
        }
        
        public ReportErrorRequest(ClaritySOAP.CERService.ReportErrorRequestBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.errorreports.example/webservices/20090601")]
    public class ReportErrorRequestBody
    {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public ClaritySOAP.CERService.ErrorData Data;
        
        public ReportErrorRequestBody()
        {
        }
        
        public ReportErrorRequestBody(ClaritySOAP.CERService.ErrorData Data)
        {
            this.Data = Data;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class ReportErrorResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ReportErrorResponse", Namespace="http://www.errorreports.example/webservices/20090601", Order=0)]
        public ClaritySOAP.CERService.ReportErrorResponseBody Body;
        
        public ReportErrorResponse()
        {
        }
        
        public ReportErrorResponse(ClaritySOAP.CERService.ReportErrorResponseBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.errorreports.example/webservices/20090601")]
    public class ReportErrorResponseBody
    {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string ReportErrorResult;
        
        public ReportErrorResponseBody()
        {
        }
        
        public ReportErrorResponseBody(string ReportErrorResult)
        {
            this.ReportErrorResult = ReportErrorResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class SendFeedbackRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SendFeedback", Namespace="http://www.errorreports.example/webservices/20090601", Order=0)]
        public ClaritySOAP.CERService.SendFeedbackRequestBody Body;
        
        public SendFeedbackRequest()
        {
        }
        
        public SendFeedbackRequest(ClaritySOAP.CERService.SendFeedbackRequestBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class SendFeedbackResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SendFeedbackResponse", Namespace="http://www.errorreports.example/webservices/20090601", Order=0)]
        public ClaritySOAP.CERService.SendFeedbackResponseBody Body;
        
        public SendFeedbackResponse()
        {
        }
        
        public SendFeedbackResponse(ClaritySOAP.CERService.SendFeedbackResponseBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.errorreports.example/webservices/20090601")]
    public class SendFeedbackResponseBody
    {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string SendFeedbackResult;
        
        public SendFeedbackResponseBody()
        {
        }
        
        public SendFeedbackResponseBody(string SendFeedbackResult)
        {
            this.SendFeedbackResult = SendFeedbackResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class SendDiagnosticsRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SendDiagnostics", Namespace="http://www.errorreports.example/webservices/20090601", Order=0)]
        public ClaritySOAP.CERService.SendDiagnosticsRequestBody Body;
        
        public SendDiagnosticsRequest()
        {
        }
        
        public SendDiagnosticsRequest(ClaritySOAP.CERService.SendDiagnosticsRequestBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class SendDiagnosticsResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SendDiagnosticsResponse", Namespace="http://www.errorreports.example/webservices/20090601", Order=0)]
        public ClaritySOAP.CERService.SendDiagnosticsResponseBody Body;
        
        public SendDiagnosticsResponse()
        {
        }
        
        public SendDiagnosticsResponse(ClaritySOAP.CERService.SendDiagnosticsResponseBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.errorreports.example/webservices/20090601")]
    public class SendDiagnosticsResponseBody
    {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string SendDiagnosticsResult;
        
        public SendDiagnosticsResponseBody()
        {
        }
        
        public SendDiagnosticsResponseBody(string SendDiagnosticsResult)
        {
            this.SendDiagnosticsResult = SendDiagnosticsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ErrorData", Namespace="http://www.errorreports.example/webservices/20090601")]
    public class ErrorData
    {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string AppName;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string AppVersion;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string SenderEmail;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string ErrorMessage;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string StackTrace;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="FeedbackTypeEnum", Namespace="http://www.errorreports.example/webservices/20090601")]
    public enum FeedbackTypeEnum : int
    {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Comment = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Suggestion = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Problem = 2,
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="ArrayOfString", Namespace="http://www.errorreports.example/webservices/20090601", ItemName="string")]
    public class ArrayOfString : System.Collections.Generic.List<string>
    {
    }
}
