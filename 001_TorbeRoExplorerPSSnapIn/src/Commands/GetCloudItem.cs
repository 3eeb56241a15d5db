/*
 * Lists the subfolders and then the files of a pipeline folder that match an optional Filter. Each
 * match is wrapped through the folder's own Create methods. Unlike the folder-operation base, an
 * empty match simply writes nothing rather than throwing.
 */
using System.Management.Automation;
using TorbeRo.Client.IO;
using TorbeRo.Explorer.PSSnapIn.Commands.Base;
using TorbeRo.Explorer.PSSnapIn.Object;

namespace TorbeRo.Explorer.PSSnapIn.Commands
{
	[Cmdlet(VerbsCommon.Get, "CloudItem")]
	public class GetCloudItem : BaseCmdlet
	{
		[ValidateNotNullOrEmpty]
		[
			Parameter(HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages",
				HelpMessageResourceId = "Folder", Mandatory = true, ValueFromPipeline = true)]
		public CloudFolder Folder { get; set; }

		[
			Parameter(Position = 0, HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages",
				HelpMessageResourceId = "Filter", Mandatory = false)]
		public string Filter { get; set; }

		protected override void ProcessRecord()
		{
			// The return value is discarded; the call runs before both listings, so any exception
			// it raises prevents all output.
			Folder.Folder.GetObject();
			foreach (StorageFolder l in Folder.Folder.GetFolders(Filter))
				WriteObject(Folder.CreateCloudFolderObject(l));

			foreach (StorageFile s in Folder.Folder.GetFiles(Filter))
				WriteObject(Folder.CreateCloudFileObject(s));
		}
	}
}
