/*
 * One slot row in a visit template. time and count read and write two text boxes directly, and id
 * is the template number that onDelete passes out. Clicking delete raises onDelete only when a
 * handler is attached, and the row does not remove itself.
 */
using System.Windows;
using System.Windows.Controls;

namespace SydaRa.UI.Doc
{
    /// <summary>
    /// 出诊模板中的一个时段：时间、人数和删除按钮
    /// </summary>
    public partial class WorkBorder : UserControl
    {
        public delegate void DeleteHandler(string id);

        /// <summary>
        /// 点击删除时触发，参数为模板编号
        /// </summary>
        public event DeleteHandler onDelete;

        public string id;

        public WorkBorder()
        {
            InitializeComponent();
        }

        public string time
        {
            get { return tb_time.Text; }
            set { tb_time.Text = value; }
        }

        public string count
        {
            get { return tb_count.Text; }
            set { tb_count.Text = value; }
        }

        private void bt_delete_Click(object sender, RoutedEventArgs e)
        {
            if (onDelete != null)
                onDelete(id);
        }
    }
}
