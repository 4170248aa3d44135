namespace HikPlayer.Enumrators
{
    /// <summary>
    /// Indicated a position in a canvas.
    /// </summary>
    public enum RelativePosition
    {
        //
        // 摘要:
        //     Left Top.
        LeftTop = 0,
        //
        // 摘要:
        //     Top.
        Top = 1,
        //
        // 摘要:
        //     Right Top.
        RightTop = 2,
        //
        // 摘要:
        //     Left.
        Left = 3,
        //
        // 摘要:
        //     Center.
        Center = 4,
        //
        // 摘要:
        //     Right.
        Right = 5,
        //
        // 摘要:
        //     Left Bottom.
        LeftBottom = 6,
        //
        // 摘要:
        //     Bottom
        Bottom = 7,
        //
        // 摘要:
        //     Right Bottom.
        RightBottom = 8,
    }
}
