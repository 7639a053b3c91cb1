// Stand-in for the central server: the server side of the parts' password transmission and service token
// (same key rule as their EncryptionHelper: 3DES-ECB with an MD5 key, or under FIPS AES-CBC with a SHA256
// key and the IV in front; the service token is a readable MD5/SHA256 hash of a text and the UTC hour).
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace CentralServer
{
    public static class Crypto
    {
        public static string Decrypt( string cipher, string key, bool fips )
        {
            try
            {
                byte[] data = Convert.FromBase64String( cipher );
                if ( fips )
                {
                    using ( var sha = SHA256.Create() )
                    using ( var aes = Aes.Create() )
                    {
                        aes.Key = sha.ComputeHash( Encoding.Unicode.GetBytes( key ) );
                        aes.Mode = CipherMode.CBC;
                        aes.Padding = PaddingMode.PKCS7;
                        byte[] iv = new byte[16];
                        Buffer.BlockCopy( data, 0, iv, 0, 16 );
                        aes.IV = iv;
                        using ( var dec = aes.CreateDecryptor() )
                            return Encoding.UTF8.GetString( dec.TransformFinalBlock( data, 16, data.Length - 16 ) );
                    }
                }
                using ( var md5 = MD5.Create() )
                using ( var tdes = TripleDES.Create() )
                {
                    tdes.Key = md5.ComputeHash( Encoding.UTF8.GetBytes( key ) );
                    tdes.Mode = CipherMode.ECB;
                    tdes.Padding = PaddingMode.PKCS7;
                    using ( var dec = tdes.CreateDecryptor() )
                        return Encoding.UTF8.GetString( dec.TransformFinalBlock( data, 0, data.Length ) );
                }
            }
            catch ( Exception )
            {
                return null;
            }
        }

        public static string Encrypt( string plain, string key, bool fips )
        {
            byte[] data = Encoding.UTF8.GetBytes( plain );
            if ( fips )
            {
                using ( var sha = SHA256.Create() )
                using ( var aes = Aes.Create() )
                {
                    aes.Key = sha.ComputeHash( Encoding.Unicode.GetBytes( key ) );
                    aes.Mode = CipherMode.CBC;
                    aes.Padding = PaddingMode.PKCS7;
                    aes.GenerateIV();
                    using ( var enc = aes.CreateEncryptor() )
                    {
                        byte[] cipher = enc.TransformFinalBlock( data, 0, data.Length );
                        byte[] all = new byte[16 + cipher.Length];
                        Buffer.BlockCopy( aes.IV, 0, all, 0, 16 );
                        Buffer.BlockCopy( cipher, 0, all, 16, cipher.Length );
                        return Convert.ToBase64String( all );
                    }
                }
            }
            using ( var md5 = MD5.Create() )
            using ( var tdes = TripleDES.Create() )
            {
                tdes.Key = md5.ComputeHash( Encoding.UTF8.GetBytes( key ) );
                tdes.Mode = CipherMode.ECB;
                tdes.Padding = PaddingMode.PKCS7;
                using ( var enc = tdes.CreateEncryptor() )
                    return Convert.ToBase64String( enc.TransformFinalBlock( data, 0, data.Length ) );
            }
        }

        public static string HashToReadable( string text, bool sha256 )
        {
            using ( HashAlgorithm h = sha256 ? (HashAlgorithm)SHA256.Create() : MD5.Create() )
                return BitConverter.ToString( h.ComputeHash( Encoding.ASCII.GetBytes( text ) ) );
        }

        /// <summary>True when token is the hash of prefix + UTC hour (this hour or the next/previous, on a clock offsetHours ahead) + salt, MD5 or SHA256.</summary>
        public static bool IsServiceToken( string token, string prefix, string salt, int offsetHours )
        {
            if ( string.IsNullOrEmpty( token ) )
                return false;
            for ( int h = -1; h <= 1; h++ )
            {
                string text = prefix + DateTime.Now.ToUniversalTime().AddHours( h + offsetHours ).ToString( "ddMMyyyyhh" ) + salt;
                if ( token == HashToReadable( text, false ) || token == HashToReadable( text, true ) )
                    return true;
            }
            return false;
        }
    }
}
