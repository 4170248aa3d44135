/*
 * Hosts an Awesomium WebControl that shows a local lab-result page and feeds it the data script
 * built by the tiles. InitStudyRecordWebControl picks the page, puts the control into gridTest and
 * hooks two DocumentReady handlers that each unhook themselves when they run. One handler runs the
 * data script. The other exposes myGlobalObject, whose methods let the page show alerts, add or
 * drop a back handler, and open the Germiculture or Laboratory tiles. ClearData disposes the
 * control so that the next call creates a new one.
 */
using System;
using System.Collections.Generic;
using System.Windows.Threading;
using Awesomium.Core;
using Awesomium.Windows.Controls;
using BraveTra.Engine;

using Plugin.BraveTra.LIS;
using System.Windows.Controls;

namespace Plugin.BraveTra.LIS
{
    /// <summary>
    /// View.xaml 的交互逻辑
    /// </summary>
    public partial class View : UserControl
    {
        /// <summary>
        /// Created on the first call and reused until ClearData disposes it and sets it to null.
        /// </summary>
        private WebControl _webCtrlStudyRecord;
        private log4net.ILog _log = log4net.LogManager.GetLogger(typeof(View));
        /// <summary>
        /// Back handlers that the page adds through addBackListener. RemoveBackListener takes off
        /// the newest one.
        /// </summary>
        private BackModelList _BackMethodList = new BackModelList();
        public View()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="jsonData"></param>
        public void InitStudyRecordWebControl(string jsonData, int type = 0)
        {
            try
            {
                // Reusing the control keeps one browser per View. Assigning Source loads the page
                // again, which makes DocumentReady fire again for the new handlers.
                if (_webCtrlStudyRecord == null) _webCtrlStudyRecord = new WebControl();
                // Type 1 selects the bacterial page. Type 2 and every other value select the exam
                // page.
                if (type == 1)
                    _webCtrlStudyRecord.Source = new Uri("file:///" + AppDomain.CurrentDomain.BaseDirectory +
                                                         "/htmlSrc/main/bacterial/index.html");
                else if (type == 2)
                {
                    _webCtrlStudyRecord.Source = new Uri("file:///" + AppDomain.CurrentDomain.BaseDirectory +
                                                         "/htmlSrc/main/exam/index.html");
                }
                else
                    _webCtrlStudyRecord.Source = new Uri("file:///" + AppDomain.CurrentDomain.BaseDirectory +
                                                         "/htmlSrc/main/exam/index.html");
                // Clearing the grid first keeps it at a single child, even when the same reused
                // control is added back.
                gridTest.Children.Clear();
                gridTest.Children.Add(_webCtrlStudyRecord);
                //加载法え后调用网页中方法赋值
                UrlEventHandler onDataReady = null;
                // The handler removes itself before running the script, so the script runs once
                // per call even though the control outlives the call.
                onDataReady = (s, args) =>
                {
                    var ctrl = (WebControl)s;
                    ctrl.DocumentReady -= onDataReady;
                    _log.Debug(jsonData);
                    // The data string is script that defines the page globals. It runs once when
                    // the control raises DocumentReady.
                    ctrl.ExecuteJavascript(jsonData);
                };
                _webCtrlStudyRecord.DocumentReady += onDataReady;
                _webCtrlStudyRecord.DocumentReady += InitStudyRecordWebControlOnDocumentReady;
            }
            catch (Exception e)
            {
                // Failures are logged and not rethrown, so the calling tile still puts this View
                // into its tab.
                _log.Error("检验错误日志：" + e.Message + "\r\n" + e.StackTrace);
            }
        }
        /// <summary>
        /// 绑定返回事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InitStudyRecordWebControlOnDocumentReady(object sender, UrlEventArgs e)
        {
            var webCtrl = sender as WebControl;
            if (webCtrl == null) return;
            webCtrl.DocumentReady -= InitStudyRecordWebControlOnDocumentReady;
            // The page calls the callbacks bound below through the global name myGlobalObject.
            var myGlobalObject = webCtrl.CreateGlobalJavascriptObject("myGlobalObject") as JSObject;
            try
            {
                myGlobalObject.Bind("alert", false, (s, arg) =>
                {
                    // The page's first argument is taken as a string and shown as the alert text.
                    var msg = (string)arg.Arguments[0];
                    UIUtils.AlertMsg(msg, 3000, 0);
                });
                myGlobalObject.Bind("addBackListener", false, (s, arg) =>
                {
                    try
                    {
                        var bm = new global::BraveTra.Engine.Models.BackModel();
                        bm.Name = "chartBack";
                        // While this handler is registered, a back request runs closeCharts() in
                        // the page and marks the back event as handled.
                        bm.BeforeBack = (se, args) =>
                        {
                            if (_webCtrlStudyRecord != null) _webCtrlStudyRecord.ExecuteJavascript("closeCharts();");
                            args.Handled = true;
                        };
                        _BackMethodList.Add(bm);
                    }
                    catch (Exception Epp)
                    {
                        _log.Error(Epp.Message + "\r\n" + Epp.StackTrace);
                    }
                });
                myGlobalObject.Bind("RemoveBackListener", false, (s, arg) =>
                {
                    try
                    {
                        if (_BackMethodList != null && _BackMethodList.Count > 0)
                        {
                            // Only the newest entry is checked. It is removed only if it carries
                            // the chartBack name that addBackListener assigns.
                            var bm = _BackMethodList[_BackMethodList.Count - 1];
                            if (!string.IsNullOrEmpty(bm.Name) && bm.Name.Equals("chartBack"))
                            {
                                _BackMethodList.Remove(bm);
                            }
                        }
                    }
                    catch (Exception Epp)
                    {
                        _log.Error(Epp.Message + "\r\n" + Epp.StackTrace);
                    }
                });
                myGlobalObject.Bind("gotoBacterial", false, (s, arg) =>
                {
                    try
                    {
                        // These names match the TileName values of the Germiculture and Laboratory
                        // tiles. If no handler is returned for a name, nothing happens.
                        var handle = global::BraveTra.Engine.BridgeConnect.GetGotoPage("Germiculture");
                        if (handle != null) handle("Germiculture", null);
                    }
                    catch (Exception Epp)
                    {
                        _log.Error(Epp.Message + "\r\n" + Epp.StackTrace);
                    }
                });
                myGlobalObject.Bind("gotoExam", false, (s, arg) =>
                {
                    try
                    {
                        var handle = global::BraveTra.Engine.BridgeConnect.GetGotoPage("Laboratory");
                        if (handle != null) handle("Laboratory", null);
                    }
                    catch (Exception Epp)
                    {
                        _log.Error(Epp.Message + "\r\n" + Epp.StackTrace);
                    }
                });
            }
            finally
            {
                if (myGlobalObject != null) myGlobalObject.Dispose();
            }
        }
        /// <summary>
        /// 清空数据网页
        /// </summary>
        public void ClearData()
        {
            try
            {
                // Setting the field to null makes the next InitStudyRecordWebControl create a new
                // control. Errors raised while disposing are swallowed.
                if (_webCtrlStudyRecord != null)
                {
                    _webCtrlStudyRecord.Dispose();
                    _webCtrlStudyRecord = null;
                }
            }
            catch
            {

            }
        }
    }
}
