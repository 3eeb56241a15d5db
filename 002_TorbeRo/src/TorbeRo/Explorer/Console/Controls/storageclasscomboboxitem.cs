/*
 * Provides combo box items for choosing a storage class. The base item holds an int class code and
 * an optional tooltip. ToString returns m_name, which is the text the ComboBox displays. The S3
 * and Google subclasses cast their enums to int and set m_name through DisplayTextFormatter.
 */
using System.Reflection;

namespace TorbeRo.Explorer.Console.Controls
{
    [Obfuscation(Exclude = true, StripAfterObfuscation = false)]
    public class StorageClassComboboxItem
    {
        protected string m_name;

        public string ToolTipText { get; set; }
        public int StorageClass;

        public StorageClassComboboxItem(int storageClass, string toolTipText = null)
        {
            ToolTipText = toolTipText;
            StorageClass = storageClass;
        }

        /// <summary>
        /// Compares only the int code, so an S3 item and a Google item with the same numeric value
        /// match. The argument must not be null.
        /// </summary>
        public bool Match(StorageClassComboboxItem storageClassComboboxItem)
        {
            return StorageClass == storageClassComboboxItem.StorageClass;
        }

        /// <summary>
        /// Only the subclass constructors set m_name, so a base-class instance returns null here.
        /// </summary>
        public override string ToString()
        {
            return m_name;
        }
    }

    [Obfuscation(Exclude = true, StripAfterObfuscation = false)]
    public class S3StorageClassComboboxItem : StorageClassComboboxItem
    {
        public S3StorageClassComboboxItem(TorbeRo.Client.Options.StorageClassType storageClass, string toolTipText = null)
            : base((int)storageClass, toolTipText)
        {
            // The display name is computed once at construction.
            m_name = DisplayTextFormatter.GetStorageClassDisplayName(storageClass);
        }
    }

    [Obfuscation(Exclude = true, StripAfterObfuscation = false)]
    public class GoogleStorageClassComboboxItem : StorageClassComboboxItem
    {
        public GoogleStorageClassComboboxItem(TorbeRo.GoogleClient.Google.GoogleStorageClasses storageClass, string toolTipText = null)
            : base((int)storageClass, toolTipText)
        {
            m_name = DisplayTextFormatter.GetGoogleStorageClassName(storageClass);
        }
    }
}
