/*
 * Pairs display text with a value, plus an index, pinyin text, a department name and an integer
 * OPSource, all as plain settable properties with no logic.
 */
namespace BraveTra.Engine.Models
{
    public class Data
    {
        /// <summary>
        /// The int fields here and for OPSource default to 0, so an unset index reads the same as
        /// an explicit 0.
        /// </summary>
        private int _index;
        public int index
        {
            get { return _index; }
            set { _index = value; }
        }
        private string _text;
        public string text
        {
            get { return _text; }
            set { _text = value; }
        }

        private string _value;
        /// <summary>
        /// Inside this setter the identifier value means the setter's implicit parameter, not the
        /// property, so the assignment stores the incoming string.
        /// </summary>
        public string value
        {
            get { return _value; }
            set { _value = value; }
        }

        private string _Pinyin;
        public string Pinyin
        {
            get { return _Pinyin; }
            set { _Pinyin = value; }
        }

        private string _DeptName;
        public string DeptName
        {
            get { return _DeptName; }
            set { _DeptName = value; }
        }

        private int _OPSource;
        public int OPSource
        {
            get { return _OPSource; }
            set { _OPSource = value; }
        }
    }
}
