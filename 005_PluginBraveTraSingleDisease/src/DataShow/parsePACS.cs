/*
 * Builds a JavaScript data file of PACS exam summaries for the current patient. parse first loads
 * exam records from the application cache, then getPacsContent walks each module whose Class is
 * "PACS". For each one it filters the records by the module's CdaName modality group and maps
 * every match to a CheckModel. Each CheckModel becomes a PacsModule with up to four thumbnail
 * paths and name/value descriptions picked by reflection. The JSON list is written as a "var
 * PacsData=...;" statement over checkdata.js; because getPacsContent reads the records parse
 * loaded, calling it alone yields "[]".
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using BraveTra.Engine.Ser_GetExam;
using Newtonsoft.Json;
using BraveTra.Engine;
using BraveTra.Engine.Utils;

namespace Plugin.BraveTra.SingleDisease.DataShow
{
    class parsePACS
    {
        /// <summary>
        /// Module definitions; every module whose Class is "PACS" contributes its own set of
        /// entries, and its Content list selects which exam fields are shown.
        /// </summary>
        List<Module> _ModuleList;
        string strFID = string.Empty;
        /// <summary>
        /// Set only by parse; null when the patient's study cache marker is missing or "-1".
        /// </summary>
        List<PROC_OR_GETEHRCOMMEXAM_ResponseRecord> _responeRecordList = null;
        log4net.ILog _log = log4net.LogManager.GetLogger(typeof(parsePACS));
        public parsePACS(string strFid, List<Module> ModuleList)
        {
            strFID = strFid;
            _ModuleList = ModuleList;
        }
        public bool parse()
        {
            int i = 0;
            // The out status is ignored; a null record list simply makes getPacsContent return an
            // empty JSON array.
            _responeRecordList=loadPacsData(out i);
            
            string strJson=getPacsContent();
            // Turns the JSON into a JavaScript statement that defines a global PacsData variable
            // when the file is loaded as a script.
            strJson = "var PacsData="+strJson + ";";
            string path=AppDomain.CurrentDomain.BaseDirectory + "/htmlSrc/main/singerDesease/ShowModel/Scripts/checkdata.js";
            // The append flag of false overwrites the file on each call, so only the latest
            // patient's data remains.
            using (StreamWriter sw=new StreamWriter(path,false,Encoding.UTF8))
            {
                sw.Write(strJson);
                sw.Close();
            }
            return true;
        }
        public string getPacsContent()
        {
            List<PacsModule> pacsList = new List<PacsModule>();
            for(int cou=0;cou<this._ModuleList.Count;cou++)
            {
                if(_ModuleList[cou].Class=="PACS")
                {
                    List<CheckModel> checkList = new List<CheckModel>();
                    // A record is tested once per PACS module, so the same exam can appear under
                    // several modules whose modality groups overlap, such as "ThreeD" and "CT".
                    if(_responeRecordList!=null&&_responeRecordList.Count>0)
                    {
                        foreach(PROC_OR_GETEHRCOMMEXAM_ResponseRecord item in _responeRecordList)
                        {
                            FilterModality(_ModuleList[cou].CdaName,checkList,item);
                        }
                    }
                    if(checkList.Count>0)
                    {                        foreach (CheckModel item in checkList)
                        {
                            PacsModule pacs=new PacsModule();
                            // Thumbnail paths come from the offline PACS list files keyed by exam
                            // ID; an empty exam ID gives no paths.
                            pacs.Path.AddRange(GetExamImagePath(item.ExamID, item.ModalityType));
                            foreach(CContent content in _ModuleList[cou].Content)
                            {
                                Type t =item.GetType();
                                // content.Note must name a CheckModel property; for example, a
                                // Note of "CheckPart" shows the exam part under content.Name,
                                // while unknown names and empty values add nothing.
                                System.Reflection.PropertyInfo p = t.GetProperty(content.Note);
                                if(p !=null)
                                {
                                    string v =Convert.ToString(p.GetValue(item, null));
                                    if (!String.IsNullOrEmpty(v))
                                    {
                                        PacsDescript desc = new PacsDescript();
                                        desc.Name = content.Name;
                                        desc.Note = v;
                                        pacs.Descripte.Add(desc);
                                    }
                                }
                            }
                            pacsList.Add(pacs);                        }
                    }

                }
            }
            return JavaScriptConvert.SerializeObject(pacsList);
        }
        /// <summary>
        /// 加载视图Pacs信息
        /// </summary>
        public List<PROC_OR_GETEHRCOMMEXAM_ResponseRecord> loadPacsData(out int iRet)
        {
            iRet = 0;
            // The per-patient key only gates loading: an empty value or "-1" means there is no
            // study data, yet the records themselves come from the shared "View_StudyData" entry.
            string cacheKey = PatientRuntimeInfo.PEntity.HospitalNumber + "_Study";
            string cacheName = AppCache.GetCache(cacheKey) as string;
   
            if (string.IsNullOrEmpty(cacheName) || cacheName.Equals("-1"))
            {
                iRet = 1;
                return null;
            }

            List<PROC_OR_GETEHRCOMMEXAM_ResponseRecord> records = AppCache.GetCache("View_StudyData") as List<PROC_OR_GETEHRCOMMEXAM_ResponseRecord>;
           
            return records;
      }
        /// <summary>
        /// Adds the record only when its FEXAM_MODALITY belongs to the group named by the module.
        /// For example, a "DX" module accepts both "DR" and "DX" records. A ModalityTypeName that
        /// matches no case falls through the switch, so every record is added.
        /// </summary>
        private static void FilterModality(string ModalityTypeName, List<CheckModel> list, PROC_OR_GETEHRCOMMEXAM_ResponseRecord item)
        {
            switch (ModalityTypeName)
            {
                case "ThreeD":
                    if (item.FEXAM_MODALITY != "HY/CT" && item.FEXAM_MODALITY != "MR" && item.FEXAM_MODALITY != "PET/CT" && item.FEXAM_MODALITY != "CT")
                    {
                        return;
                    }
                    break;
                case "DR":
                case "DX"://DR
                    if (item.FEXAM_MODALITY != "DR" && item.FEXAM_MODALITY != "DX")
                    {
                        return;
                    }
                    break;
                case "BL":
                case "PA":
                    if (item.FEXAM_MODALITY != "BL" && item.FEXAM_MODALITY != "PA")
                    {
                        return;
                    }
                    break;
                case "GS":
                   if (item.FEXAM_MODALITY != "GS" && item.FEXAM_MODALITY != "EC" &&item.FEXAM_MODALITY != "EE")
                    {
                        return;
                    }
                    break;
                case "DSA":
                    if (item.FEXAM_MODALITY != "DSA" && item.FEXAM_MODALITY != "XA")
                    {
                        return;
                    }
                    break;
                case "US"://超声
                case "CR"://计算机
                case "MR"://核磁
                case "RF"://放射
                case "PET":
                    // These groups need an exact match, so a "PET" module rejects "PET/CT"
                    // records, which only "ThreeD" and "CT" accept.
                    if (item.FEXAM_MODALITY != ModalityTypeName)
                    {
                        return;
                    }
                    break;
                case "CT":
                    if (item.FEXAM_MODALITY != "HY/CT" && item.FEXAM_MODALITY != "CT" && item.FEXAM_MODALITY != "NM" && item.FEXAM_MODALITY != "PET/CT")
                    {
                        return;
                    }
                    break;
            }
            PutEhrCommExamItemInToList(list, item);
        }

        /// <summary>
        /// 添加到list里面
        /// </summary>
        private static void PutEhrCommExamItemInToList(List<CheckModel> list, PROC_OR_GETEHRCOMMEXAM_ResponseRecord item)
        {
            // Null records are skipped silently rather than added as empty entries.
            if (item == null)
                return;
            CheckModel check = new CheckModel();
            check.ApplyDept = item.FSUB_DEPT_NAME;
            check.AuditDate = item.FVERIFY_TIME;
            check.AuditDoctor = item.FVERIFY_DOCTOR_NAME;
            check.ChechConclusions = item.FEXAMDESC;
            check.CheckDate = item.FEXAM_TIME;
            check.CheckPart = item.FEXAM_PART;
            check.CheckResult = item.FEXAM_RESULT_CODE;
            check.CheckWay = item.FEXAM_METHOD;
            // Replaces ASCII apostrophes with the typographic ’; a null image description becomes
            // an empty string.
            check.ImageLook = item.FIMAGE_DESC == null ? string.Empty : item.FIMAGE_DESC.Replace('\'', '’');
            check.ModalityType = item.FEXAM_MODALITY;
            check.Name = PatientRuntimeInfo.PEntity.Name;
            check.ReportDate = item.FEXAM_REPORT_TIME;
            check.ReportDoctor = item.FEXAM_REPORTOR;
            // Sex and age fall back to the runtime patient when the record leaves them empty,
            // while the name always comes from the runtime patient.
            check.Sex = string.IsNullOrEmpty(item.SEX) ? PatientRuntimeInfo.PEntity.Sex : item.SEX;
            check.ExamID = item.FEXAMID;
            check.Age = string.IsNullOrEmpty(item.AGE) ? PatientRuntimeInfo.PEntity.Age : item.AGE;
            check.Status = item.FSTATUS;
            check.HospitalNumber = PatientRuntimeInfo.PEntity.FID;
            check.Type = item.TYPE;
            list.Add(check);
        }
        /// <summary>
        /// 获取检查影像列表
        /// </summary>
        private List<string> GetExamImagePath(string checkID, string modalityType)
        {
            List<string> imagePath = new List<string>();
            try
            {
                if (string.IsNullOrEmpty(checkID)) return imagePath;
                // Paths are built from the offline data folder, and the image list file sits
                // beside the exam's image folder as return_<id>.txt.
                string baseImagePath = PathInfo.OfflineDataPath + "\\PACS\\" + checkID;
                string imageListPath = PathInfo.OfflineDataPath + "\\PACS\\return_" + checkID + ".txt";
                string imageListPathHistory = PathInfo.OfflineDataPath + "\\PACS\\History\\return_" + checkID + ".txt";
                // A list in the History subfolder takes precedence, and the image base folder then
                // switches to History as well.
                if (File.Exists(imageListPathHistory))
                {
                    baseImagePath = PathInfo.OfflineDataPath + "\\PACS\\History\\" + checkID;
                    imageListPath = imageListPathHistory;
                }
                if (File.Exists(imageListPath))
                {
                    // Detects the list file's encoding, falling back to GB2312 when none is found.
                    Encoding encode = TxtFileEncoding.GetEncoding(imageListPath, Encoding.GetEncoding("GB2312"));
                    FileStream fs = null;
                    fs = new FileStream(imageListPath, FileMode.Open);
                    StreamReader listSR = new StreamReader(fs, encode);
                    string line = listSR.ReadToEnd();
                    listSR.Close();
                    fs.Close();
                    // The list is pipe-separated, and empty segments are dropped.
                    string[] lines = line.Split(new[] { "|" }, StringSplitOptions.RemoveEmptyEntries);
                    foreach (string item in lines)
                    {
                        // For example, base "…\PACS\42" plus entry "/s1/img.dcm" is cut at the
                        // last "/" to give "…\PACS\42/s1", then becomes "…\PACS\42/s1.icon.jpg".
                        // An entry with no "/" makes the index -1, and Substring then throws,
                        // which the catch handles.
                        string itempath = baseImagePath + item;
                        int i = itempath.LastIndexOf("/");
                        itempath = itempath.Substring(0, i);
                        
                        itempath = itempath.Trim();
                        itempath += ".icon.jpg";
                        imagePath.Add(itempath);
                      
                        // The check runs after adding each path, so at most four thumbnails are
                        // returned.
                        if (imagePath.Count > 3)
                        {
                            break;
                        }
                    }
                }
                else
                {
                    _log.Debug("未找到住院号为：" + PatientRuntimeInfo.PEntity.FID + " 的病人检查号为 " + checkID + " 的完整影像信息.");
                }
            }
            catch (Exception ex)
            {
                // Any I/O or parsing error is logged, and the paths collected so far are still
                // returned.
                _log.Error("从PACS离线文件导入时发生错误：" + ex.Message + "\r\n" + ex.StackTrace);
            }

            return imagePath;
        }
    }
}
