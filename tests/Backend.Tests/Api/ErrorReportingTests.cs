/*
 * Calls the CustomerErrorReporting SOAP service of a StandInServer through the generated client,
 * then checks what the server kept in its State. The constructor starts the server on a free port
 * with its own temp folder and points a basic HTTP binding at the .asmx endpoint; Dispose stops
 * it. The single test sends an error report, a feedback item and diagnostics tied to the report's
 * case id.
 */
using System;
using System.IO;
using System.Linq;
using System.ServiceModel;
using CentralServer;
using ClaritySOAP.CERService;
using Xunit;

namespace Backend.Tests.Api
{
    public class ErrorReportingTests : IDisposable
    {
        private readonly StandInServer _server = new StandInServer();
        private readonly CustomerErrorReportingSoapClient _client;

        public ErrorReportingTests()
        {
            _server.Start(StandInServer.FreePort(), null, Path.Combine(Path.GetTempPath(), "cer-" + Guid.NewGuid().ToString("N")));
            _client = new CustomerErrorReportingSoapClient(new BasicHttpBinding(),
                new EndpointAddress("http://" + _server.Host + "/Software/CustomerErrorReporting.asmx"));
        }

        public void Dispose()
        {
            _server.Stop();
        }

        [Fact]
        public void ReportFeedbackAndDiagnostics_AreStoredUnderTheirCase()
        {
            // ReportError returns a case id, which SendDiagnostics reuses further down.
            string caseId = _client.ReportError(new ErrorData { AppName = "TaskServer", AppVersion = "1.0", ErrorMessage = "Model not found", StackTrace = "at Open()" });
            string feedback = _client.SendFeedback("TaskServer", "1.0", "ops@example.org", "vm", FeedbackTypeEnum.Problem, "Slow upload");
            // Keys and values are sent as parallel ArrayOfString lists. The stored diagnostics
            // record keeps the values as OtherValues.
            var keys = new ArrayOfString { "Model" };
            var values = new ArrayOfString { "Tower.rvt" };
            _client.SendDiagnostics("TaskServer", "1.0", "ops@example.org", "support", caseId, "Crash on open",
                keys, values, "mono 6.8", new byte[] { 1, 2, 3 }, "log.zip");

            var report = _server.State.List("ErrorReports").Single();
            Assert.Equal(caseId, (string)report["CaseId"]);
            Assert.Equal("Model not found", (string)report["ErrorMessage"]);
            var fb = _server.State.List("Feedback").Single();
            Assert.Equal(feedback, (string)fb["CaseId"]);
            // The enum value is stored by its name.
            Assert.Equal("Problem", (string)fb["FeedbackType"]);
            var d = _server.State.List("Diagnostics").Single();
            Assert.Equal("Tower.rvt", (string)d["OtherValues"][0]);
            // The attached bytes are written to a file, and its path is stored as StoredFile.
            Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes((string)d["StoredFile"]));
        }
    }
}
