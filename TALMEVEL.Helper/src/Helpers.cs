/*
 * Builds secret-key strings from machine and user details and uses them to encrypt and decrypt
 * text with TripleDES, plus small string, byte and SecureString helpers. GetSecretKey and
 * GetSecretKey_V_1_5 return a fixed key when the "Portable" app setting is "true". Otherwise they
 * join fixed parts with the serial number of the startup drive and the Windows user name;
 * GetSecretKey_V_1_5 also adds the first MAC address. Encrypt and Decrypt both hash GetSecretKey
 * with MD5, so Decrypt only gives back the text when it builds the same key string that Encrypt
 * used. Decrypt_V_1_5 does the same with the V_1_5 key; every cipher method logs failures and
 * returns null.
 */
using log4net;
using System;
using System.Linq;
using System.Configuration;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Security;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace TALMEVEL.Helper
{
    public static class Helpers
    {
        #region Private Fields

        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        #endregion Private Fields

        /// <summary>
        /// The Windows long-path prefix put before local paths; empty on a Unix host (Mono), whose
        /// paths have no such prefix (host adaptation).
        /// </summary>
        public static readonly string LongPathPrefix = System.IO.Path.DirectorySeparatorChar == '\\' ? @"\\?\" : "";

        #region Public Methods
        /// <summary>
        /// Copies the SecureString into an unmanaged Unicode buffer, reads it into a managed
        /// string, and in the finally block zeroes and frees that buffer whether or not the read
        /// succeeded.
        /// </summary>
        public static string ConvertToUnSecureString(this SecureString secString)
        {
            IntPtr unmanagedString = IntPtr.Zero;
            try
            {
                unmanagedString = Marshal.SecureStringToGlobalAllocUnicode(secString);
                return Marshal.PtrToStringUni(unmanagedString);
            }
            finally
            {
                Marshal.ZeroFreeGlobalAllocUnicode(unmanagedString);
            }
        }
        public static string GetSecretKey()
        {
            string secretKey = "<PORTABLE_SECRET_KEY>";
            try
            {

                // The Contains check comes first, so ToLower is never called on a missing setting,
                // and ToLower makes "True" or "TRUE" count as well.
                if (ConfigurationManager.AppSettings.AllKeys.Contains("Portable") && ConfigurationManager.AppSettings["Portable"].ToLower() == "true")
                {
                    return secretKey;
                }
                secretKey = "<KEY_PREFIX>";
                
                clsGetDriveSerialNumber clsHD = new clsGetDriveSerialNumber(); 
                // Substring(0,3) takes the drive root of the startup path, for example
                // "C:\Apps\Tool" gives "C:\"; a path shorter than three characters throws and ends
                // in the catch below.
                string hdSerialNumber = clsHD.GetDriveSerialNumberWmiQuery(Application.StartupPath.Substring(0,3));
                if (hdSerialNumber.HasValue())
                {
                    secretKey = secretKey + hdSerialNumber;
                }
                else
                {
                    secretKey = secretKey + "<DRIVE_FALLBACK>";
                }
                // The key is built in this order: prefix, then drive serial or the drive fallback,
                // then the user name if there is one, then the suffix. For example, serial
                // "ABC123" and user "user1" give prefix + "ABC123user1" + suffix.
                string windowsUser = Environment.UserName;
                if (windowsUser.HasValue())
                {
                    secretKey = secretKey + windowsUser;
                }
                secretKey = secretKey + "<KEY_SUFFIX>";
            }
            catch (Exception ex) // Something's wrong!
            {
                // Once logged, whatever key has been built up to the failing step is returned, so
                // the result depends on how far the method got.
                log.Error(ex.Message);
            }
            return secretKey;
        }

        /// <summary>
        /// Has no try/catch, so config, WMI or MAC lookup errors reach the caller; Decrypt_V_1_5
        /// catches them.
        /// </summary>
        public static string GetSecretKey_V_1_5()
        {
            if (ConfigurationManager.AppSettings.AllKeys.Contains("Portable") && ConfigurationManager.AppSettings["Portable"].ToLower() == "true")
            {
                return "<PORTABLE_SECRET_KEY>";
            }
            string key = "<KEY_PREFIX_V15>";
            var macs = new clsGetMacAddresses().getMacAddresses();
            // Only the first address from getMacAddresses is used; when there are none, an
            // all-zero MAC text keeps the key the same length.
            key += macs.Count() > 0 ? macs[0] : "00:00:00:00:00:00";
            clsGetDriveSerialNumber clsHD = new clsGetDriveSerialNumber(); 
            string hdSerialNumber = clsHD.GetDriveSerialNumberWmiQuery(Application.StartupPath.Substring(0, 3));
            key += hdSerialNumber.HasValue() == false ? "<DRIVE_FALLBACK_V15>" : hdSerialNumber;
            
            string windowsUser = new clsGetWinUser().getWinUserName();
            if (windowsUser.HasValue())
            {
                key = key + windowsUser;
            }
            key = key + "<KEY_SUFFIX>";

            return key;
        }
        /// <summary>
        /// IsNullOrWhiteSpace already covers null and empty, so this is false for null, "" and "
        /// " and true for " a ".
        /// </summary>
        public static bool HasValue(this string value)
        {
            return !string.IsNullOrEmpty(value) && !string.IsNullOrWhiteSpace(value);
        }

        /// <summary>
        /// string has no parameterless constructor, so the new() constraint keeps string calls on
        /// the overload above; this one only tests for null.
        /// </summary>
        public static bool HasValue<T>(this T value) where T : class, new()
        {
            return value != null;
        }

        /// <summary>
        /// Converts the String to an ASCII Byte array
        /// </summary>
        /// <param name="str">String Data</param>
        /// <returns>ASCII Byte Array</returns>
        public static byte[] StringToByteArray(string str)
        {
            // ASCII encoding turns each character outside 0–127 into '?', so non-ASCII text does
            // not round-trip.
            System.Text.ASCIIEncoding encoding = new System.Text.ASCIIEncoding();
            return encoding.GetBytes(str);
        }



        /// <summary>
        /// Converts an ASCII byte array to string
        /// </summary>
        /// <param name="arr">bytearray</param>
        /// <returns>String Data</returns>
        public static string ByteArrayToString(byte[] arr)
        {
            System.Text.ASCIIEncoding enc = new System.Text.ASCIIEncoding();
            return enc.GetString(arr);
        }


        /// <summary>
        /// Converts the text to UTF-8, encrypts it in ECB mode with PKCS7 padding and returns
        /// Base64. For example, 5-byte "hello" is padded to one 8-byte block and comes out as 12
        /// Base64 characters. A null input throws inside the try, so null is returned.
        /// </summary>
        public static string Encrypt(string toEncrypt)
        {
            try
            {
                string key = GetSecretKey();

                byte[] keyArray;
                UTF8Encoding utf8 = new UTF8Encoding();
                byte[] toEncryptArray = utf8.GetBytes(toEncrypt);

                MD5CryptoServiceProvider hashmd5 = new MD5CryptoServiceProvider();
                // MD5 gives 16 bytes, which TripleDES takes as a two-part key; the same key string
                // always gives the same key bytes.
                keyArray = hashmd5.ComputeHash(utf8.GetBytes(key));
                //********CONFIGURE THE PRIVIDE KET*************
                TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider();
                tdes.Key = keyArray;
                tdes.Mode = CipherMode.ECB;
                tdes.Padding = PaddingMode.PKCS7;
                //********PERFORM THE ENCRYPTION*****************
                byte[] cryptArray;
                try
                {
                    ICryptoTransform cTransform = tdes.CreateEncryptor();
                    cryptArray = cTransform.TransformFinalBlock(toEncryptArray, 0,
                                                         toEncryptArray.Length);
                }
                finally
                {
                    // Runs even when the transform throws, so both providers are cleared before
                    // the outer catch sees the error.
                    tdes.Clear();
                    hashmd5.Clear();
                }
                string returnValue = Convert.ToBase64String(cryptArray);
               
                return returnValue;
            }
            catch(Exception ex)
            {
                log.Error(ex.Message);
                // Callers must handle null, because it is returned for any failure instead of
                // throwing.
                return null;
            }
        }

        /// <summary>
        /// Decrypts the String
        /// </summary>
        /// <param name="cipherString">String Data</param>
        /// <returns>Decrypted String</returns>
        public static string Decrypt(this string cipherString)
        {
            try
            {
                string key =GetSecretKey();
                byte[] keyArray;
                // Text that is not valid Base64 throws FormatException here, and the method
                // returns null.
                byte[] toEncryptArray = Convert.FromBase64String(cipherString);

                UTF8Encoding utf8 = new UTF8Encoding();
                MD5CryptoServiceProvider hashmd5 = new MD5CryptoServiceProvider();
                keyArray = hashmd5.ComputeHash(utf8.GetBytes(key));

                TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider();
                tdes.Key = keyArray;
                tdes.Mode = CipherMode.ECB;
                tdes.Padding = PaddingMode.PKCS7;
                byte[] resultArray;
                try
                {
                    ICryptoTransform cTransform = tdes.CreateDecryptor();
                    // Ciphertext made with a different key string usually fails the PKCS7 padding
                    // check and throws CryptographicException, which gives null.
                    resultArray = cTransform.TransformFinalBlock(toEncryptArray, 0,
                                                                 toEncryptArray.Length);
                }
                finally
                {
                    tdes.Clear();
                    hashmd5.Clear();
                }
                string returnValue = utf8.GetString(resultArray);
                
                return returnValue;
            }
            catch(Exception ex)
            {
                log.Error(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Follows the same MD5/TripleDES/ECB/PKCS7 steps as Decrypt but with the
        /// GetSecretKey_V_1_5 key, so it only reads text encrypted under that key. Because the key
        /// is built inside the try, failures while building the key also lead to a logged error and
        /// null.
        /// </summary>
        public static string Decrypt_V_1_5(string cipherString)
        {
            string decryptedString;
            try
            {
                byte[] cipherData = Convert.FromBase64String(cipherString);
                string key = GetSecretKey_V_1_5();
                // Create a new MD5CryptoServiceProvider object to generate hashes for 
                // cryptography keys.
                MD5CryptoServiceProvider hashmd5 = new MD5CryptoServiceProvider();

                byte[] keyArrayMd5 = hashmd5.ComputeHash(System.Text.Encoding.UTF8.GetBytes(key));
                hashmd5.Clear();

                // Create a new TripleDESCryptoServiceProvider object.
                TripleDESCryptoServiceProvider tdesAlgorithm = new TripleDESCryptoServiceProvider();
                tdesAlgorithm.Key = keyArrayMd5;
                tdesAlgorithm.Mode = System.Security.Cryptography.CipherMode.ECB;
                tdesAlgorithm.Padding = System.Security.Cryptography.PaddingMode.PKCS7;


                // Decrypt the cipher text from a base64 string to a byte array.
                byte[] decryptedData = tdesAlgorithm.CreateDecryptor().TransformFinalBlock(cipherData, 0, cipherData.Length);
                tdesAlgorithm.Clear();
                decryptedString = System.Text.Encoding.UTF8.GetString(decryptedData);
            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
                decryptedString = null;
                
            }
            return decryptedString;
        }

        #endregion Public Methods
    }
}
