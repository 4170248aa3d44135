/*
 * Startup moves the working directory to the program folder before log4net reads its configuration
 * from the application config, and only then lets WPF continue starting.
 */
using System;
using System.Windows;

namespace SydaRa
{
    public partial class App : Application
    {
        /// <summary>
        /// app.config、HistoryUsage.dat等按工作目录读取，所以工作目录设为程序所在目录
        /// </summary>
        protected override void OnStartup(StartupEventArgs e)
        {
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            log4net.Config.XmlConfigurator.Configure();
            base.OnStartup(e);
        }
    }
}
