namespace TorbeRo.Explorer.Console.Wrappers.Base
{
    /// <summary>
    /// Base of the folder wrappers that read the folder's totals once, in the background.
    /// </summary>
    public abstract class BaseFolderWrapper : IOBaseWrapper
    {
        /// <summary>
        /// Wrapped folder.
        /// </summary>
        protected FolderItem m_folder;

        /// <summary>
        /// Whether the totals have been read.
        /// </summary>
        protected bool m_totalDataReaded;

        /// <summary>
        /// Guards the reading of the totals.
        /// </summary>
        protected readonly object m_streamSync = new object();

        /// <inheritdoc />
        protected BaseFolderWrapper(CloudItem folder, PostponedOperationsManager ppm)
            : base(folder, ppm)
        {
            m_folder = folder as FolderItem;
        }

        /// <summary>
        /// Starts reading the totals.
        /// </summary>
        protected void ReadTotalData()
        {
            m_postponedOperationsManager.ReadPostponed(this, () =>
            {
                m_folder.GetTotalData(m_streamSync);
                m_totalDataReaded = true;
                return string.Empty;
            });
        }
    }
}
