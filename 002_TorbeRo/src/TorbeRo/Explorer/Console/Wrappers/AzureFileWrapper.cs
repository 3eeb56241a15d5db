/*
 * Exposes an Azure CloudItem as a file wrapper. ObjectKey and BucketName return the base values
 * under Azure-specific resource keys. DateModified is computed through the postponed-operations
 * manager, and a Last-Modified metadata entry takes precedence over the item's UTC date.
 */
using TorbeRo.Explorer.Console.Properties;
using TorbeRo.Explorer.Console.Wrappers.Base;
using System;
using TorbeRo.Base;

namespace TorbeRo.Explorer.Console.Wrappers
{
    public class AzureFileWrapper : FileWrapper
    {
        public AzureFileWrapper(CloudItem ioBase, PostponedOperationsManager ppm)
            : base(ioBase, ppm)
        { }

        [Resourced("strObjectKey", "strObjectKeyDescriptionAzure", "strGeneral")]
        public override string ObjectKey
        {
            get
            {
                return base.ObjectKey;
            }
        }

        [Resourced("strContainerNameForWrapper", "strContainerNameForFileDescription", "strGeneral")]
        public override string BucketName
        {
            get
            {
                return base.BucketName;
            }
        }
        
        [Resourced("strLastModified", "strLastModifiedDescription", "strGeneral")]
        public override string DateModified
        {
            get
            {
                // The date is produced inside a deferred read on the postponed-operations manager,
                // and the lambda is what computes it.
                return m_postponedOperationsManager.ReadPostponed(this, () =>
                {
                    var file = (CloudItem)m_file;
                    // A DateTime.MinValue from GetDateModifiedUtc counts as no date and shows the
                    // unknown text; any other value uses its default ToString form.
                    var result = DateTime.MinValue.Equals(file.GetDateModifiedUtc()) ? Resources.strUnknown : file.GetDateModifiedUtc().ToString();
                    if (file.GetMetadata() != null && file.GetMetadata().ContainsKey("Last-Modified"))
                    {
                        // When metadata holds Last-Modified, that string replaces the UTC-based
                        // result and is then parsed and reformatted, so metadata wins over
                        // GetDateModifiedUtc.
                        file.GetMetadata().TryGetValue("Last-Modified", out result);
                    } 
                    else
                    {
                        return result;
                    }
                    return DateTime.Parse(result).ToString();
                });
            }
        }
    }
}
