/*
 * Connects to the local file system using the default physical-file settings.
 */
using TorbeRo.Client.IO;
using TorbeRo.Client.Options;

namespace TorbeRo.Explorer.PSSnapIn.Object.Connection
{
    public class CloudFilesystemConnection : BaseCloudConnection
    {
        private Cloud connection;
        /// <summary>
        /// Builds the Cloud through the factory on first access and reuses it afterwards.
        /// </summary>
        protected override Cloud Instance
        {
            get
            {
                if (connection == null)
                {
                    TorbeRo.Client.Options.Settings settings = PhysicalFileSettings.Default;
                    connection = CloudInstanceFactory.Create(settings);
                }
                return connection;
            }
        }
    }
}
