using System.Windows;

namespace SydaRa
{
    public partial class App : Application
    {
    }
}
