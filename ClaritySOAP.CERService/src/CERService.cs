namespace ClaritySOAP.CERService
{
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.ServiceModel;
    using System.Runtime.Serialization;
    using System.Threading.Tasks;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.errorreports.example/webservices/20090601")]
    public class SendFeedbackRequestBody
    {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string AppName;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string AppVersion;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string SenderEmail;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string SenderInfo;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public ClaritySOAP.CERService.FeedbackTypeEnum FeedbackType;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string Message;
        
        public SendFeedbackRequestBody()
        {
        }
        
        public SendFeedbackRequestBody(string AppName, string AppVersion, string SenderEmail, string SenderInfo, ClaritySOAP.CERService.FeedbackTypeEnum FeedbackType, string Message)
        {
            this.AppName = AppName;
            this.AppVersion = AppVersion;
            this.SenderEmail = SenderEmail;
            this.SenderInfo = SenderInfo;
            this.FeedbackType = FeedbackType;
            this.Message = Message;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.errorreports.example/webservices/20090601")]
    public class SendDiagnosticsRequestBody
    {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string AppName;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string AppVersion;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string SenderEmail;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string DeliverTo;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string ExistingCase;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string ProblemDescription;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public ArrayOfString OtherKeywords;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public ArrayOfString OtherValues;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        public string DiagnosticInfo;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
        public byte[] UploadedFile;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=10)]
        public string UploadFileName;
        
        public SendDiagnosticsRequestBody()
        {
        }
        
        public SendDiagnosticsRequestBody(string AppName, string AppVersion, string SenderEmail, string DeliverTo, string ExistingCase, string ProblemDescription, ArrayOfString OtherKeywords, ArrayOfString OtherValues, string DiagnosticInfo, byte[] UploadedFile, string UploadFileName)
        {
            this.AppName = AppName;
            this.AppVersion = AppVersion;
            this.SenderEmail = SenderEmail;
            this.DeliverTo = DeliverTo;
            this.ExistingCase = ExistingCase;
            this.ProblemDescription = ProblemDescription;
            this.OtherKeywords = OtherKeywords;
            this.OtherValues = OtherValues;
            this.DiagnosticInfo = DiagnosticInfo;
            this.UploadedFile = UploadedFile;
            this.UploadFileName = UploadFileName;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class CustomerErrorReportingSoapClient : System.ServiceModel.ClientBase<CustomerErrorReportingSoap>, CustomerErrorReportingSoap
    {
        public CustomerErrorReportingSoapClient()
        {
        }

        public CustomerErrorReportingSoapClient(string endpointConfigurationName) :
            base(endpointConfigurationName)
        {
        }

        public CustomerErrorReportingSoapClient(string endpointConfigurationName, string remoteAddress) :
            base(endpointConfigurationName, remoteAddress)
        {
        }

        public CustomerErrorReportingSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) :
            base(endpointConfigurationName, remoteAddress)
        {
        }

        public CustomerErrorReportingSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
            base(binding, remoteAddress)
        {
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ReportErrorResponse CustomerErrorReportingSoap.ReportError(ReportErrorRequest request)
        {
            return base.Channel.ReportError(request);
        }

        public string ReportError(ErrorData Data)
        {
            ReportErrorRequest inValue = new ReportErrorRequest();
            inValue.Body = new ReportErrorRequestBody();
            inValue.Body.Data = Data;
            ReportErrorResponse retVal = ((CustomerErrorReportingSoap)(this)).ReportError(inValue);
            return retVal.Body.ReportErrorResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ReportErrorResponse> CustomerErrorReportingSoap.ReportErrorAsync(ReportErrorRequest request)
        {
            return base.Channel.ReportErrorAsync(request);
        }

        public System.Threading.Tasks.Task<ReportErrorResponse> ReportErrorAsync(ErrorData Data)
        {
            ReportErrorRequest inValue = new ReportErrorRequest();
            inValue.Body = new ReportErrorRequestBody();
            inValue.Body.Data = Data;
            return ((CustomerErrorReportingSoap)(this)).ReportErrorAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SendFeedbackResponse CustomerErrorReportingSoap.SendFeedback(SendFeedbackRequest request)
        {
            return base.Channel.SendFeedback(request);
        }

        public string SendFeedback(string AppName, string AppVersion, string SenderEmail, string SenderInfo, ClaritySOAP.CERService.FeedbackTypeEnum FeedbackType, string Message)
        {
            SendFeedbackRequest inValue = new SendFeedbackRequest();
            inValue.Body = new SendFeedbackRequestBody();
            inValue.Body.AppName = AppName;
            inValue.Body.AppVersion = AppVersion;
            inValue.Body.SenderEmail = SenderEmail;
            inValue.Body.SenderInfo = SenderInfo;
            inValue.Body.FeedbackType = FeedbackType;
            inValue.Body.Message = Message;
            SendFeedbackResponse retVal = ((CustomerErrorReportingSoap)(this)).SendFeedback(inValue);
            return retVal.Body.SendFeedbackResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SendFeedbackResponse> CustomerErrorReportingSoap.SendFeedbackAsync(SendFeedbackRequest request)
        {
            return base.Channel.SendFeedbackAsync(request);
        }

        public System.Threading.Tasks.Task<SendFeedbackResponse> SendFeedbackAsync(string AppName, string AppVersion, string SenderEmail, string SenderInfo, ClaritySOAP.CERService.FeedbackTypeEnum FeedbackType, string Message)
        {
            SendFeedbackRequest inValue = new SendFeedbackRequest();
            inValue.Body = new SendFeedbackRequestBody();
            inValue.Body.AppName = AppName;
            inValue.Body.AppVersion = AppVersion;
            inValue.Body.SenderEmail = SenderEmail;
            inValue.Body.SenderInfo = SenderInfo;
            inValue.Body.FeedbackType = FeedbackType;
            inValue.Body.Message = Message;
            return ((CustomerErrorReportingSoap)(this)).SendFeedbackAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SendDiagnosticsResponse CustomerErrorReportingSoap.SendDiagnostics(SendDiagnosticsRequest request)
        {
            return base.Channel.SendDiagnostics(request);
        }

        public string SendDiagnostics(string AppName, string AppVersion, string SenderEmail, string DeliverTo, string ExistingCase, string ProblemDescription, ArrayOfString OtherKeywords, ArrayOfString OtherValues, string DiagnosticInfo, byte[] UploadedFile, string UploadFileName)
        {
            SendDiagnosticsRequest inValue = new SendDiagnosticsRequest();
            inValue.Body = new SendDiagnosticsRequestBody();
            inValue.Body.AppName = AppName;
            inValue.Body.AppVersion = AppVersion;
            inValue.Body.SenderEmail = SenderEmail;
            inValue.Body.DeliverTo = DeliverTo;
            inValue.Body.ExistingCase = ExistingCase;
            inValue.Body.ProblemDescription = ProblemDescription;
            inValue.Body.OtherKeywords = OtherKeywords;
            inValue.Body.OtherValues = OtherValues;
            inValue.Body.DiagnosticInfo = DiagnosticInfo;
            inValue.Body.UploadedFile = UploadedFile;
            inValue.Body.UploadFileName = UploadFileName;
            SendDiagnosticsResponse retVal = ((CustomerErrorReportingSoap)(this)).SendDiagnostics(inValue);
            return retVal.Body.SendDiagnosticsResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SendDiagnosticsResponse> CustomerErrorReportingSoap.SendDiagnosticsAsync(SendDiagnosticsRequest request)
        {
            return base.Channel.SendDiagnosticsAsync(request);
        }

        public System.Threading.Tasks.Task<SendDiagnosticsResponse> SendDiagnosticsAsync(string AppName, string AppVersion, string SenderEmail, string DeliverTo, string ExistingCase, string ProblemDescription, ArrayOfString OtherKeywords, ArrayOfString OtherValues, string DiagnosticInfo, byte[] UploadedFile, string UploadFileName)
        {
            SendDiagnosticsRequest inValue = new SendDiagnosticsRequest();
            inValue.Body = new SendDiagnosticsRequestBody();
            inValue.Body.AppName = AppName;
            inValue.Body.AppVersion = AppVersion;
            inValue.Body.SenderEmail = SenderEmail;
            inValue.Body.DeliverTo = DeliverTo;
            inValue.Body.ExistingCase = ExistingCase;
            inValue.Body.ProblemDescription = ProblemDescription;
            inValue.Body.OtherKeywords = OtherKeywords;
            inValue.Body.OtherValues = OtherValues;
            inValue.Body.DiagnosticInfo = DiagnosticInfo;
            inValue.Body.UploadedFile = UploadedFile;
            inValue.Body.UploadFileName = UploadFileName;
            return ((CustomerErrorReportingSoap)(this)).SendDiagnosticsAsync(inValue);
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.errorreports.example/webservices/20090601", ConfigurationName="CERService.CustomerErrorReportingSoap")]
    public interface CustomerErrorReportingSoap
    {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.errorreports.example/webservices/20090601/ReportError", ReplyAction="*")]
        ReportErrorResponse ReportError(ReportErrorRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.errorreports.example/webservices/20090601/ReportError", ReplyAction="*")]
        System.Threading.Tasks.Task<ReportErrorResponse> ReportErrorAsync(ReportErrorRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.errorreports.example/webservices/20090601/SendFeedback", ReplyAction="*")]
        SendFeedbackResponse SendFeedback(SendFeedbackRequest request);
        [System.ServiceModel.OperationContractAttribute(Action="http://www.errorreports.example/webservices/20090601/SendFeedback", ReplyAction="*")]
        System.Threading.Tasks.Task<SendFeedbackResponse> SendFeedbackAsync(SendFeedbackRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.errorreports.example/webservices/20090601/SendDiagnostics", ReplyAction="*")]
        SendDiagnosticsResponse SendDiagnostics(SendDiagnosticsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.errorreports.example/webservices/20090601/SendDiagnostics", ReplyAction="*")]
        System.Threading.Tasks.Task<SendDiagnosticsResponse> SendDiagnosticsAsync(SendDiagnosticsRequest request);
    }
}
