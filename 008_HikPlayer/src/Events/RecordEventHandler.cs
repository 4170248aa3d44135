namespace HikPlayer.Events
{
    /// <summary>
    /// Represents the method that will handle the Records event of a Voice Talk and RealPlay.
    /// </summary>
    /// <param name="sender">The sender is a RealPlayCtrl or PlaybackCtrl</param>
    /// <param name="e">Records information</param>
    public delegate void RecordEventHandler(object sender, RecordEventArgs e);
}
