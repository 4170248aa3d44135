/*
 * Shows one diagnosis record in a window. GetInfo copies the record's fields into text blocks,
 * translating code strings into display words, adds one thumbnail per attached picture and binds
 * the drug list. Clicking a thumbnail downloads the full picture and shows it in a borderless
 * WinForms window scaled to fit the screen, which closes when it loses focus. The communication
 * record button opens another dialog for the same record.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Drawing;
using BraveTra.Engine;
using WinForms = System.Windows.Forms;
using System.IO;
using Microsoft.Win32;
using SydaRa.UI;

namespace SydaRa.UI
{
    /// <summary>
    /// PatientDetail.xaml 的交互逻辑
    /// </summary>
    public partial class PatientDetail : Window
    {
        private ReturnJson.diagnosisDetail dDetail;
        /// <summary>
        /// imgForm and ms hold the single large-picture window and its download buffer; LookImage
        /// disposes any previous ones before building new ones.
        /// </summary>
        private WinForms.Form imgForm = null;
        private MemoryStream ms = null;
        public PatientDetail(ReturnJson.diagnosisDetail Detail)
        {
            InitializeComponent();
            // GetInfo works from its parameter, so it can run before dDetail is stored; dDetail is
            // only needed later by the communication record button.
            GetInfo(Detail);
            this.DataContext = this;
            dDetail = Detail;

        }

        private void shut_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void communication_record_Click(object sender, RoutedEventArgs e)
        {
            new CommunicationRecord(dDetail.diagnosisId, dDetail).ShowDialog();
        }

        private void GetInfo(ReturnJson.diagnosisDetail dDetail)
        {
            patientName.Text = dDetail.patientName;
            // Only "1" maps to male; any other value, including empty, shows female.
            if (dDetail.patientSex == "1")
            {
                patientSex.Text = "男";
            }
            else
            {
                patientSex.Text = "女";
            }
            patientAge.Text = dDetail.patientAge;
            treatment_time.Text = dDetail.diagnosisDay;

            // The code fields arrive as strings; the literal text "null" clears the field, while a
            // code outside the listed ones leaves the text as it was.
            if (dDetail.paymentStatus != "null")
            {
                if (dDetail.paymentStatus == "1")
                    payment_condition.Text = "未支付";
                if (dDetail.paymentStatus == "2")
                    payment_condition.Text = "已支付";
                if (dDetail.paymentStatus == "3")
                    payment_condition.Text = "取消支付";
                if (dDetail.paymentStatus == "4")
                    payment_condition.Text = "支付超时";
                if (dDetail.paymentStatus == "5")
                    payment_condition.Text = "支付已完成";
            }
            else
                payment_condition.Text = "";

            payment_time.Text = dDetail.paymentTime;
            payment_count.Text = dDetail.diagnosisFee;
            if (dDetail.qyWay != "null")
            {
                if (dDetail.qyWay == "0")
                    take_medicineway.Text = "线下取药";
                if (dDetail.qyWay == "1")
                    take_medicineway.Text = "在线取药";
                if (dDetail.qyWay == "2")
                    take_medicineway.Text = "不购药";
            }
            else
                take_medicineway.Text = "";

            if (dDetail.qyStatus != "null")
            {
                if (dDetail.qyStatus == "0")
                    take_medicinestate.Text = "未取药";
                if (dDetail.qyStatus == "1")
                    take_medicinestate.Text = "已取药";
                if (dDetail.qyStatus == "2")
                    take_medicinestate.Text = "快递配送";
                if (dDetail.qyStatus == "3")
                    take_medicinestate.Text = "不购药";
            }
            else
                take_medicinestate.Text = "";

            patient_say.Text = dDetail.patientComplain;
            // Picture names are comma-separated and empty entries are dropped, so "a.jpg,,b.jpg"
            // yields two thumbnails, each loaded from picPrefix plus the name.
            string[] imgList = dDetail.picListString.Split(new Char[]{','}, StringSplitOptions.RemoveEmptyEntries);
            if (imgList.Length > 0)
            {
                for (int i = 0; i < imgList.Length; i++)
                {
                    Binding(dDetail.picPrefix + imgList[i]);

                }
            }
            else
            {
                // Without pictures the attachment area is hidden and the diagnosis block moves to
                // row 2, spanning two rows, taking over that space.
                attach.Visibility = Visibility.Hidden;
                diagnosis.SetValue(Grid.RowProperty, 2);
                diagnosis.SetValue(Grid.RowSpanProperty, 2);
            }
            diagnosis_info.Text = dDetail.dotcorDiagnosis;
            drugInfo.ItemsSource = dDetail.drugList;
        }

        //绑定
        private void Binding(string str)
        {
            // Each picture adds one column to the attach_image grid; the click handler captures
            // the full URL so LookImage downloads the same picture.
            System.Windows.Controls.Image img = new System.Windows.Controls.Image();
            img.Source = new BitmapImage(new Uri(str));
            img.Margin = new Thickness(0, 2, 5, 0);
            attach_image.Children.Add(img);
            attach_image.Columns += 1;
            img.MouseLeftButtonDown += (ss, ee) =>
            {
                LookImage(str);
            };
        }

        //显示大图
        private void LookImage(string url)
        {
            if (string.IsNullOrEmpty(url))
                return;
            try
            {
                if (imgForm != null)
                {
                    imgForm.Close();
                    imgForm.Dispose();
                    imgForm = null;
                }

                if (ms != null)
                {
                    ms.Dispose();
                    ms.Close();

                }

                imgForm = new WinForms.Form();
                imgForm.TopMost = true;
                imgForm.FormBorderStyle = WinForms.FormBorderStyle.None;
                // Losing focus closes and disposes the window, so clicking anywhere else dismisses
                // it.
                imgForm.LostFocus += (sss, eee) =>
                {
                    imgForm.Close(); 
                    imgForm.Dispose();
                    imgForm = null;
                };
                imgForm.StartPosition = WinForms.FormStartPosition.CenterScreen;
                ms=new System.IO.MemoryStream();
                Byte[] bytes = ObvoTec.web.DownloadData(url);
                int workHeight = WinForms.Screen.PrimaryScreen.WorkingArea.Height - 30;
                int workWidth = WinForms.Screen.PrimaryScreen.WorkingArea.Width - 30;
                ms.Write(bytes, 0, bytes.Length);
                System.Drawing.Image image;
                // The decoded image is copied into a new Bitmap so the stream-backed source can be
                // disposed right away; the copy stays alive as the form's background.
                using (var source = System.Drawing.Image.FromStream(ms))
                    image = new System.Drawing.Bitmap(source);
                // Fits the picture into the working area less 30 pixels on each axis, keeping its
                // aspect ratio: with 1890x1010 available and a 3000x2000 picture, width 1890 gives
                // height 1260, which is too tall, so height becomes 1010 and width 1010*3000/2000
                // = 1515.
                int showWidth = workWidth > image.Width ? image.Width : workWidth;
                int showHeigth = showWidth * image.Height / image.Width;
                if (workHeight < showHeigth)
                {
                    showHeigth = workHeight;
                    showWidth = showHeigth * image.Width / image.Height;
                }
                imgForm.BackgroundImage = image;
                imgForm.BackgroundImageLayout = WinForms.ImageLayout.Stretch;
                imgForm.Width = showWidth;
                imgForm.Height = showHeigth;
                ms.Seek(0,SeekOrigin.Begin);
                ms.Dispose();
                ms.Close();
                ms = null;
                imgForm.Show();
                imgForm.Focus();
            }
            catch (Exception ex)
            {
                // Any download, decode or sizing failure is shown to the user as an alert with the
                // exception message.
                BraveTra.Engine.UIUtils.AlertMsg(ex.Message);
            }
        }
    }
}
