/*
 * Starts a Glacier inventory retrieval for a pipeline vault through the queue-runner base and
 * returns the job that results. GetCommandArgs wraps the vault item in a GlacierInventory command,
 * which a Glacier command factory executes. OnBeforeRunning subscribes to queue completion so that
 * the handler can capture the job, and GetResult hands that job back.
 */
using System.Collections.Generic;
using System.Management.Automation;
using TorbeRo.Client.Command;
using TorbeRo.Client.IO;
using TorbeRo.Explorer.PSSnapIn.Commands.Base;
using TorbeRo.Explorer.PSSnapIn.Object.Glacier;

namespace TorbeRo.Explorer.PSSnapIn.Commands.Glacier
{
	[Cmdlet(VerbsCommon.Get, "Inventory")]
	public class GetInventory : BaseQueueRunnerCmdlet
	{
		/// <summary>
		/// Assigned by the completion handler and read by GetResult; it stays null until an item
		/// completes.
		/// </summary>
		private volatile PSInventoryJob m_job;

		[ValidateNotNullOrEmpty]
		[
			Parameter(HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages",
				HelpMessageResourceId = "Vault", Mandatory = true, ValueFromPipeline = true)]
		public PSVault Vault { get; set; }

		public override CommandEventArgs GetCommandArgs()
		{
			return new CommandEventArgs(new List<StorageItem>() {Vault.Item}, CommandType.GlacierInventory);
		}

		protected override CommandFactory GetCommandFactory()
		{
			return new GlacierCommandFactory();
		}

		protected override void OnBeforeRunning()
		{
			// Must be subscribed before the queue runs, or the completion and its job would be
			// missed.
			m_queue.QueueItemCompleted += m_queue_QueueItemCompleted;
		}

		protected override object GetResult()
		{
			return m_job;
		}

		private void m_queue_QueueItemCompleted(object sender, QueueItemEventArgs e)
		{
			// The completed item is cast to GlacierCommandArgs; if several items complete, the
			// last one's job is kept.
			m_job = new PSInventoryJob(Vault.Connection, ((GlacierCommandArgs)e.Item).GetJob());
		}
	}
}
