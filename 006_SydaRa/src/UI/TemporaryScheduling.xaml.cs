/*
 * Lets the user add a temporary shift that runs from the current server time to an entered end
 * time, with a number of patients to receive. One window at a time is handed out through
 * getInstance, and closing it clears that reference. Confirming checks the times, the count and
 * overlaps with today's existing shifts before sending the request through SeltaLix. On success
 * the sus flag is set and the window closes, so the opener can read the result afterwards.
 */
using log4net;
using Newtonsoft.Json;
using SydaRa.UI.Set;
using BraveTra.Engine;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Label = System.Windows.Controls.Label;
using MessageBox = System.Windows.MessageBox;
using Panel = System.Windows.Controls.Panel;
using Rectangle = System.Drawing.Rectangle;
using TextBox = System.Windows.Controls.TextBox;

namespace SydaRa.UI
{
    /// <summary>
    /// 临时排班
    /// </summary>
    public partial class TemporaryScheduling : Window
    {
        /// <summary>
        /// Holds the open window. OnClosed sets it back to null, so the next getInstance call
        /// builds a fresh window.
        /// </summary>
        private static TemporaryScheduling _tem;

        private TemporaryScheduling()
        {
            InitializeComponent();
            // Fills in a default end time 30 minutes after server time, for example 14:50 becomes
            // 15:20.
            ts_endime.Text = (SeltaLix.serverTime.AddMinutes(30)).ToString("HH:mm");

        }
        /// <summary>
        /// 确认成功标记
        /// </summary>
        public bool sus = false;

        /// <summary>
        /// 创建单例
        /// </summary>
        /// <returns></returns>
        public static TemporaryScheduling getInstance()
        {
            // A closed window is never returned here, because OnClosed has already cleared the
            // field.
            if (_tem == null)
                _tem = new TemporaryScheduling();
            return _tem;
        }

        /// <summary>
        ///  取消按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ts_cancel_Click(object sender, RoutedEventArgs e)
        {

            this.Close();
        }

        protected override void OnClosed(EventArgs e)
        {
            _tem = null;

            base.OnClosed(e);
        }

        /// <summary>
        ///  确定按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ts_confirm_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                string endTime=ts_endime.Text;//结束时间
                DateTime serverTime=SeltaLix.serverTime;
                String startTime = serverTime.ToString("HH:mm");
                // Both values are zero-padded "HH:mm" strings, so comparing them as text matches
                // time order: "09:30" sorts before "10:00". An end time equal to the start is
                // accepted.
                if (startTime.CompareTo(endTime) > 0)
                {
                    UIUtils.AlertMsg("排班开始时间不应该大于结束时间！", 3000);
                    return;
                }
                int count;
                // Rejects blank text, non-numbers, zero and negatives.
                if (!int.TryParse(ts_receptionCount.Text.Trim(), out count) || count < 1)
                {
                    UIUtils.AlertMsg("接诊人数应为正整数！", 3000);
                    return;
                }
                WorkManage wm = new WorkManage();
                // Only today's shifts are checked. A conflict means the new start or end falls
                // strictly inside a shift, or the new range covers one, ends included. Shifts that
                // only meet at an endpoint do not conflict.
                WorkManage.sche s=wm.lastTowWeedSch.Find(sh =>sh.scheduleDay == serverTime.ToString("yyyy-MM-dd") && 
                    ((startTime.CompareTo(sh.startHour)>0 && startTime.CompareTo(sh.endHour)<0)
                    ||(endTime.CompareTo(sh.startHour)>0 && endTime.CompareTo(sh.endHour)<0)
                    ||(startTime.CompareTo(sh.startHour)<=0 && endTime.CompareTo(sh.endHour)>=0) ));//与本次时间段冲突的排班
            // Example: an existing shift from 09:00 to 10:00 and a new one from 10:00 to 11:00
            // only touch at 10:00, so no conflict is found.
            if(s!=null){
            UIUtils.AlertMsg("此时间段存在排班冲突,临时排班失败！", 3000);
              return;
            }

                // The request sends 0, the parsed count and the end text exactly as typed. A code
                // of "0" means success.
                ReturnJson.codeMsg ret = SeltaLix.getInstance().TemporaryWork(0, count, endTime);
                if (ret.code == "0")
                {
                    sus = true;
                    this.Close();
                    
                }
                else
                {
                    UIUtils.AlertMsg(string.IsNullOrEmpty(ret.message) ? "设置临时排班失败" : ret.message, 3000);
                }
            }
            catch (Exception ex)
            {
                // Any exception is shown as an alert and then the window closes, leaving sus
                // unchanged.
                UIUtils.AlertMsg(ex.Message, 3000);
                this.Close();
            }
        }

        private void temporary_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Lets the user drag the borderless window from any point pressed.
            this.DragMove();
        }

        private void temporary_Loaded(object sender, RoutedEventArgs e)
        {
            // The window state is read from a newly constructed MainWindow. A maximized state
            // makes this window normal, and a minimized state minimizes it.
            MainWindow main = new MainWindow();
            if (main.WindowState == WindowState.Maximized)
            {
                this.WindowState = WindowState.Normal;

            }
            else if (main.WindowState == WindowState.Minimized)
            {
                this.WindowState = WindowState.Minimized;
            }
        }


    }
}
