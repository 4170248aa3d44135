/*
 * Fetches a patient's previous treatments from the PAT_previous_treatment web service and turns
 * each returned record into a PatientEntity. GetCureHis sends one request record keyed by the
 * hospital number, maps each response record field by field, and can serialize the whole list to
 * an XML file. Any exception is logged rather than thrown, so callers get a list back in every
 * case.
 */
using log4net;
using BraveTra.Engine.Ser_CureHis;
using System;
using System.Collections.Generic;

namespace BraveTra.Engine
{
    /// <summary>
    /// 历次诊疗
    /// </summary>
    public class CH : Commonality
    {
        /// <summary>
        /// Per-instance logger; only the catch block writes to it.
        /// </summary>
        private ILog _log = LogManager.GetLogger(typeof(CH));

        /// <summary>
        /// 获取历次诊疗，每次诊疗一个病人实体
        /// </summary>
        /// <param name="hospitalNumber">住院号</param>
        /// <param name="savePath">xml 存储文件路径</param>
        /// <param name="isSaveToXml">是否存储在xml文件</param>
        /// <returns>never null: a failed or empty fetch gives an empty list</returns>
        public List<PatientEntity> GetCureHis(string hospitalNumber, string savePath = "", bool isSaveToXml = false)
        {
            List<PatientEntity> entities = new List<PatientEntity>();
            try
            {
                // CreateWebService is inherited from Commonality; the string names the service
                // endpoint to bind.
                PAT_previous_treatment client = CreateWebService<PAT_previous_treatment>("PAT_previous_treatment");
                // The request carries exactly one record, whose FACT_SNO is the hospital number.
                PAT_previous_treatment_Request request = new PAT_previous_treatment_Request(new PAT_previous_treatment_RequestRecord[]
                {
                    new PAT_previous_treatment_RequestRecord() { FACT_SNO = hospitalNumber }
                });
                PAT_previous_treatment_Response response = client.PAT_previous_treatment(request);
                // A null response or a null record array gives an empty list and nothing is saved.
                if (response != null && response.response != null)
                {
                    foreach (var res in response.response)
                    {
                        PatientEntity pe = new PatientEntity();
                        pe.Name = res.NAME;
                        // SEX is copied as the raw code; CommonUtils.GetSex is not applied here.
                        pe.Sex = res.SEX;
                        // INSNO fills both HospitalNumber and FID, so the two match on every
                        // entity built here.
                        pe.HospitalNumber = res.INSNO;
                        pe.Status = res.INSTATE;
                        pe.Date = res.INDATE;
                        pe.DeptCode = res.DEPTCODE;
                        pe.DeptName = res.DEPTNAME;
                        pe.BedNumber = res.BEDNO;
                        pe.FID = res.INSNO;
                        pe.BloodType = res.FABO;
                        pe.Age = res.AGE;
                        pe.FOPID = res.FOPID;
                        pe.CLINIC_DIAGNOSE = res.CLINICDIAGNOSE;
                        pe.HOUSE_DOC_CODE = res.HOUSEDOCCODE;
                        pe.HOUSE_DOC_NAME = res.HOUSEDOCNAME;
                        pe.IDENNO = res.IDENNO;
                        pe.IN_SOURCE = res.INSOURCE;
                        pe.IN_TIMES = res.INTIMES;
                        pe.OPS_DOC_NAME = res.OPSDOCNAME;
                        pe.FOPNO = res.FOPNO;
                        pe.FOPNAME = res.FOPNAME;
                        pe.FORID = res.FORID;
                        pe.FORNAME = res.FORNAME;
                        pe.PRE_DATE = res.PREDATE;
                        pe.WardNO = res.WARDNO;
                        pe.PERSIONID = res.PERSIONID;
                        entities.Add(pe);
                    }
                    // The file is written only when asked for and when at least one record came
                    // back, so an empty result never overwrites an existing file.
                    if (isSaveToXml && entities.Count > 0)
                    {
                        new XmlSerialize().SerializeToXml<List<PatientEntity>>(entities, savePath, true);
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure after some records were mapped, including one thrown by the XML save,
                // still returns those records.
                _log.Error("Ser_CureHis.PAT_previous_treatment 接口错误：" + ex.Message + "\r\n" + ex.StackTrace);
            }
            return entities;
        }
    }
}
