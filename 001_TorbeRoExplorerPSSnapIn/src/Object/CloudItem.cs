/*
 * Base wrapper that presents a storage item to PowerShell. It keeps the wrapped item internal for
 * commands, and turns the item's name, date, size, storage class and type into display strings.
 * Missing or inapplicable values become empty strings rather than null. Folders get an empty Size
 * unless a subclass overrides it. The storage class comes only from S3 items and is mapped to a
 * localised resource string.
 */
using System;
using TorbeRo.Client.IO;
using TorbeRo.Explorer.PSSnapIn.Properties;
using S3StorageClass = TorbeRo.S3Client.S3.StorageClass;

namespace TorbeRo.Explorer.PSSnapIn.Object
{
    public class CloudItem
    {
        private readonly StorageItem folder;

        internal StorageItem Item
        {
            get { return folder; }
        }

        internal CloudItem(StorageItem folder)
        {
            this.folder = folder;
        }

        public string DisplayName
        {
            get { return folder.GetDisplayName(); }
        }

        public string ModifyDate
        {
            get
            {
                // DateTime.MinValue means no date, so it yields an empty string. Other dates use
                // DateTime.ToString with the current culture.
                return folder.GetModifyDate().Equals(DateTime.MinValue) ? string.Empty : folder.GetModifyDate().ToString();
            }
        }

        public virtual string Size
        {
            get
            {
                // Only files have a size here, so folders show an empty string. PSVault overrides
                // this property.
                return folder is StorageFile ? SizeFormatter.Format(((StorageFile)folder).GetSize(), 1, 2) : String.Empty;
            }
        }

        public string StorageClass
        {
            get
            {
                return GetStorageClass(folder);
            }
        }

        private static string GetStorageClass(StorageItem item)
        {
            // Items that are not S3 items have no storage class and show an empty string.
            if (!(item is S3Item))
            {
                return String.Empty;
            }

            switch (((S3Item)item).GetStorageClass())
            {
                case S3StorageClass.STANDARD:
                    return Resources.strStandard;
                case S3StorageClass.REDUCED_REDUNDANCY:
                    return Resources.strRRS;
                case S3StorageClass.GLACIER:
                    return Resources.strStorageClassGlacier;
                case S3StorageClass.DEEP_ARCHIVE:
                    return Resources.strStorageClassDeepArchive;
                case S3StorageClass.STANDARD_IA:
                    return Resources.strStorageClassStandardIA;
                case S3StorageClass.ONEZONE_IA:
                    return Resources.strStorageClassOneZoneIA;
                case S3StorageClass.INTELLIGENT_TIERING:
                    return Resources.strStorageClassIntelligentTiering;
                case S3StorageClass.GLACIER_IR:
                    return Resources.strNewGlacier;
                // Storage classes not listed above also show an empty string.
                default:
                    return String.Empty;
            }
        }

        public string Type
        {
            get
            {
                return folder.ObjectType.ToString();
            }
        }
    }
}
