namespace TorbeRo.Explorer.Console.Wrappers
{
    using System;

    using Client.IO;

    using TorbeRo.Explorer.Console.Wrappers.Base;

    /// <summary>
    /// Wrapper for a bucket or folder.
    /// </summary>
    public class FolderWrapper : IOBaseWrapper
    {
        /// <summary>
        /// Wrapped folder.
        /// </summary>
        protected FolderItem m_folder;

        /// <summary>
        /// Number and size of the files under the folder.
        /// </summary>
        private readonly Lazy<long[]> m_totals;

        /// <inheritdoc />
        public FolderWrapper(CloudItem ioBase, PostponedOperationsManager ppm)
            : base(ioBase, ppm)
        {
            m_folder = ioBase as FolderItem;
            m_totals = new Lazy<long[]>(() => ReadTotals(m_folder));
        }

        /// <inheritdoc/>
        public override bool ForceVisible(string propertyName)
        {
            return propertyName != "WebUrl";
        }

        /// <summary>
        /// Gets bucket name of wrapped folder.
        /// </summary>
        [Resourced("strBucketNameForWrapper", "strBucketNameForFileDescription", "strGeneral")]
        public virtual string BucketName
        {
            get { return m_folder.GetFullPath().Split('/')[0]; }
        }

        /// <summary>
        /// Gets the number of files under the folder.
        /// </summary>
        [Resourced("strTotalFiles", null, "strGeneral")]
        public string TotalFiles
        {
            get { return m_postponedOperationsManager.ReadPostponed(this, () => m_totals.Value[0].ToString()); }
        }

        /// <summary>
        /// Gets the size of the files under the folder.
        /// </summary>
        [Resourced("strTotalSize", null, "strGeneral")]
        public string TotalSize
        {
            get { return m_postponedOperationsManager.ReadPostponed(this, () => SizeFormatter.Format(m_totals.Value[1], 1, 2)); }
        }

        private static long[] ReadTotals(FolderItem folder)
        {
            var totals = new long[2];
            foreach (CloudItem item in folder.GetCloudItems())
            {
                long[] inner = item is FolderItem ? ReadTotals((FolderItem)item) : new[] { 1, ((CloudFile)item).GetSize() };
                totals[0] += inner[0];
                totals[1] += inner[1];
            }
            return totals;
        }
    }
}
