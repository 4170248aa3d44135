/*
 * Code-behind for an editing panel that shows how many of 4000 characters remain in the skill text
 * box and previews a photo picked from disk.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using Microsoft.Win32;

namespace SydaRa.UI.Set
{
    /// <summary>
    /// SetItem.xaml 的交互逻辑
    /// </summary>
    public partial class SetItem : UserControl
    {
        public SetItem()
        {
            this.InitializeComponent();
        }
        private void tb_Skilled_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Shows 4000 minus the current length, e.g. 150 characters show 3850; nothing here
            // stops input, so the count goes negative past 4000.
            lb_Word.Content = (4000 - tb_Skilled.Text.Length).ToString();
        }

        private void bt_choosePhoto_Click(object sender, RoutedEventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Title = "选择文件";  //提示的文字
            openFileDialog.Filter = "*.BMP;*.JPG;*.GIF;*.PNG)|*.BMP;*.JPG;*.GIF;*.PNG|All Files(*.*)|*.*"; //要筛选的后缀名
            openFileDialog.FileName = "";
            openFileDialog.FilterIndex = 1;  //筛选
            openFileDialog.RestoreDirectory = true;
            openFileDialog.DefaultExt = "jpg";  //默认扩展名
            // ShowDialog returns a nullable bool, so only an explicit OK (true) loads the image.
            var result = openFileDialog.ShowDialog();
            if (result == true) //打开窗体
            {
                var dir = openFileDialog.FileName; //获得文件路径
                // The dialog's full path becomes a file URI. Only the preview image is set here.
                var img = new BitmapImage(new Uri(dir));  //创建图片
                image.Source = img;  //给图片赋值
            }
        }
                             

    }
}
