using HikPlayer.Enumrators;

namespace HikPlayer.Delegates
{
    /// <summary>
    /// Represents the method that will handle the PtzControl event of a RealPlayCtrl class.
    /// </summary>
    /// <param name="action">You action</param>
    /// <param name="speed">PTZ speed. Range [1-PTZMaxSpeed]</param>
    public delegate void PtzActionDelegate(PtzAction action, uint speed = 1);
}
