/*
 * Shows one case record in an embedded Awesomium browser page. The constructor stores the case
 * data and the cleaned id, and subscribes InitBloodFatWebControl to the base ClickEvent, so
 * nothing loads until PathControl.ControlClick runs. Loading builds the module list from a local
 * XML file or, online, from the web service, and runs five parsers over it. It then writes the
 * case data into a script file the page reads, points the shared static WebControl at the page,
 * and binds JavaScript callbacks once the document is ready. ClearData runs on back navigation and
 * on Dispose, and disposes that control so the next load creates a new one.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using log4net;
using Awesomium.Core;
using Awesomium.Windows.Controls;
using System.Windows.Controls;
using BraveTra.Engine;
using System.Windows;
using System.ServiceModel;

namespace Plugin.BraveTra.SingleDisease.DataShow
{
    /// <summary>
    /// ShowModel.xaml 的交互逻辑
    /// </summary>
    public partial class ShowModel : PathControl
    {
        private ILog _log = LogManager.GetLogger(typeof(ShowModel));//初始化日志服务
        //病例数据
        //对应的路径
        private string _strData = string.Empty;
        //id
        private string _strFID = string.Empty;

        /// <summary>
        /// Offline root for per-case model folders under the application base directory;
        /// serializeModule appends the id and a fixed file name to it.
        /// </summary>
        private string _importPath = AppDomain.CurrentDomain.BaseDirectory + "DiseaseData";


        /// <summary>
        /// Static, so every ShowModel instance shares one browser control; ClearData on any
        /// instance disposes it for all of them.
        /// </summary>
        private static WebControl _webCtrlStudyRecord;
        public List<Module> _ModuleList = null;
        string _strLaboratoryData = string.Empty;
        public ShowModel(string strdata,string strFid)
        {
            InitializeComponent();
            _strData=strdata;
            _strFID = strFid;
            // Quotes are stripped because the id goes into a file path and a service query; for
            // example "123" with surrounding quotes becomes 123.
            _strFID = _strFID.Replace("\"", "");

            BName = "ShowModel";

            // Backing out or going home disposes the browser control through ClearData.
            Backed = (object s, RoutedEventArgs e) => { ClearData(); };
            BeforeBackHome = (object s, RoutedEventArgs e) => { ClearData(); };

            // Loading waits for the base class click path instead of running in the constructor.
            this.ClickEvent += InitBloodFatWebControl;
        }
        /// <summary>
        /// 初始化网页加载显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InitBloodFatWebControl(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                if (!RuntimeInfo.onLineStyle)
                {
                    _ModuleList = serializeModule(_importPath);
                }
                else
                {
                    _ModuleList = serializeModule(_importPath, true);
                }
               
              
                //判断数据是否初始化完成
                bool xml_init =new ParseModelXml(_strFID,_ModuleList).parse();

                // Each parser gets the same id and module list and returns whether its part is
                // ready; the flags are checked together below.
                bool bl_init =new parseEMR(_strFID,_ModuleList).parse();

                bool jy_init = new parseLaboratory(_strFID,_ModuleList).parse();

                bool ws_init = new parsePACS(_strFID,_ModuleList).parse();

                bool yz_init = new parseAdvice(_strFID,_ModuleList).parse();


                // Alerts and returns unless all four of yz, xml, bl, jy are true; the imaging
                // result does not hold back the page.
                if (!(yz_init && xml_init && bl_init && jy_init))
                {
                    UIUtils.AlertMsg("数据正在处理中，请稍候！");
                    return;
                }

                //表格的对应的值

                string path = System.AppDomain.CurrentDomain.BaseDirectory + "/htmlSrc/main/singerDesease/ShowModel/Scripts/baseInfodata.js";

                // The case data is inlined as a JavaScript expression, so it must be a valid
                // literal such as JSON; {"age":50} yields var baseInfo ={"age":50};.
                string data = "var baseInfo =" + _strData + ";";
                // Passing false overwrites the file on each load. The file is written before
                // Source is set so that the page picks up this case and not the previous one.
                using (StreamWriter sw = new StreamWriter(path, false, Encoding.UTF8))
                {
                    sw.Write(data);
                    sw.Close();
                }

                // Reuses the shared control unless ClearData has set it to null.
                if (_webCtrlStudyRecord == null)
                    _webCtrlStudyRecord = new WebControl();
                _webCtrlStudyRecord.Source = new Uri("file:///" + System.AppDomain.CurrentDomain.BaseDirectory + "/htmlSrc/main/singerDesease/ShowModel/index.html");
                // Clearing first keeps the control as the grid's only child across repeated loads.
                gridRecord.Children.Clear();
                gridRecord.Children.Add(_webCtrlStudyRecord);

            }
            catch (System.Exception exc)
            {
                // On failure the view is not placed: DocumentReady is not subscribed and the tab
                // content is not set.
                _log.Error(exc.Message + "\r\n" + exc.StackTrace);
                return;
            }
            // Runs only when the try completed, so the control exists here; a reload can
            // attach the handler again before the old one fires, but the handler detaches itself
            // after one call.
            _webCtrlStudyRecord.DocumentReady += InitStudyRecordWebControlOnDocumentReady;
            // The view goes into its tab only after a successful load.
            ContentTabItem.Content = this;
        }
        /// <summary>
        /// WebControl页面加载结束后的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InitStudyRecordWebControlOnDocumentReady(object sender, UrlEventArgs e)
        {
            WebControl wc = sender as WebControl;
            if (wc == null)
                return;
            // Detaching at once makes the bindings happen once per subscription, even if the page
            // raises DocumentReady again.
            wc.DocumentReady -= InitStudyRecordWebControlOnDocumentReady;

            // The page reaches these callbacks through a global object named myGlobalObject.
            using (JSObject gjo = wc.CreateGlobalJavascriptObject("myGlobalObject"))
            {
                gjo.Bind("alert", false, (s, arg) =>
                {
                    // The first argument is converted to a string; a page call such as
                    // myGlobalObject.alert('done') shows a native alert reading done.
                    string msg = (string)arg.Arguments[0];
                    UIUtils.AlertMsg(msg);
                });

                gjo.Bind("EditDoc", false, (s, arg) => {
                });
            }
        }

        /// <summary>
        /// 清空数据
        /// </summary>
        public override void ClearData()
        {
            if (_webCtrlStudyRecord != null)
            {
                // Dispose and then null, so the next InitBloodFatWebControl call creates a fresh
                // control.
                _webCtrlStudyRecord.Dispose();
                _webCtrlStudyRecord = null;

            }
        }

        /// <summary>
        /// Returns the module list or null. The online branch ignores path and uses the first row
        /// returned for _strFID; the offline branch reads a fixed file under path.
        /// </summary>
        public List<Module> serializeModule(string path, bool online = false)
        {
            if (online)
            {
                var datas =new WebSingleDisease().GetModelDetails(_strFID);
                if (datas != null && datas.Count > 0)
                {
                    var dt = datas[0];
                    var modelContent = dt.MODELCONTENT;
                   
                    // MODELCONTENT is stored encrypted; the decrypted text is XML that is
                    // deserialized into the module list.
                    var data = AES.AESDecrypt(modelContent);

                    var module = new List<Module>();
                    var datassss = new XmlSerialize().DeserializeToModel<List<Module>>(module, data);
                    return datassss;

                }
                // No rows for the id gives null without an alert, unlike the offline branch.
                return null;
                

            }
            else
            {
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
                // Layout expected: <base>\DiseaseData\<FID>\DiseaseModel.xml.
                string dpath = path + "\\" + _strFID + "\\DiseaseModel.xml";
                if (!File.Exists(dpath))
                {
                    // The alert shows the full missing path, then null is returned.
                    UIUtils.AlertMsg(dpath + "缺乏必要的数据!");

                    return null;
                }
                List<Module> datass = new XmlSerialize().DeserializeToModel<List<Module>>(dpath);
                if (datass == null)
                {
                    UIUtils.AlertMsg(dpath + "序列化失败");
                  
                    return null;
                }


                return datass;
            }
        }
        /// <summary>
        /// Empty; present because PathControl declares it abstract.
        /// </summary>
        public override void InitRecordWebControl()
        {

        }
    }


}
