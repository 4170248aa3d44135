/*
 * Wraps the exam-related web service calls in plain methods. Image records and study identifiers
 * are keyed by an exam number, and common and islet exam data by FACTSNO. Each lookup builds a
 * one-element request array holding the caller's key, calls a proxy from the inherited
 * CreateWebService, and returns the response records. It can write them to XML at savePath first.
 * A null or empty reply gives null, and in the methods with a catch block so does any exception,
 * which is logged through _log. The ByJson methods call a lookup with default arguments and return
 * string.Empty instead of JSON when it yields null or no records.
 */
using log4net;
using Newtonsoft.Json;
using BraveTra.Engine.WebService.Out;
using BraveTra.Engine.Ser_Eaxm_OUT;
using BraveTra.Engine.Ser_GetExam;
using BraveTra.Engine.Ser_GetExamImage;
using BraveTra.Engine.Ser_GetStudyID_440106001;
using BraveTra.Engine.Ser_Eaxm_Islet;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.ServiceModel;
using System.Windows;

namespace BraveTra.Engine
{
    public class EXAM:Commonality
    {
        /// <summary>
        /// Used by the catch blocks, which log the exception message and stack trace before the
        /// method falls back to returning null.
        /// </summary>
        private ILog _log = LogManager.GetLogger(typeof(EXAM));

        /// <summary>
        /// Sends the exam number as FEXAMID and returns the image records as a list. The save to
        /// savePath runs inside the try, so a failure while writing the XML is caught and also
        /// returns null, even though the reply held records.
        /// </summary>
        public List<PROC_OR_GETEXAMIMAGE_ResponseRecord> GetEXAMImage(string param, string savePath = "", bool isSaveToXml = false)
        {
            try
            {
                PROC_OR_GETEXAMIMAGE instance = CreateWebService<PROC_OR_GETEXAMIMAGE>("PROC_OR_GETEXAMIMAGE", 0);

                PROC_OR_GETEXAMIMAGE_RequestRecord[] obj = new PROC_OR_GETEXAMIMAGE_RequestRecord[1]{
                    new PROC_OR_GETEXAMIMAGE_RequestRecord(){
                        FEXAMID=param
                    }};

                PROC_OR_GETEXAMIMAGE_Request proc_emr_getpatientlist_Request = new PROC_OR_GETEXAMIMAGE_Request(obj);
                PROC_OR_GETEXAMIMAGE_Response proc_emr_getpatientlist_Response = instance.PROC_OR_GETEXAMIMAGE(proc_emr_getpatientlist_Request);

                // The three checks run in order, each guarding the next. A null reply, a null
                // response array or a zero-length array all skip to the null return, so this
                // method never returns an empty list.
                if (proc_emr_getpatientlist_Response != null && proc_emr_getpatientlist_Response.response != null && proc_emr_getpatientlist_Response.response.Length > 0)
                {
                    List<PROC_OR_GETEXAMIMAGE_ResponseRecord> servicePatEntityList = proc_emr_getpatientlist_Response.response.ToList();

                    if (isSaveToXml)
                    {
                        new XmlSerialize().SerializeToXml<List<PROC_OR_GETEXAMIMAGE_ResponseRecord>>(servicePatEntityList, savePath, true); 
                    }

                    return servicePatEntityList;
                }
            }
            catch (Exception ex)
            {
                _log.Error("Ser_GetExamImage.PROC_OR_GETEXAMIMAGE接口错误：" + ex.Message + "\r\n" + ex.StackTrace);
            }

            return null;


        }

        /// <summary>
        /// Calls GetEXAMImage without saving and serializes the list with the Newtonsoft
        /// JavaScriptConvert API. A null result and an empty list both produce string.Empty.
        /// </summary>
        public string GetEXAMImageByJson(string param)
        {
            List<PROC_OR_GETEXAMIMAGE_ResponseRecord> servicePatEntityList = GetEXAMImage(param);
            if (servicePatEntityList != null && servicePatEntityList.Count > 0)
            {
                return JavaScriptConvert.SerializeObject(servicePatEntityList);
            }
            return string.Empty;
        }


        /// <summary>
        /// Cache2013补采中根据检查号获取StudyID
        /// </summary> 
        public List<proc_exam_getstudyuid_440106001_ResponseRecord> GetStudyID(string param, string savePath = "", bool isSaveToXml = false)
        {
            try
            {
                proc_exam_getstudyuid_440106001 instance = CreateWebService<proc_exam_getstudyuid_440106001>("proc_exam_getstudyuid_440106001", 0);

                proc_exam_getstudyuid_440106001_RequestRecord[] obj = new proc_exam_getstudyuid_440106001_RequestRecord[1]{
                    new proc_exam_getstudyuid_440106001_RequestRecord(){
                        FEXAMID=param
                    }};

                proc_exam_getstudyuid_440106001_Request proc_emr_getpatientlist_Request = new proc_exam_getstudyuid_440106001_Request(obj);
                proc_exam_getstudyuid_440106001_Response proc_emr_getpatientlist_Response = instance.proc_exam_getstudyuid_440106001(proc_emr_getpatientlist_Request);

                if (proc_emr_getpatientlist_Response != null && proc_emr_getpatientlist_Response.response != null && proc_emr_getpatientlist_Response.response.Length > 0)
                {
                    List<proc_exam_getstudyuid_440106001_ResponseRecord> servicePatEntityList = proc_emr_getpatientlist_Response.response.ToList();

                    if (isSaveToXml)
                    {
                        new XmlSerialize().SerializeToXml<List<proc_exam_getstudyuid_440106001_ResponseRecord>>(servicePatEntityList, savePath, true);
                    }

                    return servicePatEntityList;
                }
            }
            catch (Exception ex)
            {
                _log.Error("Ser_GetStudyID_440106001.proc_exam_getstudyuid_440106001接口错误：" + ex.Message + "\r\n" + ex.StackTrace);
            }

            return null;


        }

        /// <summary>
        /// Same wrapper pattern as GetEXAMImageByJson, over GetStudyID.
        /// </summary>
        public string GetStudyIDByJson(string param)
        {
            List<proc_exam_getstudyuid_440106001_ResponseRecord> servicePatEntityList = GetStudyID(param);
            if (servicePatEntityList != null && servicePatEntityList.Count > 0)
            {
                return JavaScriptConvert.SerializeObject(servicePatEntityList);
            }
            return string.Empty;
        }


        /// <summary>
        /// （通用，住院2级）根据检查指征号获取检查数据
        /// </summary> 
        public PROC_OR_GETEHRCOMMEXAM_Response GetCommEXAM(string param, string savePath = "", bool isSaveToXml = false)
        {
            try
            {
                if (PatientRuntimeInfo.IsOutPatient)
                {
                    //FACTSNO 检查指征号  FEXAMID 检查号
                    PROC_OR_EXAM_OUT_Response result = new OutWebservice().GetExam_Out(param, savePath, isSaveToXml);
                    if (result != null)
                    {
                        // Converts between the two generated response types by a JSON round trip.
                        // Values are copied by matching property names, and JSON members with no
                        // matching property are skipped under the default Newtonsoft settings.
                        string j = JavaScriptConvert.SerializeObject(result);
                        return JavaScriptConvert.DeserializeObject<PROC_OR_GETEHRCOMMEXAM_Response>(j);
                    }
                }
                else
                {

                    PROC_OR_GETEHRCOMMEXAM instance = CreateWebService<PROC_OR_GETEHRCOMMEXAM>("PROC_OR_GETEHRCOMMEXAM", 0);

                    PROC_OR_GETEHRCOMMEXAM_RequestRecord[] obj = new PROC_OR_GETEHRCOMMEXAM_RequestRecord[1]{
                    new PROC_OR_GETEHRCOMMEXAM_RequestRecord(){
                        FACTSNO=param
                    }};

                    PROC_OR_GETEHRCOMMEXAM_Request proc_emr_getpatientlist_Request = new PROC_OR_GETEHRCOMMEXAM_Request(obj);
                    PROC_OR_GETEHRCOMMEXAM_Response proc_emr_getpatientlist_Response = instance.PROC_OR_GETEHRCOMMEXAM(proc_emr_getpatientlist_Request);

                    if (proc_emr_getpatientlist_Response != null && proc_emr_getpatientlist_Response.response != null && proc_emr_getpatientlist_Response.response.Length > 0)
                    {
                        if (isSaveToXml)
                        {
                            new XmlSerialize().SerializeToXml<PROC_OR_GETEHRCOMMEXAM_Response>(proc_emr_getpatientlist_Response, savePath, true);
                        }

                        return proc_emr_getpatientlist_Response;
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Error("Ser_GetExam.PROC_OR_GETEHRCOMMEXAM接口错误：" + ex.Message + "\r\n" + ex.StackTrace);
            }

            return null;
            
        }

        /// <summary>
        /// Does the same fetch as GetCommEXAM, but the caller picks the branch with isOut instead
        /// of PatientRuntimeInfo. Nothing is saved to XML, and nothing here catches exceptions, so
        /// failures reach the caller. The return rules match GetCommEXAM: any non-null converted
        /// outpatient reply, otherwise only a reply with at least one record.
        /// </summary>
        public PROC_OR_GETEHRCOMMEXAM_Response GetCommEXAMDown(string param, bool isOut)
        {
            if (isOut)
            {
                PROC_OR_EXAM_OUT_Response result = new OutWebservice().GetExam_Out(param);
                if (result != null)
                {
                    string j = JavaScriptConvert.SerializeObject(result);
                    return JavaScriptConvert.DeserializeObject<PROC_OR_GETEHRCOMMEXAM_Response>(j);
                }
            }
            else
            {
                PROC_OR_GETEHRCOMMEXAM instance = CreateWebService<PROC_OR_GETEHRCOMMEXAM>("PROC_OR_GETEHRCOMMEXAM", 0);

                PROC_OR_GETEHRCOMMEXAM_RequestRecord[] obj = new PROC_OR_GETEHRCOMMEXAM_RequestRecord[1]{
                    new PROC_OR_GETEHRCOMMEXAM_RequestRecord(){
                        FACTSNO=param
                    }};

                PROC_OR_GETEHRCOMMEXAM_Request proc_emr_getpatientlist_Request = new PROC_OR_GETEHRCOMMEXAM_Request(obj);
                PROC_OR_GETEHRCOMMEXAM_Response proc_emr_getpatientlist_Response = instance.PROC_OR_GETEHRCOMMEXAM(proc_emr_getpatientlist_Request);
                if (proc_emr_getpatientlist_Response != null && proc_emr_getpatientlist_Response.response != null && proc_emr_getpatientlist_Response.response.Length > 0)
                {
                    return proc_emr_getpatientlist_Response;
                }
                
            }
            return null;

        }


        /// <summary>
        /// Serializes only the response array, not the wrapper object. A null result or a null
        /// array gives string.Empty. An outpatient reply converted with zero records also ends as
        /// string.Empty, through the Count check.
        /// </summary>
        public string GetCommEXAMByJson(string param)
        {
            PROC_OR_GETEHRCOMMEXAM_Response commExam = GetCommEXAM(param);
            if (commExam == null || commExam.response == null)
            {
                return string.Empty;
            }

            List<BraveTra.Engine.Ser_GetExam.PROC_OR_GETEHRCOMMEXAM_ResponseRecord> servicePatEntityList = commExam.response.ToList();

            if (servicePatEntityList != null && servicePatEntityList.Count > 0)
            {
                return JavaScriptConvert.SerializeObject(servicePatEntityList);
            }
            return string.Empty;
        }


        /// <summary>
        /// Calls the islet procedure with sno as FACTSNO and returns the records typed as the
        /// common exam records from Ser_GetExam, so callers can handle them like GetCommEXAM data.
        /// </summary>
        public List<BraveTra.Engine.Ser_GetExam.PROC_OR_GETEHRCOMMEXAM_ResponseRecord> GetExamIslet(string sno, string savePath = "", bool isSaveToXml = false)
        {
            try
            {
                PROC_OR_GETEXAMISLET instance = CreateWebService<PROC_OR_GETEXAMISLET>("PROC_OR_GETEXAMISLET", 0);

                PROC_OR_GETEXAMISLET_RequestRecord[] obj = new PROC_OR_GETEXAMISLET_RequestRecord[1]{
                    new PROC_OR_GETEXAMISLET_RequestRecord(){
                        FACTSNO=sno
                    }};

                PROC_OR_GETEXAMISLET_Request proc_emr_getpatientlist_Request = new PROC_OR_GETEXAMISLET_Request(obj);
                PROC_OR_GETEXAMISLET_Response proc_emr_getpatientlist_Response = instance.PROC_OR_GETEXAMISLET(proc_emr_getpatientlist_Request);

                if (proc_emr_getpatientlist_Response != null && proc_emr_getpatientlist_Response.response != null && proc_emr_getpatientlist_Response.response.Length > 0)
                {

                    // Round-trips the islet list through JSON to change its element type.
                    // Properties match by name, so a field found only in the islet record is
                    // dropped, and one found only in the common record keeps its default.
                    List<BraveTra.Engine.Ser_GetExam.PROC_OR_GETEHRCOMMEXAM_ResponseRecord> servicePatEntityList = JavaScriptConvert.DeserializeObject<List<BraveTra.Engine.Ser_GetExam.PROC_OR_GETEHRCOMMEXAM_ResponseRecord>>(JavaScriptConvert.SerializeObject(proc_emr_getpatientlist_Response.response.ToList()));

                    if (isSaveToXml)
                    {
                        new XmlSerialize().SerializeToXml<List<BraveTra.Engine.Ser_GetExam.PROC_OR_GETEHRCOMMEXAM_ResponseRecord>>(servicePatEntityList, savePath, true);
                    }

                    return servicePatEntityList;
                }
            }
            catch (Exception ex)
            {
                _log.Error("Ser_Eaxm_Islet.PROC_OR_GETEXAMISLET接口错误：" + ex.Message + "\r\n" + ex.StackTrace);
            }
            return null;
        }
    }
}
