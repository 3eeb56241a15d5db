/*
 * Changes the server-side encryption of one file, or of the files in a folder that match a filter,
 * and runs the change through StartOperation with the AWS command factory. The None and
 * UseSeverSideEncryption switches and the destination customer key are first checked to be
 * mutually exclusive. The chosen mode reaches the command twice: in the
 * ChangeServerSideEncryptionUpdater and in the copy adapter chain that also carries the source and
 * destination customer keys.
 */
using TorbeRo.Client.Command;
using TorbeRo.Client.IO;
using TorbeRo.Explorer.PSSnapIn.Commands.Base;
using TorbeRo.Explorer.PSSnapIn.Object;
using TorbeRo.S3Client.S3;
using System.Collections.Generic;
using System.Management.Automation;
using TorbeRo.Explorer.PSSnapIn;

namespace TorbeRo.Explorer.PSSnapIn.Commands
{
	[Cmdlet("Set", "CloudItemServerSideEncryption")]
	public class SetCloudItemServerSideEncryption : BaseProgressCmdlet
	{
		protected override void ProcessRecord()
		{
			// These checks run before any item is gathered, so a bad combination stops the cmdlet
			// with a terminating exception and nothing is changed.
			if ((bool)None)
			{
				if ((bool)UseSeverSideEncryption || DestinationSseCustomerKey != null)
				{
					throw new System.Exception("Parameters None, DestinationSseCustomerKey (customer-provided key SSE) and AmazonSSE (Amazon-provided key SSE) are mutual exclusive");
				}
			}

			// Covers the pair the None check above does not; None given with neither of the others
			// passes.
			if ((bool)UseSeverSideEncryption && DestinationSseCustomerKey != null)
			{
				throw new System.Exception("Parameters None, DestinationSseCustomerKey (customer-provided key SSE) and AmazonSSE (Amazon-provided key SSE) are mutual exclusive");
            }

			List<StorageItem> items;
			if (string.IsNullOrEmpty(Filter))
			{
				items = new List<StorageItem>();
				items.Add(Item.Item);
			}
			else
			{
				items = GetItems(Item as CloudFolder);
			}

			// Only the SSE switch selects AwsKms. None, a destination customer key alone, or no
			// switch at all each map to ServerSideEncryption.None here.
			var changeServerSideEncryptionUpdater = new ChangeServerSideEncryptionUpdater(UseSeverSideEncryption ? ServerSideEncryption.AwsKms : ServerSideEncryption.None);

			var adapter = new SseCopyCloudFileWithKeepHttpHeadersAdapter();
			adapter.DstSseCustomerProvidedEncryptionKey = SseValidationHelper.ValidateSseKeyParameter(DestinationSseCustomerKey);
			adapter.SrcSseCustomerProvidedEncryptionKey = SseValidationHelper.ValidateSseKeyParameter(SourceSseCustomerKey);
			// The adapter wraps a copy updater that keeps HTTP headers, and the chained Adapt
			// calls on the next line pass the same encryption mode into it.
			adapter.Adapt(new CopyCloudFileWithKeepHttpHeadersUpdater());
			adapter.Adapt().Adapt(UseSeverSideEncryption ? ServerSideEncryption.AwsKms : ServerSideEncryption.None);
			changeServerSideEncryptionUpdater.Add(adapter);

			CloudCommand cloudCommand = new CloudCommand(items, CommandType.ChangeServerSideEncryption, changeServerSideEncryptionUpdater);

			StartOperation(cloudCommand);
		}

		/// <summary>
		/// Overrides the base factory so this command is executed through the factory from
		/// AWSCommandFactory.GetInstance.
		/// </summary>
		protected override CommandFactory GetCommandFactory()
		{
			return AWSCommandFactory.GetInstance();
		}

		/// <summary>
		/// Only files are collected, not subfolders, and a non-folder Item with a Filter gives an
		/// empty list.
		/// </summary>
		protected List<StorageItem> GetItems(CloudFolder folder)
		{
			List<StorageItem> list = new List<StorageItem>();
			if (folder != null)
			{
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

		[Parameter(HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages", HelpMessageResourceId = "None")]
		public SwitchParameter None
		{
			get;
			set;
		}

		[Parameter(HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages", HelpMessageResourceId = "UseSSE")]
        [Alias("SSE")]
		public SwitchParameter UseSeverSideEncryption
		{
			get;
			set;
		}

		[Alias("DstSseKey")]
		[Parameter(Mandatory = false, HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages", HelpMessageResourceId = "DestinationSseCustomerKey")]
		public byte[] DestinationSseCustomerKey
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
