/*
 * Side menu that switches the tabs of a settings area and gates some of them on profile state held
 * by the Doctor singleton. The personal-settings buttons select the outer ti_pSet tab and then a
 * sub-tab inside pSet. Work management and statistics open only for an approved doctor whose
 * isCloudHospital flag is set. Otherwise they show CertifyPopup or DeleteWarn.
 */
using BraveTra.Engine;
using System;
using System.Windows;
using System.Windows.Controls;

namespace SydaRa.UI.Set
{
    /// <summary>
    /// SetMenu.xaml 的交互逻辑
    /// </summary>
    public partial class SetMenu : UserControl
    {
        public SetMenu()
        {
            this.InitializeComponent();
        }

        private void bt_baseInfo_Click(object sender, RoutedEventArgs e)
        {
            this.ti_pSet.IsSelected = true;
            this.pSet.ti_baseInfo.IsSelected = true;
        }

        private void bt_mdPword_Click(object sender, RoutedEventArgs e)
        {
            this.ti_pSet.IsSelected = true;
            this.pSet.ti_mdPword.IsSelected = true;
        }

        private void bt_Approve_Click(object sender, RoutedEventArgs e)
        {
            // Certification needs name, title, department and hospital all non-empty. If any is
            // missing, an alert appears and the base-info sub-tab is selected instead.
            if (string.IsNullOrEmpty(Doctor.getInstance().doctorName) || string.IsNullOrEmpty(Doctor.getInstance().doctorTile) || string.IsNullOrEmpty(Doctor.getInstance().departmentName) || string.IsNullOrEmpty(Doctor.getInstance().hospitalName))
            {
                UIUtils.AlertMsg("请先填写资料", 3000, 0, "", 0, true);
                this.pSet.ti_baseInfo.IsSelected = true;
            }
            else
            {
                this.ti_pSet.IsSelected = true;
                this.pSet.ti_Approve.IsSelected = true;
            }
        }

        private void bt_workManage_Click(object sender, RoutedEventArgs e)
        {
            // Approval is checked first: an unapproved doctor gets DeleteWarn, and an approved one
            // without isCloudHospital gets CertifyPopup.
            if (Doctor.getInstance().isAuth == Common.DoctorAuth.审核通过)
            {
                if (Doctor.getInstance().isCloudHospital)
                {
                    ti_wManage.IsSelected = true;
                    this.WManage.UpdateLayout();
                    // A background thread waits 1500 ms, then marshals InvalidateArrange onto the
                    // UI thread through the Dispatcher so the newly shown tab is arranged again.
                    // IsBackground keeps the thread from holding the process open.
                    new System.Threading.Thread(() =>
                    {
                        System.Threading.Thread.Sleep(1500);
                        Application.Current.Dispatcher.Invoke(new Action(() =>
                        {
                            ti_wManage.InvalidateArrange();
                        }));
                    }) { IsBackground = true }.Start();
                }
                else
                {
                    new CertifyPopup().ShowDialog();
                }
            }
            else 
            {
                new DeleteWarn().ShowDialog();
            }


        }

        private void bt_selectStat_Click(object sender, RoutedEventArgs e)
        {

            if (Doctor.getInstance().isAuth == Common.DoctorAuth.审核通过)
            {
                if (Doctor.getInstance().isCloudHospital)
                {
                    // The search runs before the tab is shown. Any exception it throws is
                    // swallowed, so the tab still opens with whatever the grid last held.
                    try
                    {
                        this.sStat.tb_search_Click_1(null, null);
                    }
                    catch
                    {
                    }
                    ti_sStat.IsSelected = true;
                    this.sStat.UpdateLayout();
                    new System.Threading.Thread(() =>
                    {
                        System.Threading.Thread.Sleep(1500);
                        Application.Current.Dispatcher.Invoke(new Action(() =>
                        {
                            ti_sStat.InvalidateArrange();
                        }));
                    }) { IsBackground = true }.Start();
                }
                else
                {
                    new CertifyPopup().ShowDialog();
                }
            }
            else
            {
                new DeleteWarn().ShowDialog();
            }

        }

        private void bt_personal_Click(object sender, RoutedEventArgs e)
        {
            ti_pSet.IsSelected = true;


        }



    }
}
