/*
 * Resolves a path to CloudFolder objects under one of two parameter sets: FullPath looks the path
 * up from a connection, and SubFolder works relative to a pipeline folder. In FullPath mode, a
 * root result counts as found only if its bucket can be fetched, and any other folder only if it
 * exists. In SubFolder mode, ".." moves to the parent unless the folder is a bucket, file or root,
 * and any other path acts as a filter whose matches are written one by one. Failures are reported
 * as non-terminating errors that carry the path.
 */
using System;
using System.Management.Automation;
using TorbeRo.Client.IO;
using TorbeRo.Explorer.PSSnapIn.Commands.Base;
using TorbeRo.Explorer.PSSnapIn.Object;
using TorbeRo.Explorer.PSSnapIn.Object.Connection;
using TorbeRo.Explorer.PSSnapIn.Properties;

namespace TorbeRo.Explorer.PSSnapIn.Commands
{
	[Cmdlet(VerbsCommon.Select, "CloudFolder")]
	public class SelectCloudFolder : BaseCmdlet
	{
		private BaseCloudConnection con;
		private CloudFolder folder;
		private string path;

		[ValidateNotNullOrEmpty]
		[
			Parameter(ParameterSetName = "FullPath",
				HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages", HelpMessageResourceId = "Connection",
				Mandatory = true, ValueFromPipeline = true)]
		public BaseCloudConnection Connection
		{
			get { return con; }
			set { con = value; }
		}

		[ValidateNotNullOrEmpty]
		[
			Parameter(ParameterSetName = "SubFolder", HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages",
				HelpMessageResourceId = "Folder", Mandatory = true, ValueFromPipeline = true)]
		public CloudFolder Folder
		{
			get { return folder; }
			set { folder = value; }
		}

		[
			Parameter(Position = 0, HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages",
				HelpMessageResourceId = "Path", Mandatory = true)]
		public string Path
		{
			get { return path; }
			set { path = value; }
		}

		protected override void ProcessRecord()
		{
			// Backslashes are rejected for S3 connections before either parameter set runs; in the
			// SubFolder set Connection is unbound and null, so this check never fires there.
			if (Connection is CloudS3Connection && path.Contains("\\"))
			{
				string hlp = Resources.messageS3PathCannotContainSlash;
				WriteError(new ErrorRecord(new Exception(hlp), hlp, ErrorCategory.InvalidArgument, Path));
				return;
			}
			switch (ParameterSetName)
			{
				case "FullPath":
					CloudFolder fullPathSelection = con.GetFolder(path, true);
					// A root folder is checked through its bucket; for example, a path naming a
					// missing bucket yields the bucket-not-exists error with that bucket's name.
					if (fullPathSelection.Folder is RootFolder)
					{
						RootFolder rf = (RootFolder) fullPathSelection.Folder;
						bool bucketExists = false;
						if (rf.Bucket.TryGetObject())
						{
							WriteObject(fullPathSelection);
							bucketExists = true;
						}
						if (!bucketExists)
						{
							string message = string.Format(Resources.messageBucketNotExists, rf.Bucket.GetName());
							WriteError(new ErrorRecord(new Exception(message), message,
								ErrorCategory.ObjectNotFound, Path));
						}
					}
					else if (!fullPathSelection.Folder.TryGetObject())
					{
						string hlp = Resources.messageFolderNotExists;
						WriteError(new ErrorRecord(new Exception(hlp), hlp,
							ErrorCategory.ObjectNotFound, Path));
						return;
					}
					else
					{
						WriteObject(fullPathSelection);
					}
					break;
				case "SubFolder":
					// Ignoring case changes nothing here, since ".." has no letters; only that
					// exact string selects the parent.
					if (String.Compare(path, "..", true) == 0)
					{
						// These kinds have no usable parent folder, so asking for ".." from them
						// is an error rather than a step up.
						if (folder.Folder.ObjectType == ObjectType.Bucket ||
							folder.Folder.ObjectType == ObjectType.File ||
							folder.Folder.ObjectType == ObjectType.RootFolder)
						{
							string hlp = Resources.msgCannotSelectParent;
							WriteError(new ErrorRecord(new Exception(hlp), hlp,
								ErrorCategory.ObjectNotFound, Path));
							return;
						}
						else
						{
							WriteObject(new CloudFolder(folder.Folder.Parent));
						}
					}
					else
					{
						// The path acts as a filter; with no matches an empty array is written,
						// which enumerates to no output and no error.
						StorageFolder[] folders = folder.Folder.GetFolders(path);
						CloudFolder[] ret = new CloudFolder[folders.Length];
						for (int i = 0; i < folders.Length; i++)
							ret[i] = new CloudFolder(folders[i]);
						WriteObject(ret, true);
					}
					break;
			}
		}
	}
}
