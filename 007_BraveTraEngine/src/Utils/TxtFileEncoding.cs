/*
 * Picks the encoding for a text file by checking byte-order marks first, then by strictly decoding
 * the whole content as UTF-8.
 */
using System.IO;
using System.Text;

namespace BraveTra.Engine.Utils
{
    /// <summary>文本文件编码识别</summary>
    public class TxtFileEncoding
    {
        /// <summary>按 BOM 识别编码；无 BOM 时，合法的 UTF-8 内容取 UTF-8，否则取 defaultEncoding</summary>
        public static Encoding GetEncoding(string fileName, Encoding defaultEncoding)
        {
            byte[] b = File.ReadAllBytes(fileName);
            if (b.Length >= 3 && b[0] == 0xEF && b[1] == 0xBB && b[2] == 0xBF)
                return Encoding.UTF8;
            if (b.Length >= 2 && b[0] == 0xFF && b[1] == 0xFE)
                return Encoding.Unicode;
            if (b.Length >= 2 && b[0] == 0xFE && b[1] == 0xFF)
                return Encoding.BigEndianUnicode;
            try
            {
                // throwOnInvalidBytes makes any invalid sequence throw instead of becoming U+FFFD;
                // an empty or plain ASCII file decodes and so yields UTF-8.
                new UTF8Encoding(false, true).GetString(b);
                return Encoding.UTF8;
            }
            catch (DecoderFallbackException)
            {
                return defaultEncoding;
            }
        }
    }
}
