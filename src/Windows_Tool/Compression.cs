/*
 * Turns text into a Base64 string of GZip-compressed UTF-8 bytes and back again. One shared
 * instance, created on first use under a lock, serves every caller.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace Windows_Tool.Lib
{
    /// <summary>
    /// Packs the backup's JSON text for Backup.wt: UTF-8, GZip, then Base64, and back.
    /// </summary>
    public class Compression
    {
        private static volatile Compression Class;
        private static readonly object SyncObject = new object();

        public static Compression GetInstance
        {
            get
            {
                if (Class == null)
                    lock (SyncObject)
                        if (Class == null)
                            Class = new Compression();
                return Class;
            }
        }

        public string Compress(string text)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            using (MemoryStream ms = new MemoryStream())
            {
                // The GZip stream is disposed before ms.ToArray, which flushes the last compressed
                // block into ms; ToArray still works on the closed MemoryStream, and reading
                // earlier would return truncated data.
                using (GZipStream gzip = new GZipStream(ms, CompressionMode.Compress))
                    gzip.Write(bytes, 0, bytes.Length);
                return Convert.ToBase64String(ms.ToArray());
            }
        }

        public string Decompress(string text)
        {
            // Input that is not valid Base64 throws FormatException before any decompression
            // starts.
            using (GZipStream gzip = new GZipStream(new MemoryStream(Convert.FromBase64String(text)), CompressionMode.Decompress))
            using (StreamReader sr = new StreamReader(gzip, Encoding.UTF8))
                return sr.ReadToEnd();
        }
    }
}
