using System.IO;
using System.IO.Compression;

namespace LDProgrammer
{
    /// <summary>
    /// gzip of the ladder backup (Logic\backup\&lt;Name&gt;) and of a backup read back from a unit.
    /// </summary>
    public static class clsZip
    {
        /// <summary>Writes srcFile gzip-compressed to dstFile.</summary>
        public static void gzCompression(string srcFile, string dstFile)
        {
            using (FileStream src = new FileStream(srcFile, FileMode.Open, FileAccess.Read))
            using (FileStream dst = new FileStream(dstFile, FileMode.Create))
            using (GZipStream gz = new GZipStream(dst, CompressionMode.Compress))
            {
                src.CopyTo(gz);
            }
        }

        /// <summary>Unpacks the gzip file srcGz to dstFile; false when it is not readable gzip.</summary>
        public static bool gzDecompression(string srcGz, string dstFile)
        {
            try
            {
                using (FileStream src = new FileStream(srcGz, FileMode.Open, FileAccess.Read))
                using (GZipStream gz = new GZipStream(src, CompressionMode.Decompress))
                using (FileStream dst = new FileStream(dstFile, FileMode.Create))
                {
                    gz.CopyTo(dst);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
