using System;
using System.IO;
using SydaRa;
using Xunit;

namespace BraveTra.Tests.Program
{
    public class AppConfigTests
    {
        [Fact]
        public void ReadsAppSettingsAndPathsFromTheWorkingDirectory()
        {
            string dir = Path.Combine(Path.GetTempPath(), "sydara-appconfig-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "app.config"),
                "<configuration><appSettings>" +
                "<add key=\"PatientPath\" value=\"PatientEntity.xml\"/>" +
                "<add key=\"ServerType\" value=\"2\"/>" +
                "</appSettings><paths>" +
                "<add key=\"Lecture\" value=\"DiseaseData\\Lecture.txt\"/>" +
                "<add key=\"DiseaseModel\" value=\"DiseaseData\\DiseaseModel.xml\"/>" +
                "</paths></configuration>");
            string old = Environment.CurrentDirectory;
            try
            {
                Environment.CurrentDirectory = dir;
                Assert.Equal("PatientEntity.xml", AppConfig.PatientPath);
                Assert.Equal("2", AppConfig.ServerType);
                var paths = AppConfig.PatientDataPaths;
                Assert.Equal(2, paths.Count);
                Assert.Equal("Lecture", paths[0].Key);
                Assert.Equal("DiseaseData\\DiseaseModel.xml", paths[1].Value);
                // A key the file lacks throws.
                Assert.Throws<NullReferenceException>(() => AppConfig.GoodPreUrl);
            }
            finally
            {
                Environment.CurrentDirectory = old;
                Directory.Delete(dir, true);
            }
        }
    }
}
