/*
 * Hashes a file's bytes so that two files can be compared by content.
 */
using System;
using System.IO;
using System.Security.Cryptography;

namespace FileTool
{
    public static class computeMD5andSHA1
    {
        /// <summary>
        /// MD5 of the file's bytes as a lower-case hex string.
        /// </summary>
        public static string MD5File(string fileName)
        {
            using (FileStream fs = File.OpenRead(fileName))
            using (MD5 md5 = MD5.Create())
            {
                return BitConverter.ToString(md5.ComputeHash(fs)).Replace("-", "").ToLower();
            }
        }
    }
}
