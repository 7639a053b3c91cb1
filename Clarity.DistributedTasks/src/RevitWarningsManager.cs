/*
 * Fetches and updates Revit warning records through a health SOAP client. Every call carries a
 * header with the machine name, user name and sign-in token. The static factory looks up a stored
 * host config by server name, sets up FIPS from the server manifest and signs in. It then builds
 * the manager from the config's host name, security flag and user name plus the returned token.
 * Both public calls wrap a client method in a typed delegate and pass it, with an object array of
 * arguments, to the inherited attemptCallWithRetry using the values 3 and 100.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;

using Clarity.DistributedTasks.Proxies;
using Clarity.DistributedTasks.Helpers;

namespace Clarity.DistributedTasks
{
    /// <summary>
    /// Convenience object for loading single/multiple Revit warnings before shredding them to individual Revit Sessions.
    /// </summary>
    public class RevitWarningsManager : WebServiceManager
    {
        #region static-members

        static private log4net.ILog _Log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        #endregion

        #region data-members

        /// <summary>
        /// These delegate shapes match the client methods so they can be handed to the retry
        /// helper. The object array passed with them must list the arguments in the same order as
        /// these parameters.
        /// </summary>
        private delegate T[] OneCallWithHeaderGivesArray<T>(HealthServices.ClarityServiceHeader header);
        private delegate void OneCallWithHeaderObjAndInt<T>(HealthServices.ClarityServiceHeader header, T obj, int i1);

        private string _server;
        private string _user;

        HealthServices.HealthServicesSoapClient _client;

        #endregion

        #region construction

        public RevitWarningsManager(string server, bool secure, string user, string token)
        {
            _server = server;
            _client = ClientFactory.CreateHealth(server, secure);
            // _token is not declared in this class. It is set here from the sign-in result and
            // copied into every request header.
            _token = token;
            _user = user;
        }

        //log can be a nunit line or the log4net calls above.
        public static RevitWarningsManager GetRevitWarningsManager(string serverName, Action<string> log = null)
        {
            //try to get the config.
            var hconfig = HostConfig.GetHostConfig(serverName, m =>
            {
                // Each message goes both to log4net and, when given, to the caller's callback,
                // such as a test runner's output line.
                _Log.Info(m);
                log?.Invoke(m);
            });

            // A null config falls through to the exception at the end of the method.
            if (hconfig != null)
            {
                var sm = DistributedTasksFactory.GetSecurityManager(hconfig.HostName, hconfig.Secure,
                    TaskManagerConsts.TaskServerProcessingTypes.ClarityRevitTaskServer, null);
                //Setup FIPS..
                var fipsEnabled = sm.SetupFIPSFromServerManifest(hconfig.HostName, hconfig.Password, hconfig.Secure);

                // The sign-in takes the FIPS result from the previous step, so the manifest setup
                // has to run first.
                var tok = sm.SignIn(hconfig, fipsEnabled);
                // A null or empty token means the stored credentials were refused, so no manager
                // is built.
                if (string.IsNullOrEmpty(tok))
                    throw new SystemException("The Stored HostConfig appears to have incorrect credentials for " + hconfig.HostName);

                return new RevitWarningsManager(hconfig.HostName, hconfig.Secure, hconfig.UserName, tok);
            }

            throw new SystemException(string.Format("Unable to find HostConfig using Server Name {0} to create Revit Warnings Manager.", serverName));

        }

        #endregion

        #region public-functions

        public IList<RevitWarning> GetAllRevitWarnings()
        {
            var header = new HealthServices.ClarityServiceHeader() { MachineName = Environment.MachineName, UserName = _user, Token = _token };
            var delMethod = new OneCallWithHeaderGivesArray<HealthServices.RevitWarning>(_client.GetRevitWarnings);
            // `as` yields null when the call's result is not a RevitWarning array, and that case
            // is reported as no warnings returned.
            var warningsArray = attemptCallWithRetry(3, 100, delMethod, new object[] { header }) as HealthServices.RevitWarning[];
            if (warningsArray == null)
                throw new ApplicationException("No warnings returned!");
            var rc = new List<RevitWarning>();
            foreach (var w in warningsArray)
                rc.Add(new RevitWarning(w));
            return rc;
        }

        /// <summary>
        /// Sets this immediately... does not append it.
        /// </summary>
        /// <param name="w"></param>
        /// <param name="addEncountered"></param>
        public bool SetWarningEncountered(RevitWarning w, int addEncountered)
        {
            // The wrapper's inner service record is what gets sent. The count is passed as the
            // value to set, not as an increment to add.
            var reportedWarning = w.GetInternalWarning();
            var header = new HealthServices.ClarityServiceHeader() { MachineName = Environment.MachineName, UserName = _user, Token = _token };
            var delMethod = new OneCallWithHeaderObjAndInt<HealthServices.RevitWarning>(_client.RevitWarningEncountered);
            attemptCallWithRetry(3, 100, delMethod, new object[] { header, reportedWarning, addEncountered });
            // Returns true whenever the retried call does not throw. Any failure reaches the
            // caller as an exception instead of false.
            return true;
        }
        #endregion
    }
}
