/*
 * Lazily loads each settings model from its XML file under RuntimeConfig in the application base
 * directory and caches it in a static field. Later reads reuse the cached model until
 * RefreshSetting clears the caches. Only RemoteSetting substitutes a default instance when loading
 * yields null; the other getters return the load result as is, so callers such as the search scope
 * code check for null. checkNetTime shares the network cache with NetWorkSetting.
 */
using System;
using BraveTra.Engine.Settings;
using System.Configuration;

namespace BraveTra.Engine
{
    /// <summary>系统设置
    /// 用于得到最终呈现的配置
    /// </summary>
    public class Setting
    {
        #region 实例描述

        #region 配置文件位置

        /// <summary>
        /// Computed once at type initialization. These fields are public and writable, so a new
        /// path takes effect only on the next load after the matching cache is cleared.
        /// </summary>
        public static string _CommonSettingModelPath = AppDomain.CurrentDomain.BaseDirectory + "/RuntimeConfig/CommonSettingModel.xml";
        public static string _StoreSettingModelPath = AppDomain.CurrentDomain.BaseDirectory + "/RuntimeConfig/StoreSettingModel.xml";
        public static string _NetWorkSettingModelPath = AppDomain.CurrentDomain.BaseDirectory + "/RuntimeConfig/NetWorkSettingModel.xml";
        public static string _PacsSettingModelPath = AppDomain.CurrentDomain.BaseDirectory + "/RuntimeConfig/PacsSettingModel.xml";
        public static string _PacsSettingModelPath_ini = AppDomain.CurrentDomain.BaseDirectory + "/ImageControl.ini";


        public static string _AppSettingRemotePath = AppDomain.CurrentDomain.BaseDirectory + "/RuntimeConfig/RemoteSetting.xml";
        #endregion
        #region 变量

        /// <summary>
        /// Null means not yet loaded; each getter fills its field on first read.
        /// </summary>
        private static RemoteSetting _RemoteSetting = null;
        private static CommonSettingModel _CommonSetting = null;
        private static StoreSettingModel _StoreSetting = null;
        private static NetWorkSettingModel _NetWorkSetting = null;
        private static PacsSettingModel _PACSSetting = null;




        #endregion

       

        /// <summary>刷新配置
        /// </summary>
        public static void RefreshSetting()
        {
            // Clearing only forces a reload on the next read. Objects already handed out, and
            // values copied from them such as a UDP port read at construction, keep their old
            // contents.
            _RemoteSetting = null;
            _CommonSetting = null;
            _StoreSetting = null;
            _NetWorkSetting = null;
            _PACSSetting = null;
        }

        /// <summary>远程服务器配置
        /// 配置文件读取不到时使用默认配置
        /// </summary>
        public static RemoteSetting RemoteSetting
        {
            get
            {
                // First tries the file; a null result falls through to the default below, so this
                // getter never returns null.
                if (_RemoteSetting == null)
                {
                    _RemoteSetting = new XmlSerialize().DeserializeToModel<RemoteSetting>(_AppSettingRemotePath, false);
                }

                if (_RemoteSetting == null)
                {
                    _RemoteSetting =new RemoteSetting();
                }


                return _RemoteSetting;
            }
        }

        /// <summary>通用配置Model
        /// </summary>
        public static CommonSettingModel CommonSetting
        {
            get
            {
                if (_CommonSetting == null)
                {
                    // No fallback here: a null load result is cached as null and retried on every
                    // read.
                    _CommonSetting = new XmlSerialize().DeserializeToModel<CommonSettingModel>(_CommonSettingModelPath, false);
                }


                return _CommonSetting;
            }
        }

        /// <summary>本地存储配置Model
        /// </summary>
        public static StoreSettingModel StoreSetting
        {
            get
            {
                if (_StoreSetting == null)
                {
                    _StoreSetting = new XmlSerialize().DeserializeToModel<StoreSettingModel>(_StoreSettingModelPath, false);
                }

                return _StoreSetting;
            }
        }

        /// <summary>网络相关设置Model
        /// </summary>
        public static NetWorkSettingModel NetWorkSetting
        {
            get
            {
                if (_NetWorkSetting == null)
                {
                    _NetWorkSetting = new XmlSerialize().DeserializeToModel<NetWorkSettingModel>(_NetWorkSettingModelPath, false);
                }

                return _NetWorkSetting;
            }
        }

        /// <summary>PACS图像系统Model
        /// </summary>
        public static PacsSettingModel PACSSetting
        {
            get
            {
                if (_PACSSetting == null)
                {
                    _PACSSetting = new XmlSerialize().DeserializeToModel<PacsSettingModel>(_PacsSettingModelPath, false);
                }

                return _PACSSetting;
            }
        }



        /// <summary>网络check时间
        /// </summary>
        public static string checkNetTime
        {
            get
            {
                // Fills the same cache as NetWorkSetting, so either getter may do the load.
                if (_NetWorkSetting == null)
                {
                    _NetWorkSetting = new XmlSerialize().DeserializeToModel<NetWorkSettingModel>(_NetWorkSettingModelPath, false);
                }

                // If the load leaves the cache null, reading Time throws NullReferenceException;
                // otherwise the value is returned in its ToString form.
                return _NetWorkSetting.Time.ToString();
            }
        }

        #endregion
    }
}
