/*
 * Code-behind for a WPF window that does nothing beyond loading its XAML-defined content in the
 * constructor.
 */
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media.Animation;

namespace BraveTra.Engine
{
    public partial class SessionWnd : Window
    {
        public SessionWnd()
        {
            this.InitializeComponent();
        }

    }
}
