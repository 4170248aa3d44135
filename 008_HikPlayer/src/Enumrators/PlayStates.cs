namespace HikPlayer.Enumrators
{
    /// <summary>
    /// Indicate the play status.
    /// </summary>
    public enum PlayStates
    {
        //
        // 摘要:
        //     Indicate a normal playing.
        Playing = 0,
        //
        // 摘要:
        //     Indicate a stop playing.
        Stoped = 1,
        //
        // 摘要:
        //     Indicate a paused playing.
        Paused = 2,
    }
}
