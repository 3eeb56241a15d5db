/*
 * Holds process-wide options for the snap-in: request style and transfer flags as static
 * properties, plus access to the shared option singletons. The help resource name is a constant
 * because attribute arguments such as HelpMessageBaseName must be compile-time constants.
 */
using TorbeRo.Base.HttpUtil;
using TorbeRo.Base.Options;

namespace TorbeRo.Explorer.PSSnapIn
{
    internal static class Settings
    {
        /// <summary>
        /// Static state, so a change here affects every cmdlet in the process.
        /// </summary>
        internal static RequestStyle PathRequestStyle { get; set; }

        /// <summary>
        /// UseSSL, UseChunks and UseCompression start as false because the static constructor does
        /// not set them.
        /// </summary>
        internal static bool UseSSL { get; set; }

        internal static bool UseChunks { get; set; }

        internal static bool UseCompression { get; set; }

        /// <summary>
        /// These properties return the shared singleton instances rather than copies held by this
        /// class.
        /// </summary>
        internal static AdvancedOptions AdvancedOptions
        {
            get { return AdvancedOptions.Instance; }
        }

        internal static GeneralOptions GeneralOptions
        {
            get { return GeneralOptions.Instance; }
        }

        internal static CopyMoveOptions CopyMoveOptions
        {
            get { return CopyMoveOptions.Instance; }
        }

        internal static ProxyOptions Proxy
        {
            get { return ProxyOptions.Instance; }
        }

        /// <summary>
        /// Runs before the first access and sets the request style default to PathCompatible.
        /// </summary>
        static Settings()
        {
            PathRequestStyle = RequestStyle.PathCompatible;
        }

        /// <summary>
        /// Must match the HelpMessages resource base name so that parameter help text resolves.
        /// </summary>
        public const string ParameterHelpPath = "TorbeRo.Explorer.PSSnapIn.HelpMessages";
    }
}
