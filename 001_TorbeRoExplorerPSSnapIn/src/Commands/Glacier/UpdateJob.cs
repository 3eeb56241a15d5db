/*
 * Refreshes a Glacier job wrapper by fetching the job again by its id through the job's own
 * connection. The fresh job replaces the old one inside the same wrapper, which is written back,
 * so the caller's variable shows the update too. Errors become non-terminating and leave the
 * wrapper unchanged.
 */
using System;
using System.Management.Automation;
using TorbeRo.Explorer.PSSnapIn.Commands.Base;
using TorbeRo.Explorer.PSSnapIn.Object.Glacier;
using TorbeRo.S3Client.Glacier.Jobs;

namespace TorbeRo.Explorer.PSSnapIn.Commands.Glacier
{
	[Cmdlet(VerbsData.Update, "Job")]
	public class UpdateJob : BaseCmdlet
	{
		[ValidateNotNullOrEmpty]
		[
			Parameter(HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages",
				HelpMessageResourceId = "Job", Mandatory = true, ValueFromPipeline = true)]
		public PSJobBase Job { get; set; }

		protected override void ProcessRecord()
		{
			try
			{
				var oldJob = Job.Job;
				var updatedJob = oldJob.Connection.GetJob(oldJob.GetId(), null);
				// Replacing only after the fetch succeeds means a failed fetch keeps the old job
				// in the wrapper.
				Job.Job = updatedJob;
				WriteObject(Job);
			}
			catch (Exception ex)
			{
				WriteError(new ErrorRecord(ex, ex.Message, ErrorCategory.OperationStopped, null));
			}
		}
	}
}
