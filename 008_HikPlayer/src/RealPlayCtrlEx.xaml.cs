using System.Windows.Controls;

namespace HikPlayer
{
    /// <summary>
    /// A feed with a 30-pixel caption line (OrName) above it, as RealPlayGrid lays out its tiles.
    /// </summary>
    public partial class RealPlayCtrlEx : UserControl
    {
        public RealPlayCtrlEx()
        {
            InitializeComponent();
        }
    }
}
