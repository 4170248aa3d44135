namespace HikPlayer.Enumrators
{
    /// <summary>
    /// Indicate an error source.
    /// </summary>
    public enum ErrorType
    {
        //
        // 摘要:
        //     Indicate an error was produced by the media SDK.
        Sdk = 0,
        //
        // 摘要:
        //     Indicate an error was produced by the play of rtsp stream.
        PlayM4 = 1,
    }
}
