/*
 * Provides the PatientList tile, a lazily created singleton whose click shows either the offline
 * PatientList or the OnlinePatientList in the content tab, depending on RuntimeInfo.onLineStyle.
 */
using System;
using BraveTra.Engine;
using System.Windows;
using System.Windows.Controls;
using int32 = System.Int32;
using log4net;
using SydaRa.UI;

namespace SydaRa.UI
{
    class PatientListManager : BaseTile
    {
        #region 窗体

        /// <summary>
        /// 按钮单例
        /// </summary>
        /// <returns></returns>
        private static PatientListManager _pPatientManager = null;
        /// <summary>
        /// The first call creates the instance and runs Init on it, so the tile is configured and
        /// both list controls exist before any caller receives it.
        /// </summary>
        public static new PatientListManager getInstance()
        {
            if (_pPatientManager == null)
            {
                _pPatientManager = new PatientListManager();
                _pPatientManager.Init();
            }
            return _pPatientManager;
        }

        #endregion 窗体

        #region 生成按钮


        /// <summary>
        /// 初始化自己
        /// </summary>
        public override void Init()
        {
            // Clears the four Is flags, names the tile "PatientList", and sets the PatientChange,
            // BeforeBack and BeforeReflush handlers to empty lambdas so they do nothing when
            // invoked.
            IsAppearRightPanel = false;
            IsPatientConfrim = false;
            IsDynamicUpdateTile = false;
            IsGotoPage = false;
            TileName = "PatientList";
            Title = "病人列表";

            #region 事件赋值

            ClickEvent += PatientList_ClickedEvent;
            PatientChange = (s, arg) =>
            {
            };

            BeforeBack = (s, arg) =>
            {
            };

            BeforeReflush = (s, arg) =>
            {
            };
            #endregion


            #region 实例赋值

            //新建组件
            _pOfflinePatientList = new PatientList();
            // Both list controls are created once here and reused on every click; the online one
            // builds its web page only on its first InitWebControl call.
            _pOnlinePatientList = new OnlinePatientList();


            #endregion
        }
        #endregion 生成按钮





        #region 内部方法

        /// <summary>
        /// 病人列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void PatientList_ClickedEvent(object sender, RoutedEventArgs e)
        {
            //打开新的模块
            if (!RuntimeInfo.onLineStyle)
            {
                // The same tab item is reused for either list, and selecting it brings the chosen
                // list to the front.
                _pOfflinePatientList.InitWebControl();
                ContentTabItem.Content = _pOfflinePatientList;
                ContentTabItem.IsSelected = true;
            }
            else
            {
                _pOnlinePatientList.InitWebControl();
                ContentTabItem.Content = _pOnlinePatientList;
                ContentTabItem.IsSelected = true;
            }
        }

        #endregion 内部方法

        #region 公开方法
        private PatientList _pOfflinePatientList = null;
        public OnlinePatientList _pOnlinePatientList = null;
        #endregion 公开方法

        public override ILog SetLogClass()
        {
            return log4net.LogManager.GetLogger(typeof(MainMenuManager));
        }
    }
}
