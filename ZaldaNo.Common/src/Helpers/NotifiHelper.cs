/*
 * Hashes a string's UTF-8 bytes with SHA-256 and returns the Base64 digest in URL-safe form, with
 * '+' turned into '-' and '/' into '_' while '=' padding stays.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace ZaldaNo.Common.Helpers
{
    public static class NotifiHelper
    {
        public static string EncryptSHA256Managed(string clearString)
        {
            UTF8Encoding utf8 = new UTF8Encoding();
            byte[] dataToHash = utf8.GetBytes(clearString);
            SHA256Managed shaHashMethod = new SHA256Managed();
            return Convert.ToBase64String(shaHashMethod.ComputeHash(dataToHash)).Replace('+','-').Replace('/','_');
        }
    }
}
