/*
 * Tests GetAllDatas.writeData, which builds alldata.js for the editor from
 * PatientRuntimeInfo.PEntity and from AppCache entries named by the patient's hospital number. It
 * is expected to return 0 and write the cached lab JSON, an empty pacsData array and the patient
 * name. When the Study entry is -1, it is expected to return -1 and write nothing.
 */
using System;
using System.IO;
using BraveTra.Engine;
using Plugin.BraveTra.SingleDisease.EditDoc;
using Xunit;

namespace BraveTra.Tests.Plugins
{
    public class GetAllDatasTests
    {
        private static readonly string Script = AppDomain.CurrentDomain.BaseDirectory + "htmlSrc/main/singerDesease/EditDoc/Scripts/alldata.js";

        public GetAllDatasTests()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Script));
        }

        [Fact]
        public void WritesTheCachedPatientDataForTheEditor()
        {
            PatientRuntimeInfo.PEntity = new PatientEntity { HospitalNumber = "H7", Name = "张三" };
            AppCache.RemoveCache("View_StudyData");
            AppCache.SetCache("H7_Laboratory", "[{Group:\"血常规\",Data:[]}]");
            Assert.Equal(0, new GetAllDatas().writeData());
            string js = File.ReadAllText(Script);
            Assert.Contains("var lisData=[{Group:\"血常规\",Data:[]}];", js);
            Assert.Contains("var pacsData=[];", js);
            Assert.Contains("张三", js);
        }

        [Fact]
        public void RefusesWhileATileIsStillLoading()
        {
            PatientRuntimeInfo.PEntity = new PatientEntity { HospitalNumber = "H8" };
            AppCache.SetCache("H8_Study", "-1");
            // Deleted first, so the File.Exists check shows this call wrote nothing.
            File.Delete(Script);
            Assert.Equal(-1, new GetAllDatas().writeData());
            Assert.False(File.Exists(Script));
        }
    }
}
