namespace HikPlayer.Enumrators
{
    /// <summary>
    /// Used to specify multiple realplay mode.
    /// </summary>
    public enum DisplayMode
    {
        //
        // 摘要:
        //     Fill the whole canvas.
        FillCanvas = 0,
        //
        // 摘要:
        //     Fill the whole canvas with four small area.
        OneBigThreeSmall = 1,
        //
        // 摘要:
        //     Fill the whole canvas with four same size area.
        FourSameSize = 2,
    }
}
