/*
 * Holds one examination record as plain text values, with no validation, parsing or behaviour of
 * its own, so ages, dates and statuses stay in whatever format the caller stores.
 */
using System;

namespace BraveTra.Engine
{
    /// <summary>
    /// Marked serializable so the runtime's field-based serializers copy the whole record,
    /// including _sex and the hidden backing fields of the auto-properties.
    /// </summary>
    [Serializable]
    public class CheckModel
    {

        public string ExamID { get; set; }

        public string Name { get; set; }

        private string _sex;
        /// <summary>
        /// The explicit backing field adds no conversion: the value read back is exactly the string
        /// assigned.
        /// </summary>
        public string Sex
        {
            get { return _sex; }
            set { 
                _sex = value;
            }
        }

        public string Age { get; set; }

        public string ApplyDept { get; set; }

        public string CheckPart { get; set; }

        public string CheckWay { get; set; }

        public string ImageLook { get; set; }

        public string ChechConclusions { get; set; }

        public string ModalityType { get; set; }

        public string CheckResult { get; set; }

        public string CheckDate { get; set; }


        public string ReportDoctor { get; set; }

        public string ReportDate { get; set; }

        public string AuditDoctor { get; set; }

        public string AuditDate { get; set; }

        public string Status { get; set; }

        public string HospitalNumber { get; set; }

        public string Type { get; set; }
         

    }
}
