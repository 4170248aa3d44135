/*
 * Shows the saved lecture in an Awesomium preview page and swaps in the editor on request.
 * InitRecordWebControl reads Lecture.txt, or uses an empty string when it is missing, and writes
 * it as a script variable to EditDoc/Scripts/htmldata.js. It then loads preview.html, which reads
 * that file. Once the document is ready, myGlobalObject gets alert and gotoEdit callbacks.
 * gotoEdit replaces this control's content with an EditDocView, and from then on BeforeBack and
 * ClearData also reach that editor.
 */
using System;
using System.IO;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using Awesomium.Core;
using Awesomium.Windows.Controls;
using BraveTra.Engine;
using log4net;
using Newtonsoft.Json;
using Plugin.BraveTra.SingleDisease.EditDoc;

namespace Plugin.BraveTra.SingleDisease
{
    /// <summary>
    /// Shows the saved lecture (Lecture.txt in the single-disease folder) on the preview page;
    /// the page's edit button opens the editor in its place.
    /// </summary>
    public class ShowLecture : PathControl
    {
        private ILog _log = LogManager.GetLogger(typeof(ShowLecture));
        private WebControl _webLecture;
        private RoutedEventHandler _reh;
        private EditDocView _edit;

        public ShowLecture(TabItem contentTabItem, RoutedEventHandler reh)
        {
            ContentTabItem = contentTabItem;
            _reh = reh;
            BName = "ShowLecture";
            // Once the editor is open, back is the editor's (it may ask to save first).
            BeforeBack = (s, e) =>
            {
                if (_edit != null) _edit.BeforeBack(s, e);
            };
        }

        public override void InitRecordWebControl()
        {
            try
            {
                string lecturePath = PathInfo.offlineSingleDiseasePath + "\\Lecture.txt";
                string html = File.Exists(lecturePath) ? File.ReadAllText(lecturePath, Encoding.UTF8) : string.Empty;
                string dataPath = AppDomain.CurrentDomain.BaseDirectory + "/htmlSrc/main/singerDesease/EditDoc/Scripts/htmldata.js";
                // Serializing the HTML as a JSON string escapes quotes and line breaks, so the
                // file stays a valid script assignment. It is written before the page loads so
                // that the preview reads the current lecture.
                File.WriteAllText(dataPath, "var dochtml =" + JavaScriptConvert.SerializeObject(html) + ";", Encoding.UTF8);
                if (_webLecture == null) _webLecture = new WebControl();
                _webLecture.Source = new Uri("file:///" + AppDomain.CurrentDomain.BaseDirectory + "/htmlSrc/main/singerDesease/EditDoc/preview.html");
                // Subscribed on each call; LectureDocumentReady removes itself on its first run,
                // so the callbacks are bound once per load.
                _webLecture.DocumentReady += LectureDocumentReady;
                Content = _webLecture;
            }
            catch (Exception ex)
            {
                _log.Error(ex.Message + "\r\n" + ex.StackTrace);
            }
        }

        private void LectureDocumentReady(object sender, UrlEventArgs e)
        {
            var web = sender as WebControl;
            if (web == null) return;
            // Removed before binding so a later DocumentReady on the same control does not create
            // the global object again.
            web.DocumentReady -= LectureDocumentReady;
            using (JSObject jsObject = web.CreateGlobalJavascriptObject("myGlobalObject"))
            {
                jsObject.Bind("alert", false, (s, arg) =>
                {
                    UIUtils.AlertMsg((string)arg.Arguments[0], 3000, 0);
                });
                jsObject.Bind("gotoEdit", false, (s, arg) =>
                {
                    // Each gotoEdit builds a new editor on the same tab and with the same handler
                    // this view was given, and it replaces the preview as Content.
                    _edit = new EditDocView(ContentTabItem, _reh);
                    _edit.InitRecordWebControl();
                    Content = _edit;
                });
            }
        }

        /// <summary>
        /// The editor is cleared before the preview control is disposed, and both fields return to
        /// null so InitRecordWebControl can start from scratch.
        /// </summary>
        public override void ClearData()
        {
            if (_edit != null)
            {
                _edit.ClearData();
                _edit = null;
            }
            if (_webLecture != null)
            {
                _webLecture.Dispose();
                _webLecture = null;
            }
        }
    }
}
