/*
 * SetCache must refuse an empty key with false, and GetCache must give null for a null key.
 */
using BraveTra.Engine;
using Xunit;

namespace BraveTra.Tests.Engine
{
    public class AppCacheTests
    {
        [Fact]
        public void AnEmptyKeyIsRefusedAndReadsAsMissing()
        {
            Assert.False(AppCache.SetCache("", 1));
            Assert.Null(AppCache.GetCache(null));
        }
    }
}
