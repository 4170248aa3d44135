/*
 * Checks that Setting.RefreshSetting loads its models from the XML paths held in static fields,
 * which each test sets before the call, both when the files read and when they are absent or cut
 * short.
 */
using System.IO;
using BraveTra.Engine;
using Xunit;

namespace BraveTra.Tests.Engine
{
    public class SettingTests
    {
        [Fact]
        public void ReadsTheRuntimeConfigXmlFiles()
        {
            RuntimeConfig.UsePeerSettings(9000, "http://127.0.0.1:8080");
            // Only the store file is written here; the ServerAddress and ServerPort asserted below
            // match the arguments given to UsePeerSettings just above.
            Setting._StoreSettingModelPath = RuntimeConfig.Write("StoreSettingModel.xml",
                "<StoreSettingModel><ftpAddress>127.0.0.1:2121</ftpAddress><ifDownloadImageData>1</ifDownloadImageData></StoreSettingModel>");
            Setting.RefreshSetting();

            Assert.Equal("D01", Setting.RemoteSetting.UserID);
            Assert.Equal("http://127.0.0.1:8080", Setting.RemoteSetting.ServerAddress);
            Assert.Equal("9000", Setting.RemoteSetting.ServerPort);
            Assert.Equal("127.0.0.1:2121", Setting.StoreSetting.ftpAddress);
            // checkNetTime is compared as the string "2000", a value this test does not write
            // itself.
            Assert.Equal("2000", Setting.checkNetTime);
        }

        [Fact]
        public void MissingOrUnreadableFilesGiveTheRemoteDefaultAndNullForTheRest()
        {
            string none = Path.Combine(RuntimeConfig.Dir, "absent");
            Setting._AppSettingRemotePath = none + "/RemoteSetting.xml";
            Setting._CommonSettingModelPath = none + "/CommonSettingModel.xml";
            Setting._PacsSettingModelPath = none + "/PacsSettingModel.xml";
            Setting.RefreshSetting();

            Assert.NotNull(Setting.RemoteSetting);
            // A missing remote file still yields a RemoteSetting object, only with no port,
            // whereas the common and PACS models stay null.
            Assert.Null(Setting.RemoteSetting.ServerPort);
            Assert.Null(Setting.CommonSetting);
            Assert.Null(Setting.PACSSetting);

            // A file that does not read is treated as missing.
            Setting._AppSettingRemotePath = RuntimeConfig.Write("UnreadableRemoteSetting.xml", "<RemoteSetting><ServerPort>9000");
            Setting.RefreshSetting();
            Assert.Null(Setting.RemoteSetting.ServerPort);
        }
    }
}
