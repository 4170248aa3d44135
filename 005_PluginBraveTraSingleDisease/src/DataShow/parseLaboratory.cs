using System.Collections.Generic;
using System.IO;
using BraveTra.Engine;
using Newtonsoft.Json.Linq;

namespace Plugin.BraveTra.SingleDisease.DataShow
{
    /// <summary>
    /// LIS modules: CdaName is the test name, the content notes name test fields; written as
    /// Scripts/labdata.js.
    /// </summary>
    class parseLaboratory
    {
        List<Module> _ModuleList;
        string strFID = string.Empty;

        public parseLaboratory(string strFid, List<Module> ModuleList)
        {
            strFID = strFid;
            _ModuleList = ModuleList;
        }

        /// <summary>
        /// False while the lab tiles are still loading ("-1" under their cache key).
        /// </summary>
        public bool parse()
        {
            var lisData = AppCache.GetCache(PatientRuntimeInfo.PEntity.HospitalNumber + "_Laboratory") as string;
            if (lisData == "-1") return false;
            var records = new List<object>();
            if (!string.IsNullOrEmpty(lisData) && lisData.TrimStart().StartsWith("["))
            {
                // The lab tiles cache [{Group:"…",Data:[TestModel…]}]; groups come from the offline
                // file, the server sends the records as they are.
                foreach (JToken item in JArray.Parse(lisData))
                {
                    if (item["Data"] is JArray data) records.AddRange(data);
                    else records.Add(item);
                }
            }
            else if (File.Exists(PathInfo.OfflineDataPath + "\\LIS\\lisinfo.xml"))
            {
                var list = new XmlSerialize().DeserializeToModel<List<TestModel>>(PathInfo.OfflineDataPath + "\\LIS\\lisinfo.xml", true);
                if (list != null) records.AddRange(list);
            }
            ModelScript.Write("labdata.js", "LabData", ModelScript.Pick(_ModuleList, "LIS", records, "TestName"));
            return true;
        }
    }
}
