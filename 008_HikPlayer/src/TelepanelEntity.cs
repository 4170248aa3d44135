using Multimedia;

namespace HikPlayer
{
    /// <summary>
    /// One Telebar entry: the doctor panel, the peer it belongs to and the voice link to that peer.
    /// </summary>
    public class TelepanelEntity
    {
        public string userId;
        public string ip;
        public string vedioIp;
        public bool isOpenVoice;
        public bool isApply;
        public Telepanel telePanel;
        public MicrophoneConnector microphone = new MicrophoneConnector();
    }
}
