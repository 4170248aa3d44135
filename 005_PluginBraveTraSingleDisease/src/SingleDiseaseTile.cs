/*
 * A tile exported through MEF for the single-disease screen. Init sets the tile flags, registers
 * the click handler and sets the back action. Each click checks the disease data folder for
 * Lecture.txt. If it is there, the click builds a lecture view; otherwise it builds a document
 * editing view. The chosen view becomes the content of the tile's tab.
 */
using System.ComponentModel.Composition;
using System.IO;
using System.Windows;
using Plugin.BraveTra.SingleDisease.EditDoc;
using BraveTra.Engine;
using log4net;

namespace Plugin.BraveTra.SingleDisease
{
    [PartMetadata("SingleDisease", "SingleDisease")]
    [Export("SingleDisease", typeof(BaseTile))]
    public class SingleDiseaseTile : BaseTile
    {
        private PathControl _view;
        public RoutedEventHandler ChangeTopContent;

        public override void Init()
        {
            this.IsAppearRightPanel = false;
            this.IsPatientConfrim = true;
            this.IsDynamicUpdateTile = true;

            this.TileName = "SingleDisease";
            this.Title = "单病种管理";
            ClickEvent += SingleDiseaseTile_ClickedEvent;
            // Both calls use the view the last click created, so the back action expects a click
            // to have run first.
            BeforeBack = (s, arg) =>
            {

                _view.BeforeBack(s, arg);
                _view.ClearData();
            };



        }

        private void SingleDiseaseTile_ClickedEvent(object sender, RoutedEventArgs e)
        {

            // Before a new view is built, the data of the old view is cleared, and the new view
            // replaces it as the tab content.
            if (Existlecture())
            {
                if (_view != null)
                    _view.ClearData();
                _view = new ShowLecture(ContentTabItem, ChangeTopContent);
                _view.InitRecordWebControl();
                ContentTabItem.Content = _view;
                ContentTabItem.IsSelected = true;
            }
            else
            {
                if (_view != null)
                    _view.ClearData();
                _view = new EditDocView(ContentTabItem, ChangeTopContent);
                _view.InitRecordWebControl();
                ContentTabItem.Content = _view;
                ContentTabItem.IsSelected = true;
            }
        }

        public override ILog SetLogClass()
        {
            return log4net.LogManager.GetLogger(typeof(SingleDiseaseTile));
        }

        /// <summary>
        /// Lecture mode applies only when Lecture.txt is in the disease folder. A missing folder is
        /// created and counts as no lecture.
        /// </summary>
        public bool Existlecture()
        {
            string path = string.Empty;
            // Type 0 keeps the offline data folder and appends a DiseaseData subfolder.
            if (PathInfo.OfflineDataPathType == 0)
            {
                path = PathInfo.OfflineDataPath + "\\DiseaseData";
            }
            else if (PathInfo.OfflineDataPathType == 1)
            {
                // Type 1 swaps the Data folder segment, so "D:\App\Data\x" becomes
                // "D:\App\SingleDisease\x".
                path = PathInfo.OfflineDataPath.Replace("\\Data\\", "\\SingleDisease\\");
            }
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
                return false;
            }
            else
            {
                // Only the presence of this file is checked. Its contents are never read.
                string flodorPath = path + "\\Lecture.txt";
                if (!File.Exists(flodorPath))
                {
                    return false;
                }
            }
            return true;
        }

        private BackModelList _BackMethodList = new BackModelList();
    }
}
