/*
 * Caches one ping result per host for CacheTimeOutMinutes, so checks inside that window reuse the
 * stored reply instead of pinging again.
 */
using System;
using System.Collections.Generic;
using System.Net.NetworkInformation;

namespace Clarity.DistributedTasks
{
    public class CachedPing
    {
        public static double CacheTimeOutMinutes = 30.0;

        private static Dictionary<string, CachedPing> _Cache = new Dictionary<string, CachedPing>();

        public string HostName { get; set; }

        public PingReply Reply { get; set; }

        public DateTime ReplyDate { get; set; }

        public bool IsError { get; set; }

        public string ErrorMessage { get; set; }

        /// <summary>
        /// Names are upper-cased, so hosts differing only in case share one entry. A failed ping is
        /// cached too, but its ReplyDate stays DateTime.MinValue, so its age exceeds any timeout
        /// and the next call pings again. IsError reflects only an exception, not the reply's
        /// status.
        /// </summary>
        public static CachedPing Get(string hostname)
        {
            var name = hostname.ToUpper();
            if (_Cache.ContainsKey(name))
            {
                var val = _Cache[name];
                if ((DateTime.Now - val.ReplyDate).TotalMinutes < CacheTimeOutMinutes)
                {
                    return val;
                }

                _Cache.Remove(name);
            }

            var r = new CachedPing();
            r.HostName = name;
            try
            {
                using (var p = new Ping())
                    r.Reply = p.Send(name);
                r.ReplyDate = DateTime.Now;
                r.IsError = false;
            }
            catch (Exception ex)
            {
                r.IsError = true;
                r.ErrorMessage = ex.GetType().Name + ": " + ex.Message;
            }

            _Cache.Add(name, r);
            return r;
        }
    }
}
