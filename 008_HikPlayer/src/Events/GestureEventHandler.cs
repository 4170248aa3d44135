namespace HikPlayer.Events
{
    /// <summary>
    /// Represents the method that will handle the Gesture event.
    /// </summary>
    /// <param name="sender">The event source</param>
    /// <param name="e">HikPlayer.Events.GestureEventArgs</param>
    public delegate void GestureEventHandler(object sender, GestureEventArgs e);
}
