using System;
using System.Collections.Generic;
using System.IO;
using BraveTra.Engine;
using BraveTra.Engine.Ser_EMR_GetALL;
using Plugin.BraveTra.SingleDisease.DataShow;
using Xunit;

namespace BraveTra.Tests.Plugins
{
    [Collection("Plugin data")]
    public class ModelParserTests
    {
        private static readonly string Scripts = AppDomain.CurrentDomain.BaseDirectory + "htmlSrc/main/singerDesease/ShowModel/Scripts/";

        public ModelParserTests()
        {
            Directory.CreateDirectory(Scripts);
            PatientRuntimeInfo.PEntity = new PatientEntity { HospitalNumber = "M1", Name = "王五", FID = "F9" };
        }

        private static List<Module> Modules(string cls, string cdaName, string note)
        {
            var module = new Module { Class = cls, CdaName = cdaName };
            module.Content.Add(new CContent { Name = "标题", Note = note });
            return new List<Module> { module };
        }

        [Fact]
        public void LaboratoryPicksTheNamedTestFromTheLabCache()
        {
            AppCache.SetCache("M1_Laboratory", "[{Group:\"血常规\",Data:[{\"TestName\":\"血常规\",\"ReportDate\":\"2020-01-02\"}]},{Group:\"肝功\",Data:[{\"TestName\":\"肝功\",\"ReportDate\":\"2020-03-04\"}]}]");
            Assert.True(new parseLaboratory("F9", Modules("LIS", "肝功", "ReportDate")).parse());
            Assert.Equal("var LabData=[{\"Path\":[],\"Descripte\":[{\"Name\":\"标题\",\"Note\":\"2020-03-04\"}]}];", File.ReadAllText(Scripts + "labdata.js"));
            AppCache.SetCache("M1_Laboratory", "-1");
            Assert.False(new parseLaboratory("F9", Modules("LIS", "肝功", "ReportDate")).parse());
        }

        [Fact]
        public void EmrPicksRecordsOfTheDocumentType()
        {
            AppCache.SetCache("M1EMR", new proc_emr_get_all_Response(new[]
            {
                new proc_emr_get_all_ResponseRecord { CDATYPE = "3013001", FCHIEF_COMPLAINT = "咳嗽" },
                new proc_emr_get_all_ResponseRecord { CDATYPE = "3013003", FCHIEF_COMPLAINT = "发热" }
            }));
            Assert.True(new parseEMR("F9", Modules("EMR", "3013003", "FCHIEF_COMPLAINT")).parse());
            Assert.Equal("var EmrData=[{\"Path\":[],\"Descripte\":[{\"Name\":\"标题\",\"Note\":\"发热\"}]}];", File.ReadAllText(Scripts + "emrdata.js"));
        }
    }
}
