namespace HikPlayer.Enumrators
{
    /// <summary>
    /// Indicate how to control a PTZ.
    /// </summary>
    public enum PtzAction : uint
    {
        //
        // 摘要:
        //     Start control a PTZ, after you ptz movement you must call this function again
        //     in order to let the PTZ to stopping.
        Start = 0,
        //
        // 摘要:
        //     Stop a movement for a PTZ.
        Stop = 1,
    }
}
