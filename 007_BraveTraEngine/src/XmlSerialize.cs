/*
 * Reads and writes objects as XML with XmlSerializer, from files or from text. The file reader
 * returns null for a missing path or XML that will not deserialize. The text reader hands back the
 * caller's model for empty text. The writer creates the target folder only for data files.
 */
using System.IO;
using System.Xml.Serialization;

namespace BraveTra.Engine
{
    /// <summary>XML 序列化：设置文件和下载的离线数据都以 XmlSerializer 的格式读写。
    /// isDataFile 为 true（下载的数据）时写入前建立缺少的文件夹；读写格式不因它而变。
    /// </summary>
    public class XmlSerialize
    {
        /// <summary>读取XML文件；文件不存在或不能反序列化时返回 null</summary>
        public T DeserializeToModel<T>(string path, bool isDataFile = false) where T : class
        {
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
                return null;
            using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                try
                {
                    return (T)new XmlSerializer(typeof(T)).Deserialize(fs);
                }
                catch (System.InvalidOperationException)
                {
                    // XmlSerializer raises InvalidOperationException for malformed XML or a root
                    // that does not fit T; I/O errors still propagate.
                    return null;
                }
            }
        }

        /// <summary>从XML文本读取；文本为空时返回传入的 model</summary>
        public T DeserializeToModel<T>(T model, string xmlText) where T : class
        {
            if (string.IsNullOrEmpty(xmlText))
                return model;
            using (StringReader reader = new StringReader(xmlText))
            {
                // Text that is not empty but is not valid XML throws here, unlike in the file
                // reader.
                return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
            }
        }

        /// <summary>写入XML文件，成功返回 true</summary>
        public bool SerializeToXml<T>(T obj, string path, bool isDataFile = false)
        {
            if (obj == null || string.IsNullOrEmpty(path))
                return false;
            // GetFullPath resolves a relative path against the current directory; if the folder is
            // missing and isDataFile is false, opening the stream throws.
            string dir = Path.GetDirectoryName(Path.GetFullPath(path));
            if (isDataFile && !Directory.Exists(dir))
                Directory.CreateDirectory(dir);
            using (FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write))
            {
                // obj.GetType() makes the serializer write the runtime type, so a derived object
                // keeps its own fields; FileMode.Create truncates any existing file first.
                new XmlSerializer(obj.GetType()).Serialize(fs, obj);
            }
            return true;
        }
    }
}
