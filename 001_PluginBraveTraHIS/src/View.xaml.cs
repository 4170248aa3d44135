/*
 * Hosts an Awesomium web control in gridTest that shows the page under htmlSrc/main/exam and feeds
 * it its data. InitStudyRecordWebControl reuses the control until ClearData disposes it. It points
 * the control at index.html and attaches two DocumentReady handlers that each remove themselves
 * after they run. One runs the caller's script and the other binds myGlobalObject.alert to
 * UIUtils.AlertMsg.
 */
using System;
using System.Windows.Controls;
using Awesomium.Core;
using Awesomium.Windows.Controls;
using BraveTra.Engine;

namespace Plugin.BraveTra.HIS
{
    /// <summary>
    /// 三测单页面（与检验 View 同形）
    /// </summary>
    public partial class View : UserControl
    {
        private WebControl _webCtrlStudyRecord;
        private log4net.ILog _log = log4net.LogManager.GetLogger(typeof(View));

        public View()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Loads the chart page and runs the script string that defines its data; type 2 is the
        /// exam page, as in the LIS View.
        /// </summary>
        public void InitStudyRecordWebControl(string jsonData, int type = 0)
        {
            try
            {
                // The control is created only when the field is null, so repeat calls reload the
                // same control; after ClearData a new one is built.
                if (_webCtrlStudyRecord == null) _webCtrlStudyRecord = new WebControl();
                _webCtrlStudyRecord.Source = new Uri("file:///" + AppDomain.CurrentDomain.BaseDirectory +
                                                     "/htmlSrc/main/exam/index.html");
                // The grid is cleared before adding, because a reused control that is already the
                // grid's child cannot be added a second time.
                gridTest.Children.Clear();
                gridTest.Children.Add(_webCtrlStudyRecord);
                // Declared as null first so the lambda can name itself and unsubscribe on its
                // first run; the script then runs once per subscription, not on later reloads.
                UrlEventHandler onDataReady = null;
                onDataReady = (s, args) =>
                {
                    var ctrl = (WebControl)s;
                    ctrl.DocumentReady -= onDataReady;
                    _log.Debug(jsonData);
                    // The string is executed as JavaScript in the loaded page, not parsed here, so
                    // it has to be script that the page's code can read, such as a variable
                    // assignment.
                    ctrl.ExecuteJavascript(jsonData);
                };
                _webCtrlStudyRecord.DocumentReady += onDataReady;
                _webCtrlStudyRecord.DocumentReady += InitStudyRecordWebControlOnDocumentReady;
            }
            catch (Exception e)
            {
                _log.Error("三测单错误日志：" + e.Message + "\r\n" + e.StackTrace);
            }
        }

        private void InitStudyRecordWebControlOnDocumentReady(object sender, UrlEventArgs e)
        {
            var webCtrl = sender as WebControl;
            if (webCtrl == null) return;
            // Unsubscribing first keeps myGlobalObject bound once for this subscription.
            webCtrl.DocumentReady -= InitStudyRecordWebControlOnDocumentReady;
            using (var myGlobalObject = webCtrl.CreateGlobalJavascriptObject("myGlobalObject"))
            {
                myGlobalObject.Bind("alert", false, (s, arg) =>
                {
                    // The page calls myGlobalObject.alert(text), and the first argument is shown
                    // through the application's alert for 3000 ms.
                    UIUtils.AlertMsg((string)arg.Arguments[0], 3000, 0);
                });
            }
        }

        /// <summary>
        /// 清空数据网页
        /// </summary>
        public void ClearData()
        {
            if (_webCtrlStudyRecord != null)
            {
                // Disposing releases the browser view, and the null lets the next
                // InitStudyRecordWebControl build a fresh control.
                _webCtrlStudyRecord.Dispose();
                _webCtrlStudyRecord = null;
            }
        }
    }
}
