/*
 * Deletes each subfolder and file of a pipeline folder that matches the mandatory Filter, writing
 * each deleted path to verbose output. GetItems throws when nothing matches. A delete that throws
 * ends the loop, so later items are left in place.
 */
using System.Management.Automation;
using TorbeRo.Client.Command;
using TorbeRo.Client.IO;
using TorbeRo.Explorer.PSSnapIn.Commands.Base;
using TorbeRo.Explorer.PSSnapIn.Object;
using TorbeRo.Explorer.PSSnapIn.Properties;

namespace TorbeRo.Explorer.PSSnapIn.Commands
{
	[Cmdlet(VerbsCommon.Remove, "CloudItem")]
	public class RemoveCloudItem : BaseFolderOperationCmdlet
	{
		[
			Parameter(Position = 0, HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages",
				HelpMessageResourceId = "Filter", Mandatory = true)]
		public override string Filter
		{
			get { return base.Filter; } set { base.Filter = value; }
		}

		protected override void ProcessRecord()
		{
			foreach (StorageItem ce in GetItems())
			{
				ce.Delete();
				// Logged only after Delete returns, so each verbose line marks an item that was
				// actually removed.
				WriteVerbose(string.Format(Resources.messageFileWasDeleted, ce.GetFullPath()));
			}
		}
	}
}
