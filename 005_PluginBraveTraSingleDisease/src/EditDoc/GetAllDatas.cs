using System;
using System.IO;
using System.Text;
using BraveTra.Engine;
using Newtonsoft.Json;

namespace Plugin.BraveTra.SingleDisease.EditDoc
{
    /// <summary>
    /// Gathers the current patient's data that the tiles have loaded into AppCache and writes it
    /// for the lecture editor (htmlSrc/main/singerDesease/EditDoc/Scripts/alldata.js).
    /// </summary>
    public class GetAllDatas
    {
        /// <summary>
        /// -1 while a tile is still fetching ("-1" under its cache key); 0 once the file is written.
        /// </summary>
        public int writeData()
        {
            string hosp = PatientRuntimeInfo.PEntity.HospitalNumber;
            string[] loadingKeys = { hosp + "_Study", hosp + "_Laboratory", hosp + "_Germiculture", hosp + "ThreeTestDoc" };
            foreach (string key in loadingKeys)
            {
                if ("-1".Equals(AppCache.GetCache(key) as string)) return -1;
            }
            string js = "var baseInfo=" + JavaScriptConvert.SerializeObject(PatientRuntimeInfo.PEntity) + ";"
                + "var pacsData=" + Json(AppCache.GetCache("View_StudyData")) + ";"
                + "var lisData=" + Script(AppCache.GetCache(hosp + "_Laboratory") as string) + ";"
                + "var germicultureData=" + Script(AppCache.GetCache(hosp + "_Germiculture") as string) + ";"
                + "var emrData=" + Json(AppCache.GetCache(hosp + "EMR")) + ";";
            string path = AppDomain.CurrentDomain.BaseDirectory + "htmlSrc/main/singerDesease/EditDoc/Scripts/alldata.js";
            using (StreamWriter sw = new StreamWriter(path, false, Encoding.UTF8))
            {
                sw.Write(js);
            }
            return 0;
        }

        private static string Json(object data)
        {
            return data == null ? "[]" : JavaScriptConvert.SerializeObject(data);
        }

        /// <summary>
        /// The lab tiles cache script literals already; an empty entry becomes [].
        /// </summary>
        private static string Script(string data)
        {
            return string.IsNullOrEmpty(data) ? "[]" : data;
        }
    }
}
