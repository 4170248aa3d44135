/*
 * Mirrors MeetingModel's shape, but VcrID and index are ints, and CaseList holds PatientEntity
 * items instead of CaseModel. It has no consultId or Type members.
 */
using System.Collections.Generic;

namespace BraveTra.Engine.Models
{
    public class MeetingModelPatient
    {
        public string IsHoster { get; set; }

        /// <summary>
        /// An int, so an unset value reads 0.
        /// </summary>
        public int VcrID { get; set; }

        public string ConsultTime { get; set; }

        public string RequstDeptID { get; set; }

        public string RequstDeptName { get; set; }

        public string RequstIP { get; set; }

        public string Status { get; set; }

        public int AttendingNumber { get; set; }

        public int AppliedNumber { get; set; }

        public int AttendedNumber { get; set; }

        public List<DeptModel> DeptList { get; set; }

        /// <summary>
        /// Items are PatientEntity, not CaseModel.
        /// </summary>
        public List<PatientEntity> CaseList { get; set; }

        public int index { get; set; }
    }
}
