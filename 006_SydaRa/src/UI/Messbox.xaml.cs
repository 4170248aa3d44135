/*
 * Shows a modal yes/no prompt whose text and button captions come from the constructor, then sizes
 * and places it from stored values when alert is called. Clicking either button records the answer
 * in isOk, closes the window and invokes the matching static callback if one is set. Because
 * OnOkClick and OnNoClick are static, one assignment applies to every Messbox.
 */
using System.Windows;
using System.Windows.Controls;
using MahApps.Metro.Controls;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using System.Windows.Interop;
using BraveTra.Engine;

namespace SydaRa.UI
{
    /// <summary>
    /// Messbox.xaml 的交互逻辑
    /// </summary>
    public partial class Messbox : Window
    {
        private int left;
        private int top;
        public bool isOk = false;
        public static OkClick OnOkClick;
        public static NoClick OnNoClick;
        private int width = 0;
        public Messbox()
        {
            InitializeComponent();
            this.WindowStartupLocation = WindowStartupLocation.CenterScreen;

        }
        public void setPosition(int left = 500, int top = 300, int width = 300)
        {
            this.left = left;
            this.top = top;
            this.width = width;
        }
        public Messbox(string title, string okText = "是", string noText = "否")
        {
            InitializeComponent();
            this.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            this.msg.Text = title;
            this.Ok.Content = okText;
            this.No.Content = noText;
            // Setting width here makes alert skip setPosition, so left and top keep their default
            // of 0 unless setPosition is called first.
            width = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width / 3;

        }

        public void alert()
        {
            if (width == 0) setPosition();
            this.Topmost = true;
            this.Left = left;
            this.Top = top;
            this.Width = width;
            // Height keeps a 746:340 ratio in integer math, e.g. width 300 gives 300*340/746 =
            // 136.
            this.Height = width * 340 / 746;
            this.ShowDialog();
        }
        private void Ok_Click(object sender, RoutedEventArgs e)
        {
            isOk = true;
            this.Close();
            if (OnOkClick != null)
                OnOkClick();
        }

        private void No_Click(object sender, RoutedEventArgs e)
        {
            isOk = false;
            this.Close();
            if (OnNoClick != null)
                OnNoClick();
        }

        public delegate void NoClick();

        public delegate void OkClick();
    }
}
