namespace TorbeRo.Client.IO
{
    public abstract class VaultRoot : AccountRoot
    {
        protected VaultRoot(Cloud cloud)
            : base(cloud)
        {
        }

        public abstract StorageFolder CreateVault(string regionId, string name, object callback);
    }
}
