/*
 * S3 connection that builds its Cloud once from the given settings. Bucket lookups and creation
 * work through a fresh S3Storage made from the instance's settings. The casts below assume the
 * settings produced an S3Storage.
 */
using TorbeRo.Client.IO;
using TorbeRo.Client.Options;
using TorbeRo.S3Client.S3;

namespace TorbeRo.Explorer.PSSnapIn.Object.Connection
{
    public class CloudS3Connection : BaseCloudConnection
    {
        private readonly Cloud m_instance;

        /// <summary>
        /// Built once here. If the factory returns null, the connection is left with no instance.
        /// </summary>
        internal CloudS3Connection(TorbeRo.Client.Options.Settings settings)
        {
            m_instance = CloudInstanceFactory.Create(settings);
        }

        protected override Cloud Instance
        {
            get { return m_instance; }
        }

        /// <summary>
        /// Gives the low-level S3 connection used for bucket operations that the storage wrapper
        /// does not perform.
        /// </summary>
        internal IS3Connection GetS3Connection()
        {
            return S3ConnectionFactory.GetPlainConnection((S3Storage)m_instance);
        }

        public S3Storage S3Instance
        {
            get
            {
                return (S3Storage)m_instance;
            }
        }

        /// <summary>
        /// The location is set on a separate S3Storage, so the shared instance keeps its own
        /// location. The code of the resolved location is sent with the create request, and the new
        /// bucket is fetched back through that same storage object. It is returned as a plain
        /// CloudFolder, not a CloudBucket.
        /// </summary>
        public override CloudFolder CreateBucket(string bucketName, string location)
        {
            var storageSettings = new S3Storage(Instance.GetSettings());
            storageSettings.SetLocation(location);
            var l = storageSettings.GetLocation();
            GetS3Connection().CreateBucket(bucketName, l.GetCode(), false, false, null);
            return new CloudFolder(storageSettings.GetBucket(bucketName));
        }

        protected override CloudFolder CreateCloudBucketObject(StorageFolder folder)
        {
            return new CloudBucket(folder);
        }

        /// <summary>
        /// Looks up the bucket through a new S3Storage built from the current settings.
        /// </summary>
        protected override StorageFolder GetBucketByName(string name)
        {
            return new S3Storage(Instance.GetSettings()).GetBucket(name);
        }
    }
}
