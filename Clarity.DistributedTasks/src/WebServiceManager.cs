using System;
using System.Net.Http;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.ServiceModel;
using System.Threading;
using System.Threading.Tasks;
using Clarity.Tasks.Helpers;
using log4net;

namespace Clarity.DistributedTasks
{
    /// <summary>
    /// Base of the managers that talk to the central server: holds the service token and
    /// calls the web service methods with retries.
    /// </summary>
    public class WebServiceManager
    {
        protected static ILog _log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        protected string _token;
        protected int _recentExceptions = 0;
        protected HttpClient _HttpClient;

        public WebServiceManager()
        {
            _HttpClient = HttpClientFactory.Create(new ServiceTokenHandler());
        }

        /// <summary>
        /// Calls the web service method, retrying up to tries times waitMs apart. An expired service token
        /// is regenerated (and handed to the call in place of the old one) without using up a try.
        /// </summary>
        protected object attemptCallWithRetry(int tries, int waitMs, Delegate call, params object[] args)
        {
            var expiredTokens = 0;
            while (true)
            {
                try
                {
                    return call.DynamicInvoke(args);
                }
                catch (Exception ex)
                {
                    var inner = (ex is TargetInvocationException && ex.InnerException != null) ? ex.InnerException : ex;
                    _recentExceptions++;

                    if (isAnExpiredTokenException(inner) && expiredTokens < 3)
                    {
                        handleExpiredToken(expiredTokens++, args);
                        continue;
                    }

                    tries--;
                    if (tries <= 0)
                    {
                        _log.Error("Giving up on " + call.Method.Name + " after retries.", inner);
                        ExceptionDispatchInfo.Capture(inner).Throw();
                    }

                    _log.Warn("Error calling " + call.Method.Name + ": " + inner.GetType().Name + ": " + inner.Message + ". Retrying...");
                    Thread.Sleep(waitMs);
                }
            }
        }

        private void handleExpiredToken(int expiredTokenCount, object[] args)
        {
            _log.Info("Our token has expired. Regenerating and Retrying...");

            var old = _token;
            if (expiredTokenCount == 0)
                _token = SecurityHelper.GenerateServiceToken();
            if (expiredTokenCount == 1)
            {
                _log.Info("Second retry: perhaps the clocks are not synchronized?");
                _token = SecurityHelper.GenerateServiceToken(+1);
            }
            if (expiredTokenCount == 2)
            {
                _log.Info("Third retry: perhaps the clocks are not synchronized still?");
                _token = SecurityHelper.GenerateServiceToken(-1);
            }

            // the service token is always the first argument of the web service calls
            if (args != null && args.Length > 0 && args[0] is string && (string)args[0] == old)
                args[0] = _token;
        }

        private static bool isAnExpiredTokenException(Exception ex)
        {
            if (ex is FaultException && ex.Message.ToUpper().Contains("INVALID SERVICE TOKEN"))
                return true;

            if (ex.InnerException != null)
                return isAnExpiredTokenException(ex.InnerException);

            return false;
        }

        /// <summary>
        /// Sends the service token with every REST request made through _HttpClient
        /// </summary>
        private class ServiceTokenHandler : DelegatingHandler
        {
            protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
            {
                if (!request.Headers.Contains("Token"))
                    request.Headers.Add("Token", SecurityHelper.GenerateServiceToken());
                return base.SendAsync(request, cancellationToken);
            }
        }
    }
}
