namespace HikPlayer.Events
{
    /// <summary>
    /// Event data of RecordEventHandler.
    /// </summary>
    public class RecordEventArgs : System.EventArgs
    {
    }
}
