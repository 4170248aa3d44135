/*
 * Centered popup whose confirm button refreshes the personal settings page, selects the settings
 * tab and its approval sub-tab, then closes itself.
 */
using System.Windows;
using System.Windows.Controls;

namespace SydaRa.UI
{
    /// <summary>
    /// CertifyPopup.xaml 的交互逻辑
    /// </summary>
    public partial class CertifyPopup : Window
    {
        public CertifyPopup()
        {
            InitializeComponent();
            WindowStartupLocation = WindowStartupLocation.CenterScreen;
        }
        private void certify_assure_Click(object sender, RoutedEventArgs e)
        {
            Set.PersonalSetting cPersonalSetting = TopView.getInstance().set_setMenu.pSet;
            cPersonalSetting.setInfo();
            TopView.getInstance().ti_SheZhi.IsSelected = true;
            cPersonalSetting.ti_Approve.IsSelected = true;
            this.Close();
        }
    }
}
