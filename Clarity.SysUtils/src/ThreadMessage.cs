using System.Threading;

namespace Clarity.SysUtils
{
    public static class ThreadMessage
    {
        /// <summary>
        /// This method includes the current thread ID in the message so we can
        /// track down issues with threading on servers like IIS, Websphere, and Oracle
        /// 
        /// Use anywhere we'd have thread safe problems
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        public static string GetMessageWithThreadId(string message)
        {
            return "Thread ID: " + Thread.CurrentThread.ManagedThreadId + ": " + message;
        }


    }
}
