/*
 * Full-screen overlay window placed at the top-left of the primary screen. IsClosed records that
 * the window has been closed so it is not shown again, and IsHide is set on show and cleared 300
 * ms after hide.
 */
namespace BraveTra.Engine
{
    using log4net;
    using System.Windows;

    public partial class Loading : Window
    {
        private ILog _log;

        public bool IsHide { get; set; }

        public bool IsClosed { get; set; }
        public Loading()
        {
            _log = LogManager.GetLogger(typeof(Window));
            InitializeComponent();

            // Together with the manual startup location, setting the size to the primary screen
            // and the position to 0,0 makes the window cover that whole screen.
            this.Width = SystemParameters.PrimaryScreenWidth;
            this.Top = 0;
            this.Left = 0;
            this.Height = SystemParameters.PrimaryScreenHeight;
	  		WindowStartupLocation = WindowStartupLocation.Manual;
            this.Closed += ((sender, args) =>
            {
                IsClosed = true;
            });
        }
        public void HideLoading()
        {
            // The window hides at once, but IsHide stays true for another 300 ms before the timer
            // clears it.
            BraveTraTimer.SetTimeOut(() =>
            {
                IsHide = false;
            }, 300);
            this.Hide();
        }
        public void ShowLoading()
        {
            try
            {
                IsHide = true;
                // A closed WPF window cannot be shown again, so Show is skipped once Closed has
                // fired; any other exception from Show is swallowed.
                if(!IsClosed)this.Show();
            }
            catch
            {
            }
        }
    }
}
