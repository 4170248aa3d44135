namespace BraveTra.Controls
{
    /// <summary>BraveTra 控件命名空间（006 MainMenu.xaml 以 xmlns:bravetra 映射到本程序集）。
    /// 页面没有使用其中的控件；此类只让该命名空间存在于程序集里。
    /// </summary>
    public static class NamespaceDoc
    {
    }
}
