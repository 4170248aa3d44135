// Stand-in for MahApps.Metro's MetroWindow (outside library, not served here): a plain WPF window.
namespace MahApps.Metro.Controls
{
    public class MetroWindow : System.Windows.Window
    {
    }
}
