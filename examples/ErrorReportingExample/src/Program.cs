/*
 * Sends one error report and one feedback message to a SOAP error reporting service at the given
 * endpoint URL and prints the case id returned by each call. The error comes from an exception
 * that is really thrown, so its message and stack trace are real. On success the client is closed.
 * On any failure it is aborted and the program returns 2.
 */
using System;
using System.ServiceModel;
using ClaritySOAP.CERService;

namespace ClaritySOAP.ErrorReportingExample
{
    /// <summary>
    /// Example of the 005 error reporting client: reports an error (from a real exception) and sends
    /// feedback to the error reporting service, printing the case each call was given.
    /// Usage: ErrorReportingExample.exe ENDPOINT-URL [MESSAGE]
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("Usage: ErrorReportingExample.exe ENDPOINT-URL [MESSAGE]");
                return 1;
            }
            string message = args.Length > 1 ? args[1] : "The upload was slow";
            // The version of this example's own assembly is sent with both calls.
            string appVersion = typeof(Program).Assembly.GetName().Version.ToString();

            var client = new CustomerErrorReportingSoapClient(new BasicHttpBinding(), new EndpointAddress(args[0]));
            try
            {
                Exception error = null;
                try
                {
                    // The file name is a fresh GUID in the temp folder, so the file is not there
                    // and ReadAllText throws. Because the exception is actually thrown, its
                    // StackTrace is filled in.
                    System.IO.File.ReadAllText(System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid() + ".rvt"));
                }
                catch (Exception ex)
                {
                    error = ex;
                }

                // SenderEmail is the user name and machine name joined by "@", not a real mail
                // address.
                string errorCase = client.ReportError(new ErrorData
                {
                    AppName = "ErrorReportingExample",
                    AppVersion = appVersion,
                    SenderEmail = Environment.UserName + "@" + Environment.MachineName,
                    ErrorMessage = error.Message,
                    StackTrace = error.StackTrace
                });
                Console.WriteLine("ReportError(" + error.GetType().Name + ") => case " + errorCase);

                // The feedback uses the same identity string, adds the OS version, and is always
                // sent as a Suggestion carrying the message (the second argument or the default
                // text).
                string feedbackCase = client.SendFeedback("ErrorReportingExample", appVersion, Environment.UserName + "@" + Environment.MachineName,
                                                          Environment.OSVersion.ToString(), FeedbackTypeEnum.Suggestion, message);
                Console.WriteLine("SendFeedback(Suggestion, \"" + message + "\") => case " + feedbackCase);
                // Close shuts the channel down gracefully and is only reached when both calls
                // succeed.
                client.Close();
                return 0;
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("Error reporting failed: " + ex.Message);
                // Abort is used here because Close on a faulted WCF channel throws again. Abort
                // tears the channel down without throwing.
                client.Abort();
                return 2;
            }
        }
    }
}
