/*
 * Stores the bar's hidden text and window position per user through .NET application settings;
 * WinLocation defaults to "0, 0", while WinText declares no default.
 */
using System.Configuration;
using System.Windows;

namespace HikPlayer
{
    public class WindowApplicationSettings : ApplicationSettingsBase
    {
        [UserScopedSettingAttribute]
        public string WinText
        {
            get { return (string)this["WinText"]; }
            set { this["WinText"] = value; }
        }
        [UserScopedSettingAttribute]
        [DefaultSettingValueAttribute("0, 0")]
        public Point WinLocation
        {
            get { return (Point)this["WinLocation"]; }
            set { this["WinLocation"] = value; }

        }
    }
}
