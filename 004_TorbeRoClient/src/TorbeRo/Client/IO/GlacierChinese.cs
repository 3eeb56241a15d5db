using TorbeRo.Client.Options;

namespace TorbeRo.Client.IO
{
    public class GlacierChinese : Glacier
    {
        public GlacierChinese(AmazonGlacierChineseSettings settings)
            : base(settings)
        {
        }
    }
}
