/*
 * Presents an Azure CloudItem as a folder wrapper, changing only the resource keys on BucketName
 * while returning the base value unchanged.
 */
using System;
using TorbeRo.Explorer.Console.Wrappers.Base;

namespace TorbeRo.Explorer.Console.Wrappers
{
    internal class AzureFolderWrapper : FolderWrapper
    {
        public AzureFolderWrapper(CloudItem ioBase, PostponedOperationsManager ppm) :
        base(ioBase, ppm)
        { }

        [Resourced("strContainerNameForWrapper", "strEmpty", "strGeneral")]
        public override string BucketName
        {
            get
            {
                return base.BucketName;
            }
        }
    }
}
