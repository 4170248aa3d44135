/*
 * Creates one MainMenu tile that shows the home page and feeds it patient data. On a click it
 * loads the web page, then a background thread waits 500 ms, loads the data if none is held yet,
 * and passes it to MainMenu.showStatus. The data is cached in AppCache under the patient's
 * HospitalNumber plus "_MainMenuData" (for example "A12_MainMenuData"). The value "-1" marks a
 * load in progress. A patient change clears that entry, reloads the data and refreshes the top
 * view.
 */
using System;
using log4net;
using BraveTra.Engine;

namespace SydaRa.UI
{
    class MainMenuManager : BaseTile
    {
        ILog _log = LogManager.GetLogger(typeof(MainMenuManager));

        MainMenu _pMainMenu = null;

        string _key = string.Empty;
        string _data = string.Empty;

        static MainMenuManager _pMainManager = null;
        /// <summary>
        /// Creates and initializes the instance on the first call; later calls return the same
        /// object.
        /// </summary>
        public static MainMenuManager getInstance()
        {
            if (_pMainManager == null)
            {
                _pMainManager = new MainMenuManager();
                _pMainManager.Init();
            }
            return _pMainManager;
        }


        public override void Init()
        {
            IsAppearRightPanel = false;
            IsPatientConfrim = false;
            IsDynamicUpdateTile = false;

            IsGotoPage = false;

            TileName = "MainMenu";
            Title = "主页";
            // Every click on this tile goes to MainMenu_ClickedEvent.
            this.ClickEvent += MainMenu_ClickedEvent;

            PatientChange = (s, arg) =>
            {
                // Rebuilds the key for the new patient and drops the old cache entry before
                // loading again.
                _key = BraveTra.Engine.PatientRuntimeInfo.PEntity.HospitalNumber + "_MainMenuData";
                BraveTra.Engine.AppCache.RemoveCache(_key);
                _data = MainMenuLoadData();

                TopView topView = TopView.getInstance(false);
                topView.setTopViewValue();
            };

            BeforeBack = (s, arg) =>
            {

            };
            BeforeReflush = (s, arg) =>
            {

            };

            // One MainMenu view is built here and used again on every click.
            _pMainMenu = new MainMenu();
        }

        public void MainMenu_ClickedEvent(object sender, System.Windows.RoutedEventArgs e)
        {
            _pMainMenu.InitWebControl();

            this.ContentTabItem.Content = _pMainMenu;
            this.ContentTabItem.IsSelected = true;

            new System.Threading.Thread(() =>
            {
                // The 500 ms delay gives InitWebControl's page load a head start before the data
                // is read.
                System.Threading.Thread.Sleep(500);

                #region
                _key = BraveTra.Engine.PatientRuntimeInfo.PEntity.HospitalNumber + "_MainMenuData";
                string result1 = AppCache.GetCache(_key) as string;
                // "-1" means a load is still running, so the user is told to wait; after a
                // one-second pause the thread goes on either way.
                if (!string.IsNullOrEmpty(result1) && result1.Equals("-1"))
                {
                    BraveTra.Engine.UIUtils.AlertMsg("主页数据正在获取中，请稍后", 3000, 0, "", 0, true);
                    e.Handled = true;
                    System.Threading.Thread.Sleep(1000);
                }


                // _data is kept across clicks, so a reload happens only when it is empty or after
                // PatientChange.
                if (string.IsNullOrEmpty(_data))
                {
                    _data = MainMenuLoadData();
                }
                _pMainMenu.showStatus(_data);
                #endregion

            }) { IsBackground = true }.Start();
        }

        private string MainMenuLoadData()
        {
            // Sets the in-progress marker first. If binding throws, the marker stays and an empty
            // string is returned.
            BraveTra.Engine.AppCache.SetCache(_key, "-1");
            string pDummyXmlToBind = string.Empty;
            try
            {
                 pDummyXmlToBind = new BindData().BindPatientData(BraveTra.Engine.PatientRuntimeInfo.PEntity);
                AppCache.SetCache(_key, pDummyXmlToBind);
            }
            catch (Exception ex)
            {
                _log.Error(ex.Message + ";" + ex.StackTrace);
            }
            return pDummyXmlToBind;
        }

        #region 日志打印
        public override log4net.ILog SetLogClass()
        {
            return LogManager.GetLogger(typeof(MainMenuManager));
        }
        #endregion
    }

}
