/*
 * Abstract WPF base for views that load on demand and take part in back navigation. Subclasses set
 * BName, fill the public delegate fields and subscribe loaders to ClickEvent. ControlClick then
 * runs those loaders and records a back entry holding this view's name, its BeforeBack and
 * BeforeReflush handlers, and ControlClick itself as the event to replay. Dispose only forwards to
 * ClearData, so cleanup lives in each subclass.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using BraveTra.Engine;
using BraveTra.Engine.Models;

namespace Plugin.BraveTra.SingleDisease
{
    public abstract class PathControl : System.Windows.Controls.UserControl,IDisposable
    {
        /// <summary>
        /// Private per-instance list of back entries, filled by AddBackModelToList.
        /// </summary>
        BackModelList _BackMethodList = new BackModelList();

        /// <summary>
        /// Plain public delegate fields, not events, so any caller can overwrite them. BeforeBack
        /// and BeforeReflush are copied into a back entry at the moment one is added.
        /// </summary>
        public System.Windows.RoutedEventHandler BeforeReflush;
        public System.Windows.RoutedEventHandler Reflushed;
        public System.Windows.RoutedEventHandler BeforeBack;
        public System.Windows.RoutedEventHandler Backed;
        public System.Windows.RoutedEventHandler BeforeBackHome;
        public System.Windows.RoutedEventHandler BackedHome;

        private System.Windows.RoutedEventHandler _clickEvent;

        /// <summary>
        /// 对应的标签
        /// </summary>
        System.Windows.Controls.TabItem _TabItem;
        string _EName;

        private ILog _log = LogManager.GetLogger(typeof(PathControl));

        public abstract void ClearData();//清除数据
        public abstract void InitRecordWebControl();
        /// <summary>
        /// 在哪个TabItem上
        /// </summary>
        public TabItem ContentTabItem
        {
            get
            {
                return _TabItem;
            }
            set
            {
                _TabItem = value;
            }
        }
        /// <summary>
        /// 控件名称
        /// </summary>
        public string BName
        {
            get
            {
                return _EName;
            }
            set
            {
                _EName = value;
            }
        }
        /// <summary>
        /// Custom accessors keep subscribers in a private multicast delegate so that ControlClick
        /// can invoke them directly; removing a handler that was never added leaves it unchanged.
        /// </summary>
        public  event RoutedEventHandler ClickEvent
        {
            add
            {
                _clickEvent = (RoutedEventHandler)Delegate.Combine(_clickEvent, value);
            }
            remove
            {
                _clickEvent = (RoutedEventHandler)Delegate.Remove(_clickEvent, value);
            }
        }
        /// <summary>
        /// 重新加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="arg"></param>
        public void ControlClick(object sender, RoutedEventArgs arg)
        {
            try
            {
                // Loaders run before the back entry is added; if one throws, the catch below logs
                // it and no entry is added for that click.
                if (_clickEvent != null)
                    _clickEvent(sender, arg);
                //添加控件到数组中
                AddBackModelToList();

            }
            catch (Exception exc)
            {
                _log.Error(exc.Message + "\r\n" + exc.StackTrace);
            }
        }
        /// <summary>
        /// 添加Back的操作到数组中
        /// </summary>
        private void AddBackModelToList()
        {
            if (_BackMethodList.Count > 0)
            {
                //如果与数组最后一个一样的则不新增数组对像

                //判断是否与最后一个是一样的，不是一样的则新添加一个
                if (_BackMethodList[_BackMethodList.Count - 1].Name != BName)
                {
                    BackModel bModel = new BackModel();
                    bModel.Name = BName;

                    bModel.BeforeBack = BeforeBack;



                    // Storing ControlClick means invoking the entry's event reruns this view's
                    // loaders and the back-entry step.
                    bModel.Event = new RouteEvent(ControlClick);

                    bModel.BeforeReflush = BeforeReflush;

                    _BackMethodList.Add(bModel);
                }
            }
        }
        public void Dispose()
        {
            ClearData();
        }
    }
}
