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
            // As App.OnStartup: the working directory is the program folder, where app.config ships
            // (AppConfig reads it once, so every test that reaches it reads this file).
            Environment.CurrentDirectory = Path.GetDirectoryName(typeof(AppConfig).Assembly.Location);
            Assert.Equal("PatientEntity.xml", AppConfig.PatientPath);
            Assert.Equal("2", AppConfig.ServerType);
            var paths = AppConfig.PatientDataPaths;
            Assert.Equal(2, paths.Count);
            Assert.Equal("Lecture", paths[0].Key);
            Assert.Equal("DiseaseData\\DiseaseModel.xml", paths[1].Value);
        }
    }
}
