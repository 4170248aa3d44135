using System.Collections.Generic;
using System.IO;
using BraveTra.Engine;
using Newtonsoft.Json;
using Plugin.BraveTra.SingleDisease.EditDoc;

namespace Plugin.BraveTra.SingleDisease.DataShow
{
    /// <summary>
    /// Advice (order) modules: CdaName is the order class, the content notes name AdviceModule
    /// fields; written as Scripts/advicedata.js.
    /// </summary>
    class parseAdvice
    {
        List<Module> _ModuleList;
        string strFID = string.Empty;

        public parseAdvice(string strFid, List<Module> ModuleList)
        {
            strFID = strFid;
            _ModuleList = ModuleList;
        }

        public bool parse()
        {
            ModelScript.Write("advicedata.js", "AdviceData", ModelScript.Pick(_ModuleList, "Advice", loadAdviceData(), "FORDER_CLASS"));
            return true;
        }

        /// <summary>
        /// Orders from the offline Advice.xml (offline style) or the order service, turned into
        /// AdviceModule rows by a JSON round trip (fields of the same name).
        /// </summary>
        public List<AdviceModule> loadAdviceData()
        {
            string json;
            string path = PathInfo.OfflineDataPath + "\\Advice\\Advice.xml";
            if (!RuntimeInfo.onLineStyle)
                json = File.Exists(path) ? JavaScriptConvert.SerializeObject(new EHR().SerializeOrders(path, true)) : string.Empty;
            else
                json = new EHR().GetOrdersByJson(PatientRuntimeInfo.PEntity.HospitalNumber);
            if (string.IsNullOrEmpty(json)) return new List<AdviceModule>();
            return JavaScriptConvert.DeserializeObject<List<AdviceModule>>(json) ?? new List<AdviceModule>();
        }
    }
}
