/*
 * Exposes a cloud file's key, size, bucket name, web URL and last-modified date as read-only
 * string properties, each tagged with Resourced keys for name, description and category. Every
 * value except the key is computed in a lambda passed to the postponed operations manager's
 * ReadPostponed, so the lookup runs under that manager rather than directly in the getter.
 * ForceVisible reports true for every property name.
 */
namespace TorbeRo.Explorer.Console.Wrappers
{
    using System;

    using Client.IO;

    using TorbeRo.Explorer.Console.Wrappers.Base;

    using Properties;

    /// <summary>
    /// Wrapper for S3 file.
    /// </summary>
    public class FileWrapper : IOBaseWrapper
    {
        /// <summary>
        /// Wrapped item.
        /// </summary>
        protected CloudFile m_file;

        /// <summary>
        /// WebUrl.
        /// </summary>
        private string m_webUrl;

        /// <inheritdoc />
        public FileWrapper(CloudItem ioBase, PostponedOperationsManager ppm)
            : base(ioBase, ppm)
        {
            // The as cast leaves m_file null when ioBase is some other CloudItem type.
            m_file = ioBase as CloudFile;
        }

        /// <inheritdoc/>
        public override bool ForceVisible(string propertyName)
        {
            return true;
        }

        #region Properties

        /// <summary>
        /// Gets object key.
        /// </summary>
        [Resourced("strObjectKey", "strObjectKeyDescription", "strGeneral")]
        public virtual string ObjectKey
        {
            get
            {
                return m_file.Key;
            }
        }

        /// <summary>
        /// Gets string representation of size of wrapped S3 file.
        /// </summary>
        [Resourced("strSize", "strSizeDescription", "strGeneral")]
        public string Size
        {
            get
            {
                // The size value is turned into text with its default ToString.
                return m_postponedOperationsManager.ReadPostponed(this, () => m_file.GetSize().ToString());
            }
        }

        /// <summary>
        /// Gets bucket name of wrapped S3 file.
        /// </summary>
        [Resourced("strBucketNameForWrapper", "strBucketNameForFileDescription", "strGeneral")]
        public virtual string BucketName
        {
            get
            {
                return m_postponedOperationsManager.ReadPostponed(this, () => {
                    // Stays the empty string when Metadata is null; otherwise the result is
                    // whatever TryGetValue writes for the BucketName key.
                    string bucketName = string.Empty;
                    if (m_file.Metadata != null)
                    {
                        m_file.Metadata.TryGetValue("BucketName", out bucketName);
                    }
                    return bucketName;
                });
            }
        }

        /// <summary>
        /// Gets web url.
        /// </summary>
        [Resourced("strWebUrl", "strWebUrlDescription", "strGeneral")]
        public override string WebUrl
        {
            get
            {
                // The HTTPS URL is stored in m_webUrl on the first non-null result, so later reads
                // skip the GetUrl call.
                return m_postponedOperationsManager.ReadPostponed(this, () => m_webUrl ?? (m_webUrl = ((IWebItem)m_file).GetUrl(UrlType.HTTPS, string.Empty, default(DateTime?), false, false)));
            }
        }

        /// <summary>
        /// Gets modified date.
        /// </summary>
        [Resourced("strLastModified", "strLastModifiedDescription", "strGeneral")]
        public virtual string DateModified
        {
            get
            {
                return m_postponedOperationsManager.ReadPostponed(this, () => {
                    var dt = DateTime.MinValue;
                    // DateTime.MinValue counts as no known date: that value returns
                    // Resources.strUnknown, while any other date returns its ToString text in the
                    // current culture.
                    if (!dt.Equals(m_file.GetModifyDate()))
                    {
                        return m_file.GetModifyDate().ToString();
                    }

                    return Resources.strUnknown;
                });
            }
        }

        #endregion Properties
    }
}
