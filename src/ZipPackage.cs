using System.Collections.Generic;
using System.IO;
using Ionic.Zip;

namespace Global.Test.EDespatch.ConsoleTestIntegrationService
{
    /// <summary>
    /// Opens the zip archives that the download operations return.
    /// </summary>
    public static class ZipPackage
    {
        /// <summary>The archive's file entries in archive order, as (entry name, content) pairs.</summary>
        public static List<KeyValuePair<string, byte[]>> GetCompressedByte(byte[] zipData)
        {
            var files = new List<KeyValuePair<string, byte[]>>();
            using (ZipFile zip = ZipFile.Read(new MemoryStream(zipData)))
            {
                foreach (ZipEntry entry in zip)
                {
                    if (entry.IsDirectory)
                    {
                        continue;
                    }
                    using (var content = new MemoryStream())
                    {
                        entry.Extract(content);
                        files.Add(new KeyValuePair<string, byte[]>(entry.FileName, content.ToArray()));
                    }
                }
            }
            return files;
        }
    }
}
