/*
 * Toast-style message window. SetData sets the text and its colour, sizes the window, centres it
 * horizontally in the top view, and starts a System.Timers.Timer that hides the window after the
 * given time. That timer fires on a thread-pool thread, so the hide is sent back through the
 * window's Dispatcher. ShowShowMsg and HideShowMsg toggle visibility and the IsHide flag, and
 * IsClosed stops the window from being shown after it has closed.
 */
namespace BraveTra.Engine
{
    using System;
    using System.Windows;
    using System.Windows.Media;
    using System.Timers;
    using System.Windows.Threading;

    public partial class ShowMsg : Window
    {
        Timer timer;
        public bool IsHide { get; set; }

        public bool IsClosed { get; set; }
        public ShowMsg()
        {
            InitializeComponent();
            Closed += ((sender, args) =>
            {
                IsClosed = true;
            });
        }
        public void SetData(string msg,int time = 3000,int top = 0,string textColor = "White",int width = 0)
        {                  
            // A top of 0 places the window's top edge at half the top view's height; for example,
            // TopViewH 800 gives Top 400.
            if (top == 0) top = RuntimeInfo.TopViewH / 2;

            try
            {
                if (string.IsNullOrEmpty(msg))
                {
                    labContent.Text = "";
                }
                else
                {
                    Color color = new Color();
                    labContent.Text = msg;
                    // Only "Black" and "White" are matched; any other value, including the empty
                    // string that UIUtils passes by default, gives opaque RGB(1,189,251).
                    switch (textColor)
                    {
                        case "Black":
                            color.A = 255;
                            color.R = 0;
                            color.G = 0;
                            color.B = 0;                            
                            break;
                        case "White":
                            color.A = 255;
                            color.R = 255;
                            color.G = 255;
                            color.B = 255;                            
                            break;
                        default:
                            color.A = 255;
                            color.R = 1;
                            color.G = 189;
                            color.B = 251;                       
                            break;
                    }
                    labContent.Foreground = new SolidColorBrush(color);
                }

                var phWidth = RuntimeInfo.TopViewW;
                if (width > 0)
                {
                    Left = (phWidth - width) / 2;
                    Width = width;
                }
                else
                {
                    // Without an explicit width, the size comes from the message length. With
                    // length 10, font size 20 and a view 1000 wide, Width is 10*20 = 200 and Left
                    // is (1000 - 10*10)/2 = 450.
                    var length = CommonUtils.GetLength(msg);

                    Width = length * labContent.FontSize;
                    Left = (phWidth - length * (labContent.FontSize / 2)) / 2;
                }

            }
            catch
            {

            }
            // Top is left unchanged only when top is still 0, which happens when TopViewH/2 is 0.
            if (top != 0) Top = top;
            // Stopping the previous timer keeps an earlier SetData call from hiding the window
            // before the new time runs out.
            if (timer != null) timer.Stop();
            timer = new Timer(time);
            timer.Elapsed += new System.Timers.ElapsedEventHandler(timer_Elapsed);
            timer.Start();
        }



        /// <summary>
        /// Stopping the timer makes it fire only once. Elapsed runs off the UI thread, so Hide is
        /// invoked through the Dispatcher.
        /// </summary>
        void timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            ((Timer)sender).Stop();
            this.Dispatcher.Invoke(DispatcherPriority.Normal, new Action(() =>
            {
                Hide();
            }));

        }
        /// <summary>
        /// The window hides at once, while IsHide stays true for 300 ms more.
        /// </summary>
        public void HideShowMsg()
        {
            BraveTraTimer.SetTimeOut(() =>
            {
                IsHide = false;
            }, 300);
            this.Hide();
        }
        public void ShowShowMsg()
        {
            IsHide = true;
            // Show is skipped once the window has closed, because a closed window cannot be shown
            // again.
            if(!IsClosed)this.Show();
        }
    }
}
