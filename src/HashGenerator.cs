using System;
using System.Security.Cryptography;

namespace Global.Test.EDespatch.ConsoleTestIntegrationService
{
    /// <summary>
    /// Computes the hash that goes with a transfer file as <c>BinaryDataHash</c>.
    /// </summary>
    public class HashGenerator
    {
        /// <summary>The MD5 of the bytes as 32 lower-case hex digits.</summary>
        public string GetMD5Hash(byte[] data)
        {
            return Convert.ToHexStringLower(MD5.HashData(data));
        }
    }
}
