/*
 * A plain mutable record with no behaviour: seventeen string properties and one bool, all public
 * get/set, so any parsing, validation or defaulting happens in whatever code fills or reads it.
 */
namespace BraveTra.Engine
{
    public class HistoryVideoPathModel
    {

        public string FVIDEOID { get; set; }
        public string FIN_SNO { get; set; }
        public string FOPID { get; set; }
        public string FOPNAME { get; set; }
        public string FOPDATE { get; set; }
        public string FORID { get; set; }
        public string FORNAME { get; set; }
        public string FLOCALPATH { get; set; }
        public string FVIDEONAME { get; set; }
        public string FVIDEOSIZE { get; set; }
        public string FMEDIAIP { get; set; }
        public string FMEDIAPATH { get; set; }
        public string FSTARTTIME { get; set; }
        public string FENDTIME { get; set; }
        public string FCOSTTIME { get; set; }
        public string FTIMES { get; set; }
        public string FPROTOL { get; set; }
        /// <summary>
        /// The only non-string member; it stays false until a caller sets it.
        /// </summary>
        public bool DownLoadStatus { get; set; }
    }
}
