namespace TorbeRo.Client.IO
{
    public abstract class Archive : StorageFile
    {
        protected Archive(Cloud cloud)
            : base(cloud)
        {
        }

        public abstract string GetArchiveId();
    }
}
