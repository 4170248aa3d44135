/*
 * Checks that Common.diagnosisState.tran maps four filter texts to the status codes 7, 2, 3 and 0,
 * in the order asserted.
 */
using SydaRa;
using Xunit;

namespace BraveTra.Tests.Program
{
    public class DiagnosisStateTests
    {
        [Fact]
        public void TheFilterTextsMapToTheStatusCodesTheListShows()
        {
            Assert.Equal(7, Common.diagnosisState.tran("未诊"));
            Assert.Equal(2, Common.diagnosisState.tran("已诊"));
            Assert.Equal(3, Common.diagnosisState.tran("退诊"));
            Assert.Equal(0, Common.diagnosisState.tran("待诊"));
        }
    }
}
