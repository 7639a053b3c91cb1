/*
 * Builds the hour-based service token: a fixed prefix plus the current UTC time as day, month,
 * year and 12-hour clock hour, hashed with a fixed salt by EncryptionHelper.HashToReadable.
 */
using System;

namespace Clarity.Tasks.Helpers
{
    using System;

    internal static class SecurityHelper
    {
        internal static string GenerateServiceToken()
        {
            string saltDummy = "TOKEN_PREFIX_PLACEHOLDER";
            DateTime now = DateTime.Now;
            now = now.ToUniversalTime();
            string tokenEncoded = saltDummy + now.ToString("ddMMyyyyhh");
            string token = EncryptionHelper.HashToReadable(tokenEncoded, "TOKEN_SALT_PLACEHOLDER");
            return token;
        }

        /// <summary>
        /// Same token with the UTC hour shifted by tweakHour; +1 at 10:20 UTC hashes the string for
        /// hour 11, matching a peer whose clock runs an hour ahead.
        /// </summary>
        internal static string GenerateServiceToken(int tweakHour)
        {
            string saltDummy = "TOKEN_PREFIX_PLACEHOLDER";
            DateTime now = DateTime.Now;
            now = now.ToUniversalTime();
            now = now.AddHours(tweakHour);

            string tokenEncoded = saltDummy + now.ToString("ddMMyyyyhh");
            string token = EncryptionHelper.HashToReadable(tokenEncoded, "TOKEN_SALT_PLACEHOLDER");      
            return token;
        }

    }
}
