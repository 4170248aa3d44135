/*
 * A modal dialog box with OK and Cancel buttons, sized from the global width and height. The
 * constructor wires the caller's save and cancel handlers, and each button hides the box before
 * raising its handler.
 */
using System.Windows;
using BraveTra.Engine;

namespace Plugin.BraveTra.SingleDisease.EditDoc
{
    /// <summary>
    /// ShowBox.xaml 的交互逻辑
    /// </summary>
    public partial class ShowBox : Window
    {
        public event RoutedEventHandler ClickEventOk;
        public event RoutedEventHandler ClickEventCancel;
        public bool IsHide { get; set; }
        public bool IsClosed { get; set; }

        public ShowBox(RoutedEventHandler onSave, RoutedEventHandler onCancel)
        {
            InitializeComponent();
            this.Width = GlobalVaraManager.GlobalWidth;
            this.Height = GlobalVaraManager.GlobalHeight;
            this.ClickEventOk += onSave;
            this.ClickEventCancel += onCancel;
            // Once the window is closed it cannot be shown again, so this flag lets ShowShowBox
            // skip the ShowDialog call.
            this.Closed += (s, args) =>
            {
                IsClosed = true;
            };
        }

        public void ShowShowBox()
        {
            IsHide = true;
            // ShowDialog blocks until the modal dialog ends.
            if (!IsClosed)
                this.ShowDialog();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            this.Hide();
            if (ClickEventOk != null)
            {
                // Handlers get a null sender and null args, so subscribers must not rely on
                // either.
                ClickEventOk(null, null);
            }
        }

        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            this.Hide();
            if (ClickEventCancel != null)
            {
                ClickEventCancel(null, null);
            }
        }
    }
}
