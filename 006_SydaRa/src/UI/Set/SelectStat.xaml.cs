/*
 * Shows a doctor's diagnosis history and summary totals for a date range, status, patient name and
 * payment filter. The control is its own DataContext, so its bound filter properties and the two
 * date pickers feed every query. A search first runs GetHistoryDiag, which fetches every page of
 * the server's list, merges them and rewrites codes and fees as display text in myHis. The click
 * handler then gives myHis to the pager and fills the count and income labels from a separate
 * statistics call.
 */
using BraveTra.Engine;
using System;
using System.Collections.Generic;
using System.Windows.Forms.Integration;
using System.Windows.Controls;
using System.Windows;
using Newtonsoft.Json;
using SydaRa.UI.Set;
using System.Windows.Input;
using System.Timers;
using MahApps.Metro.Controls;
namespace SydaRa.UI.Set
{
    /// <summary>
    /// SelectStat.xaml 的交互逻辑
    /// </summary>
    public partial class SelectStat : UserControl
    {
        /// <summary>
        /// One grid row, filled by JSON deserialization, so property names must match the keys of
        /// the server's "paging" array. Status, pickup and fee fields arrive as codes or integer
        /// strings, and GetHistoryDiag overwrites them in place with display text.
        /// </summary>
        public class historyDiag
        {
            public string diagnosisDay { get; set; }
            public string scheduleName { get; set; }
            public string scheduleId { get; set; }
            public string diagnosisStatus { get; set; }
            public string patientName { get; set; }
            public string qyWay { get; set; }
            public string qyStatus { get; set; }
            public string diagnosisFee { get; set; }
            public string diagnosisId { get; set; }
            /// <summary>
            /// Starts true; GetHistoryDiag sets it false for rows shown as 待诊 (codes 0 and 9).
            /// </summary>
            bool _IsEnabled = true;
            public bool IsEnabled
            {
                get { return _IsEnabled; }
                set { _IsEnabled = value; }
            }
        }

        private DateTime _dateStart;

        public DateTime dateStart
        {
            // Read from the picker on each access; Convert.ToDateTime turns a null picker value
            // into DateTime.MinValue.
            get { return Convert.ToDateTime(dtp_startDate.Value); }
            
        }

        private DateTime _dateEnd;

        public DateTime dateEnd
        {
            get { return Convert.ToDateTime(dtp_endtime.Value); }
            
        }

        private ComboBoxItem _diagnosisStatus;

        /// <summary>
        /// Its Content text is what the queries translate to a status code; null means no status
        /// filter and is sent as -1.
        /// </summary>
        public ComboBoxItem diagnosisStatus
        {
            get { return _diagnosisStatus; }
            set { _diagnosisStatus = value; }
        }

        private string _patientName;

        public string patientName
        {
            get { return _patientName; }
            set { _patientName = value; }
        }

        /// <summary>
        /// 0 means no payment filter and is sent to the server as -1.
        /// </summary>
        int _paymentStatus = 0;

        public int paymentStatus
        {
            get { return _paymentStatus; }
            set { _paymentStatus = value; }
        }

        int _pageSize = 10;

        public int pageSize
        {
            get { return _pageSize; }
            set { _pageSize = value; }
        }
        int _pageIndex = 1;

        public int pageIndex
        {
            get { return _pageIndex; }
            set { _pageIndex = value; }
        }
        private string _yuyue;

        public string yuyue
        {
            get { if (_yuyue == null) return ""; return _yuyue; }
            set { _yuyue = value; }
        }
        private string _jiuzhen;

        public string jiuzhen
        {
            get { return _jiuzhen; }
            set { _jiuzhen = value; }
        }

        private string _tuizhen;

        public string tuizhen
        {
            get { return _tuizhen; }
            set { _tuizhen = value; }
        }

        private string _shouru;

        public string shouru
        {
            get { return _shouru; }
            set { _shouru = value; }
        }
        
        
        /// <summary>
        /// Merged, filtered history rows; null before the first search and reset to null at the
        /// start of each one.
        /// </summary>
        List<historyDiag> _myHis = null;

        public List<historyDiag> myHis
        {
            get { return _myHis; }
            set { _myHis = value; }
        }


        public SelectStat()
        {
            this.InitializeComponent();
            // Lets the XAML bindings read and write this control's filter properties.
            this.DataContext = this;
        }
        /// <summary>
        /// Public so SetMenu can run a search with null arguments when it opens this tab. The list
        /// must be rebuilt before the pager shows it in pages of 10.
        /// </summary>
        public void tb_search_Click_1(object sender, RoutedEventArgs e)
        {
            GetHistoryDiag();
            my_pageTool.ShowPages(dataGrid1, myHis, 10);
            var historyDetail = SeltaLix.getInstance().getListStatistics(dateStart, dateEnd, diagnosisStatus == null ? -1 : Common.diagnosisState.tran(diagnosisStatus.Content.ToString()), string.IsNullOrEmpty(patientName) ? null : patientName, paymentStatus == 0 ? -1 : paymentStatus);
            if (historyDetail != null)
            {
                lb_yuyue.Content = JsonHelper.readKey(historyDetail, "subscribeCount");
                lb_jiuzhen.Content = JsonHelper.readKey(historyDetail, "diagnosisCount");
                lb_tuizhen.Content = JsonHelper.readKey(historyDetail, "failCount");
                var str = JsonHelper.readKey(historyDetail, "diagnosisFee");
                // The fee string is divided by 100, e.g. "12345" shows as 123.45; int.Parse throws
                // if the key is missing or not an integer.
                lb_shouru.Content = (int.Parse(str) / 100.0).ToString();
            }



        }

        /// <summary>
        /// Opens a touch keyboard through Commonality when the name box is touched.
        /// </summary>
        private void tb_patientname_TouchDown(object sender, TouchEventArgs e)
        {
            Commonality com = new Commonality();
            com.OpenTouchKeyBoard();
        }

        private void bt_LookDetail_Click_1(object sender, RoutedEventArgs e)
        {
            // The button's Tag holds the id passed to getdiagnosisDetail. The fee is divided by
            // 100, as in the list, before the modal detail window opens.
            string tag = (sender as Button).Tag.ToString();
            ReturnJson.diagnosisDetail myDetail = SeltaLix.getInstance().getdiagnosisDetail(tag, "1");
            myDetail.diagnosisFee = (int.Parse(myDetail.diagnosisFee) / 100.0).ToString();
            new PatientDetail(myDetail).ShowDialog();
        }
        public void GetHistoryDiag()
        {
            myHis = null;
            string res = SeltaLix.getInstance().getDiagnosisList(dateStart, dateEnd, diagnosisStatus == null ? -1 : Common.diagnosisState.tran(diagnosisStatus.Content.ToString()), string.IsNullOrEmpty(patientName) ? null : patientName, paymentStatus == 0 ? -1 : paymentStatus, pageSize, pageIndex);
            string data = JsonHelper.readKey(res, "data");
            data = JsonHelper.readKey(data, "paginator");
            // This first request is used only to read data.paginator.totalCount, which sets how
            // many pages to fetch.
            data = JsonHelper.readKey(data, "totalCount");
            List<string> resStr = new List<string>();
            // Requests pages 1 to totalCount/10+1 with integer division: totalCount 25 gives pages
            // 1, 2 and 3, and totalCount 0 still makes one request.
            for (int i = 1; i <= (int.Parse(data) / 10 + 1); i++)
            {
                string j = SeltaLix.getInstance().getDiagnosisList(dateStart, dateEnd, diagnosisStatus == null ? -1 : Common.diagnosisState.tran(diagnosisStatus.Content.ToString()), string.IsNullOrEmpty(patientName) ? null : patientName, paymentStatus == 0 ? -1 : paymentStatus, pageSize, i);
                resStr.Add(j);
            }
            // With 待诊 as the filter, rows with status code 9 are fetched the same way and
            // appended, because code 9 also displays as 待诊.
            if (diagnosisStatus != null && diagnosisStatus.Content.ToString() == "待诊")
            { 
                 res = SeltaLix.getInstance().getDiagnosisList(dateStart, dateEnd, 9, string.IsNullOrEmpty(patientName) ? null : patientName, paymentStatus == 0 ? -1 : paymentStatus, pageSize, pageIndex);
                  data = JsonHelper.readKey(res, "data");
                data = JsonHelper.readKey(data, "paginator");
                data = JsonHelper.readKey(data, "totalCount");
                 
                for (int i = 1; i <= (int.Parse(data) / 10 + 1); i++)
                {
                    string j = SeltaLix.getInstance().getDiagnosisList(dateStart, dateEnd,9, string.IsNullOrEmpty(patientName) ? null : patientName, paymentStatus == 0 ? -1 : paymentStatus, pageSize, i);
                    resStr.Add(j);
                }
            }
            for (int i = 0; i < resStr.Count; i++)
            {
                // Each response's data.paging array is deserialized. The first list becomes myHis,
                // and later lists are appended to it.
                string str = JsonHelper.readKey(resStr[i], "data");
                str = JsonHelper.readKey(str, "paging");
                var jsons = JavaScriptConvert.DeserializeObject(str,
                typeof(List<historyDiag>));
                if (myHis == null)
                    myHis = (List<historyDiag>)jsons;
                else
                    myHis.AddRange((List<historyDiag>)jsons);

            }
            List<historyDiag> h = new List<historyDiag>();
            foreach (var item in myHis)
            {
                // Code 0 is relabelled before the test below, so it fails the "1" check and goes
                // through the else branch like the other codes.
                if (item.diagnosisStatus == "0")
                {
                    item.diagnosisStatus = "待诊";
                    item.IsEnabled = false;
                }
                // Rows with code 1 are never added to h, so they are left out of the result. Codes
                // not matched below keep their raw text.
                if (item.diagnosisStatus == "1")
                {
                }
                else
                {
                    if (item.diagnosisStatus == "2") item.diagnosisStatus = "已诊";
                    if (item.diagnosisStatus == "3") item.diagnosisStatus = "退诊";
                    if (item.diagnosisStatus == "7") item.diagnosisStatus = "未诊";
                    if (item.diagnosisStatus == "9")
                    {
                        item.diagnosisStatus = "待诊";
                        item.IsEnabled = false;
                    }

                    if (item.diagnosisStatus == "12") item.diagnosisStatus = "已诊";
                    if (item.qyStatus == "0") item.qyStatus = "未取药";
                    if (item.qyStatus == "1") item.qyStatus = "已取药";
                    if (item.qyStatus == "2") item.qyStatus = "快递配送";
                    if (item.qyStatus == "3") item.qyStatus = "不购药";
                    if (item.qyWay == "0") item.qyWay = "线下取药";
                    if (item.qyWay == "1") item.qyWay = "在线取药";
                    if (item.qyWay == "2") item.qyWay = "不购药";
                    // For example, "500" becomes "5". A non-integer fee makes int.Parse throw,
                    // which aborts the search.
                    item.diagnosisFee = (int.Parse(item.diagnosisFee) / 100.0).ToString();
                    h.Add(item);
                }
            }
            myHis = h;
           
        }

    }
}
