using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Resources;
using System.Runtime.CompilerServices;

namespace TorbeRo.Explorer.PSSnapIn.Properties
{
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [DebuggerNonUserCode]
    [CompilerGenerated]
    internal class Resources
    {
        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        internal Resources()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new ResourceManager("TorbeRo.Explorer.PSSnapIn.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static string messageACENotExists
        {
            get
            {
                return ResourceManager.GetString("messageACENotExists", resourceCulture);
            }
        }

        internal static string messageBucketNotExists
        {
            get
            {
                return ResourceManager.GetString("messageBucketNotExists", resourceCulture);
            }
        }

        internal static string messageDeletingObject
        {
            get
            {
                return ResourceManager.GetString("messageDeletingObject", resourceCulture);
            }
        }

        internal static string messageFileWasDeleted
        {
            get
            {
                return ResourceManager.GetString("messageFileWasDeleted", resourceCulture);
            }
        }

        internal static string messageFolderNotExists
        {
            get
            {
                return ResourceManager.GetString("messageFolderNotExists", resourceCulture);
            }
        }

        internal static string messageNotFound
        {
            get
            {
                return ResourceManager.GetString("messageNotFound", resourceCulture);
            }
        }

        internal static string messageS3PathCannotContainSlash
        {
            get
            {
                return ResourceManager.GetString("messageS3PathCannotContainSlash", resourceCulture);
            }
        }

        internal static string msgCannotSelectParent
        {
            get
            {
                return ResourceManager.GetString("msgCannotSelectParent", resourceCulture);
            }
        }

        internal static string OperationCopyInProgress
        {
            get
            {
                return ResourceManager.GetString("OperationCopyInProgress", resourceCulture);
            }
        }

        internal static string OperationMoveInProgress
        {
            get
            {
                return ResourceManager.GetString("OperationMoveInProgress", resourceCulture);
            }
        }

        internal static string percentDone
        {
            get
            {
                return ResourceManager.GetString("percentDone", resourceCulture);
            }
        }

        internal static string questionCaption
        {
            get
            {
                return ResourceManager.GetString("questionCaption", resourceCulture);
            }
        }

        internal static string questionRemoveBucket
        {
            get
            {
                return ResourceManager.GetString("questionRemoveBucket", resourceCulture);
            }
        }

        internal static string strAnalyseSyncFolders
        {
            get
            {
                return ResourceManager.GetString("strAnalyseSyncFolders", resourceCulture);
            }
        }

        internal static string strEnumerateFolder
        {
            get
            {
                return ResourceManager.GetString("strEnumerateFolder", resourceCulture);
            }
        }

        internal static string strFolderAlreadyExists
        {
            get
            {
                return ResourceManager.GetString("strFolderAlreadyExists", resourceCulture);
            }
        }

        internal static string strGlacierChunkSizeMustBe
        {
            get
            {
                return ResourceManager.GetString("strGlacierChunkSizeMustBe", resourceCulture);
            }
        }

        internal static string strHtmlStreamingTemplate
        {
            get
            {
                return ResourceManager.GetString("strHtmlStreamingTemplate", resourceCulture);
            }
        }

        internal static string strIncorrectChunkSize
        {
            get
            {
                return ResourceManager.GetString("strIncorrectChunkSize", resourceCulture);
            }
        }

        internal static string strNewGlacier
        {
            get
            {
                return ResourceManager.GetString("strNewGlacier", resourceCulture);
            }
        }

        internal static string strOnlyOneFilter
        {
            get
            {
                return ResourceManager.GetString("strOnlyOneFilter", resourceCulture);
            }
        }

        internal static string strProgress
        {
            get
            {
                return ResourceManager.GetString("strProgress", resourceCulture);
            }
        }

        internal static string strRenameProgress
        {
            get
            {
                return ResourceManager.GetString("strRenameProgress", resourceCulture);
            }
        }

        internal static string strRRS
        {
            get
            {
                return ResourceManager.GetString("strRRS", resourceCulture);
            }
        }

        internal static string strStandard
        {
            get
            {
                return ResourceManager.GetString("strStandard", resourceCulture);
            }
        }

        internal static string strStorageClassDeepArchive
        {
            get
            {
                return ResourceManager.GetString("strStorageClassDeepArchive", resourceCulture);
            }
        }

        internal static string strStorageClassGlacier
        {
            get
            {
                return ResourceManager.GetString("strStorageClassGlacier", resourceCulture);
            }
        }

        internal static string strStorageClassIntelligentTiering
        {
            get
            {
                return ResourceManager.GetString("strStorageClassIntelligentTiering", resourceCulture);
            }
        }

        internal static string strStorageClassOneZoneIA
        {
            get
            {
                return ResourceManager.GetString("strStorageClassOneZoneIA", resourceCulture);
            }
        }

        internal static string strStorageClassStandardIA
        {
            get
            {
                return ResourceManager.GetString("strStorageClassStandardIA", resourceCulture);
            }
        }

        internal static string strUseMD5OnlyInPro
        {
            get
            {
                return ResourceManager.GetString("strUseMD5OnlyInPro", resourceCulture);
            }
        }
    }
}
