/*
 * Checks how FramerLISData.OrganizeListData flags one lab result against its reference text,
 * depending on the LISJSValue app setting. Flag rewrites that setting in the live configuration
 * object through reflection, builds a single response record, runs it into a fresh TestModel and
 * returns the first test item's isException. The cases expect "1" above the high end, "2" below
 * the low end, null inside the range, and "0" for an empty reference.
 */
using System.Configuration;
using System.Reflection;
using BraveTra.Engine;
using BraveTra.Engine.Business;
using BraveTra.Engine.Ser_GetAllLISData;
using BraveTra.Tests.Engine;
using Xunit;

namespace BraveTra.Tests.Services
{
    public class FramerLISDataTests
    {
        /// <summary>Sets appSettings LISJSValue in the loaded configuration (Mono's ClientConfigurationSystem) and flags one result.</summary>
        static string Flag(string lisJsValue, string reference, string value, string isException = "9")
        {
            // Retried: a test on another thread may build the configuration object at the same moment.
            for (int i = 0; i < 3 && ConfigurationManager.AppSettings["LISJSValue"] != lisJsValue; i++)
            {
                // ConfigurationManager's non-public static ConfigurationSystem property is read,
                // then that object's non-public Configuration property, so AppSettings can be
                // edited in memory without a config file.
                object sys = typeof(ConfigurationManager).GetProperty("ConfigurationSystem", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
                var config = (Configuration)sys.GetType().GetProperty("Configuration", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(sys);
                // Removing first keeps Add from meeting an existing key; a null lisJsValue leaves
                // the setting absent.
                config.AppSettings.Settings.Remove("LISJSValue");
                if (lisJsValue != null)
                    config.AppSettings.Settings.Add("LISJSValue", lisJsValue);
            }
            TestModel tm = new TestModel();
            var item = new PROC_OR_GETLABDETAIL_ResponseRecord { FRESULT_REFERENCE = reference, FRESULT_VALUE = value, ISEXCEPTION = isException };
            FramerLISData.OrganizeListData(tm, item);
            // The value itself must pass through to Result unchanged, whatever flag is chosen.
            Assert.Equal(value, tm.TestItems[0].Result);
            return tm.TestItems[0].isException;
        }

        /// <summary>
        /// Trace: "-2-5" with "-3" gives "2", so a leading minus stays with the low end; "&gt;10"
        /// with "10" gives "2", while "≥10" with "10" gives null; "&lt;=5" with "&gt;6" gives "1",
        /// so a sign on the value is tolerated.
        /// </summary>
        [Theory]
        [InlineData("3.5-5.5", "6.1", "1")]
        [InlineData("3.5-5.5", "3.0", "2")]
        [InlineData("3.5-5.5", "4", null)]
        [InlineData("-2-5", "-3", "2")]
        [InlineData(">10", "10", "2")]
        [InlineData(">=10", "9.9", "2")]
        [InlineData("≥10", "10", null)]
        [InlineData("<5", "5", "1")]
        [InlineData("<=5", ">6", "1")]
        [InlineData("≤5", "5", null)]
        [InlineData(">abc", "<0.5", null)]
        public void DollarFormReadsRangesAndOneSidedBounds(string reference, string value, string flag)
        {
            Assert.Equal(flag, Flag("$$", reference, value));
        }

        [Fact]
        public void OtherSeparatorsNeedLowAndHigh()
        {
            Assert.Equal("1", Flag("~", "3.5~5.5", "6"));
            Assert.Equal("2", Flag("~", "3.5~5.5", "3"));
            // With "~" configured, "3.5-5.5" cannot be split, so no flag is set, even though the
            // service sent "9".
            Assert.Null(Flag("~", "3.5-5.5", "9"));
            Assert.Equal("0", Flag("~", "", "9"));
            // No separator configured: the service's own flag stands.
            Assert.Equal("1", Flag(null, "3.5-5.5", "4", "1"));
        }
    }
}
