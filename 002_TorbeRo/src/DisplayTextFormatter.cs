using System;
using System.Collections.Generic;
using System.Globalization;
using TorbeRo.Base;
using TorbeRo.Base.Encryption;
using TorbeRo.Client.Command;
using TorbeRo.Client.IO;
using TorbeRo.Client.Options;
using TorbeRo.Client.Options.UploadRules;
using TorbeRo.Explorer.Console.Dialogs;
using TorbeRo.Explorer.Console.Options;
using TorbeRo.Explorer.Console.Properties;
using TorbeRo.GoogleClient.Google;
using TorbeRo.S3Client.CloudFront;
using TorbeRo.S3Client.Data;
using TorbeRo.S3Client.Glacier.Jobs;
using TorbeRo.Shared.Dialogs.Activation;
using Localization;
using CommandType = TorbeRo.Client.Command.CommandType;

public static partial class DisplayTextFormatter
{
	public static string GetCommandProgressText(ICommand2 command)
	{
		string formatName = "";
		switch (command.CommandType)
		{
			case CommandType.Move:
				formatName = string.Format(Resources.strMove, command.SourcePath, command.DestinationPath);
				break;
			case CommandType.Copy:
			case CommandType.Upload:
			case CommandType.ReplicateObject:
			case CommandType.RestoreVersion:
				formatName = string.Format(Resources.strCopy, command.SourcePath, command.DestinationPath);
				break;
			case CommandType.Delete:
				formatName = string.Format(Resources.strDelete, command.SourcePath);
				break;
			case CommandType.BucketRemove:
				formatName = string.Format(Resources.strRemove, command.SourcePath.ShortName);
				break;
			case CommandType.Rename:
				formatName = string.Format(Resources.strRename, command.SourcePath, ((string[])command.Params)[0]);
				break;
			case CommandType.Execute:
				formatName = string.Format(Resources.strLoad, command.SourcePath);
				break;
			case CommandType.Call:
				formatName = string.Format(Resources.strExecute, command.SourcePath);
				break;
			case CommandType.GenerateACL:
				formatName = Resources.strGenarateACL;
				break;
			case CommandType.SaveACL:
				formatName = string.Format(Resources.strSaveACL, command.SourcePath);
				break;
			case CommandType.GenerateDistribution:
			case CommandType.CreateDistributionCommand:
				formatName = string.Format(Resources.strCreateDistributionCommand, command.SourcePath);
				break;
			case CommandType.CreateStreamingDistributionCommand:
				formatName = string.Format(Resources.strCreateStreamingDistributionCommand, command.SourcePath);
				break;
			case CommandType.EditDistributionCommand:
				formatName = string.Format(Resources.strEditDistributionCommand, command.SourcePath);
				break;
			case CommandType.EditStreamingDistributionCommand:
				formatName = string.Format(Resources.strEditStreamingDistributionCommand, command.SourcePath);
				break;
			case CommandType.DeleteDistributionCommand:
				formatName = string.Format(Resources.strDeleteDistributionCommand, command.SourcePath);
				break;
			case CommandType.InvalidationCommand:
				formatName = Resources.strInvalidation;
				break;
			case CommandType.DeleteStreamingDistributionCommand:
				formatName = string.Format(Resources.strDeleteStreamingDistributionCommand, command.SourcePath);
				break;
			case CommandType.ChangePrivateContentDistributionCommand:
				formatName = string.Format(Resources.strChangePrivateContentDistributionCommand, command.SourcePath);
				break;
		}

		return formatName;
	}

	public static string GetCapacityDetails(CapacityInfo info)
	{
		return string.Format(Resources.strCapacityDetails, info.LastUpdated, ConfigContentProcessor.GetFormattedSize(info.BytesUsed, 3, 1), info.ObjectCount);
	}

	public static string GetAccountTypeName(AccountType accountType)
	{
		switch (accountType)
		{
			case AccountType.US:
				return Resources.strUSbased;
			case AccountType.UK:
				return Resources.strUKbased;
		}

		return Resources.strUnknown;
	}

	public static decimal ParseDecimalOrMinusOne(string s)
	{
		decimal result = new decimal();
		if (string.IsNullOrEmpty(s))
		{
			return result;
		}
		decimal.TryParse(s, out result);
		if (result < -1)
		{
			result = -1;
		}
		return result;
	}
	public static string GetCommandTypeName(CommandType type)
	{
		string format = string.Empty;
		switch (type)
		{
			case CommandType.Copy:
			case CommandType.Upload:
			case CommandType.ReplicateObject:
				format = Resources.strTypeCopy;
				break;
			case CommandType.RestoreVersion:
				format = Resources.strTypeRestore;
				break;
			case CommandType.Move:
				format = Resources.strTypeMove;
				break;
			case CommandType.Delete:
				format = Resources.strTypeDelete;
				break;
			case CommandType.BucketRemove:
				format = Resources.strTypeRemove;
				break;
			case CommandType.Rename:
				format = Resources.strTypeRename;
				break;
			case CommandType.Execute:
				format = Resources.strTypeLoad;
				break;
			case CommandType.Call:
				format = Resources.strTypeExecute;
				break;
			case CommandType.GenerateACL:
				format = Resources.strTypeGenerateACL;
				break;
			case CommandType.ApplyACL:
			case CommandType.SaveACL:
				format = Resources.strApplyACL;
				break;
			case CommandType.Wait:
				format = Resources.strWaitCommand;
				break;
			case CommandType.EnumeratingArchiveContents:
				format = Resources.strEnumeratingArchiveContents;
				break;
			case CommandType.ExtractingArchive:
				format = Resources.strExtractingArchive;
				break;
			case CommandType.CreateDistributionCommand:
			case CommandType.GenerateDistribution:
				format = Resources.strTypeCreateDestribution;
				break;
			case CommandType.CreateStreamingDistributionCommand:
				format = Resources.strTypeCreateStreamingDestribution;
				break;
			case CommandType.EditDistributionCommand:
				format = Resources.strTypeEditDestribution;
				break;
			case CommandType.EditStreamingDistributionCommand:
				format = Resources.strTypeEditStreamingDestribution;
				break;
			case CommandType.DeleteDistributionCommand:
				format = Resources.strTypeDeleteDestribution;
				break;
			case CommandType.InvalidationCommand:
				format = Resources.strInvalidation;
				break;
			case CommandType.DeleteStreamingDistributionCommand:
				format = Resources.strTypeDeleteStreamingDestribution;
				break;
			case CommandType.ChangePrivateContentDistributionCommand:
				format = Resources.strTypeChangePrivateContentDistribution;
				break;
			case CommandType.PropertiesSetCommand:
				format = Resources.strTypeSaveHeaders;
				break;
			case CommandType.SetStorageClass:
				format = Resources.strTypeSetStorageClass;
				break;
			case CommandType.SetAccessTier:
				format = Resources.strTypeChangeAccessTier;
				break;
			case CommandType.ChangeServerSideEncryption:
				format = Resources.strTypeChangeServerSideEncryption;
				break;
			case CommandType.CreateFolder:
				format = Resources.strCreateFolder;
				break;
			case CommandType.SetLoggingCommand:
				format = Resources.strChangeLogging;
				break;
			case CommandType.SyncCommand:
				format = Resources.strSyncCommand;
				break;
			case CommandType.CompareCommand:
				format = Resources.strCommandCompare;
				break;
			case CommandType.SetBucketPolicy:
				format = Resources.strTypePutPolicy;
				break;
			case CommandType.GetBucketPolicy:
				format = Resources.strTypeGetPolicy;
				break;
			case CommandType.DeleteBucketPolicy:
				format = Resources.strTypeDeletePolicy;
				break;
			case CommandType.SetBucketWebsite:
				format = Resources.strCommandPutWebsite;
				break;
			case CommandType.DeleteBucketWebsite:
				format = Resources.strCommandDeleteWebsite;
				break;
			case CommandType.GetBucketWebsite:
				format = Resources.strCommandGetWebsite;
				break;
			case CommandType.EditStorageAnalyticsSettings:
				format = Resources.strEditStorageAnalyticsSettings;
				break;
			case CommandType.BatchDelete:
				format = Resources.strBatchDeleteCommandName;
				break;
			case CommandType.ApplyPublicPrivateSettings:
				format = Resources.strApplyPublicPrivateSettings;
				break;
			case CommandType.GlacierInventory:
				format = Resources.strGlacierGetInventory;
				break;
		}
		return format;
	}

	public static string GetCommandStatusText(ICommand2 command)
	{
		var commandDesc = string.Empty;
		if (command != null)
		{
			switch (command.CommandType)
			{
			default:
				commandDesc = GetCommandDisplayText(command);
				break;
			}
		}
		return commandDesc;
	}

	public static string GetCommandDisplayText(ICommand2 command)
	{
		if (command is GlacierRangeRestoreCommand)
		{
			return Resources.strGlacierRangeRestore;
		}
		if (command.CommandType == CommandType.RestoreFromGlacierStorageClass)
		{
			if (command.IdlyRunnable.IsIdlyRunning)
			{
				return Resources.strRestoreFromGlacierStorageClassDelayed;
			}
			return Resources.strRestoreFromGlacierStorageClass;
		}
		if (command is CreateArchiveCommand)
		{
			return Resources.strCreateArchive;
		}
		IdleRunnableState idlyCommand = command.IdlyRunnable;
		if (idlyCommand != null && idlyCommand.IsIdlyRunning)
		{
			if (command.CommandType == CommandType.GlacierInventory)
			{
				return Resources.strGlacierPreparingInventory;
			}
			if (command.SourcePath is AzureItem)
			{
				if (command.CommandType == CommandType.Copy)
				{
					return Resources.strCopyRehydration;
				}
				return Resources.strRehydration;
			}
			return Resources.strPreparing + " " + GetCommandTypeName(command.CommandType);
		}
		return GetCommandTypeName(command.CommandType);
	}

	public static string GetCommandResultText(CommandRunner queueRecord)
	{
		var commandDesc = string.Empty;

		CloudCommand info = queueRecord.GetCommandInfo();
		if (info == null)
		{
			if (queueRecord.Command.Count > 0)
			{
				commandDesc = GetCommandStatusText(queueRecord.Command[0].CommandCore);
			}

			return commandDesc;
		}

		switch (info.Type)
		{
			case CommandType.Copy:
			case CommandType.Upload:
			case CommandType.ReplicateObject:
				commandDesc = string.Format(Resources.strTypeCopied, queueRecord.Source, queueRecord.Destination);
				break;
			case CommandType.RestoreVersion:
				commandDesc = Resources.strTypeRestore;
				break;
			case CommandType.Move:
				commandDesc = string.Format(Resources.strTypeMoved, queueRecord.Source, queueRecord.Destination);
				break;
			case CommandType.Delete:
				commandDesc = string.Format(Resources.strTypeDeleted, queueRecord.Source, queueRecord.Destination);
				break;
			case CommandType.BucketRemove:
				commandDesc = Resources.strTypeRemove;
				break;
			case CommandType.Rename:
				commandDesc = string.Format(Resources.strTypeRenamed, queueRecord.Source, queueRecord.Destination);
				break;
			case CommandType.Execute:
				commandDesc = Resources.strTypeLoad;
				break;
			case CommandType.Call:
				commandDesc = Resources.strTypeExecute;
				break;
			case CommandType.GenerateACL:
				commandDesc = Resources.strTypeGenerateACL;
				break;
			case CommandType.ApplyACL:
			case CommandType.SaveACL:
				commandDesc = string.Format(Resources.strTypeApplyACL, queueRecord.Source, queueRecord.Destination);
				break;
			case CommandType.Wait:
				commandDesc = Resources.strWaitCommand;
				break;
			case CommandType.EnumeratingArchiveContents:
				commandDesc = Resources.strEnumeratingArchiveContents;
				break;
			case CommandType.ExtractingArchive:
				commandDesc = Resources.strExtractingArchive;
				break;
			case CommandType.CreateDistributionCommand:
			case CommandType.GenerateDistribution:
				commandDesc = Resources.strTypeCreateDestribution;
				break;
			case CommandType.CreateStreamingDistributionCommand:
				commandDesc = Resources.strTypeCreateStreamingDestribution;
				break;
			case CommandType.EditDistributionCommand:
				commandDesc = Resources.strTypeEditDestribution;
				break;
			case CommandType.EditStreamingDistributionCommand:
				commandDesc = Resources.strTypeEditStreamingDestribution;
				break;
			case CommandType.DeleteDistributionCommand:
				commandDesc = Resources.strTypeDeleteDestribution;
				break;
			case CommandType.InvalidationCommand:
				commandDesc = string.Format(Resources.strTypeInvalidate, queueRecord.Source, queueRecord.Destination);
				break;
			case CommandType.DeleteStreamingDistributionCommand:
				commandDesc = Resources.strTypeDeleteStreamingDestribution;
				break;
			case CommandType.ChangePrivateContentDistributionCommand:
				commandDesc = Resources.strTypeChangePrivateContentDistribution;
				break;
			case CommandType.PropertiesSetCommand:
				commandDesc = string.Format(Resources.strTypeSetHeaders, queueRecord.Source, queueRecord.Destination);
				break;
			case CommandType.SetLoggingCommand:
				commandDesc = Resources.strChangeLogging;
				break;
			case CommandType.SyncCommand:
			case CommandType.SyncFoldersCommand:
				if (queueRecord.Command.Count > 0 && queueRecord.Command[0].CommandCore.CommandType == CommandType.ReplicateObject)
				{
					commandDesc = string.Format(Resources.strTypeCopied, queueRecord.Source, queueRecord.Destination);
				}
				else
				{
					commandDesc = Resources.strSyncCommand;
				}
				break;
			case CommandType.CompareCommand:
				commandDesc = string.Format(Resources.strTypeCompared, queueRecord.Source, queueRecord.Destination);
				break;
			default:
				 commandDesc = GetCommandTypeName(info.Type);
				 break;
		}

		return commandDesc;
	}

	public static string GetProgressText(CommandProgress progress, int currentFiles, int totalFiles, int failedFiles, long src, System.TimeSpan time)
	{
		string strMsg = string.Empty;
		switch (progress.Command.CommandType)
		{
			case CommandType.Move:
				strMsg = string.Format(Resources.strMoving, currentFiles, totalFiles, failedFiles);
				break;
			case CommandType.Copy:
			case CommandType.Upload:
			case CommandType.ReplicateObject:
				strMsg = string.Format(Resources.strCoping, currentFiles, totalFiles, failedFiles);
				break;
			case CommandType.Delete:
			case CommandType.BucketRemove:
				strMsg = string.Format(Resources.strDeleting, currentFiles, totalFiles, failedFiles);
				break;
			case CommandType.Execute:
				strMsg = string.Format(Resources.strLoad, progress.Command.SourcePath);
				break;
			case CommandType.Call:
				strMsg = string.Format(Resources.strExecute, progress.Command.SourcePath);
				break;
			case CommandType.SaveACL:
			case CommandType.GenerateACL:
				strMsg = string.Format(Resources.strSaving, currentFiles, totalFiles, failedFiles);
				break;
			default:
				strMsg = GetCommandProgressText(progress.Command);
				break;
		}
		if (src != 0)
		{
			strMsg += Environment.NewLine;
			strMsg += string.Format(Resources.strSpeed, ConfigContentProcessor.GetFormattedSize(src, 3, 1) + Resources.strInSecond, time);
		}

		return strMsg;
	}

	public static string GetConfirmationText(CloudCommand queueRecord)
	{
		CommandRequest record = (CommandRequest)queueRecord;
		var commandDesc = string.Empty;
		switch (record.Type)
		{
			case CommandType.DeleteDistributionCommand:
				commandDesc = Resources.strDeleteDistributionConfirmation;
				break;
			case CommandType.InvalidationCommand:
				commandDesc = Resources.strInvalidationConfirmation;
				break;
			case CommandType.DeleteStreamingDistributionCommand:
				commandDesc = Resources.strDeleteStreamingDistributionConfirmation;
				break;
			case CommandType.CreateDistributionCommand:
			case CommandType.GenerateDistribution:
				commandDesc = Resources.strCreateDistributionConfirmation;
				break;
			case CommandType.CreateStreamingDistributionCommand:
				commandDesc = Resources.strCreateStreamingDistributionConfirmation;
				break;
			case CommandType.EditDistributionCommand:
			case CommandType.ChangePrivateContentDistributionCommand:
				commandDesc = Resources.strEditDistributionConfirmation;
				break;
			case CommandType.EditStreamingDistributionCommand:
				commandDesc = Resources.strEditstreamingDistributionConfirmation;
				break;
			case CommandType.SetLoggingCommand:
				commandDesc = Resources.strChangeLoggingConfirmation;
				break;
			case CommandType.SaveACL:
			case CommandType.ApplyACL:
				commandDesc = Resources.strACLConfirmation;
				break;
			case CommandType.Move:
				commandDesc = string.Format(Resources.strQuestionMultiMoveInFolder, record.Queue.Count, record.BucketOrSharedSource.ShortName);
				break;
			case CommandType.Copy:
			case CommandType.ReplicateObject:
				commandDesc = string.Format(Resources.strQuestionMultiCopyInFolder, record.Queue.Count, record.BucketOrSharedSource.ShortName);
				break;
			case CommandType.Delete:
			case CommandType.DeleteVersions:
				string format;
				AWSShare share = record.ObjectSource as AWSShare;
				if (share != null && share.AllowDeleteVersions)
				{
					format = Resources.strQuestionDeletePermanently;
				}
				else
				{
					format = Resources.strQuestionMultiDelete;
				}

				commandDesc = string.Format(format, record.Queue.Count);
				break;
			case CommandType.Rename:
				commandDesc = string.Format(Resources.strQuestionMultiRename, record.Queue.Count);
				break;
			case CommandType.Upload:
				commandDesc = string.Format(Resources.strUploadFile, record.Queue[0].FullPath);
				break;
			case CommandType.Call:
				commandDesc = string.Format(Resources.strQuestionExecute, record.Queue[0].FullPath);
				break;
			case CommandType.PropertiesSetCommand:
				commandDesc = Resources.strQuestionSetHttpHeaders;
				break;
			case CommandType.CreateFolder:
				commandDesc = string.Format(Resources.strQuestionCreateFolder, record.NewFolderSourceName);
				break;
			case CommandType.RestoreVersion:
				commandDesc = Resources.strQuestionRestoreVersion;
				break;
			default:
				commandDesc = string.Format(Resources.strQuestionMultiOperations, record.Queue.Count);
				break;
		}

		return commandDesc;
	}

	public static string GetCommandsQuestion(List<ICommand2> commands)
	{
		var question = string.Empty;
		if (commands.Count == 0)
		{
			return question;
		}

		if (commands.Count == 1)
		{
			switch (commands[0].CommandType)
			{
				case CommandType.Move:
					question = string.Format(Resources.strQuestionMove, commands[0].SourcePath, commands[0].DestinationPath);
					break;
				case CommandType.Copy:
				case CommandType.ReplicateObject:
					question = string.Format(Resources.strQuestionCopy, commands[0].SourcePath, commands[0].DestinationPath);
					break;
				case CommandType.Rename:
					question = string.Format(Resources.strQuestionRename, commands[0].SourcePath, ((string[])commands[0].Params)[0]);
					break;
				case CommandType.Upload:
					question = string.Format(Resources.strUploadFile, commands[0].SourcePath.FullPath);
					break;
				case CommandType.Delete:
					question = string.Format(Resources.strQuestionDelete, commands[0].SourcePath);
					break;
				case CommandType.DeleteDistributionCommand:
					question = Resources.strDeleteDistributionConfirmation;
					break;
				case CommandType.InvalidationCommand:
					question = Resources.strInvalidationConfirmation;
					break;
				case CommandType.DeleteStreamingDistributionCommand:
					question = Resources.strDeleteStreamingDistributionConfirmation;
					break;
			}
		}
		else
		{
			var type = commands[0].CommandType;
			if ((type == CommandType.Execute) && (commands[1].CommandType == CommandType.Call))
			{
				question = string.Format(Resources.strQuestionExecute, commands[0].SourcePath);
			}
			else
			{
				var allSame = true;
				foreach (var command in commands)
				{
					if (!type.Equals(command.CommandType))
					{
						allSame = false;
						break;
					}
				}

				if (!allSame)
				{
					question = string.Format(Resources.strQuestionMultiOperations, commands.Count);
				}
				else
				{
					switch (type)
					{
						case CommandType.ReplicateObject:
						case CommandType.Copy:
							question = string.Format(Resources.strQuestionMultiCopy, commands.Count);
							break;
						case CommandType.Move:
							question = string.Format(Resources.strQuestionMultiMove, commands.Count);
							break;
						case CommandType.Delete:
							question = string.Format(Resources.strQuestionMultiDelete, commands.Count);
							break;
						case CommandType.Rename:
						case CommandType.BucketRemove:
							break;
					}
				}
			}
		}
		
		if (string.IsNullOrEmpty(question))
		{
			question = string.Format(Resources.strQuestionMultiOperations, commands.Count);
		}

		return question;
	}

	public static string GetCommandTextWithSizes(List<ICommand2> commands, long size)
	{
		string question = string.Empty;
		if (commands.Count == 0)
		{
			return question;
		}
		switch (commands[0].CommandType)
		{
			case CommandType.Move:
				question = string.Format(Resources.strMoveWithSizes, commands.Count, commands.Count == 1 ? Resources.strItem : Resources.strItems, ConfigContentProcessor.GetFormattedSize(size, 3, 1));
				break;
			case CommandType.Copy:
			case CommandType.ReplicateObject:
				question = string.Format(Resources.strCopyWithSizes, commands.Count, commands.Count == 1 ? Resources.strItem : Resources.strItems, ConfigContentProcessor.GetFormattedSize(size, 3, 1));
				break;
			case CommandType.Delete:
				question = string.Format(Resources.strDeleteWithSizes, commands.Count, commands.Count == 1 ? Resources.strItem : Resources.strItems, ConfigContentProcessor.GetFormattedSize(size, 3, 1));
				break;
			default:
				question = GetCommandsQuestion(commands);
				break;
		}
		return question;

	}

	public static string GetObjectTypeName(CloudItem obj)
	{
		var desc = string.Empty;
		switch (obj.Type)
		{
			case ObjectType.Bucket:
				if (obj is AzureItem || obj is Container || obj is MicrosoftS3Bucket)
				{
					desc = Resources.strContainer;	
				}
				else
				{
					desc = Resources.strBucket;
				}
				break;
			case ObjectType.File:
				desc = Resources.strFile;
				var file = obj as File;
				
				if (file != null && file.IsConvertedFile)
				{
					desc = Resources.strConvertedFile;
				}
				break;
			case ObjectType.Folder:
				desc = Resources.strFolder;
				break;
			case ObjectType.VirtualFolder:
				desc = Resources.strVirtualFolder;
				break;
			case ObjectType.Disk:
				desc = Resources.strDisk;
				break;
			case ObjectType.ExternalBucket:
				desc = Resources.strExternalBucket;
				break;
			case ObjectType.AwsShare:
				desc = Resources.strShare;
				break;
		}

		return desc;
	}

	public static string GetRemoveBucketsQuestion(List<CloudItem> buckets)
	{
		if (buckets.Count == 1)
		{
			return string.Format(Resources.strDoYouReallyWantToRemoveExtBuchet, buckets[0].ShortName);
		}
		return string.Format(Resources.strDoYouReallyWantRemoveBuckets, buckets.Count);
	}

	public static string GetObjectStorageClassName(CloudItem obj)
	{
		if (obj is S3File s3File)
		{
			return S3StorageClass.GetStorageClassDisplayName(s3File.StorageClass);
		}
		return string.Empty;
	}

	public static string GetDistributionStatusText(DistributionStatus ds)
	{
		switch (ds)
		{
			case DistributionStatus.InProgress:
				return Resources.strDistributionInProgress;
			case DistributionStatus.NoDistribution:
				return Resources.strDistributionNotExist;
			case DistributionStatus.Existing:
				return Resources.strDistributionDeployed;
			default:
				return ds.ToString();
		}
	}

	
	public static string GetOnOffText(bool value)
	{
		return value ? Resources.strOnForWrapper : Resources.strOffForWrapper;
	}

	public static void RemoveControlRow(System.Windows.Forms.TableLayoutPanel tableLayoutPanel, System.Windows.Forms.Control control)
	{
		int row = tableLayoutPanel.GetRow(control);
		tableLayoutPanel.Controls.Remove(control);
		tableLayoutPanel.RowStyles.RemoveAt(row);
		foreach (System.Windows.Forms.Control ctrl in tableLayoutPanel.Controls)
		{
			int ctrlRow = tableLayoutPanel.GetRow(ctrl);
			if (ctrlRow > row)
			{
				tableLayoutPanel.SetRow(ctrl, ctrlRow - 1);
			}
		}
	}

	public static void RemoveRowAt(System.Windows.Forms.TableLayoutPanel tableLayoutPanel, int row)
	{
		var rowControls = new List<System.Windows.Forms.Control>();
		foreach (System.Windows.Forms.Control ctrl in tableLayoutPanel.Controls)
		{
			if (tableLayoutPanel.GetRow(ctrl) == row)
			{
				rowControls.Add(ctrl);
			}
		}

		foreach (System.Windows.Forms.Control ctrl in rowControls)
		{
			tableLayoutPanel.Controls.Remove(ctrl);
		}

		tableLayoutPanel.RowStyles.RemoveAt(row);
		foreach (System.Windows.Forms.Control ctrl in tableLayoutPanel.Controls)
		{
			int ctrlRow = tableLayoutPanel.GetRow(ctrl);
			if (ctrlRow > row)
			{
				tableLayoutPanel.SetRow(ctrl, ctrlRow - 1);
			}
		}
	}
	
	public static string GetGlacierJobStatusText(GlacierJobStatus? jobStatus, string description)
	{
		if (!jobStatus.HasValue)
		{
			return string.Empty;
		}
		if (jobStatus.HasValue)
		{
			switch (jobStatus.GetValueOrDefault())
			{
				case GlacierJobStatus.InProgress:
					return Resources.strInProgress;
				case GlacierJobStatus.Ready:
					return Resources.strReady;
				case GlacierJobStatus.Failed:
					return string.Format(Resources.strFailed, description);
				case GlacierJobStatus.Partial:
					return string.Format(Resources.strPartial, description);
			}
		}

		return string.Empty;
	}
	
	static partial void AddActivationLinks(SelectActivation activation)
	{
		activation.ReportIssueLinkClicked += delegate { TorbeRo.Explorer.Console.Dialogs.Diagnostic.ShowReport(activation); };
	}
}
