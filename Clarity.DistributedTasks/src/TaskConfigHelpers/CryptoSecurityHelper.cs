namespace Clarity.DistributedTasks.TaskConfigHelpers
{
    /// <summary>
    /// Decrypts the passwords the central server sends (task and security manifest passwords)
    /// </summary>
    public static class CryptoSecurityHelper
    {
        public static string DecryptValue(string value)
        {
            if (string.IsNullOrEmpty(value))
                return value;

            return SecurityManager.Decrypt(value);
        }
    }
}
