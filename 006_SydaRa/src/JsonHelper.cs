/*
 * Reads one top-level property from a JSON object string. readKey returns it as plain text and
 * turns every failure into null; readKeyJson re-wraps it as a one-property JSON object and lets
 * parse errors escape.
 */
using Awesomium.Windows.Controls;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;
using SydaRa.ReturnJson;
using System;
using System.Linq;


namespace SydaRa {
    /// <summary>
    /// 小型的json解析方法
    /// </summary>
    public class JsonHelper {

        public static string readKey(string from, string key) {

            try {
                if(string.IsNullOrEmpty(from)) return null;

                JObject jsonObject = (JObject)JavaScriptConvert.DeserializeObject(from);
                JToken value;

                jsonObject.TryGetValue(key, out value);
                // Surrounding quotes are trimmed, so {"url":"a.jpg"} gives a.jpg.
                if(value != null) return value.ToString().Trim(new char[] { '"' });
                return null;
            }
            catch(Exception) {
                return null;
            }

        }
        public static string readKeyJson(string from, string key) {
            if(string.IsNullOrEmpty(from)) return null;

            JObject jsonObject = (JObject)JavaScriptConvert.DeserializeObject(from);
            JToken value;

            jsonObject.TryGetValue(key, out value);
            // Parent is the JProperty, whose text starts with the quoted name; the quote is
            // stripped and then re-added inside the braces.
            if(value != null)
                return "{\"" + value.Parent.ToString().TrimStart(new char[] { '"' }) + "}";
            return null;
        }

    }
}
