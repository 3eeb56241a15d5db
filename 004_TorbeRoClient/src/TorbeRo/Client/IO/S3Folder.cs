namespace TorbeRo.Client.IO
{
    public class S3Folder : AWSFolder
    {
        public S3Folder(S3Storage cloud, string bucket, string prefix)
            : base(cloud, bucket, prefix)
        {
        }

        public override ObjectType ObjectType
        {
            get { return ObjectType.Folder; }
        }
    }
}
