/*
 * Uploads one file's bytes through the task service's asynchronous SOAP call and tracks the
 * outcome in Status. Start calls execute, which starts the upload and retries synchronous failures
 * after a pause. The client's UploadFileCompleted event then reaches the handler, which either
 * finishes or sends a failed result back into execute. _numRetries is the budget both paths share,
 * and handleExpiredToken swaps expired service tokens, on some expiries giving a retry back. A
 * final result always ends in cleanup, and giving up also raises OnCancelDownload.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using Clarity.DistributedTasks.TaskService;

namespace Clarity.DistributedTasks
{
    internal class AsyncFileUploadAction
    {
        private TaskService.TaskServiceSoapClient _service;
        private string _token;
        private string _filename;
        private TaskService.FileUploadDestination _destination;
        private string _location;
        private byte[] _contents;
        private string _uid;
        /// <summary>
        /// Attempts still allowed; execute's loop test takes one on every pass, including the pass
        /// that ends the loop.
        /// </summary>
        private int _numRetries = 0;
        private int _maxRetries = 0;
        private int _timeBetweenRetries = 0;
        /// <summary>
        /// Counts expired tokens over the action's whole life and is never reset;
        /// handleExpiredToken picks the next token by it, and past 15 both paths give up.
        /// </summary>
        private int _expiredTokenCount = 0;

        internal enum StatusEnum { NotStarted = 0, InProgress, Completed, Cancelled, Error }

        /// <summary>
        /// Raised only through cancelDownload, after execute gives up; a Cancelled or Completed
        /// result does not raise it.
        /// </summary>
        internal event CancelDownloadHandler OnCancelDownload;
        internal StatusEnum Status { get; private set; }

        /// <summary>
        /// Reads the whole file into memory here, so a missing file throws before any upload
        /// starts; the handler stays attached until cleanup.
        /// </summary>
        internal AsyncFileUploadAction(int maxRetries, int timeBetween, TaskService.TaskServiceSoapClient client, string filename, TaskService.FileUploadDestination destination, string location)
        {
            _service = client;
            _filename = filename;
            _token = Clarity.Tasks.Helpers.SecurityHelper.GenerateServiceToken();
            _destination = destination;
            _location = location;
            _timeBetweenRetries = timeBetween;
            _maxRetries = maxRetries;
            // With maxRetries 0 execute makes no attempt and goes straight to the error path.
            _numRetries = maxRetries;

            _uid = System.Guid.NewGuid().ToString();

            Status = StatusEnum.NotStarted;
            _contents = File.ReadAllBytes(filename);
            _service.UploadFileCompleted += _service_UploadFileCompleted;
        }


        /// <summary>
        /// Call once: on return the upload is running and Status is InProgress, unless every
        /// synchronous attempt failed.
        /// </summary>
        internal void Start()
        {
            log.Info("Starting async upload for: " + _filename + " bytes: " + _contents.Length.ToString() + " uid: " + _uid);
            execute();
        }

        public override string ToString()
        {
            return Status.ToString() + ": " + _filename;
        }

        /// <summary>
        /// Copying the handler to a local first means an unsubscribe between the null check and the
        /// call cannot make the call fail.
        /// </summary>
        private void cancelDownload()
        {
            Status = StatusEnum.Error;
            var h = OnCancelDownload;
            if (h != null)
            {
                h(this, new EventArgs());
            }
        }

        /// <summary>
        /// Runs for every completion on the client; UserState carries the uid passed to
        /// UploadFileAsync, so only this upload's result gets past the first check.
        /// </summary>
        void _service_UploadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (e.UserState == null || e.UserState.ToString() != _uid)
            {
                // not this file
                return;
            }

            if (e.Cancelled)
            {
                Status = StatusEnum.Cancelled;
                cleanup();
                return;
            }

            if (e.Error != null)
            {
                // we may want to retry this one..
                string error = "Error Encountered: " + e.Error.GetType().Name + ": " + e.Error.Message + " File: " + _filename;
                log.Info(error);
                // execute() takes a retry when it starts again: give it back, so that only a
                // failure that is no expired token costs one (below)
                _numRetries++;
                // Trace with N retries left: the increment gives N+1. A first expiry keeps that,
                // and execute takes one back to N. A second or third expiry adds one, which leaves
                // N+1. Any other error drops to N, and execute leaves N-1.
                if (isAnExpiredTokenException(e.Error))
                {
                    handleExpiredToken();
                    if (_expiredTokenCount > 15)
                    {
                        // we tried 15 times with an expired token: that is crazy.. 
                        // bail out.. 
                        log.Error("Giving up after " + _expiredTokenCount.ToString() + " expired service tokens...");
                        // Zero makes execute's loop test fail at once, so it goes straight to the
                        // error path.
                        _numRetries = 0;
                    }
                }
                else
                {
                    // only decrement the number of retries if
                    // we are not just replacing expired tokens..
                    _numRetries--;
                }

                // Retries after an asynchronous failure start at once; the sleep in execute only
                // separates synchronous failures.
                execute();
                return;
            }

            log.Info("Result: Completed: File: " + _filename);
            Status = StatusEnum.Completed;
            cleanup();
        }

        /// <summary>
        /// Detaches from the client so later completions no longer reach this instance, and drops
        /// the bytes; _service is null afterwards, so execute must not run again.
        /// </summary>
        private void cleanup()
        {
            _service.UploadFileCompleted -= _service_UploadFileCompleted;
            _service = null;
            _contents = null;
        }

        /// <summary>
        /// A normal return only means the call was accepted; the result arrives later in the
        /// handler. A sixteenth expired token, or an empty budget, falls through to the error path
        /// below.
        /// </summary>
        private void execute()
        {
            while (_numRetries-- > 0)
            {
                try
                {
                    log.Info("Starting upload: " + _filename + " uid: " + _uid);
                    _service.UploadFileAsync(_token, _destination, _contents, _location, _uid);
                    Status = StatusEnum.InProgress;
                }
                catch (Exception ex)
                {
                    if (isAnExpiredTokenException(ex))
                    {
                        handleExpiredToken();

                        if (_expiredTokenCount > 15)
                        {
                            // we tried 15 times with an expired token: that is crazy.. 
                            // bail out.. 
                            log.Error("Giving up after " + _expiredTokenCount.ToString() + " expired service tokens...");
                            break;
                        }
                    }
                    else
                    {
                        log.Error("An error occured during: Async File Upload: " + _filename, ex);
                    }

                    // The loop test has already taken one: with maxRetries 2 and plain errors, the
                    // first failure leaves 1 and sleeps, and the second leaves 0 and breaks.
                    if (_numRetries > 0)
                    {
                        Thread.Sleep(_timeBetweenRetries);
                        log.Info("Retrying Upload");
                        continue;
                    }

                    break;
                }

                // getting here is a win.
                return;
            }


            log.Error("Unable to upload file: " + _filename + " after " + _maxRetries.ToString() + " retries. Giving up.");
            Status = StatusEnum.Error;
            cleanup();
            cancelDownload();
        }

        /// <summary>
        /// The first expiry regenerates for the current hour. The second and third try one hour
        /// ahead and one hour behind, and each gives back a retry. From the fourth on the token
        /// stays as it is and only the count grows.
        /// </summary>
        private void handleExpiredToken()
        {

            log.Info("Our token has expired. Regenerating and Retrying...");

            if (_expiredTokenCount == 0)
            {
                _token = Clarity.Tasks.Helpers.SecurityHelper.GenerateServiceToken();
            }
            if (_expiredTokenCount == 1)
            {
                log.Info("Second retry: perhaps the clocks are not synchronized?");
                _numRetries++;
                _token = Clarity.Tasks.Helpers.SecurityHelper.GenerateServiceToken(+1);
            }
            if (_expiredTokenCount == 2)
            {
                log.Info("Third retry: perhaps the clocks are not synchronized still?");
                _numRetries++;
                _token = Clarity.Tasks.Helpers.SecurityHelper.GenerateServiceToken(-1);
            }

            _expiredTokenCount++;

        }

        /// <summary>
        /// Walks the InnerException chain and returns true when any level is a FaultException whose
        /// message holds the phrase in any letter case; every level examined is logged.
        /// </summary>
        private static bool isAnExpiredTokenException(Exception ex)
        {
            log.Info("Examining Exception to see if it is an invalid service token:" + ex.GetType().Name + ":" + ex.Message);
            if (ex is FaultException && ex.Message.ToUpper().Contains("INVALID SERVICE TOKEN"))
            {
                return true;
            }

            if (ex.InnerException != null)
            {
                return isAnExpiredTokenException(ex.InnerException);
            }

            return false;
        }

        private static log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
    }
}
