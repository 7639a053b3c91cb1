using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.IO;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Text;

namespace CentralServerWebServices.Helpers
{
    /// <summary>Helper class for Encryption routines</summary>
    /// <list type="bullet">
    /// <item><description>Used Windows/Hosting level registry key to force consistent FIPS from one location</description></item>
    /// </list>
    /// <seealso cref="FipsEnabled"/>
    internal static class EncryptionHelper
    {
        /// <summary>set internally subsequent calls to Encryption methods will allow you to set this value once</summary>
        /// will cause FIPS to initially be checked (registry) but then on subsequeent calls we'll let you wrongly set it and simulate<br/>
        /// running as if on a FIPS machine for testing
        private static bool? FipsEnabled = null;

        /// <summary>
        /// Instead of using GUID to Salt a password in some places we are using FIPS mode style encryption<br/>
        /// This registry style Key if set to 1 (NON-ZERO) will indicate that we are on a DoD FIPS Machine<br/>
        /// </summary>
        /// <seealso cref="GetFipsEnabled"/>
        private const string FIPSRegSubKey = @"System\CurrentControlSet\Control\Lsa\FIPSAlgorithmPolicy";

        /// <summary>
        /// FIPS value check against registry.  This is checked at lowest point of system, registry equivalent of environment variable
        /// </summary>
        private const string FIPSValue = "Enabled";

        /// <summary>Always use a random IV instead of a specific IV for AES</summary>
        private const bool UseAES = true;

        private const bool generateRandomIV = true;

        /// <summary>
        /// Hashes the specified <paramref name="password"/>
        /// </summary>
        /// <param name="password"></param>
        /// <param name="salt"></param>
        /// <remarks>The hashed password is returned as a String.</remarks>
        public static string Hash(string password, string salt)
        {
            if (!FipsEnabled.HasValue) {
                FipsEnabled = GetFipsEnabled();
            }

            byte[] data;
            string result;

            if (FipsEnabled.Value) {
                using (SHA256CryptoServiceProvider sha256 = new SHA256CryptoServiceProvider())
                {
                    data = Encoding.ASCII.GetBytes(password + salt);
                    data = sha256.ComputeHash(data);
                    result = Encoding.ASCII.GetString(data);
                }
            }
            else
            {
                using (MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider())
                {
                    byte[] bArr = Encoding.ASCII.GetBytes(password + salt);
                    bArr = md5.ComputeHash(bArr);
                    result = Encoding.ASCII.GetString(bArr);
                }
            }

            return result;
        }
        public static string HashToReadable(string password, string salt)  {
            if (!FipsEnabled.HasValue)  {
                FipsEnabled = GetFipsEnabled();
            }

            byte[] data;
            string result;

            if (FipsEnabled.Value) {
                using (SHA256CryptoServiceProvider sha256 = new SHA256CryptoServiceProvider()) {
                    data = Encoding.ASCII.GetBytes(password + salt);
                    data = sha256.ComputeHash(data);
                    result = BitConverter.ToString(data);
                }
            } else {
                using (MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider())  {
                    byte[] bArr = Encoding.ASCII.GetBytes(password + salt);
                    bArr = md5.ComputeHash(bArr);
                    result = BitConverter.ToString(bArr);
                }
            }

            return result;
        }

        /// <summary>
        /// This is an additional way of checking, so long as you don't change either value we can randomly 
        /// switch to either a Triple DES determination or most secure mode (AES)
        /// </summary>
        public static string Encrypt(string toEncrypt, string securityKey, bool useHashing)
        {
            string result = string.Empty;
            try
            {
                byte[] keyArray;
                byte[] toEncryptArray = UTF8Encoding.UTF8.GetBytes(toEncrypt);
                ValidateInput(toEncrypt);
                ValidateInput(securityKey);
                if (!FipsEnabled.HasValue)  {
                    FipsEnabled = GetFipsEnabled();
                }

                if (FipsEnabled.Value)    {
                    result = EncryptAES(toEncrypt, securityKey, null);//Rijndael
                } else {
                    if (useHashing) {
                        if (FipsEnabled.Value)
                        {
                            keyArray = HashSHA256(securityKey);
                            byte[] hashedKey = new byte[24];
                            Buffer.BlockCopy(keyArray, 0, hashedKey, 0, 24);
                            keyArray = hashedKey;
                        }
                        else
                        {
                            keyArray = HashMD5(securityKey);
                        }
                    }
                    else {
                        keyArray = UTF8Encoding.UTF8.GetBytes(securityKey);
                    }

                    TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider();
                    tdes.Key = keyArray;
                    tdes.Mode = CipherMode.ECB;
                    tdes.Padding = PaddingMode.PKCS7;
                    ICryptoTransform cTransform = tdes.CreateEncryptor();
                    byte[] resultArray = cTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);
                    tdes.Clear();
                    result = Convert.ToBase64String(resultArray, 0, resultArray.Length);
                }
            }
            catch (Exception e)
            {
                throw;
            }
            return result;
        }

        /// <summary>
        /// This is an additional way of checking, so long as you don't change either value we can randomly 
        /// switch to either a Triple DES determination or most secure mode (AES)
        /// </summary>
        public static string Decrypt(string cipherString, string securityKey, bool useHashing)
        {
            string result = string.Empty;
            try
            {
                byte[] keyArray;
                byte[] toDecryptArray = Convert.FromBase64String(cipherString);
                ValidateInput(cipherString);
                ValidateInput(securityKey);
                if (!FipsEnabled.HasValue)  {
                    FipsEnabled = GetFipsEnabled();
                }

                if (FipsEnabled.Value)  {
                    result = DecryptAES(toDecryptArray, securityKey, null);//Rijndael
                }  else  {
                    if (useHashing) {
                        if (FipsEnabled.Value) {
                            keyArray = HashSHA256(securityKey);
                            byte[] hashedKey = new byte[24];
                            Buffer.BlockCopy(keyArray, 0, hashedKey, 0, 24);
                            keyArray = hashedKey;
                        } else {
                            keyArray = HashMD5(securityKey);
                        }

                    }
                    else  {
                        keyArray = UTF8Encoding.UTF8.GetBytes(securityKey);
                    }

                    TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider();
                    tdes.Key = keyArray;
                    tdes.Mode = CipherMode.ECB;
                    tdes.Padding = PaddingMode.PKCS7;
                    ICryptoTransform cTransform = tdes.CreateDecryptor();
                    byte[] resultArray = cTransform.TransformFinalBlock(toDecryptArray, 0, toDecryptArray.Length);
                    tdes.Clear();
                    result = UTF8Encoding.UTF8.GetString(resultArray);
                }
            }
            catch (Exception e)
            {
                throw;
            }
            return result;
        }

        private static byte[] HashMD5(string securityKey)
        {
            if (securityKey == null) {
                return null;
            }

            MD5CryptoServiceProvider hashmd5 = new MD5CryptoServiceProvider();
            byte[] keyArray = hashmd5.ComputeHash(UTF8Encoding.UTF8.GetBytes(securityKey));
            hashmd5.Clear();
            return keyArray;
        }

        public static byte[] HashSHA256(string securityKey)
        {
            if (securityKey == null) {
                return null;
            }

            byte[] inputBytes = UnicodeEncoding.Unicode.GetBytes(securityKey);
            SHA256CryptoServiceProvider hash = new SHA256CryptoServiceProvider();
            byte[] hashed = hash.ComputeHash(inputBytes);
            hash.Clear();
            return hashed;
        }

        public static string EncryptAES(string toEncrypt, string securityKey, byte[] IV)
        {
            byte[] encrypted;
            if (toEncrypt == null || toEncrypt.Length <= 0)	{
                throw new ArgumentNullException("plainText");
            }

            // Hash the key with SHA256
            byte[] key = HashSHA256(securityKey);

            using (AesCryptoServiceProvider aesAlg = new AesCryptoServiceProvider())
            {
                // Set the mode, padding, and key
                aesAlg.Key = key;
                aesAlg.Mode = CipherMode.CBC;
                aesAlg.Padding = PaddingMode.PKCS7;
                byte[] plainBytes = UTF8Encoding.UTF8.GetBytes(toEncrypt);
                // Generate new IV for each additional validated AES encryption
                aesAlg.GenerateIV();
                // Create an encryptor to perform the stream transformation.
                using (ICryptoTransform encryptor = aesAlg.CreateEncryptor(aesAlg.Key, aesAlg.IV))
                {
                    // Create the streams used for encryption.
                    using (MemoryStream msEncrypt = new MemoryStream())
                    {
                        // Prepend the IV
                        msEncrypt.Write(aesAlg.IV, 0, 16);
                        using (CryptoStream csEncrypt = new CryptoStream(msEncrypt, encryptor, CryptoStreamMode.Write))
                        {
                            csEncrypt.Write(plainBytes, 0, plainBytes.Length);
                            csEncrypt.FlushFinalBlock();
                        }
                        encrypted = msEncrypt.ToArray();
                    }
                }
            }

            // Return the encrypted bytes from the memory stream.
            return Convert.ToBase64String(encrypted, 0, encrypted.Length);
        }

        public static string DecryptAES(byte[] cipherText, string securityKey, byte[] IV)
        {
            if (cipherText == null || cipherText.Length == 0) {
                throw new ArgumentNullException("cipherText");
            }

            // Declare the string used to hold
            // the decrypted text.
            string plaintext = null;
            byte[] key = HashSHA256(securityKey);

            // Create an AES object
            // with the specified key and IV.
            using (AesCryptoServiceProvider aesAlg = new AesCryptoServiceProvider())
            {
                aesAlg.Key = key;
                aesAlg.Mode = CipherMode.CBC;
                aesAlg.Padding = PaddingMode.PKCS7;
                // The cipher text starts with the 16 byte IV, strip it off before decrypting
                byte[] encryptedBytes = new byte[cipherText.Length - 16];
                Buffer.BlockCopy(cipherText, 16, encryptedBytes, 0, encryptedBytes.Length);
                // Read the prepended IV
                using (MemoryStream stream = new MemoryStream(cipherText))
                {
                    byte[] readIVArray = new byte[16];
                    stream.Read(readIVArray, 0, 16);
                    aesAlg.IV = readIVArray;
                }

                // Create the streams used for decryption.
                using (MemoryStream msDecrypt = new MemoryStream(encryptedBytes))
                {
                    using (ICryptoTransform decryptor = aesAlg.CreateDecryptor(aesAlg.Key, aesAlg.IV))
                    {
                        using (CryptoStream csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read))
                        {
                            using (StreamReader srDecrypt = new StreamReader(csDecrypt))
                            {

                                // Read the decrypted bytes from the decrypting stream
                                // and place them in a string.
                                plaintext = srDecrypt.ReadToEnd();
                            }
                        }
                    }
                }



            }

            return plaintext;

        }



        /// <summary>
        /// Service token is only used to secure communications from webservice to webservice
        /// </summary>
        /// <returns></returns>
        public static string GenerateServiceToken(string passwordAppend)
        {
            string password = "r4nd";
            DateTime dt = DateTime.Now;
            dt = dt.ToUniversalTime();

            return HashToReadable(password + dt.ToString("ddMMyyyyhh"), passwordAppend.Replace(Environment.NewLine, ""));
        }

        /// <summary>
        /// Query reg to see if we are allowed to use FIPS (only defaults to true when set to a non-zero value)
        /// </summary>
        /// <seealso cref="FIPSRegSubKey"/>
        /// <seealso cref="FIPSValue"/>
        public static bool GetFipsEnabled()
        {
            string fips = AdministratorConsole.Core.Helpers.RegistryHelper.GetRegistryValue(FIPSRegSubKey, FIPSValue); // HKEY_LOCAL_MACHINE\SYSTEM\CurrentControlSet\Control\Lsa\FIPSAlgorithmPolicy
            bool fipsEnabled;
            if (!string.IsNullOrEmpty(fips))    {
                try {
                    fipsEnabled = int.Parse(fips) != 0;
                }
                catch (Exception e) {
                    fipsEnabled = false;
                }
            }  else {
                return false;
            }

            return fipsEnabled;
        }

        /// <summary>Internal use only, can set the value once and it will be ignored when "GetFipsEnabled" is called</summary>
        /// <param name="force"></param>
        public static void SetForceFIPS(bool force)
        {
            FipsEnabled = force;
        }

        /// <summary>
        /// Helper Method to insure we don't have an empty value
        /// </summary>
        /// <param name="inputValue"></param>
        /// <returns>True if null or empty</returns>
        private static bool ValidateInput(string inputValue)
        {
            return string.IsNullOrEmpty(inputValue);
        }
    }
}
