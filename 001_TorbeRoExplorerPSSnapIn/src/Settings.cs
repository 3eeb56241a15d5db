using TorbeRo.Base.HttpUtil;

namespace TorbeRo.Explorer.PSSnapIn
{
    internal static class Settings
    {
        internal static RequestStyle PathRequestStyle { get; set; }

        internal static bool UseSSL { get; set; }

        internal static bool UseChunks { get; set; }

        internal static bool UseCompression { get; set; }

        static Settings()
        {
            PathRequestStyle = RequestStyle.PathCompatible;
        }

        public const string ParameterHelpPath = "TorbeRo.Explorer.PSSnapIn.HelpMessages";
    }
}
