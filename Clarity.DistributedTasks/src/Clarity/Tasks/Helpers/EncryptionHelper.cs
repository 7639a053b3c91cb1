/*
 * Hashes passwords and encrypts or decrypts strings with a text key, choosing the algorithm by
 * whether the machine's FIPS policy is on. The policy is read once from the registry through
 * RegistryHelper and cached in a static flag, which SetForceFIPS can overwrite at any time. With
 * FIPS on or forced, Encrypt and Decrypt use AES-CBC keyed by SHA-256 of the key text, with a
 * random IV stored ahead of the ciphertext. Otherwise they use TripleDES in ECB mode with an
 * MD5-derived or raw key. Text must therefore be decrypted under the same FIPS state it was
 * encrypted under, since the two formats differ.
 */
using System;
using System.Linq;
using System.Text;
using System.Reflection;
using System.Security.Cryptography;
using System.IO;

namespace Clarity.Tasks.Helpers
{
    using AdministratorConsole.Core.Helpers;

    /// <summary>
    /// Encryption Helper Class - Base64 Encoding
    /// </summary>
    public static class EncryptionHelper
    {
        private static readonly log4net.ILog _Log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// GetFipsEnabled reads the value with this name from this subkey; any non-zero integer
        /// stored there turns the FIPS path on.
        /// </summary>
        private const string FIPSRegSubKey = @"System\CurrentControlSet\Control\Lsa\FIPSAlgorithmPolicy";
        private const string FIPSValue = "Enabled";
        private const bool UseAES = true;
        private const bool generateRandomIV = true;
        /// <summary>
        /// Cached FIPS state shared by every caller in the process. It is null until first asked
        /// for, then filled from the registry or by SetForceFIPS.
        /// </summary>
        private static bool? FipsEnabled = null;

        /// <summary>
        /// Hash String to Readable Format
        /// </summary>
        /// <returns></returns>
        public static string HashToReadable(string password, string salt)
        {
            // When FIPS is on, the SHA-256 form is returned instead, so the same password and salt
            // give different strings on FIPS and non-FIPS machines.
            if (IsFIPSEnabled())
            {
                return HasToReadable256(password, salt);
            }

            using (MD5CryptoServiceProvider md5Hasher = new MD5CryptoServiceProvider())
            {
                // Password and salt are concatenated before hashing and encoded as ASCII, so any
                // non-ASCII character is encoded as '?'.
                var hashedBytes = Encoding.ASCII.GetBytes(password + salt);
                hashedBytes = md5Hasher.ComputeHash(hashedBytes);
                // BitConverter gives uppercase hex pairs joined by hyphens, so bytes 0x0A and 0xFF
                // become "0A-FF". A 16-byte MD5 result gives 47 characters.
                return BitConverter.ToString(hashedBytes);
            }
        }

        // SHA256 version of HashToReadable
        public static string HasToReadable256(string password, string salt)
        {
            using (SHA256CryptoServiceProvider hasher = new SHA256CryptoServiceProvider())
            {
                var hashedBytes = Encoding.ASCII.GetBytes(password + salt);
                hashedBytes = hasher.ComputeHash(hashedBytes);
                // A 32-byte SHA-256 digest gives a 95-character string: 64 hex digits plus 31
                // hyphens.
                return BitConverter.ToString(hashedBytes);
            }
        }

        /// <summary>
        /// Encrypt A String Using MD5 Hash or SHA256 for FIPS compliance.
        /// </summary>
        /// <param name="toEncrypt"></param>
        /// <param name="useHashing"></param>
        /// <returns></returns>
        internal static string Encrypt(string toEncrypt, string securityKey, bool useHashing, bool forceFIPS = false)
        {
            string rtn = string.Empty;
            try
            {
                byte[] keyArray;
                // The text is encoded before anything else runs, so a null toEncrypt throws here,
                // is caught below and yields an empty string.
                byte[] toEncryptArray = UTF8Encoding.UTF8.GetBytes(toEncrypt);

                ValidateInput(toEncrypt);
                ValidateInput(securityKey);
               
                // forceFIPS selects AES for this call only and leaves the cached flag unchanged.
                if (IsFIPSEnabled() || forceFIPS)
                {
                    rtn = EncryptAES(toEncrypt, securityKey, null);
                }
                else
                {
                    // Without hashing, the key's UTF-8 bytes are used as they are. The key must
                    // then be 16 or 24 bytes long for TripleDES; otherwise setting Key throws and
                    // the method returns an empty string.
                    if (useHashing)
                    {
                        if (IsFIPSEnabled())
                        {
                            keyArray = EncryptionHelper.HashSHA256(securityKey);

                            byte[] fixedKeyArray = new byte[24];
                            Buffer.BlockCopy(keyArray, 0, fixedKeyArray, 0, 24);
                            keyArray = fixedKeyArray;
                        }
                        else
                        {
                            // MD5 yields 16 bytes, which TripleDES accepts as a two-part key.
                            keyArray = EncryptionHelper.HashMD5(securityKey);
                        }
                    }
                    else
                    {
                        keyArray = UTF8Encoding.UTF8.GetBytes(securityKey);
                    }

                    var tdes = new TripleDESCryptoServiceProvider();
                    tdes.Key = keyArray;
                    // ECB uses no IV, so the output depends only on the key and the input. Decrypt
                    // must use the same mode, padding and key derivation.
                    tdes.Mode = CipherMode.ECB;
                    tdes.Padding = PaddingMode.PKCS7;

                    var cTransform = tdes.CreateEncryptor();
                    var resultArray =
                        cTransform.TransformFinalBlock(toEncryptArray, 0,
                            toEncryptArray.Length);
                    tdes.Clear();
                    // PKCS7 pads up to the 8-byte TripleDES block. For example, 5 UTF-8 bytes give
                    // 8 cipher bytes and 12 Base64 characters, while 8 bytes give 16 cipher bytes
                    // and 24 characters.
                    rtn = Convert.ToBase64String(resultArray, 0, resultArray.Length);
                }
            }
            catch (Exception ex)
            {
                // Any failure, from a wrong key length to null input, is logged and reported to
                // the caller as an empty string rather than thrown.
                _Log.Error("Encrypt: An exception occured encrypting a string.", ex);
                return "";
            }

            return rtn;
        }

        /// <summary>
        /// Decrypts with MD5 Hash
        /// </summary>
        /// <param name="cipherString"></param>
        /// <returns></returns>
        internal static string Decrypt(string cipherString, string securityKey, bool useHashing, bool forceFIPS = false)
        {
            string rtn = string.Empty;
            try
            {
                ValidateInput(cipherString);
                ValidateInput(securityKey);

                byte[] keyArray;
                // Input that is not valid Base64 throws here and ends in the empty-string return.
                byte[] toEncryptArray = Convert.FromBase64String(cipherString);

                if (IsFIPSEnabled() || forceFIPS)
                {
                    // The AES format carries its IV in the first 16 bytes, so the whole decoded
                    // array is passed on.
                    rtn = DecryptAES(toEncryptArray, securityKey, null);
                }
                else
                {
                    if (useHashing)
                    {
                        if (IsFIPSEnabled())
                        {
                            keyArray = EncryptionHelper.HashSHA256(securityKey);

                            byte[] fixedKeyArray = new byte[24];
                            Buffer.BlockCopy(keyArray, 0, fixedKeyArray, 0, 24);
                            keyArray = fixedKeyArray;
                        }
                        else
                        {
                            keyArray = EncryptionHelper.HashMD5(securityKey);
                        }
                    }
                    else
                    {
                        keyArray = UTF8Encoding.UTF8.GetBytes(securityKey);
                    }

                    // The key must be derived the same way Encrypt derived it for the same
                    // useHashing value; otherwise decryption throws and returns empty, or yields
                    // wrong text.
                    var tdes = new TripleDESCryptoServiceProvider();
                    tdes.Key = keyArray;
                    tdes.Mode = CipherMode.ECB;
                    tdes.Padding = PaddingMode.PKCS7;

                    var cTransform = tdes.CreateDecryptor();
                    var resultArray =
                        cTransform.TransformFinalBlock(toEncryptArray, 0,
                            toEncryptArray.Length);
                    tdes.Clear();
                    rtn = UTF8Encoding.UTF8.GetString(resultArray);
                }
            }
            catch (Exception ex)
            {
                _Log.Error("Encrypt: An exception occured encrypting a string.", ex);
                return "";
            }

            return rtn;
        }

        /// <summary>
        /// Performs the TripleDES half of Decrypt with no AES branch and no catch, so bad Base64, a
        /// wrong key length or bad padding reach the caller as exceptions. When hashing is asked
        /// for under FIPS, the key comes from SHA-256 instead of MD5.
        /// </summary>
        internal static string DecryptSHA256(string cipherString, string securityKey, bool useHashing)
        {
            byte[] keyArray;
            var toEncryptArray = Convert.FromBase64String(cipherString);

            if (useHashing)
            {
                if (IsFIPSEnabled())
                {
                    keyArray = EncryptionHelper.HashSHA256(securityKey);

                    // SHA-256 gives 32 bytes; only the first 24 are kept because TripleDES takes
                    // at most a 24-byte key.
                    byte[] fixedKeyArray = new byte[24];
                    Buffer.BlockCopy(keyArray, 0, fixedKeyArray, 0, 24);
                    keyArray = fixedKeyArray;
                }
                else
                {
                    keyArray = EncryptionHelper.HashMD5(securityKey);
                }
            }
            else
            {
                keyArray = UTF8Encoding.UTF8.GetBytes(securityKey);
            }

            var tdes = new TripleDESCryptoServiceProvider();
            tdes.Key = keyArray;
            tdes.Mode = CipherMode.ECB;
            tdes.Padding = PaddingMode.PKCS7;

            var cTransform = tdes.CreateDecryptor();
            var resultArray =
                cTransform.TransformFinalBlock(toEncryptArray, 0,
                    toEncryptArray.Length);
            tdes.Clear();
            return UTF8Encoding.UTF8.GetString(resultArray);
        }

        /// <summary>
        /// Returns the 16-byte MD5 of the key's UTF-8 bytes, or null for a null key.
        /// </summary>
        private static byte[] HashMD5(string securityKey)
        {
            if (securityKey == null)
                return null;
            MD5CryptoServiceProvider hashmd5 = new MD5CryptoServiceProvider();
            byte[] keyArray = hashmd5.ComputeHash(UTF8Encoding.UTF8.GetBytes(securityKey));
            hashmd5.Clear();
            return keyArray;
        }

        public static byte[] HashSHA256(string securityKey)
        {
            if (securityKey == null)
                return null;
            // Hashes the UTF-16 bytes of the key rather than its UTF-8 bytes, so the result
            // differs from SHA-256 over the UTF-8 form. The 32 bytes serve as an AES-256 key.
            byte[] toHash = Encoding.Unicode.GetBytes(securityKey);
            SHA256CryptoServiceProvider hasher = new SHA256CryptoServiceProvider();
            byte[] hashedBytes = hasher.ComputeHash(toHash);
            hasher.Clear();
            return hashedBytes;
        }

 
        /// <summary>
        /// Returns Base64 of the IV followed by the ciphertext. A new random IV is generated on
        /// each call, so encrypting the same text twice gives different output.
        /// </summary>
        public static string EncryptAES(string toEncrypt, string securityKey, byte[] IV)
        {
            // Null or empty text throws; when reached through Encrypt, that ends as an
            // empty-string return.
            if (toEncrypt == null || toEncrypt.Length <= 0)
                throw new ArgumentNullException("plainText");

            byte[] encSecurityKey = HashSHA256(securityKey);

            string strEncData = null;

            byte[] encArray = null;

            //using AES (Advanced Encryption Standard) algorithm to encrypt given plain text value.
            //Using AES is the preferred approach according the the MS documentation for FIP Compliance.
            using (AesCryptoServiceProvider aes = new AesCryptoServiceProvider())
            {
                aes.Key = encSecurityKey;
                aes.Mode = CipherMode.CBC;
                aes.Padding = PaddingMode.PKCS7;

                byte[] toEncryptArray = Encoding.UTF8.GetBytes(toEncrypt);

                aes.GenerateIV();

                using (ICryptoTransform encryptor = aes.CreateEncryptor(aes.Key, aes.IV))
                {
                    using (MemoryStream memory_stream = new MemoryStream())
                    {
                        // The 16-byte IV is written first and unencrypted; DecryptAES reads it
                        // back from the first 16 bytes.
                        memory_stream.Write(aes.IV, 0, 16);
                        using (CryptoStream cryptoStream = new CryptoStream(memory_stream, encryptor, CryptoStreamMode.Write))
                        {
                            cryptoStream.Write(toEncryptArray, 0, toEncryptArray.Length);

                            // FlushFinalBlock writes the padded last block. For example, 5 bytes
                            // of text give 16 cipher bytes, 32 bytes with the IV, and 44 Base64
                            // characters.
                            cryptoStream.FlushFinalBlock();
                        }

                        // ToArray still works after disposing the CryptoStream has closed the
                        // memory stream.
                        encArray = memory_stream.ToArray();
                    }
                }
            }
            //converting encrypted data in string , to send back to client.
            strEncData = Convert.ToBase64String(encArray, 0, encArray.Length);
            return strEncData;
        }

        /// <summary>
        /// Reverses EncryptAES: the first 16 bytes are the IV, and the rest is CBC ciphertext under
        /// the SHA-256 key.
        /// </summary>
        public static string DecryptAES(byte[] cipherText, string securityKey, byte[] IV)
        {
            if (cipherText == null || cipherText.Length == 0)
                throw new ArgumentNullException("cipherText");

            byte[] decSecurityKey = HashSHA256(securityKey);

            string plaintext = null;

            //variable containing decrypted data.
            byte[] decArray = null;

            //using AES algorithm to decrypt the data back in plain text format.
            using (AesCryptoServiceProvider aes = new AesCryptoServiceProvider())
            {
                aes.Key = decSecurityKey;
                aes.Mode = CipherMode.CBC;
                aes.Padding = PaddingMode.PKCS7;

                // Input shorter than 16 bytes makes this length negative and throws.
                byte[] inputBuffer = new byte[cipherText.Length - 16];

                Buffer.BlockCopy(cipherText, 16, inputBuffer, 0, inputBuffer.Length);

                // Reads the IV from the start of the full buffer; the BlockCopy above has already
                // taken the bytes that follow it.
                using (MemoryStream ms = new MemoryStream(cipherText))
                {
                    byte[] iVPatch = new byte[16];
                    ms.Read(iVPatch, 0, 16);
                    aes.IV = iVPatch;
                }

                using (MemoryStream memory_stream = new MemoryStream(inputBuffer))
                {
                    using (ICryptoTransform decryptor = aes.CreateDecryptor(aes.Key, aes.IV))
                    {
                        using (CryptoStream cryptoStream = new CryptoStream(memory_stream, decryptor, CryptoStreamMode.Read))
                        {
                            // StreamReader decodes as UTF-8 by default, matching the encoding
                            // EncryptAES used.
                            using (StreamReader streamReader = new StreamReader(cryptoStream))
                            {
                                plaintext = streamReader.ReadToEnd();
                            }
                        }
                    }
                }
            }

            //returning the plain text or decrypted data in string to client
            return plaintext;
        }

        #region FIPS

        /// <summary>
        /// Any non-zero integer counts as on, so "1" gives true and "0" gives false. A missing key
        /// or value, or text that is not an integer, gives false and is only logged at Info level.
        /// </summary>
        private static bool GetFipsEnabled()
        {
            string regResult = RegistryHelper.GetRegistryValue(FIPSRegSubKey, FIPSValue);

            if (!string.IsNullOrEmpty(regResult))
            {
                try
                {
                    bool rtn = int.Parse(regResult) != 0;
                    return rtn;

                }
                catch (Exception ex)
                {
                    _Log.Info("Unable to parse fips key", ex);
                    return false;
                }
            }

            _Log.Info("Unable to locate fips key");
            return false;
           
          
        }

/// <summary>
/// Sets the force fips.
/// </summary>
/// <param name="force">if set to <c>true</c> [force].</param>
        public static void SetForceFIPS(bool force)
        {
            // Overrides the cached state for the whole process, so the registry is not read after
            // this call. Passing false turns FIPS off even where policy has it on.
            FipsEnabled = force;
        }

        public static bool IsFIPSEnabled()
        {
            // The registry is read only while the cache is empty. Later calls reuse the stored
            // answer, so a policy change is not seen until the process restarts or SetForceFIPS is
            // called.
            if (!FipsEnabled.HasValue)
                FipsEnabled = GetFipsEnabled();

            if(FipsEnabled.HasValue)
            {
                if (!FipsEnabled.Value)
                    {
                        return false;
                    }

                return true;

            }

            return false;
        }
        #endregion

        #region Helper Methods
        private static bool ValidateInput(string inputValue)
        {
            return string.IsNullOrEmpty(inputValue);
        }
        #endregion

    }
}
