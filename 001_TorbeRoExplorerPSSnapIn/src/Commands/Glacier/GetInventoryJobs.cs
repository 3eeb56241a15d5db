/*
 * Lists a vault's inventory-retrieval jobs, writing each one as a PSInventoryJob tied to the
 * vault's connection. Any exception, whether from the listing or from wrapping a job, becomes a
 * non-terminating OperationStopped error. Jobs written before a failure stay in the output, and
 * the next pipeline vault is still processed.
 */
using System;
using System.Management.Automation;
using TorbeRo.Explorer.PSSnapIn.Commands.Base;
using TorbeRo.Explorer.PSSnapIn.Object.Glacier;
using TorbeRo.S3Client.Glacier.Jobs;

namespace TorbeRo.Explorer.PSSnapIn.Commands.Glacier
{
	[Cmdlet(VerbsCommon.Get, "InventoryJobs")]
	public class GetInventoryJobs : BaseCmdlet
	{
		[ValidateNotNullOrEmpty]
		[
			Parameter(HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages",
				HelpMessageResourceId = "Vault", Mandatory = true, ValueFromPipeline = true)]
		public PSVault Vault { get; set; }

		protected override void ProcessRecord()
		{
			try
			{
				foreach (AWSArchiveJob aj in Vault.Vault.GetJobs(GlacierJobTypes.InventoryRetrieval))
				{
					PSInventoryJob job = new PSInventoryJob(Vault.Connection, aj);
					WriteObject(job);
				}
			}
			catch (Exception ex)
			{
				WriteError(new ErrorRecord(ex, ex.Message, ErrorCategory.OperationStopped, null));
			}
		}
	}
}
