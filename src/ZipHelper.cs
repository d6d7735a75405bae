using System.IO;
using System.IO.Compression;
using System.Text;

namespace wechatSaver
{
    /// <summary>
    /// GZip of UTF-8 text, used for the comment JSON stored in Article.commentStrBin.
    /// </summary>
    public class ZipHelper
    {
        public static byte[] CompressStr2byte(string str)
        {
            byte[] raw = Encoding.UTF8.GetBytes(str);
            using (MemoryStream ms = new MemoryStream())
            {
                using (GZipStream gz = new GZipStream(ms, CompressionMode.Compress))
                {
                    gz.Write(raw, 0, raw.Length);
                }
                return ms.ToArray();
            }
        }

        public static string Decompressbyte2string(byte[] bytes)
        {
            using (MemoryStream ms = new MemoryStream(bytes))
            using (GZipStream gz = new GZipStream(ms, CompressionMode.Decompress))
            using (StreamReader reader = new StreamReader(gz, Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
