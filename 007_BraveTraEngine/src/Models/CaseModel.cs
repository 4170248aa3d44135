/*
 * Holds one case's identifiers, patient name, sex, age, order number and online status as strings.
 * Only CaseSex does any work: its getter turns the stored sex code into a display label.
 */
namespace BraveTra.Engine.Models
{
    public class CaseModel
    {
        public string EHR_ID { get; set; }

        public string Name { get; set; }

        public string CaseID { get; set; }

        public string CaseName { get; set; }

        private string _caseSex;
        public string CaseSex {
            // A stored "1" reads back as 男 and "2" as 女; any other value, including null, is
            // returned unchanged.
            get {
                if (_caseSex == "1")
                    return "男";
                else if (_caseSex == "2")
                    return "女";
                else return _caseSex;
            }
            set
            {
                _caseSex = value;
            }
        }
       
        /// <summary>
        /// A public field, not a property like the other members.
        /// </summary>
        public string CaseAge;
        
        public string OrderNo { get; set; }

        public string OnLineStatus { get; set; }

    }
}
