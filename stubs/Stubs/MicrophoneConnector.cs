// Stand-in for the microphone connector of the outside multimedia library the video meeting uses
// (not served here; its type name is not in the code, 004 View.xaml.cs names a multimediaManager beside ESBasic).
// Only the members 008 Telebar calls: it records the link state and owner, it carries no sound.
namespace Multimedia
{
    public class MicrophoneConnector
    {
        public bool Connected { get; private set; }

        public string OwnerID { get; private set; }

        public void BeginConnect(string ownerId)
        {
            OwnerID = ownerId;
            Connected = true;
        }

        public void Disconnect()
        {
            Connected = false;
        }
    }
}
