/*
 * Loads offline patient records from folders under PathInfo.OfflineDataBasePath and returns them
 * as a JSON array. GetLocalData collects the patient folders that contain PatientEntity.xml,
 * optionally filtered by folder name. GetOffLinePatientList deserializes each one, fills inDays,
 * caches the list in _entityList and serializes it. entityList runs an unfiltered load on first
 * use.
 */
using Newtonsoft.Json;
using BraveTra.Engine.Models;
using static BraveTra.Engine.Setting;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.IO;
using log4net;

namespace BraveTra.Engine
{
    public class GetPatientData
    {
        private static ILog _log = LogManager.GetLogger(typeof(GetPatientData));
        private static List<PatientEntity> _entityList;
        /// <summary>
        /// 离线数据的根路径
        /// </summary>
        private static string importDataPath
        {
            get
            {
                return PathInfo.OfflineDataBasePath;
            }
        }

        /// <summary>
        /// Loads only when nothing is cached; any later call to GetOffLinePatientList, filtered or
        /// not, replaces what this returns.
        /// </summary>
        public static List<PatientEntity> entityList
        {
            get
            {
                if (_entityList == null) GetOffLinePatientList();
                return _entityList;
            }
        }
        /// <summary>  
        /// 读取离线患者列表
        /// </summary>  
        /// <returns>患者列表的Json串</returns>  
        public static string GetOffLinePatientList(string hospitalID = "")
        {
            string result = string.Empty;
            List<string> strList = new List<string>();
            // The argument is a comma-separated list of folder names, so "A,B" keeps only folders
            // named A or B. Remove("") drops only the first empty entry.
            if (!string.IsNullOrEmpty(hospitalID))
            {
                char[] nameinterval = { ',' };
                string[] nameArray = hospitalID.Split(nameinterval);
                strList.AddRange(nameArray);
                strList.Remove("");
            }

            List<string> pathList = new List<string>();
            GetLocalData(strList, pathList);

            _entityList = new List<PatientEntity>();


            if (pathList.Count > 0)
            {
                foreach (var item in pathList)
                {
                    PatientEntity patientEntity = new XmlSerialize().DeserializeToModel<PatientEntity>(item + "\\PatientEntity.xml", true);
                    // A file that does not deserialize is left out of the list.
                    if (patientEntity == null) continue;
                    // A missing Lastime means the patient is still in hospital, so the stay is
                    // counted up to now.
                    if (patientEntity != null && string.IsNullOrEmpty(patientEntity.Lastime))
                        patientEntity.Lastime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

                    // inDays keeps whole days only, so a stay of 3 days and 20 hours gives "3天". A
                    // Date or Lastime that cannot be parsed makes Convert throw out of this
                    // method.
                    DateTime dtBegin = Convert.ToDateTime(patientEntity.Date);
                    DateTime dtEnd = Convert.ToDateTime(patientEntity.Lastime);
                    TimeSpan ts = dtEnd - dtBegin;
                    patientEntity.inDays = ts.Days + "天";
                    _entityList.Add(patientEntity);
                }
            }

            // An empty result is returned as a literal "[]" without calling the serializer.
            if (_entityList.Count > 0)
            {
                result = JavaScriptConvert.SerializeObject(_entityList);
            }
            else
            {
                result = "[]";
            }

            return result;
        }

        /// <summary>
        /// 获取指定路径下的XML文件
        /// </summary>
        private static void GetLocalData(List<string> strList, List<string> varList)
        {
            // A missing folder is alerted and gives no patients.
            if (!Directory.Exists(importDataPath))
            {
                UIUtils.AlertMsg("不存在路径：" + importDataPath);
                return;
            }
            // Any PathInfo.OfflineDataPathType other than 0 or 1 leaves storageMethodList empty,
            // so no patients are found.
            string[] directoryArr = Directory.GetDirectories(importDataPath);
            //存储架构化存储的患者的路径列表
            List<string> storageMethodList = new List<string>();
            //如果是架构化存储
            if (PathInfo.OfflineDataPathType == 0)
            {
                storageMethodList.AddRange(directoryArr);
            }
            //如果是以科室为子目录存储
            else if (PathInfo.OfflineDataPathType == 1)
            {
                foreach (var dir in directoryArr)
                {
                    string[] dirStorageMethodArr = Directory.GetDirectories(dir);
                    storageMethodList.AddRange(dirStorageMethodArr);
                }
            }
            string notExist = "";
            foreach (string pathItem in storageMethodList)
            {
                // The folder's last path segment is the name matched against the filter list.
                string itemName = pathItem.Substring(pathItem.LastIndexOf("\\")).Trim('\\');
                if (!File.Exists(pathItem + "\\PatientEntity.xml"))
                {
                    // notExist accumulates, so each alert repeats every earlier missing folder as
                    // well as the new one.
                    notExist = notExist + pathItem + " ";
                    UIUtils.AlertMsg(notExist + "缺乏必要的数据!");
                    continue;
                }
                // An empty filter list accepts every folder that has the XML file.
                if (strList.Count == 0)
                {
                    varList.Add(pathItem);
                }
                else
                {
                    if (strList.Contains(itemName))
                    {
                        varList.Add(pathItem);
                    }
                }

            }
        }
    }
}
