/*
 * Writes a newly constructed CloudFilesystemConnection to the pipeline for each record; the cmdlet
 * takes no parameters of its own.
 */
using System.Management.Automation;
using TorbeRo.Explorer.PSSnapIn.Commands.Base;
using TorbeRo.Explorer.PSSnapIn.Object.Connection;

namespace TorbeRo.Explorer.PSSnapIn.Commands
{
	[Cmdlet(VerbsCommon.Get, "CloudFilesystemConnection")]
	public class GetCloudFilesystemConnection : BaseCmdlet
	{
		protected override void ProcessRecord()
		{
			CloudFilesystemConnection connection = new CloudFilesystemConnection();
			WriteObject(connection);
		}
	}
}
