using SydaRa;
using Xunit;

namespace BraveTra.Tests.Program
{
    public class JsonHelperTests
    {
        [Fact]
        public void ReadKeyGivesTheValueWithoutQuotes()
        {
            string reply = "{\"code\":0,\"message\":\"成功\",\"data\":{\"userId\":7}}";
            Assert.Equal("0", JsonHelper.readKey(reply, "code"));
            Assert.Equal("成功", JsonHelper.readKey(reply, "message"));
            Assert.Null(JsonHelper.readKey(reply, "errorInfo"));
        }

        [Fact]
        public void ReadKeyGivesNullForTextThatIsNoObject()
        {
            Assert.Null(JsonHelper.readKey("[1,2]", "code"));
            Assert.Null(JsonHelper.readKey("", "code"));
        }

        [Fact]
        public void ReadKeyJsonWrapsTheValueUnderItsKey()
        {
            string reply = "{\"code\":\"0\",\"data\":[{\"scheduleId\":\"1\"}]}";
            var wrapped = Newtonsoft.Json.Linq.JObject.Parse(JsonHelper.readKeyJson(reply, "data"));
            Assert.Equal("1", (string)wrapped["data"][0]["scheduleId"]);
            Assert.Null(JsonHelper.readKeyJson(reply, "items"));
        }
    }
}
