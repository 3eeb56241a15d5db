namespace TorbeRo.Explorer.Console.Wrappers.Base
{
    using System;
    using System.ComponentModel;
    using System.Linq;

    using Properties;

    /// <summary>
    /// Base of the property grid wrappers: shows the properties under their resourced names.
    /// </summary>
    public abstract class IOBaseWrapper : ICustomTypeDescriptor
    {
        /// <summary>
        /// Wrapped item.
        /// </summary>
        protected readonly CloudItem m_item;

        /// <summary>
        /// Reads the slow values.
        /// </summary>
        protected readonly PostponedOperationsManager m_postponedOperationsManager;

        /// <inheritdoc />
        protected IOBaseWrapper(CloudItem ioBase, PostponedOperationsManager ppm)
        {
            m_item = ioBase;
            m_postponedOperationsManager = ppm;
        }

        /// <summary>
        /// Whether the property is shown.
        /// </summary>
        public virtual bool ForceVisible(string propertyName)
        {
            return true;
        }

        /// <summary>
        /// Gets web url.
        /// </summary>
        [Resourced("strWebUrl", "strWebUrlDescription", "strGeneral")]
        public virtual string WebUrl
        {
            get { return string.Empty; }
        }

        PropertyDescriptorCollection ICustomTypeDescriptor.GetProperties(Attribute[] attributes)
        {
            return new PropertyDescriptorCollection(TypeDescriptor.GetProperties(this, attributes, true).Cast<PropertyDescriptor>()
                .Where(property => property.Attributes[typeof(ResourcedAttribute)] != null && ForceVisible(property.Name))
                .Select(property => (PropertyDescriptor)new ResourcedPropertyDescriptor(property)).ToArray());
        }

        PropertyDescriptorCollection ICustomTypeDescriptor.GetProperties()
        {
            return ((ICustomTypeDescriptor)this).GetProperties(null);
        }

        AttributeCollection ICustomTypeDescriptor.GetAttributes() { return TypeDescriptor.GetAttributes(this, true); }

        string ICustomTypeDescriptor.GetClassName() { return TypeDescriptor.GetClassName(this, true); }

        string ICustomTypeDescriptor.GetComponentName() { return TypeDescriptor.GetComponentName(this, true); }

        TypeConverter ICustomTypeDescriptor.GetConverter() { return TypeDescriptor.GetConverter(this, true); }

        EventDescriptor ICustomTypeDescriptor.GetDefaultEvent() { return TypeDescriptor.GetDefaultEvent(this, true); }

        PropertyDescriptor ICustomTypeDescriptor.GetDefaultProperty() { return null; }

        object ICustomTypeDescriptor.GetEditor(Type editorBaseType) { return TypeDescriptor.GetEditor(this, editorBaseType, true); }

        EventDescriptorCollection ICustomTypeDescriptor.GetEvents() { return TypeDescriptor.GetEvents(this, true); }

        EventDescriptorCollection ICustomTypeDescriptor.GetEvents(Attribute[] attributes) { return TypeDescriptor.GetEvents(this, attributes, true); }

        object ICustomTypeDescriptor.GetPropertyOwner(PropertyDescriptor pd) { return this; }

        private class ResourcedPropertyDescriptor : PropertyDescriptor
        {
            private readonly PropertyDescriptor m_property;
            private readonly ResourcedAttribute m_resourced;

            public ResourcedPropertyDescriptor(PropertyDescriptor property)
                : base(property)
            {
                m_property = property;
                m_resourced = (ResourcedAttribute)property.Attributes[typeof(ResourcedAttribute)];
            }

            public override string DisplayName
            {
                get { return Resources.ResourceManager.GetString(m_resourced.Name) ?? m_resourced.Name; }
            }

            public override string Description
            {
                get { return m_resourced.Description == null ? string.Empty : Resources.ResourceManager.GetString(m_resourced.Description); }
            }

            public override string Category
            {
                get { return m_resourced.Category == null ? base.Category : Resources.ResourceManager.GetString(m_resourced.Category); }
            }

            public override Type ComponentType
            {
                get { return m_property.ComponentType; }
            }

            public override bool IsReadOnly
            {
                get { return true; }
            }

            public override Type PropertyType
            {
                get { return m_property.PropertyType; }
            }

            public override bool CanResetValue(object component)
            {
                return false;
            }

            public override object GetValue(object component)
            {
                return m_property.GetValue(component);
            }

            public override void ResetValue(object component)
            {
            }

            public override void SetValue(object component, object value)
            {
            }

            public override bool ShouldSerializeValue(object component)
            {
                return false;
            }
        }
    }
}
