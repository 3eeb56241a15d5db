/*
 * Creates a subfolder named Name inside a piped cloud folder and writes the new folder to the
 * pipeline. A case-insensitive name check runs first. AWS folders then go through a CreateFolder
 * command run by an AWS command factory, after which the parent is refreshed and searched for the
 * new name. Other folder types create the folder directly.
 */
using TorbeRo.Client.Command;
using TorbeRo.Client.IO;
using TorbeRo.Explorer.PSSnapIn.Commands.Base;
using TorbeRo.Explorer.PSSnapIn.Object;
using System;
using System.Collections.Generic;
using System.Management.Automation;
using TorbeRo.Explorer.PSSnapIn.Properties;

namespace TorbeRo.Explorer.PSSnapIn.Commands
{
	[Cmdlet("Add", "CloudFolder")]
	public class AddCloudFolder : BaseCmdlet
	{
		/// <summary>
		/// Backing field for the Folder parameter: the parent in which the new folder is created.
		/// </summary>
		private CloudFolder folder;

		protected override void ProcessRecord()
		{
			// Name belongs to every parameter set, so this check alone ties the work to the
			// Folder-bound set. Any other set writes nothing.
			if (ParameterSetName == "SubFolder")
			{
				CreateFolder();
			}
		}

		private void CreateFolder()
		{
			// The comparison uses the current culture and ignores case, so "Docs" and "docs" count
			// as the same name and stop the cmdlet with a terminating exception.
			foreach (StorageItem i in folder.Folder.GetCloudItems())
			{
				if (string.Equals(i.GetName(), Name, StringComparison.CurrentCultureIgnoreCase))
				{
					throw new Exception(Resources.strFolderAlreadyExists);
				}
			}
			if (folder.Folder is AWSFolder)
			{
				// The cast on null picks the constructor overload that takes a list of items; the
				// parent folder is added on the next line instead.
				CloudCommand cloudFolderCreatorCommand = new CloudCommand((List<StorageItem>)null, CommandType.CreateFolder, Name);
				cloudFolderCreatorCommand.Add(folder.Folder);
				CommandFactory commandFactory = new AWSCommandFactory();
				BaseCloudCommand[] array = commandFactory.Execute(cloudFolderCreatorCommand);
				BaseCloudCommand[] array2 = array;
				foreach (BaseCloudCommand cloudCommand in array2)
				{
					cloudCommand.Release();

					// The first command with an error is reported as a non-terminating error, and
					// the method returns before refreshing, so no folder object is written.
					if (cloudCommand.LastError != null)
					{
						WriteError(new ErrorRecord(cloudCommand.LastError, cloudCommand.LastError.Message, ErrorCategory.NotSpecified, Name));
						return;
					}
				}
				folder.Folder.Refresh();
				StorageItem[] array3 = folder.Folder.FindCloudItem(Name);
				// The new folder is written only when exactly one item matches Name; zero or
				// several matches write nothing.
				if (array3.Length == 1)
				{
					CloudFolder cloudFolder = new CloudFolder((StorageFolder)array3[0]);
					WriteObject(cloudFolder);
				}
			}
			else
			{
				WriteObject(new CloudFolder(folder.Folder.CreateFolder(Name)));
			}
		}

		[ValidateNotNullOrEmpty]
		[Parameter(ValueFromPipeline = true, Mandatory = true, ParameterSetName = "SubFolder", HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages", HelpMessageResourceId = "Folder")]
		public CloudFolder Folder
		{
			get
			{
				return folder;
			}
			set
			{
				folder = value;
			}
		}

		[Parameter(Position = 0, Mandatory = true, HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages", HelpMessageResourceId = "FolderName")]
		public string Name
		{
			get;
			set;
		}
	}
}
