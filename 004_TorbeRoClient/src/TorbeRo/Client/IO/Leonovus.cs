using TorbeRo.Client.Options;

namespace TorbeRo.Client.IO
{
    public class Leonovus : Glacier
    {
        public Leonovus(LeoNovusSettings settings, bool archive)
            : base(settings)
        {
        }
    }
}
