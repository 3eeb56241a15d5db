/*
 * Turns a settings object into the matching Cloud storage implementation by testing its runtime
 * type. Connection classes use it to build their instance, and they get null when nothing matches.
 */
using TorbeRo.Client.IO;
using TorbeRo.Client.Options;

namespace TorbeRo.Explorer.PSSnapIn
{
    public class CloudInstanceFactory
    {
        public static Cloud Create(TorbeRo.Client.Options.Settings settings)
        {
            // The type tests run in a fixed order and the first match wins, so a settings subclass
            // that matches two checks gets the earlier branch.
            if (settings is S3Settings)
            {
                return new S3Storage(settings);
            }
            if (settings is AmazonGlacierSettings)
            {
                return new Glacier((GlacierSettings)(AmazonGlacierSettings)settings);
            }
            if (settings is AmazonGlacierChineseSettings)
            {
                return new GlacierChinese((AmazonGlacierChineseSettings)settings);
            }
            if (settings is LeoNovusSettings)
            {
                return new Leonovus((LeoNovusSettings)settings, false);
            }
            if (settings is PhysicalFileSettings)
            {
                return new FileSystem(settings);
            }

            // FTP and SFTP clients are built only when the licence check passes. Otherwise their
            // settings return null like unknown settings, so every caller must be ready for a null
            // Cloud.
            if (!Licenser.IsFtpSftpAvailable())
            {
                return null;
            }
            if (settings is FtpSettings)
            {
                return new FtpStorage(settings);
            }
            if (settings is SFTPSettings)
            {
                return new SFTPStorage((SFTPSettings)settings);
            }
            return null;
        }
    }
}
