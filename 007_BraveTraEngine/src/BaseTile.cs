using BraveTra.Engine.Models;
using System;
using System.Windows.Controls;
using System.Xml.Serialization;
using System.ComponentModel.Composition;
using System.Windows;
using log4net;

namespace BraveTra.Engine
{
    /// <summary>
    ///  磁贴基类
    /// </summary>
    [Serializable]
    [Export(typeof(BaseTile))]
    public abstract class BaseTile : Commonality
    {
        /// <summary>
        /// 日志
        /// </summary>
        [XmlIgnore]
        private ILog _log;


        /// <summary>
        /// 刷新事件
        /// </summary>
        [XmlIgnore]
        public RoutedEventHandler BeforeReflush;


        /// <summary>
        /// 刷新事件
        /// </summary>
        [XmlIgnore]
        public RoutedEventHandler Reflushed;
        /// <summary>
        /// 回退事件
        /// </summary>
        [XmlIgnore]
        public RoutedEventHandler BeforeBack;


        /// <summary>
        /// 界面切换事件
        /// </summary>
        public RoutedEventHandler BeforeLeftView;
        /// <summary>
        /// 最小化事件
        /// </summary>
        public RoutedEventHandler MinWindowEvent;

        /// <summary>
        /// 最大化事件
        /// </summary>
        public RoutedEventHandler MaxWindowEvent;

        /// <summary>
        /// 患者切换
        /// </summary>
        public RoutedEventHandler PatientChange;


        /// <summary>
        /// 如果为true  则当跳转到本页面的时候 进行确认患者操作
        /// </summary>
        private bool IsGotoPageV;
        /// <summary>
        ///     跳转到界面前是否需要确认患者
        /// </summary>
        public bool IsGotoPage { get { return IsGotoPageV; } set { IsGotoPageV = value; } }

        /// <summary>
        /// 如果为true  标识进入本页面的时候 需要显示右侧面板
        /// </summary>
        private bool IsAppearRightPanelV;
        /// <summary>
        /// 是否进入页面的时候显示右侧边栏
        /// </summary>
        public bool IsAppearRightPanel { get { return IsAppearRightPanelV; } set { IsAppearRightPanelV = value; } }

        private bool IsPatientConfrimV;
        public bool IsPatientConfrim { get { return IsPatientConfrimV; } set { IsPatientConfrimV = value; } }


        /// <summary>
        /// 选项卡内容
        /// </summary>
        private TabItem ContentTabItemV;

        /// <summary>
        /// 选项卡属性
        /// </summary>
        [XmlIgnore]
        public TabItem ContentTabItem { get { return ContentTabItemV; } set { ContentTabItemV = value; } }

        /// <summary>
        /// 是否无权限 展示无权限界面
        /// </summary>
        private bool NoAuthV;
        /// <summary>
        /// 是否无权限 展示无权限界面
        /// </summary>
        public bool IsNotAuth { get { return NoAuthV; } set { NoAuthV = value; } }

        /// <summary>
        /// 日志
        /// </summary>
        [XmlIgnore]
        protected ILog Log
        {
            get
            {
                // The logger is created on first use by the subclass's SetLogClass and reused
                // after that. If SetLogClass returns null, it is called again on every access.
                if (_log == null)
                {
                    _log = SetLogClass();
                }
                // This may return null if SetLogClass does, so callers have no non-null guarantee.
                return _log;
            }

        }




        /// <summary>
        /// 初始化磁贴
        /// </summary>
        public abstract void Init();

        /// <summary>
        /// 过渡界面
        /// </summary>
        public virtual string GetTransitionContent() { return string.Empty; }


        /// <summary>
        /// 创建 日志类
        /// </summary>
        public abstract log4net.ILog SetLogClass();

        #region 公共属性
        /// <summary>
        /// 磁铁砖名称
        /// </summary>
        private string _Title;
        /// <summary>
        /// 磁铁砖名称
        /// </summary>
        public string Title { get { return _Title; } set { _Title = value; } }

        /// <summary>
        /// 动态更新磁贴
        /// </summary>
        private bool IsDynamicUpdateTileV = false;
        /// <summary>
        /// 动态更新磁贴
        /// </summary>
        [XmlIgnore]
        public bool IsDynamicUpdateTile { get { return IsDynamicUpdateTileV; } set { IsDynamicUpdateTileV = value; } }

        /// <summary>
        /// 磁铁砖对应系统的名称
        /// </summary>
        private string _TileName;
        /// <summary>
        /// 磁铁砖对应系统的名称
        /// </summary>
        public string TileName { get { return _TileName; } set { _TileName = value; } }

        /// <summary>
        /// 标签
        /// </summary>
        private object _Tag;
        /// <summary>
        /// 标签
        /// </summary>
        public object Tag { get { return _Tag; } set { _Tag = value; } }

        /// <summary>
        /// 点击之前的事件
        /// </summary>
        public event RoutedEventHandler BeforeClickEvent;

        /// <summary>
        /// 点击事件
        /// </summary>
        public event RoutedEventHandler ClickEvent;

        #endregion

        /// <summary>
        /// The signature matches RoutedEventHandler, so this can be attached directly to a
        /// control's Click event.
        /// </summary>
        public void TileClick(object sender, RoutedEventArgs arg)
        {
            // With an empty list there is no page to notify. Indexing at Count - 1 would then be
            // -1 and throw.
            if (GlobalVaraManager._BackMethodList.Count > 0)
            {
                // The last entry in the back list is taken as the page being left, and its own
                // BeforeLeftView fires, not this tile's.
                var back = GlobalVaraManager._BackMethodList[GlobalVaraManager._BackMethodList.Count - 1];
                // A page with no BeforeLeftView handler is skipped. Invoking a null delegate would
                // throw.
                if (back.BeforeLeftView != null)
                {
                    back.BeforeLeftView(sender, arg);
                }
            }

            // Order matters: the page being left is told before this tile's click handlers run,
            // with the same sender and arguments.
            if (ClickEvent != null)
                ClickEvent(sender, arg);
        }

    }
}
