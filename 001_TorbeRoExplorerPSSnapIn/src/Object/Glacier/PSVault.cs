/*
 * Wraps a Glacier vault as a folder. Children are routed through the owning connection and the
 * Glacier command factory, so commands treat vault contents as archives.
 */
using TorbeRo.Client.Command;
using TorbeRo.Client.IO;

namespace TorbeRo.Explorer.PSSnapIn.Object.Glacier
{
    public class PSVault : CloudFolder
    {
        public IVault Vault
        {
            get { return (IVault)Item; }
        }

        public PSVault(CloudGlacierConnection connection, StorageFolder f)
            : base(f)
        {
            Connection = connection;
        }

        internal CloudGlacierConnection Connection { get; private set; }

        /// <summary>
        /// Uses the vault's reported size instead of the empty string CloudItem gives folders.
        /// </summary>
        public override string Size
        {
            get
            {
                return SizeFormatter.Format(Vault.GetVaultSize(), 1, 2);
            }
        }

        /// <summary>
        /// Delegates to the connection, so nested vault folders also become PSVault objects.
        /// </summary>
        internal override CloudFolder CreateCloudFolderObject(StorageFolder folder)
        {
            return Connection.CreateCloudFolderObject(folder);
        }

        /// <summary>
        /// Every file in a vault is cast to Archive and wrapped as PSArchive.
        /// </summary>
        internal override CloudFile CreateCloudFileObject(StorageFile file)
        {
            return new PSArchive((Archive)file);
        }

        /// <summary>
        /// Gives vault commands the Glacier-specific command factory.
        /// </summary>
        internal override CommandFactory GetCommandFactory()
        {
            return new GlacierCommandFactory();
        }
    }
}
