/*
 * String command codes, kept as constants.
 */
namespace HikPlayer
{
    public class TelebarEnum
    {
        public const string STARTVEDIO = "1001";
        public const string STOPVEDIO = "1002";
        public const string STARTVOICE = "1011";
        public const string STOPVOICE = "1012";
        public const string OPENVEIDO = "1021";
    }
}
