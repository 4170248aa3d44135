using System.ComponentModel.Composition;
using System.Windows;
using log4net;

using BraveTra.Engine;

namespace Plugin.BraveTra.PACS
{
    /// <summary>
    /// 医学影像：检查列表、影像与报告
    /// </summary>
    [PartMetadata("PACS", "PACS")]
    [Export("PACS", typeof(BaseTile))]
    public class StudyTile : BaseTile
    {
        private View _view;

        public override void Init()
        {
            IsAppearRightPanel = true;
            IsPatientConfrim = true;
            IsGotoPage = true;
            IsDynamicUpdateTile = true;
            TileName = "PACS";
            Title = "医学影像";
            ClickEvent += PACS_ClickedEvent;
            // View_StudyData is not keyed by patient, so it is dropped before the new patient's
            // exams are loaded into the cache.
            PatientChange = (s, arg) =>
            {
                AppCache.RemoveCache("View_StudyData");
                _view.LoadCheckData();
            };
            BeforeBack = (s, arg) =>
            {
                ImageBoxControl.HideImageWindow();
                _view.ClearReport();
                _view.ClearData();
            };
            // Leaving for another tile closes the exam the same way, so its image window does not
            // stay over that tile.
            BeforeLeftView = BeforeBack;
            BeforeReflush = (s, arg) =>
            {
                _view.LoadCheckData("", "", true);
                // The refresh disposes the exam page; Init builds it again from the refreshed exams.
                _view.Init(arg);
                UIUtils.AlertMsg("医学影像数据刷新成功！", 3000, 0);
            };
            MinWindowEvent = (s, arg) => _view.HideWindow();
            MaxWindowEvent = (s, arg) => _view.MaxWindow();
            _view = new View();
        }

        private void PACS_ClickedEvent(object sender, RoutedEventArgs e)
        {
            // Init marks the event handled when the list is loading or the patient has no exams.
            _view.Init(e);
            if (e.Handled) return;
            ContentTabItem.Content = _view;
            ContentTabItem.IsSelected = true;
        }

        public override ILog SetLogClass()
        {
            return LogManager.GetLogger(typeof(StudyTile));
        }
    }
}
