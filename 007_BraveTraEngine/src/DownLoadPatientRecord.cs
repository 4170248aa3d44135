/*
 * Downloads one patient's clinical records from the hospital web services into a folder under
 * BraveTraData, one XML file or subfolder per data type: medical record, patient details, orders,
 * image lists and DICOM images, lab results, critical-value lists and department info.
 * DownLoadPatientData runs the steps in a fixed order and stops at the first failing required
 * step. On a workstation it then calls itself once for each past visit returned by CH, so the
 * instance fields act as shared state between the current-visit call and the nested visit calls.
 * Image downloads are handed to ImageBoxControl as a task and polled until done. When every step
 * finishes, BakUpFile moves the folder into Data. The rest of the class imports offline folders
 * picked by the user and wraps an external archiver for packing and unpacking.
 */
using System;
using System.Linq;
using System.IO;
using System.Collections.Generic;
using System.Diagnostics;
using log4net;
using BraveTra.Engine.Ser_GetExam;
using System.Configuration;
using BraveTra.Engine.Ser_ThreeSingle;
using BraveTra.Engine.WebService;
using BraveTra.Engine.WebService.Out;
using BraveTra.Engine.Ser_OR_GetOrders;
using BraveTra.Engine.Ser_EMR_GetALL;
using BraveTra.Engine.Ser_GetPatientInfo;
using System.Windows.Threading;
using ZPACSClientProxy.Util;
using System.Threading;
using System.Windows;
using BraveTra.Engine.Ser_GetPetientBaseInfo;
using BraveTra.Engine.Business;
using System.Runtime.InteropServices;
using BraveTra.Engine.Ser_CureHis;
using BraveTra.Engine.Ser_LIS_OUT;
using BraveTra.Engine.Ser_GetAllLISData;
using BraveTra.Engine.Ser_GetExamImage;
using BraveTra.Engine.Ser_PatientInfo_OUT;
using System.Windows.Forms;
using BraveTra.Engine.Ser_OR_GetLabMicro;
using BraveTra.Engine.Ser_GetStudyID_440106001;
using BraveTra.Engine.Ser_Get_StaAll;

namespace BraveTra.Engine
{
    /// <summary>
    /// The fields below are shared by the top-level call and by the nested calls it makes for past
    /// visits, so a nested call changes what the top-level call sees once it returns.
    /// </summary>
    public class DownLoadPatientRecord : Commonality
    {
        #region 变量

        /// <summary>
        /// Set from each DownLoadPatientData call and passed as the last argument to every
        /// UIUtils.AlertMsg call, which decides whether the message is shown.
        /// </summary>
        private bool _isAlertMessage = false;

        /// <summary>
        /// Download errors are logged here with the patient FID and stack trace; the method then
        /// returns instead of rethrowing.
        /// </summary>
        ILog _log = log4net.LogManager.GetLogger(typeof(DownLoadPatientRecord));

        #region 默认的下载路径
        /// <summary>
        /// 获取下载数据的移动路径
        /// </summary>
        private string DownloadMovePath
        {
            get
            {
                // AppDomain.BaseDirectory normally ends with a separator, so plain concatenation
                // gives "<base>Data". BakUpFile moves finished downloads here, and imports land in
                // the same folder through _importDataPath.
                return AppDomain.CurrentDomain.BaseDirectory + "Data";
            }
        }

        private string MovePath
        {
            get
            {

                // BakUpFile declares a local variable with this same name, and that local hides
                // this property inside that method.
                return Setting.StoreSetting.ftpDownloadPath;
            }
        }
        #endregion

        /// <summary>
        /// Statistics records, each an FID code plus a count in FVALUE, added by the
        /// medical-record, orders, LIS and PACS steps only in server mode. The list is cleared at
        /// the start of each current-visit call and written to sta.xml.
        /// </summary>
        List<Ser_Get_StaAll.proc_sta_get_all_ResponseRecord> _ListSta = new List<Ser_Get_StaAll.proc_sta_get_all_ResponseRecord>();

        /// <summary>
        /// Past visits returned by CH.GetCureHis. DownloadCureHisAllData reads entries from it by
        /// index, and it is set to null after the visit loop ends so the next top-level call
        /// fetches it again.
        /// </summary>
        List<PatientEntity> _patientEntityList = new List<PatientEntity>();

        /// <summary>
        /// Number of entries in _patientEntityList, set by DownloadCureHis; it is the upper bound
        /// of the past-visit loop.
        /// </summary>
        int _maxCureHisCount = 0;
        int _CureHisDownloading = 0;//描述历次诊疗的下载状态0：下载的是当次数据，1：下载的当次数据的历次诊疗，2到未知：历次诊疗对应的数据

        /// <summary>
        /// Assigned only on a current-visit call. Nested visit calls build their folder as
        /// BraveTraData/&lt;_dirFID&gt;CureHis/&lt;own folder&gt;, so every past visit sits inside
        /// the current visit's folder.
        /// </summary>
        string _dirFID = "";//落盘数据根目录

        /// <summary>
        /// DownloadDICOM builds its skip check paths from this entity's Name and FID, so past-visit
        /// passes test folders of the current visit.
        /// </summary>
        PatientEntity _globalEntityOriginal = null;//指向当次数据的指针

        /// <summary>
        /// DownLoadPatientData sets _isVedioOver to true at its start. _isPacsOver is set by the
        /// PACS methods and _isEMROver after the medical-record step. The final check needs all
        /// three to be true before it calls BakUpFile.
        /// </summary>
        bool _isVedioOver = false;
        bool _isPacsOver = false;
        bool _isEMROver = false;

        /// <summary>
        /// The entity being downloaded right now. Each nested visit call replaces it, and it is set
        /// back to _globalEntityOriginal after the loop so BakUpFile uses the current visit's
        /// names.
        /// </summary>
        PatientEntity _globalEntity = null;
        /// <summary>
        /// Root folder of the running call. It ends with "/" so the step folder names ("EMR", "LIS"
        /// and so on) are appended directly.
        /// </summary>
        string _downFilePath = null;

        /// <summary>
        /// BraveTraData root. BakUpFile joins it with the DeptCode/FID or Name_FID folder to find
        /// what to move.
        /// </summary>
        string _yspath = null;

        /// <summary>
        /// Name shown in progress messages; only updated when not in server mode.
        /// </summary>
        string _loadUserName = string.Empty;

        #region Pacs配置信息
        private string _QRInfo
        {
            get
            {
                // Read from settings on every access. GetExamImageByQR passes it together with
                // _QMModel and _nLevel for QR mode 2.
                return Setting.PACSSetting.QRAddress;
            }
        }

        private int _QMModel
        {
            get
            {
                // Convert.ToInt32 throws if the setting is not numeric, and the exception surfaces
                // inside GetExamImageByQR.
                return Convert.ToInt32(Setting.PACSSetting.QRMode);
            }
        }

        private int _nLevel
        {
            get
            {
                return Convert.ToInt32(Setting.PACSSetting.QELevel);
            }
        }

        /// <summary>
        /// In BakUpFile, 1 copies the folder straight to Data; any other value also starts the
        /// progress timer before the copy.
        /// </summary>
        int _intMoveType = 0;
        /// <summary>
        /// When true, GetExamImage also writes the image record list to
        /// &lt;fPath&gt;&lt;checkID&gt;.xml.
        /// </summary>
        bool _isDownload = false;

        #endregion

        /// <summary>
        /// Server mode stores folders as DeptCode/FID, skips masking of personal fields, collects
        /// statistics and skips the past-visit loop.
        /// </summary>
        bool _isInServer = false;//判断是否是在服务器

        /// <summary>
        /// 0 still writes each pacsinfo.xml but skips the DICOM transfer. The value is also stored
        /// as OrganizationInfo.IsDownPacs.
        /// </summary>
        int _isDownPacsData = 1;//是否下载影像  1:下载，0：不下载

        #endregion

        #region 存储有问题的数据

        /// <summary>
        /// Same folder as DownloadMovePath; imports copy into it and GetOffLinePatientList scans
        /// it.
        /// </summary>
        string _importDataPath = AppDomain.CurrentDomain.BaseDirectory + "Data";
        /// <summary>
        /// Patients whose download failed at some step. AddPatient keeps at most one entry per
        /// HospitalNumber.
        /// </summary>
        List<PatientEntity> _patientList = new List<PatientEntity>();
        #endregion

        #region 读取数据源并进行文件下载
        /// <summary>
        /// 下载患者的所有数据
        /// </summary>
        /// <param name="entity"></param>
        public void DownLoadPatientData(PatientEntity entity, bool isAlertMessage = true, int intMoveType = 0, int isDownPacsData = 1, int downType = 0
            , bool isInServer = false, bool IsDownloadANES = true)
        {
            if (isInServer)
                _isDownPacsData = 0;
            // The helper methods read these fields rather than parameters, so they are set before
            // any step runs and before the null check.
            _isInServer = isInServer;
            _isDownPacsData = isDownPacsData;
            _isAlertMessage = isAlertMessage;
            _intMoveType = intMoveType;

            // A null entity only produces a message. No folder is created, and the patient is not
            // added to the failure list.
            if (entity == null)
            {
                UIUtils.AlertMsg("获取当前患者数据失败！", 3000, 0, "", 0, _isAlertMessage);
                return;
            }

            // Completion flags are reset for every call, including nested visit calls. The final
            // check reads them together with _CureHisDownloading.
            _isVedioOver = true;//本下载无视频数据
            _isPacsOver = false;
            _isEMROver = false;

            

            UIUtils.AlertMsg("患者： " + entity.Name + " 数据正在开始下载。", 3000, 0, "", 0, _isAlertMessage);

            string dirFID = string.Empty;//文件夹名称
            // The folder name depends on the mode. For example, Name "X" and FID "F9" give "X_F9/"
            // on a workstation, and DeptCode "D1" gives "D1/F9/" on the server.
            if (isInServer)
            {
                dirFID = entity.DeptCode + "/" + entity.FID + "/";
            }
            else
            {
                dirFID = entity.Name + "_" + entity.FID + "/";
            }


           

            // A nonzero value means this is a nested past-visit call. With _dirFID "X_F9/", a
            // visit folder "X_F7/" resolves to BraveTraData/X_F9/CureHis/X_F7/.
            if (_CureHisDownloading != 0)
            {
                _downFilePath = AppDomain.CurrentDomain.BaseDirectory + "BraveTraData/" + _dirFID + @"CureHis/" + dirFID;
            }
            else
            {
                _dirFID = dirFID;
                _downFilePath = AppDomain.CurrentDomain.BaseDirectory + "BraveTraData/" + dirFID;
            }

            // Set on every call, nested or not, so it always points at the BraveTraData root.
            _yspath = AppDomain.CurrentDomain.BaseDirectory + "BraveTraData";
            if (!Directory.Exists(_downFilePath))
            {
                Directory.CreateDirectory(_downFilePath);
            }

            _globalEntity = entity;

            // The runtime patient state follows the entity, and an empty state becomes "0". Later
            // steps treat State "1" or "2" as outpatient.
            if (string.IsNullOrEmpty(_globalEntity.State) || _globalEntity.State == "0")
            {
                PatientRuntimeInfo.PEntity.State = "0";
            }
            else
            {
                PatientRuntimeInfo.PEntity.State = _globalEntity.State;
            }

            // Only the current-visit call records the original entity and clears the statistics;
            // nested calls leave both alone.
            if (_CureHisDownloading == 0)
            {
                _globalEntityOriginal = entity;
                _ListSta.Clear();
            }

            // On the server the name is not read, so messages keep the last value of
            // _loadUserName.
            if (!isInServer)
            {
                if (!string.IsNullOrEmpty(_globalEntity.Name))
                {
                    _loadUserName = _globalEntity.Name;
                }
            }

            #region 下载常规数据   造句

            ////电子病历基本数据
            ///文件名
            var filePatientEntity = _downFilePath + "PatientEntity.xml";
            if (_globalEntity != null)
            {
                if (File.Exists(filePatientEntity))
                {
                    File.Delete(filePatientEntity);
                }
                // Lastime is stamped just before PatientEntity.xml is written, so the file shows
                // when this download ran.
                _globalEntity.Lastime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                bool m = new XmlSerialize().SerializeToXml<PatientEntity>(_globalEntity, filePatientEntity);
            }

            //HIS基本数据

            string staFile = _downFilePath + "sta.xml";

            ////手术患者首页及术前访视
            var furtherPreOperation = _downFilePath + "PreOperation";
            // Each step folder is deleted recursively and recreated, so no file from an earlier
            // download of the same patient survives into this one.
            if (!Directory.Exists(furtherPreOperation))
            {
                Directory.CreateDirectory(furtherPreOperation);
            }
            else
            {
                Directory.Delete(furtherPreOperation, true);
                Directory.CreateDirectory(furtherPreOperation);
            }



            #region 病历数据
            var emrFilePath = _downFilePath + "EMR";
            if (!Directory.Exists(emrFilePath))
            {
                Directory.CreateDirectory(emrFilePath);
            }
            else
            {
                Directory.Delete(emrFilePath, true);
                Directory.CreateDirectory(emrFilePath);
            }

            UIUtils.AlertMsg("正在下载患者： " + _loadUserName + " 的电子病历。", 3000, 0, "", 0, _isAlertMessage);
            // Medical record step. Like the patient-info, orders, main PACS, LIS and past-visit
            // steps, a failure logs the error, records the patient with AddPatient, shows a
            // message only when downType is 1, and returns. The later steps and the backup are
            // skipped.
            try
            {
                EMRDataToXML_formate(emrFilePath, entity.FID);
                _isEMROver = true;
            }
            catch (Exception ex)
            {
                _log.Error("---------------------下载服务：Ser_EMR_GetALL.proc_emr_get_all接口错误[" + _globalEntity.FID + "]---------------------" + ex.Message + "\r\n" + ex.StackTrace);
                AddPatient(_globalEntity);

                if (downType == 1)
                {
                    UIUtils.AlertMsg(" 下载患者电子病历异常。请检查接口。", 3000, 0, "", 0, _isAlertMessage);
                }
                return;
            }

            UIUtils.AlertMsg("患者： " + _loadUserName + " 的电子病历完整数据下载完成。", 3000, 0, "", 0, _isAlertMessage);
            #endregion


            #region 患者基本信息
            var patientInfoPath = _downFilePath + "PatientInfo";
            if (!Directory.Exists(patientInfoPath))
            {
                Directory.CreateDirectory(patientInfoPath);
            }
            else
            {
                Directory.Delete(patientInfoPath, true);
                Directory.CreateDirectory(patientInfoPath);
            }

            try
            {
                PatientInfoDataToXML(patientInfoPath, isInServer);
            }
            catch (Exception ex)
            {
                _log.Error("---------------下载服务：Ser_GetPatientInfo.PROC_OR_GETPATIENTINFO 接口错误[" + _globalEntity.FID + "]--------------" + ex.Message + "\r\n" + ex.StackTrace);
                AddPatient(_globalEntity);

                if (downType == 1)
                {
                    UIUtils.AlertMsg(" 下载患者个人信息异常。请检查接口。", 3000, 0, "", 0, _isAlertMessage);
                }
                return;
            }
            #endregion



            #region 医嘱
            var adviceFilePath = _downFilePath + "Advice";
            if (!Directory.Exists(adviceFilePath))
            {
                Directory.CreateDirectory(adviceFilePath);
            }
            else
            {
                Directory.Delete(adviceFilePath, true);
                Directory.CreateDirectory(adviceFilePath);
            }

            try
            {
                AdviceDataToXML(adviceFilePath);
            }
            catch (Exception ex)
            {
                _log.Error("-----------------------导出医嘱[" + _globalEntity.FID + "]-----------------------" + ex.Message + "\r\n" + ex.StackTrace);
                AddPatient(_globalEntity);

                if (downType == 1)
                {
                    UIUtils.AlertMsg(" 下载患者 医嘱 异常。请检查接口。", 3000, 0, "", 0, _isAlertMessage);
                }
                return;
            }

            #endregion

            #region PACS 
            UIUtils.AlertMsg("正在下载患者： " + _loadUserName + " 的医学影像。", 3000, 0, "", 0, _isAlertMessage);

            try
            {
                // Main exam list and images for this FID. This step also sets _isPacsOver, which
                // the final check needs.
                PACSDownload(entity.FID, _downFilePath);
            }
            catch (Exception ex)
            {
                _log.Error("----------------------下载服务：影像下载错误[" + _globalEntity.FID + "]-----------------" + ex.Message + "\r\n" + ex.StackTrace);

                AddPatient(_globalEntity);

                if (downType == 1)
                {
                    UIUtils.AlertMsg(" 下载患者 pacs 异常。请检查接口。", 3000, 0, "", 0, _isAlertMessage);
                }
                return;
            }
            // A failure in history or islet images is only logged, so those exams cannot stop the
            // current download.
            try
            {
                // The exam type code passed to GetEaxm_Previous is "3001" unless State is "1",
                // which uses "2001".
                string sType = "3001";
                if (_globalEntity.State == "1") //如果当前病人的类型是门诊
                {
                    sType = "2001";
                }
                PACSDownload_History(entity.FID, _downFilePath, sType);
                PACSDownload_Islet(entity.FID, _downFilePath);
            }
            catch (Exception ex)
            {
                _log.Error("----------------------下载服务：影像下载错误[" + _globalEntity.FID + "]-----------------" + ex.Message + "\r\n" + ex.StackTrace);
            }
            #endregion

            #region LIS 报告
            var lisFilePath = _downFilePath + "LIS";
            if (!Directory.Exists(lisFilePath))
            {
                Directory.CreateDirectory(lisFilePath);
            }
            else
            {
                //文件夹先清除
                Directory.Delete(lisFilePath, true);
                Directory.CreateDirectory(lisFilePath);
            }

            //下载之前先清除 历史 和 目标 xml
            try
            {
                LisDataToXML(lisFilePath);
            }
            catch (Exception ex)
            {
                _log.Error("----------------------下载服务：检验下载错误[" + _globalEntity.FID + "]-----------------" + ex.Message + "\r\n" + ex.StackTrace);
                AddPatient(_globalEntity);

                if (downType == 1)
                {
                    UIUtils.AlertMsg(" 下载患者 检验 异常。请检查接口。", 3000, 0, "", 0, _isAlertMessage);
                }
                return;
            }

            #endregion

            #region LIS 危机处理

            var threeSinglePath = _downFilePath + "ThreeSingle";
            if (!Directory.Exists(threeSinglePath))
            {
                Directory.CreateDirectory(threeSinglePath);
            }
            else
            {
                //文件夹先清除
                Directory.Delete(threeSinglePath, true);
                Directory.CreateDirectory(threeSinglePath);
            }

            // These calls are outside any try block, so an exception from either service leaves
            // DownLoadPatientData without a log entry or a failure record. State 1 and 2 use the
            // outpatient service keyed by HospitalNumber; other states use FID.
            if (_globalEntity.State == "1" || _globalEntity.State == "2")
            {//这些不关键。
                OutWebservice ws = new OutWebservice();
                ws.GetThreeSingle_Out(_globalEntity.HospitalNumber, threeSinglePath + "\\ThreeSingle.xml", true);
                ws.GetThreeSingleButton_Out(_globalEntity.HospitalNumber, threeSinglePath + "\\ThreeSingle02.xml", true);
            }
            else
            {
                ThreeSingle _threeSingle = new ThreeSingle();
                _threeSingle.GetThreeSingle(entity.FID, threeSinglePath + "\\ThreeSingle.xml", true);
                _threeSingle.GetThreeSingleButton(entity.FID, threeSinglePath + "\\ThreeSingle02.xml", true);
            }

            #endregion

            #region 麻醉 
            // The ANES folder is only reset here; no step in this method writes into it.
            var anesFilePath = _downFilePath + "ANES";
            if (!Directory.Exists(anesFilePath))
            {
                Directory.CreateDirectory(anesFilePath);
            }
            else
            {
                //文件夹先清除
                Directory.Delete(anesFilePath, true);
                Directory.CreateDirectory(anesFilePath);
            }
            #endregion

            #region 科室信息
            //科室信息
            OrganizationInfo _org = new OrganizationInfo();
            // The department code and title come from common settings, and IsDownPacs records "1"
            // or "0" so a reader of the folder knows whether images were fetched.
            _org.OrganizationCode = Setting.CommonSetting.Oganization;
            _org.OrganizationName = Setting.CommonSetting.OR_Title;
            _org.IsDownPacs = _isDownPacsData.ToString();
            var organizationInfoFile = _downFilePath + "OrganizationInfo.xml";
            if (File.Exists(organizationInfoFile))
            {
                File.Delete(organizationInfoFile);
            }
            // In server mode sta.xml is written right after this, so it holds the counts added by
            // the earlier medical-record, orders, LIS and PACS steps of this call.
            new XmlSerialize().SerializeToXml<OrganizationInfo>(_org, organizationInfoFile);

            //STA报表
            if (isInServer)
                new XmlSerialize().SerializeToXml<List<Ser_Get_StaAll.proc_sta_get_all_ResponseRecord>>(_ListSta, staFile, false);
            #endregion

            #region 历次诊疗数据
            var cureHisFilePath = _downFilePath + "CureHis";
            if (!Directory.Exists(cureHisFilePath))
            {
                Directory.CreateDirectory(cureHisFilePath);
            }
            else
            {
                Directory.Delete(cureHisFilePath, true);
                Directory.CreateDirectory(cureHisFilePath);
            }
            try
            {
                // Fetches or reuses the visit list and sets _maxCureHisCount. A nested call reuses
                // the cached list because _CureHisDownloading is nonzero.
                DownloadCureHis(cureHisFilePath);

                if (!isInServer)
                {
                    // The visit loop runs only on a workstation and only from a current-visit
                    // call. During the loop _CureHisDownloading is 2 or more, so nested calls
                    // never start a loop of their own.
                    if (_maxCureHisCount > 0 && _CureHisDownloading == 0)
                    {
                        _CureHisDownloading = 2;//下载历次
                        // The loop passes _CureHisDownloading - 1 as the list index. With
                        // _maxCureHisCount 3 it runs for 2 and 3 and loads list entries 1 and 2.
                        for (; _CureHisDownloading <= _maxCureHisCount; _CureHisDownloading++)//注意条件的修改
                        {

                            UIUtils.AlertMsg(" 历次诊疗第" + _CureHisDownloading.ToString() + "次数据开始下载。", 3000, 0, "", 0, _isAlertMessage);
                            DownloadCureHisAllData(_CureHisDownloading - 1, isAlertMessage, intMoveType, isDownPacsData, downType, isInServer, IsDownloadANES);

                        }
                        // Resetting to 0 marks the visit pass as finished, so the completion check
                        // below can pass for the top-level call.
                        _maxCureHisCount = 0;
                        _CureHisDownloading = 0;//全部下载完毕

                        //释放内存
                        _patientEntityList = null;
                        _downFilePath = AppDomain.CurrentDomain.BaseDirectory + "BraveTraData" + _dirFID;

                        _dirFID = null;
                        // Nested calls replaced _globalEntity, so it is restored before BakUpFile
                        // builds paths from it.
                        _globalEntity = _globalEntityOriginal;
                    }
                }

            }
            catch (Exception ex)
            {
                // Both counters are reset so the next DownLoadPatientData call on this instance is
                // treated as a current-visit call.
                _log.Error("---------------下载服务：Ser_Cure_His.PAT_previous_treatment_ResponseRecord 接口错误[" + _globalEntity.FID + "]--------------" + ex.Message + "\r\n" + ex.StackTrace);
                _maxCureHisCount = 0;
                _CureHisDownloading = 0;

                AddPatient(_globalEntity);

                if (downType == 1)
                {
                    UIUtils.AlertMsg(" 下载患者 历次诊疗 异常。请检查接口。", 3000, 0, "", 0, _isAlertMessage);
                }
                return;
            }
            #endregion

            //完成报送
            if (_isVedioOver && _isPacsOver && _isEMROver && _CureHisDownloading == 0)
            {
                // Nested visit calls reach this point with _CureHisDownloading nonzero and skip
                // it. Only the top-level call moves the finished folder, after all visits are
                // done.
                BakUpFile(isInServer);
                UIUtils.AlertMsg("患者 " + _loadUserName + " 所有数据下载完成.", 300000, 0, "", 0, _isAlertMessage);
            }
            #endregion
        }

        #endregion

        #region 下载电子病历
        /// <summary>
        /// 获取电子病历数据并导出到XML
        /// </summary>
        /// <param name="downLoadPath"></param>
        /// <param name="fsno"></param>
        private void EMRDataToXML_formate(string downLoadPath, string fsno)
        {
            // Creates the folder if it is missing, since this method may be called with a path
            // that the caller has not prepared.
            if (!Directory.Exists(downLoadPath))
            {
                Directory.CreateDirectory(downLoadPath);
            }
            var fileName = downLoadPath + "/AllEMRData.xml";
            GetEMRData _emr = new GetEMRData();
            var result = _emr.GetAllEMRData(fsno);
            // AllEMRData.xml is written only when the service returns at least one record, so an
            // empty response leaves the EMR folder empty.
            if (result != null && result.response.Length > 0)
            {
                new XmlSerialize().SerializeToXml<proc_emr_get_all_Response>(result, fileName);

                if (_isInServer)
                {
                    // Server statistics: records are grouped by CDATYPE and four type codes map to
                    // E1–E4 with their counts. For example, five records of type "3013101" add an
                    // E2 entry with FVALUE "5". Other types add nothing.
                    var groupList = result.response.GroupBy(t => t.CDATYPE);

                    foreach (var item in groupList)
                    {
                        Ser_Get_StaAll.proc_sta_get_all_ResponseRecord _sta = new Ser_Get_StaAll.proc_sta_get_all_ResponseRecord();
                        _sta.FVALUE = item.Count().ToString();
                        switch (item.Key)
                        {
                            case "3013001":
                                {
                                    _sta.FID = "E1";
                                    _ListSta.Add(_sta);
                                    break;
                                }
                            case "3013101":
                                {
                                    _sta.FID = "E2";
                                    _ListSta.Add(_sta);
                                    break;
                                }
                            case "3013102":
                                {
                                    _sta.FID = "E3";
                                    _ListSta.Add(_sta);
                                    break;
                                }
                            case "3013103":
                                {
                                    _sta.FID = "E4";
                                    _ListSta.Add(_sta);
                                    break;
                                }

                            default: break;
                        }
                    }
                }



            }

        }

        #endregion

        #region 基本信息

        /// <summary>
        /// 患者基本信息
        /// </summary>
        /// <param name="downLoadPath"></param>
        private void PatientInfoDataToXML(string downLoadPath, bool isInServer)
        {
            // State "1" or "2" uses the outpatient service; any other state uses the EHR
            // patient-info call. Both results are keyed by HospitalNumber and end up in
            // patientinfo.xml.
            if (_globalEntity.State == "1" || _globalEntity.State == "2")
            {//STATE： 门诊

                OutWebservice ws = new OutWebservice();

                List<PROC_OR_GETPATIENTINFO_OUT_ResponseRecord> result = ws.GetPatientInfo_Out(_globalEntity.HospitalNumber);

                if (result != null && result.Count > 0)
                {
                    // Masking applies only to the first record and only on a workstation. The name
                    // keeps its first character and each later character becomes "*", so a
                    // three-character name becomes its first character plus "**".
                    if (!isInServer)
                    {

                        //代码脱敏
                        //姓名脱敏
                        if (!string.IsNullOrEmpty(result[0].NAME))
                        {
                            var name = string.Empty;
                            name = result[0].NAME[0].ToString();
                            for (int i = 0; i < result[0].NAME.Length; i++)
                            {
                                if (i > 0)
                                    name += "*";
                            }
                            result[0].NAME = name;
                        }
                        //电话脱敏  
                        if (!string.IsNullOrEmpty(result[0].MATE_NUM) && result[0].MATE_NUM.Length > 3)
                        {
                            result[0].MATE_NUM = result[0].MATE_NUM.Substring(0, 3);
                            result[0].MATE_NUM += "********";
                        }
                        //身份证号脱敏
                        if (!string.IsNullOrEmpty(result[0].SELF_NUM) && result[0].SELF_NUM.Length > 6)
                        {
                            // An ID number longer than six characters keeps only its first three
                            // characters, followed by eight asterisks.
                            result[0].SELF_NUM = result[0].SELF_NUM.Substring(0, 3);
                            result[0].SELF_NUM += "********";
                        }
                    }
                    // Saved as the inpatient record type that the patient-info reader takes, by
                    // EHR's JSON round trip (fields of the same name carry over).
                    bool flag = new XmlSerialize().SerializeToXml(Newtonsoft.Json.JavaScriptConvert.DeserializeObject<List<Ser_GetPatientInfo.PROC_OR_GETPATIENTINFO_ResponseRecord>>(Newtonsoft.Json.JavaScriptConvert.SerializeObject(result)), downLoadPath + "/patientinfo.xml");
                }



            }
            else
            {//STATE：住院

                // The inpatient path masks the same fields in the same way, then writes the EHR
                // records directly without type conversion.
                EHR ehr = new EHR();
                var result = ehr.GetPatientInfoDown(_globalEntity.HospitalNumber);

                if (result != null && result.Count > 0)
                {

                    if (!isInServer)
                    {
                        //代码脱敏
                        //姓名脱敏
                        if (!string.IsNullOrEmpty(result[0].NAME))
                        {
                            var name = string.Empty;
                            name = result[0].NAME[0].ToString();
                            for (int i = 0; i < result[0].NAME.Length; i++)
                            {
                                if (i > 0)
                                    name += "*";
                            }
                            result[0].NAME = name;
                        }
                        //电话脱敏  
                        if (!string.IsNullOrEmpty(result[0].MATE_NUM) && result[0].MATE_NUM.Length > 3)
                        {
                            result[0].MATE_NUM = result[0].MATE_NUM.Substring(0, 3);
                            result[0].MATE_NUM += "********";
                        }
                        //身份证号脱敏
                        if (!string.IsNullOrEmpty(result[0].SELF_NUM) && result[0].SELF_NUM.Length > 6)
                        {
                            result[0].SELF_NUM = result[0].SELF_NUM.Substring(0, 3);
                            result[0].SELF_NUM += "********";
                        }
                    }
                    bool flag = new XmlSerialize().SerializeToXml<List<Ser_GetPatientInfo.PROC_OR_GETPATIENTINFO_ResponseRecord>>(result.ToList(), downLoadPath + "/patientinfo.xml");
                }
            }
        }

        #endregion

        #region 医嘱数据

        /// <summary>
        /// 医嘱数据
        /// </summary>
        /// <param name="downLoadPath"></param>
        private void AdviceDataToXML(string downLoadPath)
        {
            // Outpatient orders are written to Advice.xml by the service call itself. Inpatient
            // orders are also written by GetOrdersDown, which returns the records so the server
            // can count them as H1.
            if (_globalEntity.State == "1" || _globalEntity.State == "2")
            {//STATE： 门诊
                OutWebservice ws = new OutWebservice();
                ws.GetAdvice_Out(_globalEntity.HospitalNumber, downLoadPath + "/Advice.xml", true);
            }
            else
            {
                EHR ehr = new EHR();
                var result = ehr.GetOrdersDown(_globalEntity.HospitalNumber, downLoadPath + "/Advice.xml", true);
                if (result != null && result.Count > 0 && _isInServer)
                {
                    Ser_Get_StaAll.proc_sta_get_all_ResponseRecord _sta = new Ser_Get_StaAll.proc_sta_get_all_ResponseRecord();
                    _sta.FID = "H1";
                    _sta.FVALUE = result.Count.ToString();
                    _ListSta.Add(_sta);
                }
            }
        }

        #endregion

        #region 历次诊疗数据
        /// <summary>
        /// The visit list is fetched on each top-level call and cached in _patientEntityList, so
        /// the visit passes reuse it. The call also writes CureHis.xml.
        /// </summary>
        private void DownloadCureHis(string downLoadPath)
        {
            CH _ch = new CH();
            // The list is fetched on a current-visit call or when the cache is empty, and only
            // that fetch writes CureHis.xml.
            if (_CureHisDownloading == 0 || _patientEntityList == null || _patientEntityList.Count == 0)
            {
                _patientEntityList = _ch.GetCureHis(_globalEntity.HospitalNumber, downLoadPath + "/CureHis.xml", true);
            }

            // A nested visit call sets this again to the same count, since it reuses the cached
            // list.
            _maxCureHisCount = _patientEntityList.Count;
        }

        private void DownloadCureHisAllData(int i, bool isAlertMessage, int intMoveType, int isDownPacsData, int downType
            , bool isInServer, bool IsDownloadANES)
        {

            // Refetches the list without writing a file if it was cleared. The index comes from
            // the visit loop in DownLoadPatientData.
            CH _ch = new CH();
            if (_patientEntityList == null || _patientEntityList.Count == 0)
            {
                _patientEntityList = _ch.GetCureHis(_globalEntity.HospitalNumber);
            }

            var patient = _patientEntityList[i];

            // Runs the whole download for the past visit with the same options. Because
            // _CureHisDownloading is nonzero, the output goes under the current visit's CureHis
            // folder and the backup step is skipped.
            DownLoadPatientData(patient, isAlertMessage, intMoveType, isDownPacsData, downType, isInServer, IsDownloadANES);
        }

        #endregion

        #region 检验数据
        /// <summary>
        /// 检验数据
        /// </summary>
        /// <param name="downLoadPath"></param>
        private void LisDataToXML(string downLoadPath)
        {
            // Lab rows are folded into TestModel reports. Each change in FSNO_HOSPITAL starts a
            // new report, and following rows with the same value are added to it.
            if (_globalEntity.State == "1" || _globalEntity.State == "2")
            {//STATE： 门诊

                OutWebservice ws = new OutWebservice();

                List<PROC_OR_GETLABDETAIL_OUT_ResponseRecord> results = ws.GetAllLIS_Out(_globalEntity.HospitalNumber, "", false);
                if (results != null && results.Count > 0)
                {
                    List<TestModel> tmlist = new List<TestModel>();
                    // The seed model has FSNO_HOSPITAL "", so the first row with a nonempty value
                    // starts a report. Only consecutive rows merge: rows with A, A, B, A produce
                    // three reports.
                    TestModel _model = new TestModel();
                    _model.FSNO_HOSPITAL = "";
                    foreach (var item in results)
                    {
                        if (!_model.FSNO_HOSPITAL.Equals(item.FSNO_HOSPITAL))
                        {
                            _model = null;
                            _model = new TestModel();
                            _model.TestName = item.FLAB_NAME;
                            _model.TestItems = new List<TestItemModel>();
                            _model.ReportDate = item.FREPORTTIME;
                            _model.FSNO_HOSPITAL = item.FSNO_HOSPITAL;
                            FramerLISData.OrganizeListDataOut(_model, item);

                            tmlist.Add(_model);
                        }
                        else
                        {
                            FramerLISData.OrganizeListDataOut(_model, item);
                        }
                    }



                    new XmlSerialize().SerializeToXml<List<TestModel>>(tmlist, downLoadPath + "/lisinfo.xml");
                }

                //普通LIS数据
                ws.GetLabmicro_Out(_globalEntity.HospitalNumber, downLoadPath + "/labmicro.xml", true);
            }
            else
            {//非门诊
                // Non-outpatient data comes from LISService. Rows are grouped the same way but
                // filled through OrganizeListData instead of the outpatient variant.
                LISService lis = new LISService();

                var results = lis.GetAllLISDataDown(_globalEntity.HospitalNumber);
                if (results != null && results.Count > 0)
                {
                    List<TestModel> tmlist = new List<TestModel>();
                    TestModel _model = new TestModel();
                    _model.FSNO_HOSPITAL = "";
                    foreach (var item in results)
                    {
                        if (!_model.FSNO_HOSPITAL.Equals(item.FSNO_HOSPITAL))
                        {
                            _model = null;
                            _model = new TestModel();
                            _model.TestName = item.FLAB_NAME;
                            _model.TestItems = new List<TestItemModel>();
                            _model.ReportDate = item.FREPORTTIME;
                            _model.FSNO_HOSPITAL = item.FSNO_HOSPITAL;
                            FramerLISData.OrganizeListData(_model, item);

                            tmlist.Add(_model);
                        }
                        else
                        {
                            FramerLISData.OrganizeListData(_model, item);
                        }
                    }



                    new XmlSerialize().SerializeToXml<List<TestModel>>(tmlist, downLoadPath + "/lisinfo.xml");


                    //统计
                    if (_isInServer)
                    {
                        // L1 counts the grouped reports, not the raw rows.
                        Ser_Get_StaAll.proc_sta_get_all_ResponseRecord _sta = new Ser_Get_StaAll.proc_sta_get_all_ResponseRecord();
                        _sta.FID = "L1";
                        _sta.FVALUE = tmlist.Count.ToString();
                        _ListSta.Add(_sta);
                    }
                }

                //普通LIS数据
                LAB lab = new LAB();
                // Microbiology rows go to labmicro.xml only when any exist. L2 counts the distinct
                // FLABID values among them.
                var resultsLab = lab.GetLabMicroDown(_globalEntity.HospitalNumber);
                if (resultsLab != null && resultsLab.Count > 0)
                {
                    new XmlSerialize().SerializeToXml<List<Ser_OR_GetLabMicro.proc_or_get_labmicro_ResponseRecord>>(resultsLab.ToList(), downLoadPath + "/labmicro.xml");

                    //数据统计
                    if (_isInServer)
                    {
                        var groupList = resultsLab.GroupBy(l => l.FLABID);
                        Ser_Get_StaAll.proc_sta_get_all_ResponseRecord _sta = new Ser_Get_StaAll.proc_sta_get_all_ResponseRecord();
                        _sta.FID = "L2";
                        _sta.FVALUE = groupList.Count().ToString();
                        _ListSta.Add(_sta);
                    }
                }

            }
        }
        #endregion

        #region PACS
        private void PACSDownload(string patientSno, string bPath)
        {
            // The PACS folder is reset before listing. Errors while deleting or creating it are
            // swallowed, and the exam list is still fetched.
            string basePath = bPath + "\\PACS\\";
            try
            {
                if (!Directory.Exists(basePath))
                {
                    Directory.CreateDirectory(basePath);
                }
                else
                {
                    Directory.Delete(basePath, true);
                    Directory.CreateDirectory(basePath);
                }

            }
            catch
            {

            }

            EXAM _exam = new EXAM();
            // The second argument is true during past-visit passes, so the service can tell a
            // visit pass from the current visit.
            Ser_GetExam.PROC_OR_GETEHRCOMMEXAM_Response result = _exam.GetCommEXAMDown(patientSno, _CureHisDownloading > 0);

            string taskGuid = Guid.NewGuid().ToString();
            // pacsinfo.xml in the PACS folder is written whenever the service returns a response,
            // even if images are not downloaded.
            if (result != null && result.response != null)
            {
                var resultList = result.response.ToList();

                new XmlSerialize().SerializeToXml<Ser_GetExam.PROC_OR_GETEHRCOMMEXAM_Response>(result, basePath + "pacsinfo.xml");

                // Server counts: P0 is the total number of exams, and each modality group adds one
                // record. Modalities listed in the switch get P1–P10; any other modality still
                // adds a record with its count but no FID.
                if (_isInServer)
                {
                    Ser_Get_StaAll.proc_sta_get_all_ResponseRecord _staP0 = new Ser_Get_StaAll.proc_sta_get_all_ResponseRecord();
                    _staP0.FID = "P0";
                    _staP0.FVALUE = result.response.Length.ToString();
                    _ListSta.Add(_staP0);

                    var groupList = result.response.GroupBy(item => item.FEXAM_MODALITY);

                    foreach (var item in groupList)
                    {
                        Ser_Get_StaAll.proc_sta_get_all_ResponseRecord _sta = new Ser_Get_StaAll.proc_sta_get_all_ResponseRecord();
                        if (item.Count() > 0)
                        {
                            _sta.FVALUE = item.Count().ToString();
                        }
                        else
                        {
                            continue;
                        }


                        switch (item.Key.ToUpper())
                        {
                            case "HY/CT":
                            case "CT":
                            case "NM":
                            case "PET/CT": _sta.FID = "P1"; break;

                            case "DR":
                            case "DX":
                                {
                                    _sta.FID = "P3"; break;
                                }
                            case "MR": _sta.FID = "P2"; break;
                            case "CR": _sta.FID = "P4"; break;
                            case "RF": _sta.FID = "P5"; break;
                            case "PET": _sta.FID = "P6"; break;
                            case "DSA": _sta.FID = "P7"; break;
                            case "US": _sta.FID = "P8"; break;
                            case "GS": _sta.FID = "P9"; break;
                            case "BL":
                            case "PA":
                                {
                                    _sta.FID = "P10"; break;
                                }
                        }
                        _ListSta.Add(_sta);
                    }
                }

                // With image download off, the step is marked finished right after the lists are
                // saved.
                if (_isDownPacsData == 0)
                {
                    _isPacsOver = true;
                }
                else
                {

                    //与之前的文件进行对比
                    var localStudyPath = bPath + "\\pacsinfo.xml";
                    var localStudyModel = new XmlSerialize().DeserializeToModel<Ser_GetExam.PROC_OR_GETEHRCOMMEXAM_Response>(localStudyPath);

                    // The comparison reads pacsinfo.xml from the visit folder itself, not the PACS
                    // subfolder just rewritten. When that file exists, only exams whose FEXAMID is
                    // absent from it are downloaded; otherwise the whole list is.
                    if (localStudyModel != null && localStudyModel.response != null)
                    {
                        //检索数据的情况
                        List<Ser_GetExam.PROC_OR_GETEHRCOMMEXAM_ResponseRecord> differenceList = CompareLocalStudy(localStudyModel.response.ToList(), resultList);


                        DownloadDICOM(taskGuid, patientSno, basePath, differenceList);
                    }
                    else
                    {
                        DownloadDICOM(taskGuid, patientSno, basePath, resultList);
                    }

                }
            }
            else
            {
                _isPacsOver = true;
                _log.Debug("未获取到病人 " + patientSno + " 的影像数据.所以该病人的影像未进行下载。");
            }
        }

        private void PACSDownload_History(string patientSno, string bPath, string type)
        {
            // History images go into PACS\History, which is reset first. No try block here, so the
            // caller's catch in DownLoadPatientData only logs failures of this step.
            string basePath = bPath + "\\PACS\\History\\";
            if (!Directory.Exists(basePath))
            {
                Directory.CreateDirectory(basePath);
            }
            else
            {
                Directory.Delete(basePath, true);
                Directory.CreateDirectory(basePath);
            }
            OutWebservice ws = new OutWebservice();
            // The type argument is the "3001" or "2001" code chosen by the caller from the patient
            // state.
            var results = ws.GetEaxm_Previous(patientSno, "", false, type);

            if (results != null && results.Count > 0)
            {
                string taskGuid = Guid.NewGuid().ToString();

                new XmlSerialize().SerializeToXml<List<Ser_GetExam.PROC_OR_GETEHRCOMMEXAM_ResponseRecord>>(results, basePath + @"pacsinfo.xml");

                if (_isDownPacsData == 0)
                {
                    _isPacsOver = true;
                }
                else
                {
                    // Type 1 only changes the completion message shown by DownloadDICOM.
                    DownloadDICOM(taskGuid, patientSno, basePath, results, 1);
                }
            }
            else
            {
                _isPacsOver = true;
                _log.Debug("未获取到病人 " + patientSno + " 的历次影像数据.所以该病人的影像未进行下载。");
            }
        }

        /// <summary>
        /// 下载孤岛影像
        /// </summary>
        /// <param name="patientSno"></param>
        /// <param name="bPath"></param>
        private void PACSDownload_Islet(string patientSno, string bPath)
        {
            // Islet images go into PACS\Islet and are handled like the history images, with
            // message type 2.
            string basePath = bPath + "\\PACS\\Islet\\";
            if (!Directory.Exists(basePath))
            {
                Directory.CreateDirectory(basePath);
            }
            else
            {
                Directory.Delete(basePath, true);
                Directory.CreateDirectory(basePath);
            }
            EXAM _exam = new EXAM();
            var results = _exam.GetExamIslet(patientSno, "", false);

            if (results != null && results.Count > 0)
            {
                string taskGuid = Guid.NewGuid().ToString();

                new XmlSerialize().SerializeToXml<List<Ser_GetExam.PROC_OR_GETEHRCOMMEXAM_ResponseRecord>>(results, basePath + @"pacsinfo.xml");
                if (_isDownPacsData == 0)
                {
                    _isPacsOver = true;
                }
                else
                {
                    DownloadDICOM(taskGuid, patientSno, basePath, results, 2);
                }
            }
            else
            {
                _isPacsOver = true;
                _log.Debug("未获取到病人 " + patientSno + " 的影像数据.所以该病人的影像未进行下载。");
            }
        }

        public List<Ser_GetExam.PROC_OR_GETEHRCOMMEXAM_ResponseRecord> CompareLocalStudy(List<Ser_GetExam.PROC_OR_GETEHRCOMMEXAM_ResponseRecord> localStudyList, List<Ser_GetExam.PROC_OR_GETEHRCOMMEXAM_ResponseRecord> remoteStudyList)
        {
            // An empty or null local list returns the remote list itself; an empty remote list
            // returns an empty list.
            if (localStudyList == null || localStudyList.Count <= 0)
                return remoteStudyList;
            //判断是否有新增
            List<Ser_GetExam.PROC_OR_GETEHRCOMMEXAM_ResponseRecord> differenceList = new List<Ser_GetExam.PROC_OR_GETEHRCOMMEXAM_ResponseRecord>();


            if (remoteStudyList == null || remoteStudyList.Count <= 0)
                return differenceList;

            // Keeps each remote exam whose FEXAMID matches no local exam. For example, local A,B
            // and remote B,C give C.
            foreach (Ser_GetExam.PROC_OR_GETEHRCOMMEXAM_ResponseRecord remoteStudy in remoteStudyList)
            {
                bool findFlag = false;
                foreach (Ser_GetExam.PROC_OR_GETEHRCOMMEXAM_ResponseRecord localStudy in localStudyList)
                {
                    if (remoteStudy.FEXAMID.Equals(localStudy.FEXAMID))
                    {
                        findFlag = true;
                    }
                }
                if (!findFlag)
                {
                    differenceList.Add(remoteStudy);
                }
            }

            return differenceList;
        }

        public void DownloadDICOM(string taskGuid, string patientSno, string basepath, List<Ser_GetExam.PROC_OR_GETEHRCOMMEXAM_ResponseRecord> responeList, int type = 0)
        {

            // folderPath, status and bAppendImage are reassigned for each exam. The same taskGuid
            // is used for every exam in the list.
            string folderPath = "";
            int status = 1;
            bool bAppendImage = false;//检查是否已经提交

            foreach (Ser_GetExam.PROC_OR_GETEHRCOMMEXAM_ResponseRecord item in responeList)
            {

                // An exam is skipped if its folder already exists under the current visit's PACS
                // or PACS\History folder, so images already on disk are not fetched again.
                var currentFolderPath = AppDomain.CurrentDomain.BaseDirectory + @"BraveTraData\" + _globalEntityOriginal.Name + @"_" + _globalEntityOriginal.FID + @"\PACS\" + item.FEXAMID;

                var currentFolderPathHistory = AppDomain.CurrentDomain.BaseDirectory + @"BraveTraData\" + _globalEntityOriginal.Name + @"_" + _globalEntityOriginal.FID + @"\PACS\History\" + item.FEXAMID;

                if (Directory.Exists(currentFolderPath) || Directory.Exists(currentFolderPathHistory))
                {
                    continue;
                }



                string modalityType = item.FEXAM_MODALITY;
                // An empty FSTATUS means mode 1. A nonnumeric value makes Convert.ToInt32 throw,
                // and the exception leaves this method.
                status = string.IsNullOrEmpty(item.FSTATUS) ? 1 : Convert.ToInt32(item.FSTATUS);

                folderPath = basepath + item.FEXAMID;
                // Every branch calls DownloadProcess with the same arguments; the grouped modality
                // cases differ only in their labels.
                switch (modalityType)
                {
                    case "DR":
                    case "DX":
                        {
                            if (modalityType == "DR" || modalityType == "DX")
                                bAppendImage = DownloadProcess(taskGuid, folderPath, status, item.FEXAMID, modalityType, patientSno);

                            break;
                        }

                    case "BL":
                    case "PA":
                        {
                            if (modalityType == "BL" || modalityType == "PA")
                                bAppendImage = DownloadProcess(taskGuid, folderPath, status, item.FEXAMID, modalityType, patientSno);

                            break;
                        }
                    case "CT":
                    case "HY/CT":
                    case "NM":
                    case "PET/CT":
                        {
                            if (modalityType == "HY/CT" || modalityType == "NM" || modalityType == "PET/CT" || modalityType == "CT")  //临时判断放这,统一增加新类型处理
                                bAppendImage = DownloadProcess(taskGuid, folderPath, status, item.FEXAMID, modalityType, patientSno);
                            break;
                        }
                    default:
                        bAppendImage = DownloadProcess(taskGuid, folderPath, status, item.FEXAMID, modalityType, patientSno);
                        break;
                }

                // A task is run only when DownloadProcess reports that entries were added or the
                // mode is one it does not handle.
                if (bAppendImage)
                {
                    //执行下载
                    ImageBoxControl.ExecuteDownloadTask(taskGuid);
                    string fileName = "   ";
                    int nRet = 0;
                    // Polls every 3 seconds. Status 1 writes the file list to return_<FEXAMID>.txt
                    // in basepath, and -1 logs a failure. Status 0 shows a progress message and
                    // polls again; any other value ends the loop after the wait.
                    do
                    {
                        nRet = ImageBoxControl.GetDownloadStatus(taskGuid);
                        if (nRet == 1)
                        {
                            fileName = basepath + "return_" + item.FEXAMID + ".txt";
                            ImageBoxControl.GetDownloadFileList(taskGuid, fileName);
                            break;
                        }
                        else if (nRet == -1)
                        {
                            _log.Error("下载病人 " + patientSno + " 的PACS数据返回失败！");
                            break;
                        }
                        else
                        {
                            UIUtils.AlertMsg("患者：" + _loadUserName + " 医学影像(" + modalityType + ")数据正在下载中！", 3000, 0, "", 0, _isAlertMessage);
                            Thread.Sleep(3000);
                        }

                    } while (nRet == 0);

                }

            }

            // The message depends on the type: 0 is the main list, 1 is history and 2 is islet
            // images.
            if (type == 0)
                UIUtils.AlertMsg("患者：" + _loadUserName + " 医学影像数据下载完成！", 3000, 0, "", 0, _isAlertMessage);
            if (type == 1)
                UIUtils.AlertMsg("患者：" + _loadUserName + " 历次医学影像数据下载完成！", 3000, 0, "", 0, _isAlertMessage);
            if (type == 2)
                UIUtils.AlertMsg("患者：" + _loadUserName + " 孤岛医学影像数据下载完成！", 3000, 0, "", 0, _isAlertMessage);
            _log.Debug("下载病人 " + patientSno + " 的PACS医学影像数据下载完成！");

            // The flag is set after the whole list is processed, whether or not each exam's
            // download succeeded.
            _isPacsOver = true;

        }


        private bool DownloadProcess(string taskGuid, string folderPath, int nTaskType, string checkID, string modalityType, string patientSno)
        {
            // Points the task at this exam's folder, then picks the transfer mode. Status 1 maps
            // to task type 1 (exam ID), and status 2 or higher maps to type 2 (query/retrieve).
            ImageBoxControl.SetDestFolderPath(taskGuid, folderPath);
            //1:按检查ID、检查类型下载，DR检查流程需要使用该方式；2:按IP端口AET号下载，QR，流程一般都可以使用这个方式；3:复合模式下载，QR方式，并且可以修改传入QR节点连接中的检查类别
            ImageBoxControl.SetTaskType(taskGuid, nTaskType >= 2 ? 2 : 1);

            // Mode 1 lists image paths by exam ID. Mode 2 queries by study UID with the configured
            // node. Mode 3 sends "<checkID>$<modality>" and takes node parameters from the reply.
            switch (nTaskType)
            {
                case 1:
                    return GetExamImage(taskGuid, checkID, modalityType, patientSno, folderPath);
                case 2:
                    return GetExamImageByQR(taskGuid, checkID, 2);
                case 3:
                    return GetExamImageByQR(taskGuid, checkID + "$" + modalityType, 3);
                // Any other status adds no entries but returns true, so the caller still runs the
                // task.
                default:
                    return true;
            }

        }


        /// <summary>
        /// 保存PACS影像记录到XML
        /// </summary>
        /// <param name="checkID"></param>
        /// <returns></returns>
        private bool GetExamImage(string taskGuid, string checkID, string modalityType, string fid = null, string fPath = "")
        {
            // Returns false for an empty ID or an empty image list, and then DownloadDICOM does
            // not run the task for this exam.
            if (string.IsNullOrEmpty(checkID))
                return false;
            string downPath = "";
            EXAM _exam = new EXAM();

            string guid = Guid.NewGuid().ToString();
            var examList = _exam.GetEXAMImage(checkID, "", false);
            if (examList != null && examList.Count > 0)
            {
                if (_isDownload)
                {
                    downPath = fPath + checkID + ".xml";
                    new XmlSerialize().SerializeToXml<List<Ser_GetExamImage.PROC_OR_GETEXAMIMAGE_ResponseRecord>>(examList, downPath, false);
                }
                int imgNum = 0;
                string strTemp = string.Empty;
                for (int i = 0; i < examList.Count; i++)
                {

                    //ct、MR：ImagePath+序列数+影像数，非ct、MR：ImagePath

                    var bImg = modalityType.ToUpper();
                    // Modality strings containing "CT" or "MR", such as "PET/CT", get series-aware
                    // entries; other modalities pass the stored image path unchanged.
                    if (bImg.Contains("CT") || bImg.Contains("MR"))
                    {
                        // imgNum counts all records in the same series. If series 3 has 40
                        // records, each of those 40 records adds an entry ending in "/Series:3
                        // /imgNum:40".
                        imgNum = examList.Where(a => a.FSERIES_NO.Equals(examList[i].FSERIES_NO)).Count();
                        strTemp = string.Format("{0} /Series:{1} /imgNum:{2}", examList[i].FIMAGE_PATH.TrimEnd(), examList[i].FSERIES_NO, imgNum);

                        //增加下载任务
                        ImageBoxControl.AddDownloadTask(taskGuid, strTemp);
                        _log.Debug("图像路径为:" + strTemp);
                    }
                    else
                    {
                        strTemp = string.Format("{0}", examList[i].FIMAGE_PATH);

                        //增加下载任务
                        ImageBoxControl.AddDownloadTask(taskGuid, strTemp);
                        _log.Debug("图像路径为:" + strTemp);
                    }
                }
                // Returns true once every record has been added to the task.
                return true;
            }
            else//未查到对应序列
            {
                return false;
            }


        }

        private bool GetExamImageByQR(string taskGuid, string checkID, int status = 2)
        {
            // An empty ID is reported to the user and logged, and no download is started for this
            // exam.
            if (string.IsNullOrEmpty(checkID))
            {
                UIUtils.AlertMsg("患者检查ID为空", 3000, 0, "", 0, _isAlertMessage);
                _log.Debug("患者检查ID为空");
                return false;
            }
            EXAM _exam = new EXAM();
            var examList = _exam.GetStudyID(checkID, "", false);

            if (examList != null && examList.Count > 0)
            {
                // Mode 2 uses the FEXAM_STUDYUID of the first returned record, along with the QR
                // address, mode and level from settings.
                if (status == 2)//按检查ID、QR下载
                {
                    //传入QR节点连接, 调用者需要自定义QR节点连接来源
                    ImageBoxControl.SetQRParam(taskGuid, _QRInfo, _QMModel, _nLevel);

                    //增加下载任务
                    string strTemp = string.Format("{0}", examList[0].FEXAM_STUDYUID);
                    ImageBoxControl.AddDownloadTask(taskGuid, strTemp);

                    return true;
                }
                else//按检查ID、类型、QR下载
                {
                    // Mode 3 expects the first record's value in the form
                    // "StudyUID$QRInfo$QRModel$QRLevel". For example, "U$N$1$2" adds task U
                    // against node N plus the configured AE, with model 1 and level 2. Nonnumeric
                    // model or level values throw.
                    string[] qrUrl = examList[0].FEXAM_STUDYUID.Split('$');
                    if (qrUrl.Length == 4)
                    {
                        _log.Debug("QR参数为：" + examList[0].FEXAM_STUDYUID);
                        string strTemp = qrUrl[0];
                        //传入QR节点连接, 调用者需要自定义QR节点连接来源
                        ImageBoxControl.SetQRParam(taskGuid, qrUrl[1] + Setting.PACSSetting.QRAE, Convert.ToInt32(qrUrl[2]), Convert.ToInt32(qrUrl[3]));

                        //增加下载任务
                        ImageBoxControl.AddDownloadTask(taskGuid, strTemp);
                        return true;
                    }
                    else
                    {
                        _log.Error("获取QR参数错误：请确保流程返回的数据为‘StudyUID$QRInfo$QRModel$QRLevel'格式！");
                        return false;
                    }

                }
            }
            else
                return false;

        }



        #endregion

        #region 压缩文件

        /// <summary>
        /// 选择文件夹导入患者数据，返回离线患者列表
        /// </summary>
        /// <returns></returns>
        private string ShowAlertMsg()
        {
            // The picker opens at the last folder chosen, starting from defaultSelectedPath, and
            // remembers each new choice.
            FolderBrowserDialog dialog = new FolderBrowserDialog();

            string strJson = string.Empty;

            if (defaultSelectedPath != "")
            {
                dialog.SelectedPath = defaultSelectedPath;
            }
            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                defaultSelectedPath = dialog.SelectedPath;
                string sPath = dialog.SelectedPath;
                if (sPath != null)
                {
                    UIUtils.AlertMsg("正在导入患者数据.", 3000, 0, "", 0, _isAlertMessage);
                    string parentPath = sPath.Substring(0, sPath.LastIndexOf("\\"));
                    isImport = false;

                    // The copy runs on a background thread, so the list returned below is built
                    // right away and may not yet include the folder being imported.
                    ImportDataToSystem(sPath);

                }
            }

            // Returns the offline patient list as JSON even when the dialog is cancelled.
            return GetOffLinePatientList();
        }



        /// <summary>
        ///导入数据到系统
        /// </summary>
        /// <param name="filePath"></param>
        private void ImportDataToSystem(string filePath)
        {
            if (!Directory.Exists(_importDataPath))
            {
                Directory.CreateDirectory(_importDataPath);
            }
            //截取数据文件的名称
            string[] arrPath = filePath.Split('\\');
            // The last segment of the picked path names the target, so picking "...\\P1" copies
            // into Data\\P1, which is deleted first if it already exists.
            int len = arrPath.Length;
            string fileName = arrPath[len - 1];
            var path = _importDataPath + "\\" + fileName;
            // The copy runs on a separate thread and sets isImport when it finishes. The timer
            // started below reads that flag.
            new System.Threading.Thread(() =>
            {
                if (Directory.Exists(path))
                {
                    Directory.Delete(path, true);
                }
                //把数据拷贝下来。
                FileOperator.CopyFiles(filePath, path);

                isImport = true;
            }).Start();
            GetDeCompressStatus();
        }

        private void GetDeCompressStatus()
        {
            // On each tick it shows progress until isImport is true, then reports completion and
            // stops the timer.
            BraveTraTimer.SetTimeOut((t) =>
            {
                if (!isImport)
                {
                    UIUtils.AlertMsg("正在导入患者的数据。。。", 3000, 0, "", 0, _isAlertMessage);
                }
                else
                {
                    UIUtils.AlertMsg("数据上传完成。", 3000, 0, "", 0, _isAlertMessage);
                    t.Stop();
                }

            }, 8000, -1);



        }

        /// <summary>
        /// 获取患者的信息列表
        /// </summary>
        private string GetOffLinePatientList()
        {
            // Walks two levels below Data and reads <folder>\<subfolder>\PatientEntity.xml. This
            // matches the DeptCode/FID layout that BakUpFile uses in server mode.
            string strJson = string.Empty;
            List<PatientEntity> lists = new List<PatientEntity>();

            if (!Directory.Exists(_importDataPath))
            {
                Directory.CreateDirectory(_importDataPath);
            }

            // No folders at all, or no entities read, both give the JSON text "[]".
            var dirs = Directory.GetDirectories(_importDataPath);
            if (dirs.Length < 1)
                return "[]";

            foreach (var item in dirs)
            {
                var subDirs = Directory.GetDirectories(item);
                foreach (var subItem in subDirs)
                {
                    var patientEntity = new XmlSerialize().DeserializeToModel<PatientEntity>(subItem + "\\PatientEntity.xml");
                    lists.Add(patientEntity);
                }
            }

            if (lists.Count > 0)
            {
                strJson = Newtonsoft.Json.JavaScriptConvert.SerializeObject(lists); //把数据转成json
            }
            else
            {
                strJson = "[]";
            }


            return strJson;

        }

        /// <summary>
        /// 删除导入目录下的患者数据
        /// </summary>
        /// <param name="strJson"></param>
        private void DeleteImportData(string strJson)
        {
            // Only the first patient in the JSON array is used. Its folder is built from DeptCode
            // and FID and deleted with its contents.
            if (!string.IsNullOrEmpty(strJson))
            {
                List<PatientEntity> s_patintUser = Newtonsoft.Json.JavaScriptConvert.DeserializeObject<List<PatientEntity>>(strJson);
                if (s_patintUser != null && s_patintUser.Count > 0)
                {
                    PatientEntity p = s_patintUser[0];

                    var dirPath = _importDataPath + p.DeptCode + "/" + p.FID + "/";
                    if (Directory.Exists(dirPath))
                    {
                        Directory.Delete(dirPath, true);
                    }


                }

            }
        }


        #region 解压及压缩RAR文件
        /// <summary>
        /// 系统是否安装有winrar
        /// </summary>
        public static bool ExistSetupWinRar
        {
            // Read by CompressRar and UnCompressRar before they start the archiver; WinRarPath is
            // the executable they launch.
            get { return _existSetupWinRar; }
        }
        private static bool _existSetupWinRar;
        public static string WinRarPath
        {
            get { return _winRarPath; }
        }
        private static string _winRarPath;

        #endregion

        /// <summary>
        /// 备份文件
        /// </summary>
        private void BakUpFile(bool isInServer)
        {
            // Moves the finished folder from BraveTraData into Data. Any exception is only logged,
            // so a failed move leaves the download in place and does not reach the caller.
            try
            {
                if (_globalEntity != null)
                {

                    string inputPath = string.Empty;
                    //压缩的路径
                    if (isInServer)
                    {

                        // The source folder uses the same naming as DownLoadPatientData:
                        // DeptCode/FID on the server and Name_FID on a workstation.
                        inputPath = _yspath + "/" + _globalEntity.DeptCode + "/" + _globalEntity.FID;

                    }
                    else
                    {

                        inputPath = _yspath + "/" + _globalEntity.Name + "_" + _globalEntity.FID;

                    }

                    // Cleared before the move and set once the copy and delete finish, so the
                    // progress timer in GetCompressStatus can tell when to stop.
                    isMoveOver = false;
                    // With move type 1, the workstation target is Data/<FID>; the other branch
                    // uses Data/<Name>_<FID>. Both replace an existing target folder.
                    if (_intMoveType == 1)
                    {

                        string MovePath = string.Empty;

                        if (isInServer)
                        {

                            MovePath = DownloadMovePath + "/" + _globalEntity.DeptCode + "/" + _globalEntity.FID;

                        }
                        else
                            MovePath = DownloadMovePath + "/" + _globalEntity.FID;

                        if (Directory.Exists(MovePath))
                            Directory.Delete(MovePath, true);
                        FileOperator.CopyFiles(inputPath, MovePath);
                        Directory.Delete(inputPath, true);
                        isMoveOver = true;
                    }
                    else
                    {

                        // The progress timer is started before the copy, so it can report while
                        // the copy runs on this thread.
                        GetCompressStatus();

                        //移动的路径
                        if (!Directory.Exists(DownloadMovePath))
                        {
                            Directory.CreateDirectory(DownloadMovePath);
                        }

                        string dataPath = string.Empty;

                        if (isInServer)
                        {
                            dataPath = DownloadMovePath + "/" + _globalEntity.DeptCode + "/" + _globalEntity.FID;

                        }
                        else
                            dataPath = AppDomain.CurrentDomain.BaseDirectory + "Data/" + _globalEntity.Name + "_" + _globalEntity.FID;

                        if (Directory.Exists(dataPath))
                            Directory.Delete(dataPath, true);

                        // The copy finishes before the source folder is deleted, so the source is
                        // removed only when the copy call did not throw.
                        FileOperator.CopyFiles(inputPath, dataPath);
                        Directory.Delete(inputPath, true);

                        isMoveOver = true;
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Error("离线数据下载完成，但在迁移到指定文件夹时[" + DownloadMovePath + "]出错：" + ex.Message + "\r\n" + ex.StackTrace);
            }
        }


        #region 压缩
        private void GetCompressStatus()
        {
            // Same polling as the import timer, on isMoveOver with a 5-second interval.
            BraveTraTimer.SetTimeOut((t) =>
            {
                if (!isMoveOver)
                {
                    UIUtils.AlertMsg("正在移动下载的数据。。。", 3000, 0, "", 0, _isAlertMessage);
                }
                else
                {
                    UIUtils.AlertMsg("数据下载完成。", 3000, 0, "", 0, _isAlertMessage);
                    t.Stop();
                }

            }, 5000, -1);



        }

        /// <summary>
        /// Written by the import thread and read by the timer callback.
        /// </summary>
        private bool isImport = false;
        private bool isMoveOver = false;
        /// <summary>
        /// Starting folder for the import picker; ShowAlertMsg replaces it with each folder the
        /// user picks.
        /// </summary>
        private string defaultSelectedPath = "D:\\BraveTraData";
        /// <summary>
        /// 压缩
        /// </summary>
        /// <param name="intputPath"></param>
        /// <param name="outputPath"></param>
        /// <param name="outputFileName"></param>
        public void CompressRar(string intputPath, string outputPath, string outputFileName)
        {
            try
            {
                // When the archiver is not found, the error is logged and a message box is shown;
                // a missing input folder is only logged.
                if (!ExistSetupWinRar)
                {
                    _log.Error("压缩数据文件夹报错：" + "没有安装winRar。");
                    System.Windows.MessageBox.Show("系统没有安装winrar工具。");
                }
                if (!Directory.Exists(intputPath))
                {
                    _log.Error("压缩数据文件夹报错：" + "输出目录不存在。");
                }

                // Builds the archiver command line with the output archive name and the input
                // folder, each in quotes so paths with spaces stay whole.
                string Arguments = " a -ep1 -hpPLACEHOLDER_PASSWORD \"" + outputFileName + "\" \"" + intputPath + "\" -r ";


                ProcessStartInfo pinfo = new ProcessStartInfo();
                pinfo.FileName = WinRarPath;
                pinfo.Arguments = Arguments;
                pinfo.WorkingDirectory = outputPath;
                pinfo.CreateNoWindow = true;
                pinfo.WindowStyle = ProcessWindowStyle.Hidden;
                // The process window is hidden, and WaitForExit blocks this thread until the
                // archive is written.
                Process p = System.Diagnostics.Process.Start(pinfo);
                p.WaitForExit();
            }
            catch (Exception ex)
            {
                // Any exception is rethrown to the caller; UnCompressRar logs its errors instead.
                throw ex;
            }
        }



        /// <summary>
        /// 解压
        /// </summary>
        /// <param name="inputRarFileName">压缩包的路径名,如：E:interactionstudy.rar</param>
        /// <param name="outputPath">解压到那个文件夹,如：D:interactionstudy</param>
        public void UnCompressRar(string inputRarFileName, string outputPath)
        {
            try
            {
                // Creates the output folder first, so extraction has a target even when the folder
                // does not yet exist.
                if (!ExistSetupWinRar)
                {
                    _log.Error("压缩数据文件夹报错：" + "没有安装winRar。");
                    System.Windows.MessageBox.Show("系统没有安装winrar工具。");
                }
                if (!Directory.Exists(outputPath))
                {
                    Directory.CreateDirectory(outputPath);
                }

                // "x" extracts with folder paths and -y answers prompts with yes, so existing
                // files are overwritten without asking.
                string Arguments = "x -hpPLACEHOLDER_PASSWORD \"" + inputRarFileName + "\" \"" + outputPath + "\" -y";//-D-E-R-Y路径参数用引号，不要用[]

                ProcessStartInfo inputInfo = new ProcessStartInfo();
                inputInfo.FileName = WinRarPath;
                inputInfo.Arguments = Arguments;
                inputInfo.WindowStyle = ProcessWindowStyle.Hidden;
                inputInfo.WorkingDirectory = outputPath;

                Process p = new Process();
                p.StartInfo = inputInfo;
                p.Start();
                p.WaitForExit();

            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so the caller cannot tell a failed
                // extraction from a successful one.
                _log.Error("解压数据文件报错： " + ex.Message + "\r\n" + ex.StackTrace);
            }
        }

        #endregion

        #endregion

        /// <summary>
        /// 增加错误的病人
        /// </summary>
        /// <param name="entity"></param>
        private void AddPatient(PatientEntity entity)
        {
            // A patient is added only if no entry with the same HospitalNumber is already in the
            // list, so repeated failures for one patient add one entry.
            if (_patientList != null)
            {
                var p = _patientList.Where(o => o.HospitalNumber == entity.HospitalNumber);
                if (p == null || p.Count() <= 0)
                {
                    _patientList.Add(entity);
                }
            }
        }

        /// <summary>
        /// 获取有问题的病人列表
        /// </summary>
        /// <returns></returns>
        public List<PatientEntity> GetExceptionList()
        {
            // Returns the same list object that later failures are added to.
            return _patientList;
        }

        /// <summary>
        /// 清除所有的拉取的数据
        /// </summary>
        public void SetExceptionList()
        {
            // Clear empties the list object handed out earlier by GetExceptionList before the
            // field gets a new list.
            if (_patientList != null && _patientList.Count > 0)
            {
                _patientList.Clear();
                _patientList = new List<PatientEntity>();
            }
        }


        #region 在弹窗中转换数据

        /// <summary>
        /// 转换全部病人数据
        /// </summary>
        public void SwitchEntity()
        {
            // Reads each file in <base>aa as a PatientEntity and writes it to
            // <base>aatest/PatientEntity.xml.
            var path = AppDomain.CurrentDomain.BaseDirectory + "aa";
            var bPath = AppDomain.CurrentDomain.BaseDirectory + "aatest";


            string[] dirs = System.IO.Directory.GetFiles(path);

            int i = 0;
            foreach (string d in dirs)
            {
                var patientEntity = new XmlSerialize().DeserializeToModel<PatientEntity>(d);
                if (patientEntity != null)
                {
                    var files = bPath + "/PatientEntity.xml";
                    // Every file is written to the same target path, so only the last readable
                    // entity remains there.
                    bool x = new XmlSerialize().SerializeToXml<PatientEntity>(patientEntity, files, false);
                }
                i++;
            }
        }
        public void SwitchBEntity()
        {
            // Reads <base>a/P1.xml as an exam response and writes it to <base>aa/pacsinfo.xml when
            // it deserializes.
            var path = AppDomain.CurrentDomain.BaseDirectory + "a/P1.xml";

            var bPath = AppDomain.CurrentDomain.BaseDirectory + "aa";

            var patientEntity = new XmlSerialize().DeserializeToModel<Ser_GetExam.PROC_OR_GETEHRCOMMEXAM_Response>(path, false);
            if (patientEntity != null)
            {
                var files = bPath + "/pacsinfo.xml";
                bool x = new XmlSerialize().SerializeToXml<Ser_GetExam.PROC_OR_GETEHRCOMMEXAM_Response>(patientEntity, files);
            }
        }
        public void SwitchInfo()
        {
            // Reads <base>a/patientinfo.xml as base-info records.
            var path = AppDomain.CurrentDomain.BaseDirectory + "a/patientinfo.xml";
            var bPath = AppDomain.CurrentDomain.BaseDirectory + "aa";

            var patientEntity = new XmlSerialize().DeserializeToModel<List<Ser_GetPetientBaseInfo.PROC_OR_GETPATIENTINFO_ResponseRecord>>(path, false);
            // The target joins bPath with "aa/patientinfo.xml", which gives
            // <base>aaaa/patientinfo.xml.
            var a = new XmlSerialize().SerializeToXml<List<Ser_GetPetientBaseInfo.PROC_OR_GETPATIENTINFO_ResponseRecord>>(patientEntity, bPath + "aa/patientinfo.xml");
        }

        #endregion
    }
}
