using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Plugin.BraveTra.SingleDisease.DataShow
{
    /// <summary>
    /// What the model-page parsers share: writing a script file for ShowModel/index.html and
    /// picking the captioned fields of the records a module selects.
    /// </summary>
    internal static class ModelScript
    {
        /// <summary>
        /// Writes "var name=json;" to htmlSrc/main/singerDesease/ShowModel/Scripts/file (UTF-8,
        /// overwritten on each call), as parsePACS does for checkdata.js.
        /// </summary>
        public static void Write(string file, string name, object data)
        {
            string path = AppDomain.CurrentDomain.BaseDirectory + "/htmlSrc/main/singerDesease/ShowModel/Scripts/" + file;
            using (StreamWriter sw = new StreamWriter(path, false, Encoding.UTF8))
            {
                sw.Write("var " + name + "=" + JavaScriptConvert.SerializeObject(data) + ";");
            }
        }

        /// <summary>
        /// For each module of class cls, every record whose field key equals the module's CdaName
        /// gives one entry; its content notes name record fields, and empty or unknown fields are
        /// left out (as parsePACS does with CheckModel properties).
        /// </summary>
        public static List<PacsModule> Pick(List<Module> modules, string cls, IEnumerable<object> records, string key)
        {
            var result = new List<PacsModule>();
            if (modules == null || records == null) return result;
            var rows = new List<JObject>();
            foreach (var r in records)
                if (r != null) rows.Add(r as JObject ?? JObject.FromObject(r));
            foreach (Module module in modules)
            {
                if (module.Class != cls) continue;
                foreach (JObject row in rows)
                {
                    if ((string)row[key] != module.CdaName) continue;
                    var entry = new PacsModule();
                    foreach (CContent content in module.Content)
                    {
                        JToken v = string.IsNullOrEmpty(content.Note) ? null : row[content.Note];
                        if (v == null || v.Type == JTokenType.Null || v.Type == JTokenType.Object || v.Type == JTokenType.Array) continue;
                        string text = v.ToString();
                        if (!string.IsNullOrEmpty(text))
                            entry.Descripte.Add(new PacsDescript { Name = content.Name, Note = text });
                    }
                    result.Add(entry);
                }
            }
            return result;
        }
    }
}
