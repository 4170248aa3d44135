/*
 * Manages a doctor's work schedule. Seven grids show the recurring shift templates for each
 * weekday, and a paged grid lists the actual shifts from the server date to fourteen days ahead.
 * The list is fetched lazily through lastTowWeedSch and cached in _lastTowWeedSch. UpdateLayout
 * and the submit, modify and delete handlers set that cache to null and re-page, so the next read
 * fetches again. Submitting validates times and count, then checks either date overlaps or the
 * weekday template limit, calls Doctor.scheduleEdit and, on success, rebinds the affected weekday
 * grid.
 */
using MahApps.Metro.Controls;
using SydaRa.UI.Doc;
using BraveTra.Engine;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;


namespace SydaRa.UI.Set
{
    public partial class WorkManage : UserControl
    {
        /// <summary>
        /// Receives the visit count parsed in bt_submit_Click_1 through its out argument; the count
        /// property reads it back when the request is built.
        /// </summary>
        private int _count = 0;
        /// <summary>
        /// Current pinlv, cast straight to Common.scheduleType on submit; 0 shows the two date
        /// controls and any other value hides them.
        /// </summary>
        private int _pinlv = 1;

        /// <summary>
        /// Names follow DayOfWeek numbering with Sunday as 0, so casting a DayOfWeek to Week gives
        /// the weekday character shown in the WeedDay column.
        /// </summary>
        enum Week
        {
            日 = 0,
            一,
            二,
            三,
            四,
            五,
            六
        };
        /// <summary>
        /// One row of the upcoming-shift grid, copied from the server's schedule data; every field
        /// is a string, with days as yyyy-MM-dd and hours compared as text.
        /// </summary>
        public class sche
        { 
            private string _maxNum;
            public string scheduleId { get; set; }
            public string WeedDay { get; set; }
            public string scheduleDay { get; set; }
            public string startHour { get; set; }
            public string endHour { get; set; }
            public string maxNumber
            {
                get
                {
                    return _maxNum;
                }
                // Any value that does not parse as an int, null included, is ignored, so the
                // previous value stays, or null for a fresh row.
                set
                {
                    int num;
                    if(int.TryParse(value,out num))
                    _maxNum = value;
                }
            }
            public string remainNumber { get; set; }
            public sche() { }
        };

        /// <summary>
        /// Cache behind lastTowWeedSch; null means the next read fetches from the server again.
        /// </summary>
        public List<sche> _lastTowWeedSch = null;

        public WorkManage()
        {
            InitializeComponent();            
            // Makes XAML bindings resolve against this control's own public properties.
            this.DataContext = this;            
            // Default times come from the server clock rather than the local one: the start is now
            // and the end is fifteen minutes later.
            DateTime serverTime = SeltaLix.serverTime;
            dtp_starttime.Text = serverTime.ToShortTimeString();
            dtp_endtime.Text = serverTime.AddMinutes(15).ToShortTimeString();
        }
        /// <summary>
        /// Fills the paged grid with ten rows per page, loading the list on first use.
        /// </summary>
        public void initiWorkManage()
        {
            my_pageTool.ShowPages(dataGrid, lastTowWeedSch, 10);
        }
        public void UpdateLayout()
        {
            // Reading lastTowWeedSch right after this null assignment is what triggers the fresh
            // fetch for both the ItemsSource and the pager.
            _lastTowWeedSch = null;
            dataGrid.ItemsSource = lastTowWeedSch;
            dataGrid.UpdateLayout();
            dataGrid.InvalidateArrange();
            my_pageTool.ShowPages(dataGrid, lastTowWeedSch, 10);
        }
        public int count
        {
            get
            {
                return _count;
            }
            set
            {
                _count = value;
            }
        }
        /// <summary>
        /// Setting it toggles the two date controls, so it can only be set once InitializeComponent
        /// has created them.
        /// </summary>
        public int pinlv
        {
            get { return _pinlv; }
            set
            {
                _pinlv = value;
                if (_pinlv == 0)
                {
                    _dateVis1.Visibility = Visibility.Visible;
                    _dateVis2.Visibility = Visibility.Visible;
                }
                else
                {
                    _dateVis1.Visibility = Visibility.Collapsed;
                    _dateVis2.Visibility = Visibility.Collapsed;
                }
            }
        }

        public List<sche> lastTowWeedSch
        {
            get
            {
                // On first read, or after the cache was nulled, asks for the schedule from the
                // server date to fourteen days later and converts each entry into a sche.
                if (_lastTowWeedSch == null)
                {
                    _lastTowWeedSch = new List<sche>();
                    DateTime serverTime = SeltaLix.serverTime;
                    var _sche = Doctor.getInstance().getDoctorSche(serverTime.ToString("yyyy-MM-dd"), serverTime.AddDays(14).ToString("yyyy-MM-dd"));
                    // A null response still leaves an empty list cached, so later reads return
                    // nothing until the cache is set back to null.
                    if (_sche == null || _sche.data == null) return _lastTowWeedSch;
                    foreach (var d in _sche.data)
                    {
                        // WeedDay parses scheduleDay and maps its DayOfWeek through Week; a
                        // Wednesday is DayOfWeek 3, which gives 三.
                        _lastTowWeedSch.Add(new sche()
                            {
                                maxNumber = d.maxNumber,
                                remainNumber = d.remainNumber,
                                scheduleId = d.scheduleId,
                                startHour = d.startHour,
                                endHour = d.endHour,
                                scheduleDay = d.scheduleDay,
                                WeedDay = Convert.ToString((Week)Convert.ToDateTime(d.scheduleDay).DayOfWeek)
                            });
                    }
                }
                return _lastTowWeedSch;
            }
            set
            {
                _lastTowWeedSch = value;
            }
        }

        /// <summary>
        /// Rebuilds one weekday grid from the templates for type, one WorkBorder per template
        /// showing start-end and the count with the 人 suffix.
        /// </summary>
        private void bind(UniformGrid u, Common.scheduleType type)
        {
            var _work = Doctor.getInstance().GetTemplet(type);
            u.Children.Clear();
            foreach (var v in _work)
            {
                var w = new WorkBorder();
                w.time = v.scheduleStart + "-" + v.scheduleEnd;
                w.count = v.maxNumber + "人";
                w.id = v.scheduleTemplateId;
                u.Children.Add(w);
                // Each card's handler captures its own w, cancels that template on the server and
                // removes the card only on code "0"; otherwise it shows the server message, or a
                // generic one for a null result, and the card stays.
                w.onDelete += (string sender) =>
                    {
                        var result = SeltaLix.getInstance().cancelShiftTemplate(w.id);
                        if (result != null && result.code == "0")
                        {
                            u.Children.Remove(w);
                        }
                        else
                        {
                            UIUtils.AlertMsg(result == null ? "系统内部异常" : result.message, 3000, 0, "", 0, true);
                        }
                    };
            }
        }

        /// <summary>
        /// Returns true when today has a listed shift that brackets the current server time, ends
        /// included; otherwise it shows the TemporaryScheduling dialog modally and returns its sus
        /// flag.
        /// </summary>
        public bool TemporarySchedule()  //是否存在临时排班
        {
            var Tem = TemporaryScheduling.getInstance();
            DateTime serserTime = SeltaLix.serverTime;
            string nowTime = serserTime.ToString("HH:mm");
            var s = lastTowWeedSch.Find(delegate(sche x)
            {
                // Hours are compared as HH:mm text, so at 09:30 a shift from "09:00" to "10:00"
                // matches, and so does one ending at exactly 09:30.
                return x.scheduleDay == serserTime.ToString("yyyy-MM-dd") && (nowTime.CompareTo(x.startHour) >= 0 && nowTime.CompareTo(x.endHour) <= 0);
            }
            );
            if (s == null)
            {
                Tem.ShowDialog();
                return Tem.sus;
            }
            return true;
        }

        /// <summary>
        /// Binds all seven weekday grids, Monday first; an exception from any one stops the
        /// remaining bindings and only its message is shown.
        /// </summary>
        public void Initia()
        {
            try
            {
                UniformGrid[] us = { ug_work1, ug_work2, ug_work3, ug_work4, ug_work5, ug_work6, ug_work7 };
                // This array must keep the same order as the grid array, since both are walked by
                // the same index.
                Common.scheduleType[] t = { Common.scheduleType.周一, Common.scheduleType.周二, Common.scheduleType.周三, Common.scheduleType.周四, Common.scheduleType.周五, Common.scheduleType.周六, Common.scheduleType.周日 };
                for (int i = 0; i < t.Length; i++)
                {
                    bind(us[i], t[i]);
                }
            }
            catch (Exception e)
            {
                UIUtils.AlertMsg(e.Message, 3000, 0, "", 0, true);
            }
        }
        /// <summary>
        /// Returns the position of a name among Common.scheduleType's values, or 0 when no value
        /// has that name.
        /// </summary>
        private int getIndex(string s)
        {
            var sche = Enum.GetValues(typeof(Common.scheduleType));
            for (int i = 0; i < sche.Length; i++)
            {
                string v = sche.GetValue(i).ToString();
                if (v == s) return i;
            }
            return 0;
        }
        private void bt_submit_Click_1(object sender, RoutedEventArgs e)
        {
            // pinlv is used as the schedule type unchanged, so its numbering has to match
            // Common.scheduleType.
            Common.scheduleType t = (Common.scheduleType)_pinlv;
            string subDate = this.dtp_treatmentDate.Value.ToString("yyyy-MM-dd");
            string sTime = this.dtp_starttime.Text;
            string eTime = this.dtp_endtime.Text;
            // Times are compared as text, which puts "09:30" before "10:00"; an end equal to the
            // start is rejected too.
            if (sTime.CompareTo(eTime) >= 0)
            {
                UIUtils.AlertMsg("排班开始时间应该小于结束时间！", 3000, 0, "", 0, true);
                return;
            }
            // Parses straight into _count, so the count sent in the request below is this value.
            if (!int.TryParse(tb_count.Text.Trim(), out _count) || _count < 1)
            {
                UIUtils.AlertMsg("接诊人数应为正整数！", 3000, 0, "", 0, true);
                return;
            }

            if (t == Common.scheduleType.仅一次)
            {
                // A conflict is a shift on the same day where the new start or end falls strictly
                // inside it, or the new shift strictly encloses it; with 09:00-10:00 booked,
                // 09:30-11:00 conflicts but 10:00-11:00 does not, because touching ends pass.
                if (lastTowWeedSch.Find(delegate(sche s) { return s.scheduleDay == subDate && ((sTime.CompareTo(s.startHour) > 0 && sTime.CompareTo(s.endHour) < 0) || (eTime.CompareTo(s.startHour) > 0 && eTime.CompareTo(s.endHour) < 0) || sTime.CompareTo(s.startHour) < 0 && eTime.CompareTo(s.endHour) > 0); }) != null)
                {
                    UIUtils.AlertMsg("此时间段存在排班冲突！", 3000, 0, "", 0, true);
                    return;
                }
            }
            else
            {
                var _us = new UniformGrid[] { ug_work1, ug_work2, ug_work3, ug_work4, ug_work5, ug_work6, ug_work7 };
                // The grid index is (int)t - 1, so the weekday types are expected to run from 1 in
                // Monday-to-Sunday order; with eight or more cards already present the new one is
                // refused.
                if (_us[(int)t - 1].Children.Count > 7)
                {
                    UIUtils.AlertMsg("每日最多只能排8个班次！", 3000, 0, "", 0, true);
                    return;
                }
            }
            // The request carries one slot built from the validated count and times, and the
            // picker date is sent whatever the type.
            var _code = Doctor.getInstance().scheduleEdit(t, Convert.ToDateTime(subDate), new List<object>() { new {
                    maxNumber = count,
                    endHour = eTime,
                    startHour = sTime
                }
            });
            UIUtils.AlertMsg(_code == null ? "操作失败" : _code.message, 3000, 0, "", 0, true);
            if (_code == null)
            {
                UIUtils.AlertMsg("操作失败", 3000, 0, "", 0, true);
            }
            else
            {
                if (_code.code == "0")
                {
                    var _us = new UniformGrid[] { ug_work1, ug_work2, ug_work3, ug_work4, ug_work5, ug_work6, ug_work7 };
                    // Only recurring types have a weekday grid to rebuild; after that the shift
                    // list is dropped and re-paged so the new shift appears.
                    if (t != Common.scheduleType.仅一次)
                        bind(_us[(int)t - 1], t);
                    _lastTowWeedSch = null;
                    my_pageTool.ShowPages(dataGrid, lastTowWeedSch, 10);
                    dataGrid.UpdateLayout();
                    dataGrid.InvalidateArrange();
                }
                else
                {
                    UIUtils.AlertMsg(_code.message, 3000, 0, "", 0, true);
                }
            }
        }

        /// <summary>
        /// Looks up the cached row by the button's Tag id and sends the count that
        /// tb_maxNumber_TextChanged_1 already stored there.
        /// </summary>
        private void bt_modifySchInstan_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                string id = (sender as Button).Tag as string;
                var s = lastTowWeedSch.Find(delegate(sche x) { return x.scheduleId == id; });
                if (s != null)
                {

                    // If the stored count does not parse, int.Parse throws and the catch shows
                    // that exception's message.
                    var _code = SeltaLix.getInstance().modifylShiftCase(id, int.Parse(s.maxNumber));
                    if (_code != null)
                    {
                        _lastTowWeedSch = null;
                        my_pageTool.ShowPages(dataGrid, lastTowWeedSch, 10);
                        dataGrid.UpdateLayout();
                        dataGrid.InvalidateArrange();
                        UIUtils.AlertMsg(_code.message, 3000, 0, "", 0, true);
                    }
                }
            }
            catch (Exception s)
            {
                UIUtils.AlertMsg(s.Message, 3000, 0, "", 0, true);
            }
        }

        /// <summary>
        /// Asks for confirmation in a modal yes/no box, and nothing is sent unless it is accepted.
        /// </summary>
        private void bt_deleteSchInstan_Click_1(object sender, RoutedEventArgs e)
        {
            Messbox messbox = new Messbox("确定删除该班次吗？", "是", "否");
            messbox.alert();
            if (!messbox.isOk)
            {
                return;
            }
            try
            {
                string id = (sender as Button).Tag as string;
                var s = lastTowWeedSch.Find(delegate(sche x) { return x.scheduleId == id; });
                var _code = SeltaLix.getInstance().cancelShiftCase(id);
                // A null result throws here and the catch shows the exception message; otherwise
                // the server message is shown whether or not the cancel succeeded.
                if (_code.code == "0")
                {
                    _lastTowWeedSch = null;
                    my_pageTool.ShowPages(dataGrid, lastTowWeedSch, 10);
                    dataGrid.UpdateLayout();
                    dataGrid.InvalidateArrange();
                }
                UIUtils.AlertMsg(_code.message, 3000, 0, "", 0, true);
            }
            catch (Exception s)
            {
                UIUtils.AlertMsg(s.Message, 3000, 0, "", 0, true);
            }
        }

        /// <summary>
        /// Checks a typed count on every change and writes a positive integer into the cached row
        /// for the modify button to send.
        /// </summary>
        private void tb_maxNumber_TextChanged_1(object sender, TextChangedEventArgs e)
        {
            try
            {
                int _maxNumber = 0;
                string scheduleId = (sender as TextBox).Tag.ToString();
                string maxNumber = (sender as TextBox).Text;
                // Empty text returns early, so the box can be cleared while typing without an
                // alert.
                if (maxNumber == "")
                    return;
                var s = lastTowWeedSch.Find(delegate(sche x) { return x.scheduleId == scheduleId; });
                if (s != null)
                {
                    if (int.TryParse(maxNumber, out _maxNumber) && _maxNumber > 0)
                        s.maxNumber = maxNumber;
                    else
                    {
                        // Anything that is not a positive integer brings an alert and puts back
                        // the last accepted value from the cached row.
                        UIUtils.AlertMsg("数量只能是正整数！", 3000, 0, "", 0, true);
                        (sender as TextBox).Text = s.maxNumber;
                    }
                }
            }
            catch (Exception s)
            {
                UIUtils.AlertMsg(s.Message, 3000, 0, "", 0, true);
            }
        }

        /// <summary>
        /// Opens the on-screen keyboard when the count box is touched; tb_maxNumber_TouchDown does
        /// the same for the row count boxes.
        /// </summary>
        private void tb_count_TouchDown(object sender, TouchEventArgs e)
        {
            Commonality ui = new Commonality();
            ui.OpenTouchKeyBoard();
        }

        private void tb_maxNumber_TouchDown(object sender, TouchEventArgs e)
        {
            Commonality ui = new Commonality();
            ui.OpenTouchKeyBoard();
        }
    }
}
