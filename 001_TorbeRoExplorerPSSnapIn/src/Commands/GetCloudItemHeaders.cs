/*
 * Reads the HTTP headers of an AWS file and writes them as one CloudHeaders collection. Items that
 * are not an AWSFile produce no output and no error.
 */
using TorbeRo.Base;
using TorbeRo.Base.HttpUtil;
using TorbeRo.Client.IO;
using TorbeRo.Explorer.PSSnapIn.Commands.Base;
using TorbeRo.Explorer.PSSnapIn.Object;
using System.Management.Automation;

namespace TorbeRo.Explorer.PSSnapIn.Commands
{
	[Cmdlet("Get", "CloudItemHeaders")]
	public class GetCloudItemHeaders : BaseCmdlet
	{
		protected override void ProcessRecord()
		{
			AWSFile file = Item.Item as AWSFile;

			if (file != null)
            {
				// The validated customer key is set before LoadHeaders runs, so loading takes
				// place with that key in place. A null SourceSseCustomerKey still goes through the
				// validation helper.
				file.SetSseCustomerKey(SseValidationHelper.ValidateSseKeyParameter(SourceSseCustomerKey));
				file.LoadHeaders();

				CloudHeaders headers = new CloudHeaders();
				// Only the header values are wrapped; the dictionary keys are not used.
				foreach (System.Collections.Generic.KeyValuePair<string, HttpFileHeader> keyValuePair in file.Headers)
				{
					headers.Add(new CloudHeader(keyValuePair.Value));
				}
				WriteObject(headers);
			}			
		}

		[Parameter(HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages", HelpMessageResourceId = "Item", Mandatory = true, ValueFromPipeline = true)]
		[ValidateNotNullOrEmpty]
		public CloudItem Item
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
