/*
 * Centered delete-warning window whose cancel button simply closes it.
 */
using System.Windows;
using System.Windows.Controls;

namespace SydaRa.UI
{
    /// <summary>
    /// Interaction logic for DeleteWarn.xaml
    /// </summary>
    public partial class DeleteWarn : Window
    {
        public DeleteWarn()
        {
            InitializeComponent();
            WindowStartupLocation =WindowStartupLocation.CenterScreen;
        }
        private void cancel_assure_Click(object sender,RoutedEventArgs e)
        {
            Close();
        }
    }
}
