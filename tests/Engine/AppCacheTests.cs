using BraveTra.Engine;
using Xunit;

namespace BraveTra.Tests.Engine
{
    public class AppCacheTests
    {
        [Fact]
        public void SetReplacesGetReadsRemoveDrops()
        {
            Assert.True(AppCache.SetCache("AppCacheTests.k", 1));
            Assert.True(AppCache.SetCache("AppCacheTests.k", 2));
            Assert.Equal(2, AppCache.GetCache("AppCacheTests.k"));
            Assert.True(AppCache.RemoveCache("AppCacheTests.k"));
            Assert.Null(AppCache.GetCache("AppCacheTests.k"));
        }

        [Fact]
        public void AnEmptyKeyIsRefusedAndReadsAsMissing()
        {
            Assert.False(AppCache.SetCache("", 1));
            Assert.Null(AppCache.GetCache(null));
            Assert.False(AppCache.RemoveCache(""));
        }
    }
}
