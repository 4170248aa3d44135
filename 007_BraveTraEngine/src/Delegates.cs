/*
 * Declares callback signatures used across the engine, in three namespaces. The three marked Cdecl
 * can be handed to native code as function pointers, and the rest are plain managed callbacks.
 */
namespace BraveTra.Engine
{
    using System.Runtime.InteropServices;

    public delegate void CopySpeed(string patientID, double speed);

    public delegate bool EqualsComparer<T>(T x, T y);

    public delegate void ExecuteJavascript(string sta, string patientinfo);

    public delegate void ExecuteJavascriptAll(string obj);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void Show3dModule();

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void ShowReoport();

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void StartMoveCallBack(int a, int b, int c, int d);

    public delegate void StopRecord();
}

namespace BraveTra.Engine.Models
{
    using System.Windows;

    public delegate void RouteEvent(object obj, RoutedEventArgs arg);
}

namespace BraveTra.Engine.P2P
{
    /// <summary>
    /// The ip parameter defaults to an empty string, so callers may pass only the message.
    /// </summary>
    public delegate void ShowPrompt(string msg, string ip = "");
}
