/*
 * Drives a WPF settings panel where a doctor edits the base profile, the public introduction and
 * photo, the login password and the certification request. Cascading selection handlers wired in
 * the constructor fill the province, city, hospital, department and title lists from the SeltaLix
 * service. Edits to those fields are sent back through FullBaseInfo and copied into the Doctor
 * singleton. setInfo must be called to load the province list, the server profile and the
 * certification state, and it decides which controls stay enabled. Certification images are
 * uploaded one at a time into four slots; their server names wait in the certifyImage fields until
 * the submit handler sends them with a checked ID number.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Data;
using System.IO;
using Microsoft.Win32;

namespace SydaRa.UI.Set
{
    /// <summary>
    /// PersonalSetting.xaml 的交互逻辑
    /// </summary>
    public partial class PersonalSetting : UserControl
    {
        #region 变量
        /// <summary>
        /// Four slots of server-side file names returned by certifyImageUpload, where an empty
        /// string marks an empty slot. Each is set only after a successful upload, reset by its
        /// delete handler, and joined in slot order by bt_Submit_Click_1.
        /// </summary>
        private string certifyImage1 = "";//认证审核图片  工作证 在职证
        private string certifyImage2 = "";//认证审核图片  医师证
        private string certifyImage3 = "";//认证审核图片  身份证
        private string certifyImage4 = "";//认证审核图片  职称证
        #endregion

        public PersonalSetting()
        {
            InitializeComponent();
            // The handlers form a chain. A province choice refills the cities and selects the
            // first one, which in turn refills the hospitals. A hospital choice refills the
            // departments, and a department choice refills the titles.
            cb_province.SelectionChanged += (ss, ee) =>
            {//省发生了变化，动态生成市
                // Setting this fires the city handler, which returns at once on a null value, so
                // no city from the previous province stays selected while the new list loads.
                cb_city.SelectedValue = null;//当省发生变化的时候，市应该被重置为没有选择。

                if (cb_province.SelectedValue == null)
                {
                    return;
                }
                string province = cb_province.SelectedValue.ToString();
                DataTable dt = new DataTable();
                dt.Columns.Add("areaId");
                dt.Columns.Add("areaName");
                dt.AcceptChanges();
                // Child areas are copied into a two-column table so the combo box shows areaName
                // while SelectedValue yields areaId. Hospitals and departments below follow the
                // same pattern.
                foreach (var it in SeltaLix.getInstance().GetChildArea(province).items)
                {
                    dt.Rows.Add(it.areaId,it.areaName);
                }
                dt.AcceptChanges();
                cb_city.ItemsSource = dt.DefaultView;
                cb_city.SelectedValuePath = "areaId";
                cb_city.DisplayMemberPath = "areaName";
                cb_city.UpdateLayout();
                // Selecting index 0 fires the city handler right away, so the hospital list
                // follows the new province without another click. If the list is empty, no city
                // becomes selected and no hospitals load.
                cb_city.SelectedIndex = 0;
            };

            cb_city.SelectionChanged += (ss, ee) =>
            {//当市改变的时候，动态加载医院
                // Dropping the hospital selection before loading keeps a hospital from the
                // previous city from counting as chosen. The null check below then stops when the
                // province handler has just cleared the city.
                lb_hospital1.SelectedValue = null;//当市现在的时候，市下属的医院应该被重置为没有选择。

                if (cb_city.SelectedValue == null)
                {
                    return;
                }
                string cityId = cb_city.SelectedValue.ToString();
                // A null items list ends the handler and leaves the previous hospital list bound.
                var res = SeltaLix.getInstance().GetHospital(cityId, Common.HospitalFlag.市);
                if (res.items == null)
                {
                    return;
                }

                DataTable dt = new DataTable();
                dt.Columns.Add("hospitalId");
                dt.Columns.Add("hospitalName");
                dt.AcceptChanges();
                foreach (var it in res.items)
                {
                    dt.Rows.Add(it.hospitalId,it.hospitalName);
                }
                dt.AcceptChanges();
                lb_hospital1.ItemsSource = dt.DefaultView;
                lb_hospital1.SelectedValuePath = "hospitalId";
                lb_hospital1.DisplayMemberPath = "hospitalName";
                lb_hospital1.UpdateLayout();
            };
            // The department selection is not reset before the new list is bound. A null hospital
            // value or a null items list leaves the previous departments in place.
            lb_hospital1.SelectionChanged += (ss, ee) =>
            {
                //当医院发生变化的时候，动态加载科室
                if (lb_hospital1.SelectedValue == null)
                {
                    return;
                }
                string hospitalId = lb_hospital1.SelectedValue.ToString();
                var res = SeltaLix.getInstance().GetDept(hospitalId);
                if (res.items == null)
                {
                    return;
                }
                DataTable dt = new DataTable();
                dt.Columns.Add("deptId");
                dt.Columns.Add("deptName");
                dt.AcceptChanges();
                foreach (var it in res.items)
                {
                    dt.Rows.Add(it.deptId,it.deptName);
                }
                dt.AcceptChanges();
                lb_dept1.ItemsSource = dt.DefaultView;
                lb_dept1.SelectedValuePath = "deptId";
                lb_dept1.DisplayMemberPath = "deptName";
                lb_dept1.UpdateLayout();
            };

            // Any department change, including a change to no selection, reloads the full title
            // list. GetTitle takes no department argument, and the list is cleared first so
            // repeated changes do not append duplicates.
            lb_dept1.SelectionChanged += (ss, ee) =>
                {
                    //部门发生变化的时候，动态加载职称。

                    var res = SeltaLix.getInstance().GetTitle();
                    lb_title1.Items.Clear();
                    foreach (var it in res.titles)
                    {
                        lb_title1.Items.Add(it);
                    }
                    lb_title1.UpdateLayout();
                };
        }

        /// <summary>
        /// Shows the certification state in tb through its text and colour. Pending, approved and
        /// failed map directly. Any other value counts as pending only when the stored certificate
        /// image string is longer than five characters; then the upload and submit controls are
        /// locked and the stored certificate number is shown read-only. Otherwise the text invites
        /// the user to start certification.
        /// </summary>
        private void swichState(TextBlock tb, Common.DoctorAuth au)
        {
            switch (au)
            {
                case Common.DoctorAuth.审核中:
                    tb.Text = au.ToString();
                    tb.Foreground = Brushes.Red;
                    break;
                case Common.DoctorAuth.审核通过:
                    tb.Foreground = Brushes.Green;
                    tb.Text = "已审核";
                    break;
                case Common.DoctorAuth.审核失败:
                    tb.Foreground = Brushes.Red;
                    tb.Text = "审核失败";
                    break;
                default:
                    if (Doctor.getInstance().certificateImage != null && (Doctor.getInstance().certificateImage.Length >5))
                    {
                        tb.Text = "审核中";
                        bt_upLoadFile.IsEnabled = false;
                        tb_doctorID.Text = Doctor.getInstance().certNo;
                        tb_doctorID.IsReadOnly = true;
                        bt_Submit.IsEnabled = false;
                        tb.Foreground = Brushes.Red;
                    }
                    else
                    {
                        tb.Foreground = Brushes.Green;
                        tb.Text = "认证审核";
                        
                    }
                    break;
            }
        }

        /// <summary>
        /// Loads everything the panel shows, in this order: the province list, the server base
        /// profile with photo, then the certification state. An exception while loading provinces
        /// is reported and the rest still runs. A null province response returns from the whole
        /// method before the profile is requested.
        /// </summary>
        public void setInfo()
        {
            #region 省市设置
            try
            {
                ReturnJson.GetProvince res = SeltaLix.getInstance().GetProvince(Common.ProvinceType.所有省份);
                if (res == null)
                {
                    return;
                }

                DataTable dt = new DataTable();
                dt.Columns.Add("areaId");
                dt.Columns.Add("areaName");
                dt.AcceptChanges();
                foreach (var it in res.items)
                {
                    dt.Rows.Add(it.areaId, it.areaName);
                }
                dt.AcceptChanges();
                cb_province.ItemsSource = dt.DefaultView;
                cb_province.SelectedValuePath = "areaId";
                cb_province.DisplayMemberPath = "areaName";
                cb_province.UpdateLayout();
            }
            catch (Exception ex)
            {
                // Province loading errors are shown as a timed alert instead of being rethrown.
                BraveTra.Engine.UIUtils.AlertMsg(ex.Message, 3000, 0, "", 0, true);
            }

            #endregion


           // The authentication value from the Doctor singleton is set on the service before the
           // profile is requested; the same chain precedes each certifyImageUpload call below.
           ReturnJson.DoctorBaseInfo res0 = SeltaLix.getInstance().setAuthentication(Doctor.getInstance().authentication).GetDoctorBaseInfo();
            #region 基带信息设置
            if (res0 != null && res0.data != null)
            {
                // The read-only profile panel is built only when name, hospital, department and
                // title are all present. PersonPanel adds new labels on each call.
                if (res0.data.doctorName != null && res0.data.hospitalName != null && res0.data.departmentName != null && res0.data.doctorTile != null)
                {
                    PersonPanel(res0.data.doctorName, res0.data.hospitalName, res0.data.departmentName, res0.data.doctorTile);
                }
                string intro = res0.data.intro;
                string feature = res0.data.feature;
                string photo = res0.data.photo;

                // Approved doctors may edit the introduction, specialties and photo, but the
                // certification controls are locked and show their stored number. Any other state
                // disables the profile editing controls instead.
                if (Doctor.getInstance().isAuth == Common.DoctorAuth.审核通过)
                {
                    PersonPanel(res0.data.doctorName, res0.data.hospitalName, res0.data.departmentName, res0.data.doctorTile);
                    bt_upLoadFile.IsEnabled = false;
                    tb_doctorID.Text = Doctor.getInstance().certNo;
                    tb_doctorID.IsReadOnly = true;
                    bt_Submit.IsEnabled = false;
                }
                else
                {
                    tb_Skilled.IsEnabled = false;
                    tb_Introduce.IsEnabled = false;
                    bt_Update.IsEnabled = false;
                    bt_Photo.IsEnabled = false;
                }
                // Each text box gets its own value, or an empty string when that value is null, so
                // no old text survives a reload.
                if (intro != null || feature != null)
                {
                    if (intro == null) tb_Introduce.Text = ""; else tb_Introduce.Text = intro;
                    if (feature == null) tb_Skilled.Text = ""; else tb_Skilled.Text = feature;
                }
                else
                {
                    tb_Introduce.Text = "";
                    tb_Skilled.Text = "";
                }

                // An empty photo keeps whatever image1 already shows. A null photo goes to the
                // loading branch, where any exception is swallowed and the current image stays.
                if (photo == "")
                {//没有设置头像，走入默认的设置。

                }
                else
                {
                    try
                    {
                        BitmapImage bitmap = HttpClient.loadFile(photo);
                        image1.Source = bitmap;
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            #endregion

            #region 
            string res2 = SeltaLix.getInstance().getcertify();
            Common.DoctorAuth authStatus = Doctor.getInstance().isAuth;
            // swichState reads the auth state held on the Doctor singleton.
            swichState(lb_auth, authStatus);
            #endregion
        }

        /// <summary>
        /// Lets the user pick a local image and previews it in image1 without uploading it. The
        /// upload happens in bt_Update_Click, which recognises a local file by its file: URI.
        /// </summary>
        private void bt_Photo_Click(object sender, RoutedEventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();                                                                                                         
            openFileDialog.Title = "选择文件";
            // The display text and the pattern are separated by '|'. FilterIndex 1 selects the
            // image-only pattern, and the second pair allows any file.
            openFileDialog.Filter = "*.BMP;*.JPG;*.GIF;*.PNG)|*.BMP;*.JPG;*.GIF;*.PNG|All Files(*.*)|*.*";
            openFileDialog.FileName = string.Empty;
            openFileDialog.FilterIndex = 1;
            openFileDialog.RestoreDirectory = true;//加此句会让打开文件夹窗口默认定位到之前选择的文件夹位置
            openFileDialog.DefaultExt = "jpg";
            if (openFileDialog.ShowDialog() == true)
            {
                string path = openFileDialog.FileName;
                FileInfo fileInfo = new FileInfo(path);
                long fileLengh = fileInfo.Length;//获取文件的大小
                // Integer division truncates, so the limit is 2048 whole kilobytes. For example,
                // 2,098,175 bytes gives 2048 and is accepted, while 2,098,176 bytes gives 2049 and
                // is rejected.
                if (fileLengh / 1024 <= 2048)
                {
                    BitmapImage bitmapImage = new BitmapImage(new Uri(path));
                    image1.Source = bitmapImage;
                }
                else
                {
                    BraveTra.Engine.UIUtils.AlertMsg("您选择的文件的大小超过2M，请重新选择", 2000, 0, "", 0, true);
                }          
            }
        }

        /// <summary>
        /// Saves the introduction, specialties and photo. Only an approved doctor reaches the save
        /// path; anyone else gets the DeleteWarn dialog.
        /// </summary>
        private void bt_Update_Click(object sender, RoutedEventArgs e)
        {
            if (Doctor.getInstance().isAuth != Common.DoctorAuth.审核通过)
            {
                DeleteWarn dw = new DeleteWarn();
                dw.ShowDialog();
            }
            else
            {
                try
                {
                    string skill = tb_Skilled.Text;
                    string introduce = tb_Introduce.Text;
                    // Both texts must contain something other than whitespace, or nothing is sent.
                    if (skill.Trim().Length == 0 || introduce.Trim().Length == 0)
                    {
                        BraveTra.Engine.UIUtils.AlertMsg("擅长领域与简介匀不能为空！", 3000, 0, "", 0, true);
                        return;
                    }
                    // The image source's string form gives its URI when it has one. A bitmap
                    // without a URI yields its type name, which is mapped to an empty string, and
                    // so is a null source.
                    string url = image1.Source == null ? "" : image1.Source.ToString() == "System.Windows.Media.Imaging.BitmapImage" ? "" : image1.Source.ToString();
                    string imgName = "";
                    bool pa = false;
                    // A file: URI marks a new local image picked in bt_Photo_Click, which must be
                    // uploaded first to get a server name.
                    if (url.StartsWith("file:"))
                    {
                        string filePath = url == "" ? "" : url.Substring(8);
                        //上传文件到服务器然后返回文件名
                        imgName = SeltaLix.getInstance().upLoadImage(filePath, 1.ToString());
                    }
                    else
                    {
                        // Otherwise the existing photo is kept by sending the part after its last
                        // '/', so 'x/y/p.png' sends 'p.png'. A value without '/' is sent whole,
                        // because LastIndexOf returns -1 and adding 1 gives 0. An empty stored
                        // photo sends an empty name.
                        if (!string.IsNullOrEmpty(Doctor.getInstance().photo))
                        {//如果数据不天"/"是没有数据的，那么会导致服务器500的错误码。
                           imgName = Doctor.getInstance().photo.Substring(Doctor.getInstance().photo.LastIndexOf("/") + 1);
                        }
                    }
                        // The result is reported either way. Exceptions from the upload or the
                        // update are caught below and shown as an alert.
                        pa = SeltaLix.getInstance().updateInfo(imgName, skill, introduce);

                        if (pa)
                            BraveTra.Engine.UIUtils.AlertMsg("更新成功", 2000, 0, "", 0, true);
                        else
                            BraveTra.Engine.UIUtils.AlertMsg("更新失败", 2000, 0, "", 0, true);
                }
                catch (Exception eo)
                {
                    BraveTra.Engine.UIUtils.AlertMsg(eo.Message, 2000, 0, "", 0, true);
                }
            }          
        }

        /// <summary>
        /// Uploads one certification image into the first empty slot, checked from i_workPhoto
        /// through i_doctorVerify and i_identity to i_cerity. The preview appears only after the
        /// server returns a name.
        /// </summary>
        private void bt_upLoadFile_Click(object sender, RoutedEventArgs e)
        {
            // Uploading requires name, title, department and hospital on the Doctor singleton;
            // otherwise the user is sent to the base info tab.
            if (string.IsNullOrEmpty(Doctor.getInstance().doctorName) || string.IsNullOrEmpty(Doctor.getInstance().doctorTile) 
                || string.IsNullOrEmpty(Doctor.getInstance().departmentName)|| string.IsNullOrEmpty(Doctor.getInstance().hospitalName))
            {//医生医生 职业 所在科室 医院为空的时候，无法上传认证图片。
                BraveTra.Engine.UIUtils.AlertMsg("请先填写资料", 3000, 0, "", 0, true);
                ti_baseInfo.IsSelected = true;
                return;
            }
            // The caption shows the in-progress text from here until a pass through the slot
            // checks below sets the follow-up caption.
            bt_upLoadFile.Content = "正在上传...";
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Title = "选择文件";
            openFileDialog.Filter = "*.BMP;*.JPG;*.GIF;*.PNG)|*.BMP;*.JPG;*.GIF;*.PNG|All Files(*.*)|*.*";
            openFileDialog.FileName = string.Empty;
            openFileDialog.FilterIndex = 1;
            openFileDialog.RestoreDirectory = true;//加此句会让打开文件夹窗口默认定位到之前选择的文件夹位置
            openFileDialog.DefaultExt = "jpg";
            if (openFileDialog.ShowDialog() == true)
            {
                string path = openFileDialog.FileName;
                FileInfo fileInfo = new FileInfo(path);
                long fileLengh = fileInfo.Length;//获取文件的大小
                // Uses the same 2048 whole-kilobyte limit, after integer division, as
                // bt_Photo_Click.
                if (fileLengh / 1024 <= 2048)
                {
                    // A slot counts as empty when its preview Source is null. The delete handlers
                    // null it together with its certifyImage field, which keeps the image and the
                    // field in step.
                    if (i_workPhoto.Source == null)
                    {
                        try
                        {
                            // An exception is shown here, and the empty-result check below then
                            // decides whether to stop, so the slot stays empty unless a name came
                            // back.
                            certifyImage1 = SeltaLix.getInstance().setAuthentication(Doctor.getInstance().authentication).certifyImageUpload(path);
                        }
                        catch (Exception ex)
                        {
                            BraveTra.Engine.UIUtils.AlertMsg(ex.Message, 3000, 0, "", 0, true);
                        }

                        // A null or empty name counts as failure. The method returns before the
                        // preview or delete button appears, and the caption keeps its in-progress
                        // text.
                        if (certifyImage1 == null || certifyImage1 == "")
                        {
                            BraveTra.Engine.UIUtils.AlertMsg("上传失败", 3000, 0, "", 0, true);
                            return;
                        }
                        // The delete button appears only once the slot holds an uploaded image.
                        b_delete.Visibility = System.Windows.Visibility.Visible;
                        BitmapImage bitmapImage = new BitmapImage(new Uri(path));
                        i_workPhoto.Source = bitmapImage;
                    }
                    else if (i_doctorVerify.Source == null)
                    {
                        try
                        {
                            // The second to fourth slots repeat the same upload, check and preview
                            // steps, each with its own field, delete button and frame.
                            certifyImage2 = SeltaLix.getInstance().setAuthentication(Doctor.getInstance().authentication).certifyImageUpload(path);
                        }
                        catch (Exception ex)
                        {
                            BraveTra.Engine.UIUtils.AlertMsg(ex.Message, 3000, 0, "", 0, true);
                        }

                        if (certifyImage2 == null || certifyImage2 == "")
                        {
                            BraveTra.Engine.UIUtils.AlertMsg("上传失败", 3000, 0, "", 0, true);
                            return;
                        }
                        b_delete1.Visibility = System.Windows.Visibility.Visible;
                        b_doctorVerify.Visibility = System.Windows.Visibility.Visible;
                        BitmapImage bitmapImage = new BitmapImage(new Uri(path));
                        i_doctorVerify.Source = bitmapImage;
                    }
                    else if (i_identity.Source == null)
                    {
                        try
                        {
                            certifyImage3 = SeltaLix.getInstance().setAuthentication(Doctor.getInstance().authentication).certifyImageUpload(path);
                        }
                        catch (Exception ex)
                        {
                            BraveTra.Engine.UIUtils.AlertMsg(ex.Message, 3000, 0, "", 0, true);
                        }

                        if (certifyImage3 == null || certifyImage3 == "")
                        {
                            BraveTra.Engine.UIUtils.AlertMsg("上传失败", 3000, 0, "", 0, true);
                            return;
                        }
                        b_delete2.Visibility = System.Windows.Visibility.Visible;
                        b_identity.Visibility = System.Windows.Visibility.Visible;
                        BitmapImage bitmapImage = new BitmapImage(new Uri(path));
                        i_identity.Source = bitmapImage;
                    }
                    else if (i_cerity.Source == null)
                    {
                        try
                        {
                            certifyImage4 = SeltaLix.getInstance().setAuthentication(Doctor.getInstance().authentication).certifyImageUpload(path);
                        }
                        catch (Exception ex)
                        {
                            BraveTra.Engine.UIUtils.AlertMsg(ex.Message, 3000, 0, "", 0, true);
                        }

                        if (certifyImage4 == null || certifyImage4 == "")
                        {
                            BraveTra.Engine.UIUtils.AlertMsg("上传失败", 3000, 0, "", 0, true);
                            return;
                        }
                        b_delete3.Visibility = System.Windows.Visibility.Visible;
                        b_cerity.Visibility = System.Windows.Visibility.Visible;
                        BitmapImage bitmapImage = new BitmapImage(new Uri(path));
                        i_cerity.Source = bitmapImage;
                    }
                    // This is reached after any accepted file size, including when all four slots
                    // were already full and no branch uploaded anything.
                    bt_upLoadFile.Content = "上传完成，可继续上传";
                }
                else
                {
                    BraveTra.Engine.UIUtils.AlertMsg("您选择的文件的大小超过2M，请重新选择", 2000, 0, "", 0, true);
                }
            }
        }

        /// <summary>
        /// 动态获取剩余字数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tb_Skilled_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Counts the remaining characters against 4000. For example, 150 typed characters show
            // 3850, and text longer than 4000 shows a negative number.
            lb_Word.Text = (4000 - tb_Skilled.Text.Length).ToString();
        }

        /// <summary>
        /// Checks the three password boxes in order and calls alertPassword only when the old and
        /// new passwords each have at least six characters and both new entries match. Each failing
        /// check shows its own prompt, and a short entry is also cleared.
        /// </summary>
        private void bt_updatePassword_Click(object sender, RoutedEventArgs e)
        {
            string oldPwd = tb_oldPwd.Password;
            string newPwd1 = tb_newPwd1.Password;
            string newPwd2 = tb_newPwd2.Password;

            // The inner empty test tells a blank entry apart from a short one. Both cases return
            // before the new password is checked.
            if (oldPwd.Length < 6)
            {
                if (oldPwd == "")
                {
                    //为空
                    tb_oldPrompt.Visibility = System.Windows.Visibility.Visible;
                    tb_oldPrompt.Text = "原密码不能为空";
                }
                else if (oldPwd.Length < 6)
                {

                    //原密码输入不正确
                    tb_oldPrompt.Visibility = System.Windows.Visibility.Visible;
                    tb_oldPrompt.Text = "原密码输入长度不符合，请重新输入！";
                    tb_oldPwd.Password = "";
                }
                return;
            }

            // Getting here means the old password passed its check, so its prompt is hidden.
            if (newPwd1.Length < 6)
            {
                tb_oldPrompt.Visibility = System.Windows.Visibility.Hidden;
                //新密码为空
                if (newPwd1 == "")
                {
                    tb_newPrompt.Visibility = System.Windows.Visibility.Visible;
                    tb_newPrompt.Text = "新密码不能为空";
                }
                else if (newPwd1.Length < 6)
                {
                    //不符合长度
                    tb_newPrompt.Visibility = System.Windows.Visibility.Visible;
                    tb_newPrompt.Text = "新密码输入长度不符合，请重新输入！";
                    tb_newPwd1.Password = "";
                }
            }
            else if (newPwd1 != newPwd2)
            {
                // On a mismatch only the confirmation box is cleared; the first new password stays
                // for another try.
                tb_newPrompt.Visibility = System.Windows.Visibility.Hidden;
                tb_newPrompt1.Visibility = System.Windows.Visibility.Visible;
                tb_newPrompt1.Text = "两次输入密码不一致，请重新输入！";
                tb_newPwd2.Password = "";
            }
            else
            {
                try
                {
                    // All three boxes are cleared whether or not the server accepts the change.
                    // The prompt texts are cleared only on success.
                    if (SeltaLix.getInstance().alertPassword(oldPwd, newPwd1))
                    {
                        BraveTra.Engine.UIUtils.AlertMsg("密码修改成功！", 3000, 0, "", 0, true);
                        tb_oldPrompt.Text = tb_newPrompt.Text = tb_newPrompt1.Text = "";
                    }
                    else
                    {
                        BraveTra.Engine.UIUtils.AlertMsg("密码修改失败！", 3000, 0, "", 0, true);
                    }
                    tb_oldPwd.Password = "";
                    tb_newPwd1.Password = "";
                    tb_newPwd2.Password = "";
                }
                catch (Exception ex)
                {
                    // On an exception only the old password box is cleared.
                    BraveTra.Engine.UIUtils.AlertMsg(ex.Message, 3000, 0, "", 0, true);
                    tb_oldPwd.Password = "";
                }
            }
        }

        /// <summary>
        /// Typing in the certificate number box is refused under the same profile check as
        /// bt_upLoadFile_Click. The typed text is wiped and the base info tab is selected.
        /// </summary>
        private void tb_doctorID_KeyUp_1(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (string.IsNullOrEmpty(Doctor.getInstance().doctorName) || string.IsNullOrEmpty(Doctor.getInstance().doctorTile)
                || string.IsNullOrEmpty(Doctor.getInstance().departmentName) || string.IsNullOrEmpty(Doctor.getInstance().hospitalName))
            {//医生医生 职业 所在科室 医院为空的时候，无法上传认证图片。
                BraveTra.Engine.UIUtils.AlertMsg("请先填写资料", 3000, 0, "", 0, true);
                ti_baseInfo.IsSelected = true;
                tb_doctorID.Text = "";
            }
        }

        /// <summary>
        /// Each delete handler empties one slot. It hides the slot's delete button, removes the
        /// preview and resets the matching certifyImage field, so the next upload fills that slot
        /// first if no earlier slot is empty.
        /// </summary>
        private void b_delete_Click(object sender, RoutedEventArgs e)
        {
            b_delete.Visibility = System.Windows.Visibility.Hidden;
            i_workPhoto.Source = null;
            certifyImage1 = "";
            bt_upLoadFile.Content = "上传文件";
        }

        private void b_delete1_Click(object sender, RoutedEventArgs e)
        {
            b_delete1.Visibility = System.Windows.Visibility.Hidden;
            i_doctorVerify.Source = null;
            certifyImage2 = "";
            bt_upLoadFile.Content = "上传文件";
        }

        private void b_delete2_Click(object sender, RoutedEventArgs e)
        {
            b_delete2.Visibility = System.Windows.Visibility.Hidden;
            i_identity.Source = null;
            certifyImage3 = "";
            bt_upLoadFile.Content = "上传文件";
        }

        private void b_delete3_Click(object sender, RoutedEventArgs e)
        {
            b_delete3.Visibility = System.Windows.Visibility.Hidden;
            i_cerity.Source = null;
            certifyImage4 = "";
            bt_upLoadFile.Content = "上传文件";
        }

        /// <summary>
        /// Sends the certification request. It needs at least one uploaded image name and an ID of
        /// 18 or 15 characters that passes its check. On success the upload, ID and submit controls
        /// are locked and the state shows as pending.
        /// </summary>
        private void bt_Submit_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                StringBuilder certifyImages = new StringBuilder();
                // The names are always joined as four comma-separated entries in slot order, with
                // empty slots as empty strings. For example, slots 1 and 3 filled give
                // 'a.jpg,,c.jpg,'.
                if (certifyImage1 != "" || certifyImage2 != "" || certifyImage3 != "" || certifyImage4 != "")
                {
                    certifyImages.Append(certifyImage1 == null ? "" : certifyImage1).Append(",").Append(certifyImage2 == null ? "" : certifyImage2)
                    .Append(",").Append(certifyImage3 == null ? "" : certifyImage3).Append(",").Append(certifyImage4 == null ? "" : certifyImage4);
                }
                else
                {//图片为空
                    BraveTra.Engine.UIUtils.AlertMsg("请上传认证图片！", 2000, 0, "", 0, true);
                    return;
                }
                string certNo = tb_doctorID.Text.Trim();
                // The length picks the validator. Any other length, or a failed check, shows the
                // ID error and sends nothing.
                if ((certNo.Length == 18 && CheckIDCard18(certNo)) || (certNo.Length == 15 && CheckIDCard15(certNo)))
                {
                    // A false result leaves every control as it was and shows no message.
                    bool result = SeltaLix.getInstance().certify(certNo, certifyImages.ToString());
                    if (result)
                    {
                        BraveTra.Engine.UIUtils.AlertMsg("已提交认证", 3000, 0, "", 0, true);
                        bt_Submit.IsEnabled = false;
                        idErrorMsg.Visibility = System.Windows.Visibility.Hidden;
                        tb_doctorID.IsReadOnly = true;
                        bt_upLoadFile.IsEnabled = false;
                        lb_auth.Text = "审核中";
                        lb_auth.Foreground = Brushes.Red;
                    }
                }
                else
                {
                    idErrorMsg.Text = "身份证号码输入不正确";
                    idErrorMsg.Visibility = System.Windows.Visibility.Visible;
                    return;
                }
            }
            catch (Exception e1)
            {
                // Exceptions reuse the ID error text block to show their message.
                idErrorMsg.Text = e1.Message;
                idErrorMsg.Visibility = System.Windows.Visibility.Visible;
                return;
            }
           
        }

        /// <summary>
        /// The four TextChanged handlers for name, title, hospital and department share one
        /// pattern. Each skips when the edited field equals the value stored on the Doctor
        /// singleton or when any of the four fields is empty. Otherwise it sends all four through
        /// FullBaseInfo and, on code "0", copies them into the singleton, so the next event
        /// compares against the new values.
        /// </summary>
        private void lb_name1_TextChanged(object sender, RoutedEventArgs e)
        {
            string userName = lb_name1.Text;

            //如果为空或者名字没有变化
            string hospital = lb_hospital1.Text;
            string dept = lb_dept1.Text;
            string title = lb_title1.Text;

            if (userName == Doctor.getInstance().doctorName || userName == ""
                || hospital=="" || dept=="" || title=="")
                return;

            string province = cb_province.Text + " " + cb_city.Text;


            try
            {
                ReturnJson.codeMsg res = SeltaLix.getInstance().FullBaseInfo(userName, hospital, dept, title);
                if (res == null)
                {
                    BraveTra.Engine.UIUtils.AlertMsg("更新失败", 3000, 0, "", 0, true);
                    return;
                }
                // Only the string code "0" counts as success. Any other code shows the server's
                // message, then errorInfo, then a generic failure text when both are missing.
                if (res.code == "0")
                {
                    BraveTra.Engine.UIUtils.AlertMsg("更新成功", 3000, 0, "", 0, true);

                    Doctor.getInstance().doctorName = userName;
                    Doctor.getInstance().hospitalName = hospital;
                    Doctor.getInstance().departmentName = dept;
                    Doctor.getInstance().doctorTile = title;
                }
                else
                {
                    string msg = res.message == null ? (res.errorInfo == null?"":res.errorInfo): res.message;
                    BraveTra.Engine.UIUtils.AlertMsg(msg == ""?"更新失败": msg, 3000, 0, "", 0, true);
                }
            }
            catch (Exception ex)
            {
                BraveTra.Engine.UIUtils.AlertMsg(ex.Message, 3000, 0, "", 0, true);
            }
        }

        /// <summary>
        /// Follows the lb_name1_TextChanged flow but compares the title. On failure the shown
        /// message may be empty, because this handler has no generic fallback text.
        /// </summary>
        private void lb_title1_TextChanged(object sender, RoutedEventArgs e)
        {
            string title = lb_title1.Text;

            //如果为空或者名字没有变化
            string userName = lb_name1.Text;
            string hospital = lb_hospital1.Text;
            string dept = lb_dept1.Text;
            if (title == Doctor.getInstance().doctorTile || title == ""
                || userName == "" || hospital == "" || dept == "")
                return;

            string province = cb_province.Text + " " + cb_city.Text;

            try
            {
                ReturnJson.codeMsg res = SeltaLix.getInstance().FullBaseInfo(userName, hospital, dept, title);
                if (res == null)
                {
                    BraveTra.Engine.UIUtils.AlertMsg("更新失败", 3000, 0, "", 0, true);
                    return;
                }
                if (res.code == "0")
                {
                    Doctor.getInstance().doctorName = userName;
                    Doctor.getInstance().hospitalName = hospital;
                    Doctor.getInstance().departmentName = dept;
                    Doctor.getInstance().doctorTile = title;
                    BraveTra.Engine.UIUtils.AlertMsg("更新成功", 3000, 0, "", 0, true);
                }
                else
                    BraveTra.Engine.UIUtils.AlertMsg(res.message == null ? (res.errorInfo == null ? "" : res.errorInfo) : res.message, 3000, 0, "", 0, true);
            }
            catch (Exception ex)
            {
                BraveTra.Engine.UIUtils.AlertMsg(ex.Message, 3000, 0, "", 0, true);
            }
        }

        /// <summary>
        /// Follows the same flow but compares the hospital. The text shown in lb_hospital1 is sent,
        /// not its hospitalId.
        /// </summary>
        private void lb_hospital1_TextChanged(object sender, RoutedEventArgs e)
        {
            string hospital = lb_hospital1.Text;

            //如果为空或者名字没有变化
            string userName = lb_name1.Text;
            string dept = lb_dept1.Text;
            string title = lb_title1.Text;

            if (hospital == Doctor.getInstance().hospitalName || userName == ""
                || hospital == "" || dept == "" || title == "")
                return;

            string province = cb_province.Text + " " + cb_city.Text;


            try
            {
                ReturnJson.codeMsg res = SeltaLix.getInstance().FullBaseInfo(userName, hospital, dept, title);
                if (res == null)
                {
                    BraveTra.Engine.UIUtils.AlertMsg("更新失败", 3000, 0, "", 0, true);
                    return;
                }
                if (res.code == "0")
                {
                    Doctor.getInstance().doctorName = userName;
                    Doctor.getInstance().hospitalName = hospital;
                    Doctor.getInstance().departmentName = dept;
                    Doctor.getInstance().doctorTile = title;
                    BraveTra.Engine.UIUtils.AlertMsg("更新成功", 3000, 0, "", 0, true);
                }
                else
                    BraveTra.Engine.UIUtils.AlertMsg(res.message == null ? (res.errorInfo == null ? "" : res.errorInfo) : res.message, 3000, 0, "", 0, true);
            }
            catch (Exception ex)
            {
                BraveTra.Engine.UIUtils.AlertMsg(ex.Message, 3000, 0, "", 0, true);
            }
        }

        /// <summary>
        /// Follows the same flow but compares the department name; the department text is sent, not
        /// its deptId.
        /// </summary>
        private void lb_dept1_TextChanged(object sender, RoutedEventArgs e)
        {
            string dept = lb_dept1.Text;

            //如果为空或者名字没有变化
            string userName = lb_name1.Text;
            string hospital = lb_hospital1.Text;
            string title = lb_title1.Text;

            if (dept == Doctor.getInstance().departmentName || userName == ""
                || hospital == "" || dept == "" || title == "")
                return;

            string province = cb_province.Text + " " + cb_city.Text;


            try
            {
                ReturnJson.codeMsg res = SeltaLix.getInstance().FullBaseInfo(userName, hospital, dept, title);
                if (res == null)
                {
                    BraveTra.Engine.UIUtils.AlertMsg("更新失败", 3000, 0, "", 0, true);
                    return;
                }
                if (res.code == "0")
                {
                    Doctor.getInstance().doctorName = userName;
                    Doctor.getInstance().hospitalName = hospital;
                    Doctor.getInstance().departmentName = dept;
                    Doctor.getInstance().doctorTile = title;
                    BraveTra.Engine.UIUtils.AlertMsg("更新成功", 3000, 0, "", 0, true);
                }
                else
                    BraveTra.Engine.UIUtils.AlertMsg(res.message == null ? (res.errorInfo == null ? "" : res.errorInfo) : res.message, 3000, 0, "", 0, true);
            }
            catch (Exception ex)
            {
                BraveTra.Engine.UIUtils.AlertMsg(ex.Message, 3000, 0, "", 0, true);
            }
        }

        private void ps_select_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

        }


        /// <summary>
        /// Replaces the editable profile inputs with fixed labels. It hides the inputs, relabels
        /// two captions and adds four bold labels to the baseinfo grid. Each call adds four new
        /// labels and removes none.
        /// </summary>
        public void PersonPanel(string name, string hospital, string deparment, string title)
        {
            lb_name1.Visibility = Visibility.Hidden;
            address.Visibility = Visibility.Hidden;
            lb_hospital1.Visibility = Visibility.Hidden;
            lb_dept1.Visibility = Visibility.Hidden;
            tb_title.Visibility = Visibility.Hidden;
            lb_title1.Visibility = Visibility.Hidden;


            tb_address.Text = "所在医院：";
            tb_hospital.Text = "职称：";

            // All four labels share the same font, size, alignment and grey colour (102, 102,
            // 102); only their content differs.
            Label loginName = new Label();
            loginName.FontSize = 28;
            loginName.VerticalAlignment = System.Windows.VerticalAlignment.Center;
            loginName.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
            loginName.Foreground = new SolidColorBrush(Color.FromRgb(102, 102, 102));
            loginName.FontFamily = new FontFamily("SimSun");
            loginName.FontWeight = FontWeights.Bold;
            loginName.Content = name;

            Label labelHospital = new Label();
            labelHospital.FontSize = 28;
            labelHospital.VerticalAlignment = System.Windows.VerticalAlignment.Center;
            labelHospital.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
            labelHospital.Foreground = new SolidColorBrush(Color.FromRgb(102, 102, 102));
            labelHospital.FontFamily = new FontFamily("SimSun");
            labelHospital.FontWeight = FontWeights.Bold;
            labelHospital.Content = hospital;

            Label labelDepartment = new Label();
            labelDepartment.FontSize = 28;
            labelDepartment.VerticalAlignment = System.Windows.VerticalAlignment.Center;
            labelDepartment.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
            labelDepartment.Foreground = new SolidColorBrush(Color.FromRgb(102, 102, 102));
            labelDepartment.FontFamily = new FontFamily("SimSun");
            labelDepartment.FontWeight = FontWeights.Bold;
            labelDepartment.Content = deparment;

            Label labelTitle = new Label();
            labelTitle.FontSize = 28;
            labelTitle.VerticalAlignment = System.Windows.VerticalAlignment.Center;
            labelTitle.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
            labelTitle.Foreground = new SolidColorBrush(Color.FromRgb(102, 102, 102));
            labelTitle.FontFamily = new FontFamily("SimSun");
            labelTitle.FontWeight = FontWeights.Bold;
            labelTitle.Content = title;

            // Row and column are attached properties, so setting them after Add still places each
            // label. The name goes at row 1 column 1, the hospital at row 1 column 3, the title at
            // row 2 column 1 and the department at row 2 column 3.
            baseinfo.Children.Add(loginName);
            Grid.SetRow(loginName, 1);
            Grid.SetColumn(loginName, 1);
            baseinfo.Children.Add(labelHospital);
            Grid.SetRow(labelTitle, 2);
            Grid.SetColumn(labelTitle, 1);
            baseinfo.Children.Add(labelDepartment);
            Grid.SetRow(labelDepartment, 2);
            Grid.SetColumn(labelDepartment, 3);
            baseinfo.Children.Add(labelTitle);
            Grid.SetRow(labelHospital, 1);
            Grid.SetColumn(labelHospital, 3);
        }

        #region 身份证验证
        /// <summary>
        /// 18位身份证号码验证
        /// </summary>
        /// <param name="idNumber">身份证号码</param>
        /// <returns></returns>
        private bool CheckIDCard18(string idNumber)
        {
            // Checks an 18-character ID in four steps: numeric form, a listed two-digit prefix, an
            // eight-digit birth date that parses, and the weighted check character.
            long n = 0;
            // The first 17 characters must parse as a number of at least 10^16, so a leading zero
            // fails. The whole string, with x or X replaced by 0, must also parse, which leaves
            // only the last character free to be x.
            if (long.TryParse(idNumber.Remove(17), out n) == false || n < Math.Pow(10, 16) || long.TryParse(idNumber.Replace('x', '0').Replace('X', '0'), out n) == false)
            {
                return false;//数字验证
            }
            // A list of two-digit prefixes separated by 'x'. The ID's first two characters are
            // digits by now, so IndexOf can only match one whole entry.
            string address = "11x22x35x44x53x12x23x36x45x54x13x31x37x46x61x14x32x41x50x62x15x33x42x51x63x21x34x43x52x64x65x71x81x82x91";
            if (address.IndexOf(idNumber.Remove(2)) == -1)
            {
                return false;//省份验证
            }
            // Characters 7 to 14 become a dashed date; for example, '19900101' turns into
            // '199001-01' and then '1990-01-01' before parsing.
            string birth = idNumber.Substring(6, 8).Insert(6, "-").Insert(4, "-");
            DateTime time = new DateTime();
            if (DateTime.TryParse(birth, out time) == false)
            {
                return false;//生日验证
            }
            string[] arrVarifyCode = ("1,0,x,9,8,7,6,5,4,3,2").Split(',');
            string[] Wi = ("7,9,10,5,8,4,2,1,6,3,7,9,10,5,8,4,2").Split(',');
            char[] Ai = idNumber.Remove(17).ToCharArray();
            int sum = 0;
            // Each of the first 17 digits is multiplied by its weight in Wi and added to sum.
            for (int i = 0; i < 17; i++)
            {
                sum += int.Parse(Wi[i]) * int.Parse(Ai[i].ToString());
            }
            int y = -1;
            // The remainder of sum divided by 11 indexes arrVarifyCode. For example, a sum of 100
            // leaves 1, so the last character must be '0'. The ID's last character is lowercased
            // so that 'X' matches 'x'.
            Math.DivRem(sum, 11, out y);
            if (arrVarifyCode[y] != idNumber.Substring(17, 1).ToLower())
            {
                return false;//校验码验证
            }
            return true;//符合GB11643-1999标准
        }

        /// <summary>
        /// 15位身份证号码验证
        /// </summary>
        /// <param name="idNumber">身份证号码</param>
        /// <returns></returns>
        private bool CheckIDCard15(string idNumber)
        {
            // Checks a 15-character ID. It must be numeric with no leading zero (at least 10^14),
            // start with a listed prefix and carry a six-digit birth date that parses; it has no
            // check character.
            long n = 0;
            if (long.TryParse(idNumber, out n) == false || n < Math.Pow(10, 14))
            {
                return false;//数字验证
            }
            string address = "11x22x35x44x53x12x23x36x45x54x13x31x37x46x61x14x32x41x50x62x15x33x42x51x63x21x34x43x52x64x65x71x81x82x91";
            if (address.IndexOf(idNumber.Remove(2)) == -1)
            {
                return false;//省份验证
            }
            // For example, '900101' becomes '9001-01' and then '90-01-01'; DateTime.TryParse
            // decides how the two-digit year resolves.
            string birth = idNumber.Substring(6, 6).Insert(4, "-").Insert(2, "-");
            DateTime time = new DateTime();
            if (DateTime.TryParse(birth, out time) == false)
            {
                return false;//生日验证
            }
            return true;//符合15位身份证标准
        }
        #endregion

        #region 触摸屏设置
        /// <summary>
        /// Each touch handler opens the on-screen keyboard through Commonality when its input box
        /// is touched.
        /// </summary>
        private void lb_name1_TouchDown(object sender, TouchEventArgs e)
        {
            new BraveTra.Engine.Commonality().OpenTouchKeyBoard();
        }

        private void tb_Skilled_TouchDown(object sender, TouchEventArgs e)
        {
            new BraveTra.Engine.Commonality().OpenTouchKeyBoard();
        }

        private void tb_Introduce_TouchDown(object sender, TouchEventArgs e)
        {
            new BraveTra.Engine.Commonality().OpenTouchKeyBoard();
        }

        private void tb_oldPwd_TouchDown(object sender, TouchEventArgs e)
        {
            new BraveTra.Engine.Commonality().OpenTouchKeyBoard();
        }

        private void tb_newPwd1_TouchDown(object sender, TouchEventArgs e)
        {
            new BraveTra.Engine.Commonality().OpenTouchKeyBoard();
        }

        private void tb_newPwd2_TouchDown(object sender, TouchEventArgs e)
        {
            new BraveTra.Engine.Commonality().OpenTouchKeyBoard();
        }

        private void tb_doctorID_TouchDown(object sender, TouchEventArgs e)
        {
            new BraveTra.Engine.Commonality().OpenTouchKeyBoard();
        }
        #endregion
    }
}
