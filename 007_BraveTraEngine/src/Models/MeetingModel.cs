/*
 * Carries one consultation meeting: host flag, time, requesting department and IP, status, three
 * attendance counts, and lists of departments and cases. It is plain data with no logic.
 */
using System;
using System.Collections.Generic;

namespace BraveTra.Engine.Models
{
    public class MeetingModel
    {
        /// <summary>
        /// A public field rather than a property, as is Type.
        /// </summary>
        public string consultId;

        public string IsHoster { get; set; }

        public string VcrID { get; set; }

        public string ConsultTime { get; set; }

        public string RequstDeptID { get; set; }

        public string RequstDeptName { get; set; }

        public string RequstIP { get; set; }

        public string Status { get; set; }

        public int AttendingNumber { get; set; }

        public int AppliedNumber { get; set; }

        public int AttendedNumber { get; set; }

        public List<DeptModel> DeptList { get; set; }

        public List<CaseModel> CaseList { get; set; }

        /// <summary>
        /// Kept as a string here.
        /// </summary>
        public string index { get; set; }

        /// <summary>
        /// Reads 0 unless set.
        /// </summary>
        public int Type = 0;
    }
}
