using System;
using System.Windows;
using BraveTra.Engine;

namespace Plugin.BraveTra.PACS
{
    /// <summary>
    /// 检查报告窗口：报告内容在 flyoutMsg 中，窗口盖在影像窗口上。
    /// </summary>
    public partial class StudyReport : Window
    {
        /// <summary>
        /// True while the report is shown, so the host's minimise can hide it and restore show it.
        /// </summary>
        public bool IsHide { get; set; }
        private bool _closed;

        public StudyReport(CheckModel model)
        {
            InitializeComponent();
            DataContext = model;
            // Over the image window (the place TopView gives it too); callers may set their own.
            Left = RuntimeInfo.TopViewL;
            Top = RuntimeInfo.TopViewH * 13 / 108;
            Width = RuntimeInfo.TopViewW * 9 / 11;
            Height = RuntimeInfo.TopViewH * 95 / 108;
            Closed += (s, e) => { _closed = true; IsHide = false; };
        }

        public void ShowStudyReport()
        {
            Dispatcher.Invoke(new Action(() =>
            {
                if (_closed) return;
                IsHide = true;
                Show();
                flyoutMsg.IsOpen = true;
            }));
        }

        public void HideStudyReport()
        {
            Dispatcher.Invoke(new Action(() =>
            {
                flyoutMsg.IsOpen = false;
                IsHide = false;
                if (!_closed) Hide();
            }));
        }

        public void CloseStudyReport()
        {
            Dispatcher.Invoke(new Action(() =>
            {
                if (!_closed) Close();
            }));
        }
    }
}
