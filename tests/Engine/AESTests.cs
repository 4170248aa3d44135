/*
 * Round-trips Chinese text with a space and a plus through AESEncrypt and AESDecrypt, and requires
 * the cipher to differ from the input.
 */
using BraveTra.Engine;
using Xunit;

namespace BraveTra.Tests.Engine
{
    public class AESTests
    {
        [Fact]
        public void EncryptThenDecryptGivesTheTextBack()
        {
            string cipher = AES.AESEncrypt("病历 a+b");
            Assert.NotEqual("病历 a+b", cipher);
            Assert.Equal("病历 a+b", AES.AESDecrypt(cipher));
        }
    }
}
