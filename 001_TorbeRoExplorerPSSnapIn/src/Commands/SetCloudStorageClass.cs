/*
 * Changes the storage class of one file, or of the files in a folder that match a filter.
 * Set-CloudStorageClass is an obsolete, empty cmdlet class. Set-CloudItemStorageClass derives from
 * it and holds all the logic, reaching BaseProgressCmdlet through it. The chosen class goes into
 * an UpdateStorageClassUpdater together with an SSE copy adapter, and the command runs through
 * StartOperation with the AWS command factory.
 */
using TorbeRo.Client.Command;
using TorbeRo.Client.IO;
using TorbeRo.Explorer.PSSnapIn.Commands.Base;
using TorbeRo.Explorer.PSSnapIn.Object;
using System.Collections.Generic;
using System.Management.Automation;
using TorbeRo.Explorer.PSSnapIn;

namespace TorbeRo.Explorer.PSSnapIn.Commands
{
	[System.Obsolete("This Cmdlet is obsolete. Use Set-CloudItemStorageClass instead.")]
	[Cmdlet("Set", "CloudStorageClass")]
	public class SetCloudStorageClass : BaseProgressCmdlet
	{
	}

	[Cmdlet("Set", "CloudItemStorageClass")]
	public class SetCloudItemStorageClass : SetCloudStorageClass
	{
		protected override void ProcessRecord()
		{
			List<StorageItem> items;
			// Without a Filter only the piped item is changed. With one, Item must be a
			// CloudFolder, or no items are processed.
			if (string.IsNullOrEmpty(Filter))
			{
				items = new List<StorageItem>();
				items.Add(Item.Item);
			}
			else
			{
				items = GetItems(Item as CloudFolder);
			}

			// ValidateSet limits StorageClass to rrs, standard or standard_ia before this
			// conversion runs.
			var storageClassUpdater = new UpdateStorageClassUpdater(CopyCloudItem.StringToStorageClass(StorageClass));

			var adapter = new SseCopyCloudFileWithKeepHttpHeadersAdapter();
			// Both keys come from SourceSseCustomerKey, since this cmdlet has no destination key
			// parameter.
			adapter.DstSseCustomerProvidedEncryptionKey = SseValidationHelper.ValidateSseKeyParameter(SourceSseCustomerKey);
			adapter.SrcSseCustomerProvidedEncryptionKey = SseValidationHelper.ValidateSseKeyParameter(SourceSseCustomerKey);
			storageClassUpdater.Add(adapter);

			CloudCommand cloudCommand = new CloudCommand(items, CommandType.SetStorageClass, storageClassUpdater);

			StartOperation(cloudCommand);
		}

		protected override CommandFactory GetCommandFactory()
		{
			return AWSCommandFactory.GetInstance();
		}

		protected List<StorageItem> GetItems(CloudFolder folder)
		{
			List<StorageItem> list = new List<StorageItem>();
			if (folder != null)
			{
				// Subfolders are not included, only matching files.
				list.AddRange(folder.Folder.GetFiles(Filter));
			}
			return list;
		}

		[ValidateNotNullOrEmpty]
		[Parameter(HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages", HelpMessageResourceId = "Item", Mandatory = true, ValueFromPipeline = true)]
		public CloudItem Item
		{
			get;
			set;
		}

		[Parameter(Mandatory = false, Position = 0, HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages", HelpMessageResourceId = "Filter")]
		public string Filter
		{
			get;
			set;
		}

		[ValidateSet(new string[]
		{
			"rrs",
			"standard",
			"standard_ia"
		})]
		[Parameter(Mandatory = true, HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages", HelpMessageResourceId = "StorageClass")]
		public string StorageClass
		{
			get;
			set;
		}

		[Parameter(Mandatory = false, HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages", HelpMessageResourceId = "SourceSseCustomerKey")]
		[Alias("SrcSseKey")]
		public byte[] SourceSseCustomerKey
		{
			get;
			set;
		}
	}
}
