using System;
using System.Collections.Generic;
using System.IO;
using BraveTra.Engine;
using BraveTra.Engine.Ser_GetExam;
using Plugin.BraveTra.SingleDisease.DataShow;
using Xunit;

namespace BraveTra.Tests.Plugins
{
    [Collection("Plugin data")]
    public class ParsePACSTests
    {
        private static readonly string Script = AppDomain.CurrentDomain.BaseDirectory + "htmlSrc/main/singerDesease/ShowModel/Scripts/checkdata.js";

        public ParsePACSTests()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Script));
            PatientRuntimeInfo.PEntity = new PatientEntity { HospitalNumber = "P1", Name = "李四", FID = "F1", Sex = "女", Age = "40" };
            AppCache.SetCache("P1_Study", "0");
        }

        private static PROC_OR_GETEHRCOMMEXAM_ResponseRecord Exam(string id, string modality, string desc)
        {
            return new PROC_OR_GETEHRCOMMEXAM_ResponseRecord { FEXAMID = id, FEXAM_MODALITY = modality, FEXAM_PART = "胸部", FIMAGE_DESC = desc };
        }

        private static string Parse(string cdaName, params PROC_OR_GETEHRCOMMEXAM_ResponseRecord[] exams)
        {
            AppCache.SetCache("View_StudyData", new List<PROC_OR_GETEHRCOMMEXAM_ResponseRecord>(exams));
            var module = new Module { Class = "PACS", CdaName = cdaName };
            module.Content.Add(new CContent { Name = "部位", Note = "CheckPart" });
            module.Content.Add(new CContent { Name = "所见", Note = "ImageLook" });
            module.Content.Add(new CContent { Name = "性别", Note = "Sex" });
            module.Content.Add(new CContent { Name = "无", Note = "NoSuchField" });
            Assert.True(new parsePACS("F1", new List<Module> { module, new Module { Class = "LIS", CdaName = "CT" } }).parse());
            return File.ReadAllText(Script);
        }

        [Fact]
        public void TurnsTheCachedExamsIntoPageData()
        {
            string js = Parse("CT", Exam("E1", "CT", "右肺'结节'"));
            Assert.Equal("var PacsData=[{\"Path\":[],\"Descripte\":[{\"Name\":\"部位\",\"Note\":\"胸部\"},{\"Name\":\"所见\",\"Note\":\"右肺’结节’\"},{\"Name\":\"性别\",\"Note\":\"女\"}]}];", js);
        }

        [Fact]
        public void ModalityGroupsPickTheirExams()
        {
            var exams = new[] { Exam("E1", "CT", "a"), Exam("E2", "MR", "b"), Exam("E3", "NM", "c"), Exam("E4", "XA", "d"), Exam("E5", "US", "e") };
            Assert.Equal(2, Count(Parse("CT", exams)));      // CT, NM
            Assert.Equal(2, Count(Parse("ThreeD", exams)));  // CT, MR
            Assert.Equal(1, Count(Parse("DSA", exams)));     // XA
            Assert.Equal(1, Count(Parse("US", exams)));
            Assert.Equal(5, Count(Parse("Other", exams)));   // no filter
        }

        [Fact]
        public void AnExamWithoutImageDescriptionStillShows()
        {
            string js = Parse("CT", Exam("E1", "CT", null));
            Assert.Contains("{\"Name\":\"部位\",\"Note\":\"胸部\"}", js);
            Assert.DoesNotContain("所见", js);
        }

        [Fact]
        public void NoStudyDataWhileTheListIsLoading()
        {
            AppCache.SetCache("P1_Study", "-1");
            Assert.Equal("var PacsData=[];", Parse("CT", Exam("E1", "CT", "a")));
        }

        private static int Count(string js)
        {
            return js.Split(new[] { "\"Path\"" }, StringSplitOptions.None).Length - 1;
        }
    }
}
