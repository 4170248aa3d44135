namespace HikPlayer.Delegates
{
    /// <summary>
    /// Represents the method that will handle the PromptMessage event of a RealPlayCtrl class.
    /// </summary>
    /// <param name="msg">Your Message</param>
    public delegate void PromptMessageDelegate(string msg);
}
