namespace TorbeRo.Explorer.Console.Wrappers.Base
{
    using System;

    /// <summary>
    /// ResourcedStringAttribute.
    /// </summary>
    internal class ResourcedAttribute : Attribute
    {
        /// <summary>
        /// Resource name of an attribute.
        /// </summary>
        private readonly string m_resourceName;

        /// <summary>
        /// Description.
        /// </summary>
        private readonly string m_resourceDescription;

        /// <summary>
        /// Category.
        /// </summary>
        private readonly string m_resourceCategory;

        /// <summary>
        /// Initializes a new instance of the <see cref="ResourcedAttribute"/> class.
        /// </summary>
        public ResourcedAttribute(string name)
        {
            // Only the name is set, so Description and Category stay null with this overload.
            m_resourceName = name;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ResourcedAttribute"/> class.
        /// </summary>
        public ResourcedAttribute(string name, string description)
        {
            // Category stays null with this overload.
            m_resourceName = name;
            m_resourceDescription = description;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ResourcedAttribute"/> class.
        /// </summary>
        public ResourcedAttribute(string name, string description, string category)
        {
            // FileWrapper passes resource keys such as strObjectKey here, not display text, for
            // all three values.
            m_resourceName = name;
            m_resourceDescription = description;
            m_resourceCategory = category;
        }

        #region Properties

        /// <summary>
        /// Gets resource name of an attribute.
        /// </summary>
        public string Name
        {
            // Returns the key as given, for example strSize; it is not looked up here.
            get { return m_resourceName; }
        }

        /// <summary>
        /// Gets description.
        /// </summary>
        public string Description
        {
            get { return m_resourceDescription; }
        }

        /// <summary>
        /// Gets category.
        /// </summary>
        public string Category
        {
            get { return m_resourceCategory; }
        }

        #endregion Properties
    }
}
