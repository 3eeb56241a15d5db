using TorbeRo.Explorer.Product;
using Xunit;

namespace TorbeRo.Explorer.Tests
{
    public class ProductResourcesTests
    {
        [Fact]
        public void BrandingComesFromTheEmbeddedResources()
        {
            Assert.Equal("TorbeRo Explorer", Resources.strProductName);
            Assert.StartsWith("http://", Resources.WebSite);
            Assert.Equal(string.Empty, Resources.CustomCode);
            Assert.NotNull(Resources.Splash);
            Assert.NotNull(Resources.MainIcon);
        }
    }
}
