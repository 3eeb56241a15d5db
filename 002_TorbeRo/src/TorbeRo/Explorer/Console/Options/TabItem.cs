namespace TorbeRo.Explorer.Console.Options
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// The TabItem class is used to serialize information about a single opened Tab.
    /// </summary>
    [Serializable]
    public class TabItem
    {
        /// <summary>
        /// One saved tab pair: LeftTab and RightTab hold the tab type names, LeftPath and RightPath
        /// the paths. Serializer.Load replaces null or empty paths with "" and strips leading
        /// slashes from paths that begin with one.
        /// </summary>
        private string m_leftTab;
        private string m_rightTab;
        private string m_leftPath;
        private string m_rightPath;

        /// <summary>
        /// Initializes a new instance of the <see cref="TabItem"/> class.
        /// </summary>
        public TabItem()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TabItem"/> class.
        /// </summary>
        /// <param name="leftTab">The left tab.</param>
        /// <param name="leftPath">The left path.</param>
        /// <param name="rightTab">The right tab.</param>
        /// <param name="rightPath">The right path.</param>
        public TabItem(string leftTab, string leftPath, string rightTab, string rightPath)
        {
            // Assigns through the properties. No path normalization happens here, only in
            // Serializer.Load.
            LeftTab = leftTab;
            LeftPath = leftPath;
            RightTab = rightTab;
            RightPath = rightPath;
        }

        /// <summary>
        /// Gets or sets the left tab type.
        /// </summary>
        /// <value>The left tab.</value>
        public string LeftTab
        {
            get { return m_leftTab; }
            set { m_leftTab = value; }
        }

        /// <summary>
        /// Gets or sets the right tab type.
        /// </summary>
        /// <value>The right tab.</value>
        public string RightTab
        {
            get { return m_rightTab; }
            set { m_rightTab = value; }
        }

        /// <summary>
        /// Gets or sets the right path.
        /// </summary>
        /// <value>The right path.</value>
        public string RightPath
        {
            get { return m_rightPath; }
            set { m_rightPath = value; }
        }

        /// <summary>
        /// Gets or sets the left path.
        /// </summary>
        /// <value>The left path.</value>
        public string LeftPath
        {
            get { return m_leftPath; }
            set { m_leftPath = value; }
        }
    } // end class TabItem

    /// <summary>
    /// A serializable list of TabItems
    /// </summary>
    public class TabItemCollection : List<TabItem>
    {
    } // end class TabItemCollection
}
