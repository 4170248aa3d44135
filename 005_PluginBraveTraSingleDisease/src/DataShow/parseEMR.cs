using System.Collections.Generic;
using System.IO;
using BraveTra.Engine;
using BraveTra.Engine.Ser_EMR_GetALL;

namespace Plugin.BraveTra.SingleDisease.DataShow
{
    /// <summary>
    /// EMR modules: CdaName is the document type (CDATYPE), the content notes name record fields;
    /// written as Scripts/emrdata.js.
    /// </summary>
    class parseEMR
    {
        List<Module> _ModuleList;
        string strFID = string.Empty;

        public parseEMR(string strFid, List<Module> ModuleList)
        {
            strFID = strFid;
            _ModuleList = ModuleList;
        }

        public bool parse()
        {
            // GetEMRData caches the whole response under hospital number + "EMR"; without it the
            // offline file is read.
            var response = AppCache.GetCache(PatientRuntimeInfo.PEntity.HospitalNumber + "EMR") as proc_emr_get_all_Response;
            if (response == null && File.Exists(PathInfo.OfflineDataPath + "\\EMR\\AllEMRData.xml"))
                response = new XmlSerialize().DeserializeToModel<proc_emr_get_all_Response>(PathInfo.OfflineDataPath + "\\EMR\\AllEMRData.xml", true);
            var records = response == null ? null : response.response;
            ModelScript.Write("emrdata.js", "EmrData", ModelScript.Pick(_ModuleList, "EMR", records, "CDATYPE"));
            return true;
        }
    }
}
