/*
 * Checks that JsonHelper.readKey returns null, not a value, when the text is a JSON array or an
 * empty string.
 */
using SydaRa;
using Xunit;

namespace BraveTra.Tests.Program
{
    public class JsonHelperTests
    {
        [Fact]
        public void ReadKeyGivesNullForTextThatIsNoObject()
        {
            Assert.Null(JsonHelper.readKey("[1,2]", "code"));
            Assert.Null(JsonHelper.readKey("", "code"));
        }
    }
}
