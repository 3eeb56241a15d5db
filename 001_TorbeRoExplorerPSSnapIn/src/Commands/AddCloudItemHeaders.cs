/*
 * Sets user-defined HTTP headers on one cloud item, or on the subfolders and files of a folder
 * that match a filter. The headers are gathered into a KeepHttpHeaders set and wrapped in an
 * updater together with an SSE copy adapter that carries the customer key. The result is handed as
 * a properties-set command to StartOperation from the base progress cmdlet.
 */
using TorbeRo.Base;
using TorbeRo.Base.HttpUtil;
using TorbeRo.Client.Command;
using TorbeRo.Client.IO;
using TorbeRo.Explorer.PSSnapIn.Commands.Base;
using TorbeRo.Explorer.PSSnapIn.Object;
using System.Collections.Generic;
using System.Management.Automation;
using TorbeRo.Explorer.PSSnapIn;

namespace TorbeRo.Explorer.PSSnapIn.Commands
{
	[Cmdlet("Add", "CloudItemHeaders")]
	public class AddCloudItemHeaders : BaseProgressCmdlet
	{
		protected override void ProcessRecord()
		{
			KeepHttpHeaders keepHttpHeaders = new KeepHttpHeaders(KeepHeadersType.kHeaderUserDefined);
			foreach (CloudHeader header in Headers)
            {
				// If the same header name is given twice, the first one is kept and later ones are
				// skipped.
				if (!keepHttpHeaders.ContainsKey(header.Name))
					keepHttpHeaders.Add(header.Name, header.Header);
            }

			List<StorageItem> items;
			// Without a Filter only the piped item is processed. With one, Item must be a
			// CloudFolder, or the list stays empty and the command runs on no items.
			if (string.IsNullOrEmpty(Filter))
			{
				items = new List<StorageItem>();
				items.Add(Item.Item);
			}
			else
			{
				items = GetItems(Item as CloudFolder);
			}

			UpdateKeepHttpHeaders keepHttpHeadersUpdater = new UpdateKeepHttpHeaders(keepHttpHeaders);

			var adapter = new SseCopyCloudFileWithKeepHttpHeadersAdapter();
			// The destination and source keys are both set from the same validated
			// SourceSseCustomerKey value.
			adapter.DstSseCustomerProvidedEncryptionKey = SseValidationHelper.ValidateSseKeyParameter(SourceSseCustomerKey);
			adapter.SrcSseCustomerProvidedEncryptionKey = SseValidationHelper.ValidateSseKeyParameter(SourceSseCustomerKey);
			keepHttpHeadersUpdater.Add(adapter);
			CloudCommand cloudCommand = new CloudCommand(items, CommandType.PropertiesSetCommand, keepHttpHeadersUpdater);
			StartOperation(cloudCommand);
		}

		protected List<StorageItem> GetItems(CloudFolder folder)
		{
			List<StorageItem> list = new List<StorageItem>();
			if (folder != null)
			{
				// Folders are listed before files, and both use the same Filter pattern.
				list.AddRange(folder.Folder.GetFolders(Filter));
				list.AddRange(folder.Folder.GetFiles(Filter));
			}
			return list;
		}

		[Parameter(HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages", HelpMessageResourceId = "Item", Mandatory = true, ValueFromPipeline = true)]
		[ValidateNotNullOrEmpty]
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

		[Parameter(Mandatory = true, Position = 1, HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages", HelpMessageResourceId = "Headers")]
		[ValidateNotNullOrEmpty]
		public CloudHeaders Headers
		{
			get;
			set;
		}

		[Alias("SrcSseKey")]
		[Parameter(Mandatory = false, HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages", HelpMessageResourceId = "SourceSseCustomerKey")]
		public byte[] SourceSseCustomerKey
		{
			get;
			set;
		}
	}
}
