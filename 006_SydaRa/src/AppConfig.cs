/*
 * Reads application settings from an XML file named app.config. The file is loaded once into a
 * shared static document, and each property access queries it again by XPath. Single values come
 * from appSettings add elements, matched by key. Lists come from the child elements of a named
 * section, as key/value pairs.
 */
using System.Collections.Generic;
using System.Xml;

namespace SydaRa
{
    class AppConfig
    {
        private static XmlDocument xml;
        /// <summary>
        /// Runs once, before any member is first used. If the file is missing or malformed, that
        /// access and every later one fail with a type initialization error.
        /// </summary>
        static AppConfig()
        {
            xml = new XmlDocument();
            xml.Load("app.config");
        }

        private static string getValue(string key)
        {
            // Only the first match is used. An absent key leaves node[0] null, so reading its
            // attributes throws.
            var node = xml.SelectNodes("//appSettings/add[@key='" + key + "']");

            string ret = node[0].Attributes["value"].Value;

            return ret;
        }

        private static List<KeyValuePair<string, string>> getConfigs(string config)
        {
            List<KeyValuePair<string, string>> ret = new List<KeyValuePair<string, string>>();

            // Matches the children of every element with this name anywhere in the file. Each
            // child needs both key and value attributes, or the loop throws.
            var node = xml.SelectNodes("//"+config+"/*");

            foreach (XmlNode item in node)
            {
                KeyValuePair<string, string> keyval = new KeyValuePair<string, string>(item.Attributes["key"].Value, item.Attributes["value"].Value);
                ret.Add(keyval);
            }
            return ret;
        }

        public static List<KeyValuePair<string, string>> PatientDataPaths
        {
            get
            {
                return getConfigs("paths");
            }
        }

        public static string PatientPath
        {
            get
            {
                return getValue("PatientPath");
            }
        }

        public static string GoodPreUrl
        {
            get
            {
                return getValue("GoodPreUrl");
            }
        }

        /// <summary>
        /// 当前服务器类型
        /// </summary>
        public static string ServerType
        {
            get
            {
                return getValue("ServerType");
            }
        }

        public static string JiangGaoPreUrl
        {
            get { return getValue("JiangGaoPreUrl"); }
        }
    }
}
