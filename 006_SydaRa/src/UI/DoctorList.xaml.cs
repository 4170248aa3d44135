/*
 * Lets the user pick other doctors from a paged list, five per page, and send each an invitation
 * for the diagnosis in diagnosisId. Rows come from SeltaLix's doctor list minus the signed-in
 * doctor. Ticking a row adds its DoctorId to the static list dol, which every instance of this
 * window shares, and inviting or closing empties it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using BraveTra.Engine;
namespace SydaRa.UI
{
    public partial class DoctorList : Window
    {
        /// <summary>
        /// Static, so the caller sets it before opening the window, and every invite sent from here
        /// goes to this diagnosis.
        /// </summary>
        public static string diagnosisId = "";
        //被选择人的ID
        public static List<string> dol = new List<string>();
        /// <summary>
        /// Search text passed to the doctor query; null means no filter.
        /// </summary>
        private string ForSeach = null;
        /// <summary>
        /// Refers to the list dol held when this window was built, and check_Click later gives dol
        /// a new list, so the two can differ.
        /// </summary>
        public List<string> cook = dol;
        public DoctorList()
        {
            InitializeComponent();
            this.Topmost = true;

            // Return in the search box runs the same search as the button.
            tb_searchid.KeyDown += (s, e) =>
            {
                if (e.Key == System.Windows.Input.Key.Return) btn_search_Click(null, null);
            };

            // dlist1 is used here so every row starts unticked.
            mypage.ShowPages(DoctorGrid, dlist1, 5);
        }

        private List<ReturnJson.DoctorList> dlist
        {
            get
            {
                // Each read queries again with the current ForSeach, and a null result becomes an
                // empty list.
                List<ReturnJson.DoctorList> dlist = SeltaLix.getInstance().getDoctorList("1", 0, ForSeach) ?? new List<ReturnJson.DoctorList>();
                for (int i = 0; i < dlist.Count; i++)
                {
                    // Only the first row matching the signed-in doctor is removed, then the loop
                    // stops.
                    if (dlist[i].doctorId == Doctor.getInstance().doctorID)
                    {
                        dlist.Remove(dlist[i]);
                        break;
                    }
                }
                return dlist;
            }
            set
            {
                dlist = value;
            }
        }

        public List<ReturnJson.DoctorList> dlist1
        {
            get
            {
                List<ReturnJson.DoctorList> list = new List<ReturnJson.DoctorList>();
                foreach (var item in dlist)
                {
                    item.isSelected = false;
                    list.Add(item);
                }
                return list;
            }
            set
            { dlist1 = value; }
        }


        private void bt_inviteDoctor_Click_1(object sender, RoutedEventArgs e)
        {//邀请
            for (int i = 0; i < dol.Count; i++)
            {
                try
                {
                    // Each name lookup below reads dlist again, and ForSeach is null by now, so
                    // the unfiltered list is searched.
                    if (Doctor.getInstance().inviteDoctor(dol[i], diagnosisId))
                        UIUtils.AlertMsg("对" + dlist.Find(s => s.doctorId == dol[i]).expertName + "的邀请已经发送", 3000, 0, "", 0, true);
                    else
                        UIUtils.AlertMsg("对" + dlist.Find(s => s.doctorId == dol[i]).expertName + "的邀请发送失败", 3000, 0, "", 0, true);
                }
                catch (Exception ex)
                {
                    // A failure for one doctor is shown and the loop moves on to the next.
                    UIUtils.AlertMsg(ex.Message, 3000, 0, "", 0, true);
                }

            }
            this.Close();
            // dol is static, so it must be emptied or the next window would start with these
            // selections.
            dol.Clear();
        }

        private void btn_close_Click(object sender, RoutedEventArgs e)
        {//关闭
            this.Close();
            dol.Clear();
        }

        private void btn_search_Click(object sender, RoutedEventArgs e)
        {
            this.ForSeach = tb_searchid.Text.Trim();
            // Blank text means no filter: "  " trims to "" and becomes null.
            if (this.ForSeach.Length == 0) this.ForSeach = null;
            this.DoctorGrid.ItemsSource = null;
            this.mypage.ShowPages(DoctorGrid, dlist, 5);
            // Resetting here keeps later reads of dlist, such as the invite lookups, unfiltered.
            ForSeach = null;
        }

        private void check_Click(object sender, RoutedEventArgs e)
        {
            //得到当前选中行的checkbox  
            FrameworkElement element = DoctorGrid.Columns[0].GetCellContent(DoctorGrid.SelectedItem);
            DataGridTemplateColumn columns = DoctorGrid.Columns[0] as DataGridTemplateColumn;

            CheckBox cbx = columns.CellTemplate.FindName("check", element) as CheckBox;
            if (cbx.IsChecked.GetValueOrDefault() && cbx.IsChecked.HasValue)//这句代码表示不为空的时候返回值，为空的时候返回false。
            {
                System.Data.DataRowView row_selected = (System.Data.DataRowView)this.DoctorGrid.SelectedItem;
                string doctorid = row_selected["DoctorId"].ToString();
                dol.Add(doctorid);
                // The HashSet drops a repeated ID, so ticking the same doctor twice leaves one
                // entry.
                HashSet<string> myhash = new HashSet<string>(dol);
                dol = myhash.ToList();
            }
            else
            {
                System.Data.DataRowView row_selected = (System.Data.DataRowView)this.DoctorGrid.SelectedItem;
                string doctorid = row_selected["DoctorId"].ToString();
                dol.Remove(doctorid);
            }
        }
        private void tb_searchid_TouchDown(object sender, System.Windows.Input.TouchEventArgs e)
        {
            // Tapping the search box opens the on-screen keyboard.
            Commonality commonality = new Commonality();
            commonality.OpenTouchKeyBoard();
        }
    }
}
