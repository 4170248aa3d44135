/*
 * Window showing one consultation's history for the diagnosis id and detail given to the
 * constructor, which also fills in name, sex and age. The "all" tab loads a local history page
 * into a WebControl shared by every instance, and once the page is ready it fetches the
 * consultation's replies and passes them to the page's UpdateChatRecord script. The "picture" tab
 * splits picListString into thumbnails laid out eight per row. Clicking a thumbnail downloads the
 * full image through ObvoTec.web and shows it in a borderless, screen-fitted WinForms window that
 * closes when it loses focus.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using SydaRa.ReturnJson;
using BraveTra.Engine;
using System.IO;
using Awesomium.Windows.Controls;

namespace SydaRa.UI
{
    /// <summary>
    /// CommunicationRecord.xaml 的交互逻辑
    /// </summary>
    public partial class CommunicationRecord : Window
    {

        private string DiagnosisId;
        /// <summary>
        /// Static, so one browser control outlives each window and is reused by every
        /// CommunicationRecord.
        /// </summary>
        private static WebControl _webChat = null;
        private diagnosisDetail detail { get; set; }
        //定义An instance of the Form type
        System.Windows.Forms.Form imgForm = null;
        /// <summary>
        /// Holds the downloaded image bytes; LookImage disposes any previous stream and sets this
        /// back to null once the image has been copied out.
        /// </summary>
        MemoryStream ms = null;
        public CommunicationRecord(string diagnosisId,diagnosisDetail dDetail)
        {
            InitializeComponent();
            DiagnosisId= diagnosisId;
            detail = dDetail;
            patientName.Text = dDetail.patientName;
            // "1" shows the male label; every other value, including null, shows the female label.
            if (dDetail.patientSex == "1")
            {
                patientSex.Text = "男";
            }
            else
            {
                patientSex.Text = "女";
            }
            patientAge.Text = dDetail.patientAge;
        }

        private void shut_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private  void all_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Resets the row and column counts left by the picture tab before the browser control
            // becomes the grid's only child.
            grid.Columns = 0;
            grid.Rows = 0;
            all.Background = new SolidColorBrush(Colors.Orange);
            picture.Background = new SolidColorBrush(Colors.Transparent);
            if (_webChat == null)
                _webChat = new WebControl();
            _webChat.Source = new Uri("file:///" + AppDomain.CurrentDomain.BaseDirectory + "/htmlSrc/main/remote/html/history.html");
            grid.Children.Clear();
            // 页面控件是共用的，先从上一个窗口中取下
            if (_webChat.Parent is Panel) ((Panel)_webChat.Parent).Children.Remove(_webChat);
                grid.Children.Add(_webChat);
                                  
            Awesomium.Core.UrlEventHandler ready = null;
            // Fires once the history page has loaded, so the script call runs against a ready
            // document; replies are fetched with the current doctor's authentication.
            _webChat.DocumentReady += ready = (ss, ee) => {
                if (ss == null)
                    return;
                // 只处理这一次加载：控件是共用的，下一次打开会重新挂上
                _webChat.DocumentReady -= ready;
                //1、通过咨询单号获取咨询记录
                var chatO = SeltaLix.getInstance().setAuthentication(Doctor.getInstance().authentication).consultReplyList(DiagnosisId, 0, 1000, 0);
                //2、把json转成js类型，并绑定
                if (chatO != null && chatO.replyList != null)
                {
                    // 患者的回复用本次诊疗的患者姓名（consultReplyList用的是当前打开的患者）
                    foreach (Reply r in chatO.replyList) if (r.userType != "1") r.userId = detail.patientName;
                    string chatJson = Newtonsoft.Json.JavaScriptConvert.SerializeObject(chatO);
                    // Plain text replace over the whole JSON, so the property userId becomes
                    // username for the page, and any value containing that text changes too.
                    chatJson = chatJson.Replace("userId", "username");
                    // Invoke runs the script on the dispatcher's thread and blocks until it
                    // finishes.
                    App.Current.Dispatcher.Invoke(new Action(delegate {
                        _webChat.ExecuteJavascript("UpdateChatRecord(" + chatJson + ")");
                    }));                    
                }                               
            };
        }

        private void picture_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            all.Background = new SolidColorBrush(Colors.Transparent);
            picture.Background = new SolidColorBrush(Colors.Orange);
            grid.Children.Clear();
            // Entries are appended to picPrefix to form full URLs; e.g. 10 entries give 10/8+1 = 2
            // rows of 8 columns.
            string[] str = detail.picListString.Split(',');
            if (str.Length > 0)
            {
                #region grid  
                {
                    for (int i=0;i< str.Length;i++)
                    {
                        grid.Rows = str.Length / 8 + 1;
                        grid.Columns = 8;
                        Binding(detail.picPrefix +str[i], i);
                    }
                    
                }
                #endregion  
            }
        }
        /// <summary>
        /// Adds a 100x80 thumbnail for the full URL str, with index m kept in Tag; the click
        /// handler captures str, so each thumbnail opens its own image.
        /// </summary>
        private void Binding(string str,int m)
        {
            Image image = new Image();
            image.Source = new BitmapImage(new Uri(str));
            image.Width = 100;
            image.Height = 80;
           
            image.Tag = m;
            image.HorizontalAlignment = HorizontalAlignment.Left;
            image.VerticalAlignment = VerticalAlignment.Top;
            image.Margin = new Thickness(0, 2, 5, 0);
                grid.Children.Add(image);
            //鼠标点击浏览图片  
            image.MouseLeftButtonDown += (ss, ee) =>
            {
                LookImage(str);

            };
        }
        //查看影像
        private void LookImage(string url)
        {
            // A null or empty URL is ignored; any later failure, from download to decoding, is
            // shown in an alert instead of thrown.
            if (String.IsNullOrEmpty(url))
                return;
           
            try
            {
                //判断窗口是否已经打开，打开则先关闭
                if (imgForm != null)
                {
                    imgForm.Close();
                    imgForm.Dispose();
                    imgForm = null;
                }
                //在关闭或者切换影像时，自动关闭上一个打开的影像窗口
                if (ms != null)
                {
                    ms.Dispose();
                    ms.Close();
                }
                imgForm = new System.Windows.Forms.Form();
                imgForm.TopMost = true;
                

                //Creating a new instance of the form 用来显示图片
                imgForm.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
                //设置窗体FormBorderStyle属性为None表示无边框
                imgForm.LostFocus+=((sss, eee) =>
                 {
                     imgForm.Close();
                     imgForm.Dispose();
                     imgForm = null;
                 });
                imgForm.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                //设置窗体在父窗体的中心打开 

                //新建流，下载url指向的影像资料
                ms = new MemoryStream();
                byte[] btImage = ObvoTec.web.DownloadData(url);
                //得到电脑屏幕高度和宽度              
                int screenHeight = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height - 30; //系统桌面的高度
                int screenWidth = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width - 30 ; //系统桌面的宽度
                //把图片写入流
                ms.Write(btImage, 0, btImage.Length);
                System.Drawing.Image image;
                // The image is copied into a new Bitmap so the stream can be disposed below; an
                // Image loaded straight from a stream needs that stream kept open.
                using (var source = System.Drawing.Image.FromStream(ms))
                    image = new System.Drawing.Bitmap(source);
                // Fit inside the working area minus 30 pixels, keeping aspect ratio: a 1920x1080
                // area and a 3000x2000 image give width 1890 and height 1890*2000/3000 = 1260,
                // which exceeds 1050, so height becomes 1050 and width 1050*3000/2000 = 1575.
                int ViewWidth = screenWidth > image.Width ? image.Width : screenWidth;
                int ViewHeight = ViewWidth * image.Height / image.Width;
                if (screenHeight < ViewHeight)
                {
                    ViewHeight = screenHeight;
                    ViewWidth = ViewHeight * image.Width / image.Height;
                }
                imgForm.BackgroundImage = image;
                imgForm.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;    
                imgForm.Width = ViewWidth;
                imgForm.Height = ViewHeight;

                //重置流，并关闭、释放掉
                ms.Seek(0, SeekOrigin.Begin);
                ms.Dispose();
                ms.Close();
                //用来显示图片
                ms = null;
                imgForm.Show();
                imgForm.Focus();
            }
            catch (Exception ex)
            {
                UIUtils.AlertMsg(ex.Message);
            }
        }

        /// <summary>
        /// 初始化行
        /// </summary>
        /// <param name="rowCount"></param>
        /// <param name="g"></param>
        private void InitRows(int rowCount, Grid g)
        {
            while (rowCount-- > 0)
            {
                RowDefinition rd = new RowDefinition();
                rd.Height = new GridLength(80);
                g.RowDefinitions.Add(rd);
            }
        }
    }
}
