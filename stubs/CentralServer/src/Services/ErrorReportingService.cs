// Stand-in for the error-reporting service (/Software/CustomerErrorReporting.asmx) that 005 calls.
using System;
using Newtonsoft.Json.Linq;

namespace CentralServer
{
    public static class ErrorReportingService
    {
        private const string Service = "CustomerErrorReporting";

        public static void Register( SoapDispatcher soap, ServerState state )
        {
            // ReportError(Data): keeps the report, answers its case id
            soap.Add( Service, "ReportError", c =>
            {
                var data = c.Child( "Data" );
                if ( data == null )
                    throw new SoapFault( "ReportError: no Data" );
                return Keep( state, "ErrorReports", JObject.FromObject( SoapCall.Fields( data ) ), null );
            } );

            soap.Add( Service, "SendFeedback", c =>
                Keep( state, "Feedback", JObject.FromObject( SoapCall.Fields( c.Body ) ), null ) );

            // SendDiagnostics: keeps the diagnostics and writes the attached file; answers the existing case or a new one
            soap.Add( Service, "SendDiagnostics", c =>
            {
                var rec = JObject.FromObject( SoapCall.Fields( c.Body ) );
                rec.Remove( "UploadedFile" );
                rec["OtherKeywords"] = new JArray( c.ListArg( "OtherKeywords" ) );
                rec["OtherValues"] = new JArray( c.ListArg( "OtherValues" ) );
                byte[] file = c.BytesArg( "UploadedFile" );
                if ( file != null )
                    rec["StoredFile"] = state.SaveFile( "Diagnostics", c.Arg( "UploadFileName" ) ?? "diagnostics.bin", file );
                return Keep( state, "Diagnostics", rec, c.Arg( "ExistingCase" ) );
            } );
        }

        private static string Keep( ServerState state, string kind, JObject rec, string caseId )
        {
            if ( string.IsNullOrEmpty( caseId ) )
                caseId = "CASE-" + state.NextId();
            rec["CaseId"] = caseId;
            rec["Received"] = DateTime.UtcNow;
            state.Add( kind, rec );
            return caseId;
        }
    }
}
