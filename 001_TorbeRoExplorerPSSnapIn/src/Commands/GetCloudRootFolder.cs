/*
 * Writes each root-level item of a connection to the pipeline, so the roots can feed folder
 * cmdlets. The Connection parameter is stored in con, which ProcessRecord reads.
 */
using System.Management.Automation;
using TorbeRo.Explorer.PSSnapIn.Commands.Base;
using TorbeRo.Explorer.PSSnapIn.Object;
using TorbeRo.Explorer.PSSnapIn.Object.Connection;

namespace TorbeRo.Explorer.PSSnapIn.Commands
{
	[Cmdlet(VerbsCommon.Get, "CloudRootFolder")]
	public class GetCloudRootFolder : BaseCmdlet
	{
		private BaseCloudConnection con;

		[
			Parameter(Position = 0, HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages",
				HelpMessageResourceId = "Connection", Mandatory = true, ValueFromPipeline = true), ValidateNotNullOrEmpty]
		public BaseCloudConnection Connection
		{
			get { return con; }
			set { con = value; }
		}

		protected override void ProcessRecord()
		{
			// Items are written one at a time; an empty root list produces no output and no error.
			foreach (CloudItem ci in con.GetRootFolders())
				WriteObject(ci);
		}
	}
}
