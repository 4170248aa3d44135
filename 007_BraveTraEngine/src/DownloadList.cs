/*
 * Runs a background queue that downloads patient records one at a time. PutDownloadPatient appends
 * to _list and starts a thread running Down when nothing is in progress. Down repeatedly takes the
 * head of _list as _CurrentDownload, downloads it, moves it to _DownList and asks the UI to
 * refresh. StopDownload, DelDownloadPatient and ResumeDownload abort or restart that thread, and
 * all of them share _CurrentDownload as the busy marker.
 */
using log4net;
using BraveTra.Engine.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows;
using static BraveTra.Engine.Setting;

namespace BraveTra.Engine
{
    public class DownloadList
    {
        private static List<PatientEntity> _list = new List<PatientEntity>();
        public static PatientEntity _CurrentDownload = null;
        private static Thread _DownloadThread = null;
        private static ILog _log = LogManager.GetLogger(typeof(DownloadList));
        private static List<PatientEntity> _DownList = new List<PatientEntity>();

        public static void PutDownloadPatient(PatientEntity pe)
        {
            if (pe == null) return;
            //是否存在于下载队列
            var p = from m in _list where m.FID.Equals(pe.FID) select m;
            // Duplicates are detected by FID; a patient already queued is rejected with an alert
            // and the queue is left as it is.
            if (p != null && p.Count() > 0)
            {
                UIUtils.AlertMsg("该患者已存在于下载队列，处于排队状态，无需重新添加！");
                return;
            }

            _list.Add(pe);
            // The worker thread is dropped to lowest priority while the alert is shown, then set
            // back to Normal.
            if (_DownloadThread != null && _DownloadThread.ThreadState != ThreadState.Stopped)
                _DownloadThread.Priority = ThreadPriority.Lowest;
            UIUtils.AlertMsg("需下载的患者已加入系统下载队列，请等待系统下载完成。");
            if (_DownloadThread != null && _DownloadThread.ThreadState != ThreadState.Stopped)
                _DownloadThread.Priority = ThreadPriority.Normal;
            ReflushDownloadManager();
            // A new worker starts only when no patient is marked current; otherwise the running
            // loop will reach the new entry.
            if (_CurrentDownload == null)
            {
                _DownloadThread = new Thread(() =>
                {
                    Down();
                });
                _DownloadThread.Start();
            }
        }

        private static void ReflushDownloadManager()
        {
            var func = BridgeConnect.GetGotoPage("reflushDownloadBox");
            if(func != null)
                func(null, null);
        }

        private static void Down()
        {
            try
            {
                // Makes a second worker do nothing while a download is marked in progress.
                if (_CurrentDownload != null) return;
                // The loop always processes _list[0] and then removes it, so the bound shrinks as
                // i grows. With 3 queued, i=0 and i=1 each finish one, the loop ends with one
                // left, and the recursive call below takes it.
                for (int i = 0; i < _list.Count; i++)
                {
                    _CurrentDownload = _list[0];
                    RuntimeInfo.IsDownload = true;
                    DownLoadPatientRecord down = new DownLoadPatientRecord();
                    int isForceDownloadImageData = 0;
                    // An empty setting means 0; otherwise the string must parse as an integer, or
                    // Convert throws into the catch below.
                    if (!string.IsNullOrEmpty(Setting.StoreSetting.ifDownloadImageData))
                    {
                        isForceDownloadImageData = Convert.ToInt32(Setting.StoreSetting.ifDownloadImageData);
                    }
                    ReflushDownloadManager();
                    down.DownLoadPatientData(_CurrentDownload, true, 0, isForceDownloadImageData, EngineForm.Model.ResourceAccessType.FTP, false, true);
                    _DownList.Add(_list[0]);
                    _list.Remove(_CurrentDownload);

                    System.Windows.RoutedEventHandler func = BridgeConnect.GetGotoPage("UploadReflush");
                    if (func != null)
                    {
                        // The refresh handler is invoked through the application dispatcher
                        // because this code runs on the worker thread.
                        System.Windows.Application.Current.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal,
                            new Action(
                                delegate() {
                                    BridgeConnect.GetGotoPage("UploadReflush")(null, null);
                                })
                            );

                    }
                    _CurrentDownload = null;
                }
                if (_list.Count > 0) Down();
                else
                {
                    RuntimeInfo.IsDownload = false;
                    ReflushDownloadManager();
                }
            }
            catch (Exception ex)
            {
                RuntimeInfo.IsDownload = false;
                // After an abort, _CurrentDownload is left as it is here; StopDownload and
                // DelDownloadPatient clear it themselves before aborting.
                if (!(ex is ThreadAbortException)) _CurrentDownload = null;
                _log.Error("下载队列下载时发生错误：" + ex.Message + "\r\n" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Returns the live queue list itself. RemovePatient replaces _list with a new list, so a
        /// reference held earlier stops tracking the queue.
        /// </summary>
        public static List<PatientEntity> GetDownloadList()
        {
            return _list;
        }

        /// <summary>
        /// Clears the current marker and aborts the worker, leaving the rest of the queue in _list
        /// for ResumeDownload. Returns true even when no thread exists.
        /// </summary>
        public static bool StopDownload()
        {
            if (_DownloadThread != null)
            {
                try
                {
                    ReflushDownloadManager();
                    _CurrentDownload = null;
                    _DownloadThread.Abort();
                }
                catch (Exception ex)
                {
                    _log.Error(ex.Message + "\r\n" + ex.StackTrace);
                }

                UIUtils.AlertMsg("病人下载已停止。");
            }
            return true;
        }

        public static List<PatientEntity> GetDownloadedList()
        {
            return _DownList;
        }

        public static bool DelDownloadPatient(PatientEntity pe)
        {
            if (pe == null) return false;
            try
            {
                #region 如果删除的是当前记录
                // When the patient being downloaded is deleted, a helper thread aborts the worker,
                // removes the patient and starts a fresh worker on what remains. True is returned
                // before that work finishes.
                if (_CurrentDownload != null && pe.FID.Equals(_CurrentDownload.FID))
                {
                    _CurrentDownload = null;
                    try
                    {
                        new Thread(() =>
                        {
                            _DownloadThread.Abort();
                            RemovePatient(pe);
                            _DownloadThread = new Thread(() =>
                            {
                                Down();
                            });
                            _DownloadThread.Start();
                        }).Start();

                    }
                    catch
                    {
                    }
                    return true;
                }
                #endregion
                //如果是列表里的

                RemovePatient(pe);
                //重置下载列表
                BraveTraTimer.SetTimeOut(new Action(() => {
                    ReflushDownloadManager();
                }),200);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Rebuilds the queue keeping only patients whose FID differs, so every entry with that FID
        /// is removed.
        /// </summary>
        private static void RemovePatient(PatientEntity pe)
        {
            List<PatientEntity> newList = new List<PatientEntity>();
            foreach (var item in _list)
            {
                if (!item.FID.Equals(pe.FID))
                {
                    newList.Add(item);
                }
            }
            _list = newList;
        }

        /// <summary>
        /// Starts a new worker even if one is running; the extra worker returns early through
        /// Down's guard when a download is marked current.
        /// </summary>
        public static void ResumeDownload()
        {
            _DownloadThread = new Thread(() =>
            {
                Down();
            });
            _DownloadThread.Start();
            if (_DownList.Count > 0) UIUtils.AlertMsg("继续下载中。。。");
        }
    }
}
