/*
 * Checks that PAT.GetPatientEntityList turns each department-patient record into one PatientEntity
 * with its fields copied or translated, and that an empty input yields an empty list.
 */
using System.Collections.Generic;
using BraveTra.Engine;
using BraveTra.Engine.Ser_GetINDeptPatient;
using Xunit;

namespace BraveTra.Tests.Services
{
    public class PATTests
    {
        [Fact]
        public void MapsDepartmentPatientRecordsToPatientEntities()
        {
            var rec = new PROC_OR_GETINDEPTPATIENT_ResponseRecord
            {
                NAME = "王五", SEX = "1", INSNO = "ZY001", INSTATE = "0", DEPTCODE = "D1", BEDNO = "12",
                FABO = "A", CLINICDIAGNOSE = "肺炎", HOUSEDOCNAME = "李医生", WARDNO = "W3", PERSIONID = "P9"
            };
            // The records are passed in directly; no network setup exists in this test.
            List<PatientEntity> list = new PAT().GetPatientEntityList(new List<PROC_OR_GETINDEPTPATIENT_ResponseRecord> { rec });

            PatientEntity pe = Assert.Single(list);
            Assert.Equal("王五", pe.Name);
            // The sex code "1" is translated to the text "男" rather than copied.
            Assert.Equal("男", pe.Sex);
            Assert.Equal("ZY001", pe.HospitalNumber);
            // INSNO fills two properties, HospitalNumber and FID.
            Assert.Equal("ZY001", pe.FID);
            // INSTATE lands in Status; BEDNO, FABO, WARDNO and PERSIONID map to BedNumber,
            // BloodType, WardNO and PERSIONID.
            Assert.Equal("0", pe.Status);
            Assert.Equal("12", pe.BedNumber);
            Assert.Equal("A", pe.BloodType);
            Assert.Equal("肺炎", pe.CLINIC_DIAGNOSE);
            Assert.Equal("李医生", pe.HOUSE_DOC_NAME);
            Assert.Equal("W3", pe.WardNO);
            Assert.Equal("P9", pe.PERSIONID);
            // An empty answer gives an empty list, not null, and calls no service.
            Assert.Empty(new PAT().GetPatientEntityList(new List<PROC_OR_GETINDEPTPATIENT_ResponseRecord>()));
        }
    }
}
