/*
 * Base for cmdlets that act on the contents of one pipeline folder. GetItems gathers the
 * subfolders first and then the files that match Filter. If nothing matches, it throws the
 * folder-not-exists message, so an empty match is treated as an error rather than as empty output.
 */
using System;
using System.Collections.Generic;
using System.Management.Automation;
using TorbeRo.Client.IO;
using TorbeRo.Explorer.PSSnapIn.Object;
using TorbeRo.Explorer.PSSnapIn.Properties;

namespace TorbeRo.Explorer.PSSnapIn.Commands.Base
{
	public class BaseFolderOperationCmdlet : BaseProgressCmdlet
	{
		[ValidateNotNullOrEmpty]
		[
			Parameter(HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages",
				HelpMessageResourceId = "Folder", Mandatory = true, ValueFromPipeline = true)]
		public CloudFolder Folder { get; set; }

		/// <summary>
		/// Not a cmdlet parameter here; each subclass overrides it to attach its own Parameter
		/// attribute and position.
		/// </summary>
		public virtual string Filter { get; set; }

		protected internal List<StorageItem> GetItems()
		{
			List<StorageItem> list = new List<StorageItem>();

			list.AddRange(Folder.Folder.GetFolders(Filter));
			list.AddRange(Folder.Folder.GetFiles(Filter));

			if (list.Count == 0)
				throw new Exception(Resources.messageFolderNotExists);

			return list;
		}
	}
}
