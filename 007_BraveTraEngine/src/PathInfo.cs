/*
 * Builds the file system paths for offline patient data from shared static state:
 * OfflineDataPathType, Setting.StoreSetting.CenterDataAddress, the current
 * PatientRuntimeInfo.PEntity, RuntimeInfo.LocalMPI and ConnectInfo.ConnectStat.
 * OfflineDataBasePath and OfflineDataPath choose between the application's local Data folder and
 * the configured center address. offlineSingleDiseasePath is derived from OfflineDataPath. Reading
 * either of the first two properties can rewrite CenterDataAddress, turning "/" into "\".
 */
namespace BraveTra.Engine {
using System;
using System.Configuration;
using System.Windows;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

	public class PathInfo {

		/// <summary>
		/// 离线数据路径类型 0.主院区  1.分院
		/// </summary>
		public static int OfflineDataPathType { get; set; }

		/// <summary>
		/// 离线数据基础路径
		/// </summary>
		public static string OfflineDataBasePath
		{
			get
			{
				// When the address is used, the normalized value is stored back into the setting
				// before it is returned.
				if (OfflineDataPathType == 0 || string.IsNullOrEmpty(Setting.StoreSetting.CenterDataAddress))
					return AppDomain.CurrentDomain.BaseDirectory + "Data\\";
				else
					return Setting.StoreSetting.CenterDataAddress = Setting.StoreSetting.CenterDataAddress.Replace("/", "\\");
			}
		}

		/// <summary>
		/// 离线数据大路径
		/// </summary>
		public static string OfflineDataPath {
			get {
				bool IsCommon = false;
				string commomPath = AppDomain.CurrentDomain.BaseDirectory + "Data\\" + PatientRuntimeInfo.PEntity.FID;
				if(Directory.Exists(commomPath))
				{
					IsCommon = true;
				}
				if (OfflineDataPathType == 0 || string.IsNullOrEmpty(Setting.StoreSetting.CenterDataAddress)) {
					// Example: Name "A", LocalMPI "M1" and FID "F2" give "Data\A_M1\CureHis\A_F2".
					if (!string.IsNullOrEmpty(RuntimeInfo.LocalMPI) && RuntimeInfo.LocalMPI != PatientRuntimeInfo.PEntity.FID)
					{
						return string.Format("{0}Data\\{3}_{2}\\CureHis\\{3}_{1}", AppDomain.CurrentDomain.BaseDirectory, PatientRuntimeInfo.PEntity.FID, RuntimeInfo.LocalMPI, PatientRuntimeInfo.PEntity.Name);
					}
					else
					{   
                        if (IsCommon)
						{
							return AppDomain.CurrentDomain.BaseDirectory + "Data\\" + PatientRuntimeInfo.PEntity.FID;
						}
						else
						    return AppDomain.CurrentDomain.BaseDirectory + "Data\\" + PatientRuntimeInfo.PEntity.Name + "_" + PatientRuntimeInfo.PEntity.FID;
					}
				} else {
					Setting.StoreSetting.CenterDataAddress = Setting.StoreSetting.CenterDataAddress.Replace("/", "\\");
					// No separator is inserted before DeptCode, so this only forms a valid path
					// when the address ends with "\".
					string cenetDataPath = Setting.StoreSetting.CenterDataAddress + PatientRuntimeInfo.PEntity.DeptCode + "\\" + PatientRuntimeInfo.PEntity.FID;
					// If the connection is down or the folder is missing, the path falls back to
					// the local Data\FID folder.
					if (ConnectInfo.ConnectStat && Directory.Exists(cenetDataPath))
						return cenetDataPath;
					else
						return AppDomain.CurrentDomain.BaseDirectory + "Data\\" + PatientRuntimeInfo.PEntity.FID;
				}
			}
		}

		/// <summary>
		/// 离线单病种地址
		/// </summary>
		public static string offlineSingleDiseasePath
		{
			get
			{
				string path = string.Empty;
				if (OfflineDataPathType == 0)
				{
					path = OfflineDataPath + "\\DiseaseData";
				}
				else if (OfflineDataPathType == 1)
				{   //分院单病种缓存路径
					// If OfflineDataPath contains no "\Data\" segment, it is returned unchanged.
					path = OfflineDataPath.Replace("\\Data\\", "\\SingleDisease\\");
				}

				// Any type other than 0 or 1 yields an empty string.
				return path;
			}
		}
	}
}
