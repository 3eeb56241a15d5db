/*
 * Turns command, storage, filter, rule and license values into localized display strings taken
 * from Resources, and adds a few Windows Forms and activation-dialog helpers. The command
 * formatters build on one another. GetCommandStatusText hands off to GetCommandDisplayText, which
 * ends in GetCommandTypeName. GetProgressText and GetCommandResultText fall back to
 * GetCommandProgressText and GetCommandTypeName for types they do not list, and
 * GetCommandTextWithSizes falls back to GetCommandsQuestion. Every activation builder starts from
 * CreateActivationDialog, and GetActivationForm picks which builder to use from the license state.
 * The class keeps no state of its own; it reads shared singletons such as LicenseData.Instance and
 * LicenseManager2.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using TorbeRo.Base;
using TorbeRo.Base.Encryption;
using TorbeRo.Client;
using TorbeRo.Client.Command;
using TorbeRo.Client.Compare;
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
using File = TorbeRo.Client.IO.StorageFile;

public static class DisplayTextFormatter
{
	/// <summary>
	/// Builds the in-progress caption for one command by picking a Resources format per CommandType
	/// and filling it with the command's Source and Destination. GetProgressText uses it as the
	/// fallback for types it does not handle itself.
	/// </summary>
	public static string GetCommandProgressText(ICommand2 command)
	{
		// Stays empty for any CommandType not matched below, so callers can get an empty caption.
		string formatName = "";
		switch (command.CommandType)
		{
			case CommandType.Move:
				formatName = string.Format(Resources.strMove, command.Source, command.Destination);
				break;
			case CommandType.Copy:
			case CommandType.Upload:
			case CommandType.ReplicateObject:
			case CommandType.RestoreVersion:
				formatName = string.Format(Resources.strCopy, command.Source, command.Destination);
				break;
			case CommandType.Delete:
				formatName = string.Format(Resources.strDelete, command.Source);
				break;
			case CommandType.RemoveBucket:
				// Only the bucket name is shown here, while the other cases pass the whole Source
				// object and let string.Format call its ToString.
				formatName = string.Format(Resources.strRemove, command.Source.GetName());
				break;
			case CommandType.Rename:
				// For Rename, Argument must be a string[] whose first element is the new name; a
				// non-array Argument fails the cast and an empty array fails the index.
				formatName = string.Format(Resources.strRename, command.Source, ((string[])command.Argument)[0]);
				break;
			case CommandType.Execute:
				formatName = string.Format(Resources.strLoad, command.Source);
				break;
			case CommandType.Call:
				formatName = string.Format(Resources.strExecute, command.Source);
				break;
			case CommandType.GenerateACL:
				formatName = Resources.strGenarateACL;
				break;
			case CommandType.SetPermissions:
				formatName = string.Format(Resources.strSaveACL, command.Source);
				break;
			case CommandType.CreateCloudFrontDistribution:
			case CommandType.CreateDistribution:
				formatName = string.Format(Resources.strCreateDistributionCommand, command.Source);
				break;
			case CommandType.CreateStreamingDistribution:
				formatName = string.Format(Resources.strCreateStreamingDistributionCommand, command.Source);
				break;
			case CommandType.UpdateDistribution:
				formatName = string.Format(Resources.strEditDistributionCommand, command.Source);
				break;
			case CommandType.SetStreamingDistributionProperties:
				formatName = string.Format(Resources.strEditStreamingDistributionCommand, command.Source);
				break;
			case CommandType.DeleteDistribution:
				formatName = string.Format(Resources.strDeleteDistributionCommand, command.Source);
				break;
			case CommandType.CreateInvalidation:
				formatName = Resources.strInvalidation;
				break;
			case CommandType.DeleteStreamingDistribution:
				formatName = string.Format(Resources.strDeleteStreamingDistributionCommand, command.Source);
				break;
			case CommandType.ChangePrivateContentDistributionCommand:
				formatName = string.Format(Resources.strChangePrivateContentDistributionCommand, command.Source);
				break;
		}

		return formatName;
	}

	/// <summary>
	/// Gives an empty string for null instead of throwing, so optional values can go straight into
	/// text fields.
	/// </summary>
	public static string ToStringOrEmpty(object obj)
	{
		if (obj == null)
		{
			return string.Empty;
		}

		return obj.ToString();
	}
	
	public static string GetCapacityDetails(CapacityInfo info)
	{
		// Placeholders are filled in this order: last update time, used bytes formatted by
		// SizeFormatter, then object count.
		return string.Format(Resources.strCapacityDetails, info.LastUpdated, SizeFormatter.Format(info.BytesUsed, 3, 1), info.ObjectCount);
	}

	/// <summary>
	/// Appends the string-table separator after every entry, then Trim strips any spaces and commas
	/// from both ends. This drops a trailing separator made of those characters. An empty array
	/// returns an empty string.
	/// </summary>
	public static string JoinWithSeparators(string[] emails)
	{
		var result = string.Empty;
		foreach (string email in emails)
		{
			result += email + Localization2.StringTable.CachedString185();
		}

		return result.Trim(new[] { ' ', ',' });
	}

	/// <summary>
	/// Rijndael is shown with the AES label; any value not listed falls through to the TripleDES
	/// label rather than failing.
	/// </summary>
	public static string GetEncryptionAlgorithmName(EncryptionAlgorithm encryptionAlgorithm)
	{
		switch (encryptionAlgorithm)
		{
			case EncryptionAlgorithm.Rijndael:
				return Resources.strAES;
			case EncryptionAlgorithm.DES:
				return Resources.strDES;
			case EncryptionAlgorithm.RC2:
				return Resources.strRC2;
			default:
				return Resources.strTripleDES;
		}
	}

	/// <summary>
	/// Any account type other than US or UK is shown as unknown.
	/// </summary>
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

	public static string GetGoogleStorageClassName(GoogleStorageClasses googleStorageClasses)
	{
		return Helpers.GetGoogleStorageClassDesc(googleStorageClasses);
	}

	/// <summary>
	/// Maps the UI storage-class enum one to one onto the S3 client's enum; ARCHIVE becomes GLACIER
	/// and GLACIER_RETRIEVAL becomes GLACIER_IR. An unlisted value throws, and
	/// GetStorageClassDisplayName throws with it.
	/// </summary>
	public static TorbeRo.S3Client.S3.StorageClass GetStorageClass(StorageClassType storageClassType)
	{
		switch (storageClassType)
		{
			case StorageClassType.STANDARD:
				return TorbeRo.S3Client.S3.StorageClass.STANDARD;
			case StorageClassType.RRS:
				return TorbeRo.S3Client.S3.StorageClass.REDUCED_REDUNDANCY;
			case StorageClassType.STANDARD_IA:
				return TorbeRo.S3Client.S3.StorageClass.STANDARD_IA;
			case StorageClassType.ONEZONE_IA:
				return TorbeRo.S3Client.S3.StorageClass.ONEZONE_IA;
			case StorageClassType.ARCHIVE:
				return TorbeRo.S3Client.S3.StorageClass.GLACIER;
			case StorageClassType.DEEP_ARCHIVE:
				return TorbeRo.S3Client.S3.StorageClass.DEEP_ARCHIVE;
			case StorageClassType.INTELLIGENT_TIERING:
				return TorbeRo.S3Client.S3.StorageClass.INTELLIGENT_TIERING;
			case StorageClassType.GLACIER_RETRIEVAL:
				return TorbeRo.S3Client.S3.StorageClass.GLACIER_IR;
			default:
				throw new Exception("Unexpected StorageClassType: " + storageClassType);
		}
	}

	public static string GetStorageClassDisplayName(StorageClassType storageClassType)
	{
		return S3StorageClass.GetStorageClassDisplayName(GetStorageClass(storageClassType));
	}

	/// <summary>
	/// Null or empty input returns 0. Otherwise the value comes from TryParse with the current
	/// culture, which also leaves 0 when parsing fails. Anything below -1 is clamped up to -1.
	/// Examples: "-5" gives -1, "abc" gives 0, "-0.5" stays -0.5 and "2.5" stays 2.5.
	/// </summary>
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
	/// <summary>
	/// Gives the short type label shown for a command in lists. Copy, Upload and ReplicateObject
	/// share one label. Types not listed, such as SyncFolders, return an empty string.
	/// </summary>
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
			case CommandType.RemoveBucket:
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
			case CommandType.AmazonAddDescendantsPermissions:
			case CommandType.SetPermissions:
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
			case CommandType.CreateDistribution:
			case CommandType.CreateCloudFrontDistribution:
				format = Resources.strTypeCreateDestribution;
				break;
			case CommandType.CreateStreamingDistribution:
				format = Resources.strTypeCreateStreamingDestribution;
				break;
			case CommandType.UpdateDistribution:
				format = Resources.strTypeEditDestribution;
				break;
			case CommandType.SetStreamingDistributionProperties:
				format = Resources.strTypeEditStreamingDestribution;
				break;
			case CommandType.DeleteDistribution:
				format = Resources.strTypeDeleteDestribution;
				break;
			case CommandType.CreateInvalidation:
				format = Resources.strInvalidation;
				break;
			case CommandType.DeleteStreamingDistribution:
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
			case CommandType.CommandUpdateAzureMetricInfo:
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

	/// <summary>
	/// A null command gives an empty string. The switch holds only a default case, so every
	/// non-null command is described by GetCommandDisplayText.
	/// </summary>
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

	/// <summary>
	/// Picks a label in priority order: the GlacierRangeRestoreCommand class, then the
	/// Glacier-restore command type, then the CreateArchiveCommand class, then idle-running states,
	/// and finally the plain type name.
	/// </summary>
	public static string GetCommandDisplayText(ICommand2 command)
	{
		if (command is GlacierRangeRestoreCommand)
		{
			return Resources.strGlacierRangeRestore;
		}
		if (command.CommandType == CommandType.RestoreFromGlacierStorageClass)
		{
			// While the command's IdlyRunnable state reports IsIdlyRunning, the delayed variant of
			// the restore label is shown.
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
		// A command with no IdlyRunnable state counts as not idle and falls through to the plain
		// type name.
		if (idlyCommand != null && idlyCommand.IsIdlyRunning)
		{
			if (command.CommandType == CommandType.GlacierInventory)
			{
				return Resources.strGlacierPreparingInventory;
			}
			// Idle commands whose source account is AzureStorage get rehydration wording, and Copy
			// has its own variant.
			if (command.Source.Account is AzureStorage)
			{
				if (command.CommandType == CommandType.Copy)
				{
					return Resources.strCopyRehydration;
				}
				return Resources.strRehydration;
			}
			// Other idle commands show strPreparing, one space, then the same label
			// GetCommandTypeName gives.
			return Resources.strPreparing + " " + GetCommandTypeName(command.CommandType);
		}
		return GetCommandTypeName(command.CommandType);
	}

	/// <summary>
	/// Describes a finished or running queue record. When it has no queue info, the status text of
	/// the first queued item is used instead, or an empty string when there are no items. Otherwise
	/// the text is chosen by the info's CommandType and filled with its Source and Destination.
	/// </summary>
	public static string GetCommandResultText(CommandRunner queueRecord)
	{
		var commandDesc = string.Empty;

		CommandEventArgs info = queueRecord.GetQueueInfo();
		if (info == null)
		{
			if (queueRecord.GetItems().Count > 0)
			{
				commandDesc = GetCommandStatusText(queueRecord.GetItems()[0].Command);
			}

			return commandDesc;
		}

		switch (info.CommandType)
		{
			case CommandType.Copy:
			case CommandType.Upload:
			case CommandType.ReplicateObject:
				commandDesc = string.Format(Resources.strTypeCopied, info.Source, info.Destination);
				break;
			case CommandType.RestoreVersion:
				commandDesc = Resources.strTypeRestore;
				break;
			case CommandType.Move:
				commandDesc = string.Format(Resources.strTypeMoved, info.Source, info.Destination);
				break;
			case CommandType.Delete:
				commandDesc = string.Format(Resources.strTypeDeleted, info.Source, info.Destination);
				break;
			case CommandType.RemoveBucket:
				commandDesc = Resources.strTypeRemove;
				break;
			case CommandType.Rename:
				commandDesc = string.Format(Resources.strTypeRenamed, info.Source, info.Destination);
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
			case CommandType.AmazonAddDescendantsPermissions:
			case CommandType.SetPermissions:
				commandDesc = string.Format(Resources.strTypeApplyACL, info.Source, info.Destination);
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
			case CommandType.CreateDistribution:
			case CommandType.CreateCloudFrontDistribution:
				commandDesc = Resources.strTypeCreateDestribution;
				break;
			case CommandType.CreateStreamingDistribution:
				commandDesc = Resources.strTypeCreateStreamingDestribution;
				break;
			case CommandType.UpdateDistribution:
				commandDesc = Resources.strTypeEditDestribution;
				break;
			case CommandType.SetStreamingDistributionProperties:
				commandDesc = Resources.strTypeEditStreamingDestribution;
				break;
			case CommandType.DeleteDistribution:
				commandDesc = Resources.strTypeDeleteDestribution;
				break;
			case CommandType.CreateInvalidation:
				commandDesc = string.Format(Resources.strTypeInvalidate, info.Source, info.Destination);
				break;
			case CommandType.DeleteStreamingDistribution:
				commandDesc = Resources.strTypeDeleteStreamingDestribution;
				break;
			case CommandType.ChangePrivateContentDistributionCommand:
				commandDesc = Resources.strTypeChangePrivateContentDistribution;
				break;
			case CommandType.PropertiesSetCommand:
				commandDesc = string.Format(Resources.strTypeSetHeaders, info.Source, info.Destination);
				break;
			case CommandType.SetLoggingCommand:
				commandDesc = Resources.strChangeLogging;
				break;
			case CommandType.SyncCommand:
			case CommandType.SyncFolders:
				// A sync whose first queued item is a ReplicateObject command is reported as a
				// copy between the info's Source and Destination; any other sync gets the generic
				// sync label.
				if (queueRecord.GetItems().Count > 0 && queueRecord.GetItems()[0].Command.CommandType == CommandType.ReplicateObject)
				{
					commandDesc = string.Format(Resources.strTypeCopied, info.Source, info.Destination);
				}
				else
				{
					commandDesc = Resources.strSyncCommand;
				}
				break;
			case CommandType.CompareCommand:
				commandDesc = string.Format(Resources.strTypeCompared, info.Source, info.Destination);
				break;
			default:
				 // Types without a result-specific wording reuse the short label from
				 // GetCommandTypeName.
				 commandDesc = GetCommandTypeName(info.CommandType);
				 break;
		}

		return commandDesc;
	}

	/// <summary>
	/// Bulk operations put the current, total and failed file counts into their format. Execute and
	/// Call show the source instead, and other types reuse GetCommandProgressText.
	/// </summary>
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
			case CommandType.RemoveBucket:
				strMsg = string.Format(Resources.strDeleting, currentFiles, totalFiles, failedFiles);
				break;
			case CommandType.Execute:
				strMsg = string.Format(Resources.strLoad, progress.Command.Source);
				break;
			case CommandType.Call:
				strMsg = string.Format(Resources.strExecute, progress.Command.Source);
				break;
			case CommandType.SetPermissions:
			case CommandType.GenerateACL:
				strMsg = string.Format(Resources.strSaving, currentFiles, totalFiles, failedFiles);
				break;
			default:
				strMsg = GetCommandProgressText(progress.Command);
				break;
		}
		// A src of 0 adds no speed line. Otherwise a new line is added, holding src formatted as a
		// size plus strInSecond, with time as the second placeholder.
		if (src != 0)
		{
			strMsg += Environment.NewLine;
			strMsg += string.Format(Resources.strSpeed, SizeFormatter.Format(src, 3, 1) + Resources.strInSecond, time);
		}

		return strMsg;
	}

	/// <summary>
	/// Builds the confirmation question shown before a request runs. The cast requires the
	/// CloudCommand to be a CommandRequest. Move and Copy read OriginFolder, and Upload and Call
	/// read Origins[0], so those requests need at least one origin.
	/// </summary>
	public static string GetConfirmationText(CloudCommand queueRecord)
	{
		CommandRequest record = (CommandRequest)queueRecord;
		var commandDesc = string.Empty;
		switch (record.Type)
		{
			case CommandType.DeleteDistribution:
				commandDesc = Resources.strDeleteDistributionConfirmation;
				break;
			case CommandType.CreateInvalidation:
				commandDesc = Resources.strInvalidationConfirmation;
				break;
			case CommandType.DeleteStreamingDistribution:
				commandDesc = Resources.strDeleteStreamingDistributionConfirmation;
				break;
			case CommandType.CreateDistribution:
			case CommandType.CreateCloudFrontDistribution:
				commandDesc = Resources.strCreateDistributionConfirmation;
				break;
			case CommandType.CreateStreamingDistribution:
				commandDesc = Resources.strCreateStreamingDistributionConfirmation;
				break;
			case CommandType.UpdateDistribution:
			case CommandType.ChangePrivateContentDistributionCommand:
				commandDesc = Resources.strEditDistributionConfirmation;
				break;
			case CommandType.SetStreamingDistributionProperties:
				commandDesc = Resources.strEditstreamingDistributionConfirmation;
				break;
			case CommandType.SetLoggingCommand:
				commandDesc = Resources.strChangeLoggingConfirmation;
				break;
			case CommandType.SetPermissions:
			case CommandType.AmazonAddDescendantsPermissions:
				commandDesc = Resources.strACLConfirmation;
				break;
			case CommandType.Move:
				commandDesc = string.Format(Resources.strQuestionMultiMoveInFolder, record.Origins.Count, record.OriginFolder.GetName());
				break;
			case CommandType.Copy:
			case CommandType.ReplicateObject:
				commandDesc = string.Format(Resources.strQuestionMultiCopyInFolder, record.Origins.Count, record.OriginFolder.GetName());
				break;
			case CommandType.Delete:
			case CommandType.DeleteVersions:
				string format;
				// Delete and DeleteVersions share this branch and differ only in the format;
				// deleting versions uses the "permanently" wording.
				if (record.Type == CommandType.DeleteVersions)
				{
					format = Resources.strQuestionDeletePermanently;
				}
				else
				{
					format = Resources.strQuestionMultiDelete;
				}

				commandDesc = string.Format(format, record.Origins.Count);
				break;
			case CommandType.Rename:
				commandDesc = string.Format(Resources.strQuestionMultiRename, record.Origins.Count);
				break;
			case CommandType.Upload:
				commandDesc = string.Format(Resources.strUploadFile, record.Origins[0].GetFullPath());
				break;
			case CommandType.Call:
				commandDesc = string.Format(Resources.strQuestionExecute, record.Origins[0].GetFullPath());
				break;
			case CommandType.PropertiesSetCommand:
				commandDesc = Resources.strQuestionSetHttpHeaders;
				break;
			case CommandType.CreateFolder:
				commandDesc = string.Format(Resources.strQuestionCreateFolder, record.Parameters);
				break;
			case CommandType.RestoreVersion:
				commandDesc = Resources.strQuestionRestoreVersion;
				break;
			default:
				// Any other type falls back to a generic multi-operation question that shows the
				// number of origins.
				commandDesc = string.Format(Resources.strQuestionMultiOperations, record.Origins.Count);
				break;
		}

		return commandDesc;
	}

	/// <summary>
	/// Asks about a list of commands. An empty list gives an empty string. One command gets a
	/// question naming its source and destination for the listed types. Several commands get a
	/// count-based question when they all share one type.
	/// </summary>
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
					question = string.Format(Resources.strQuestionMove, commands[0].Source, commands[0].Destination);
					break;
				case CommandType.Copy:
				case CommandType.ReplicateObject:
					question = string.Format(Resources.strQuestionCopy, commands[0].Source, commands[0].Destination);
					break;
				case CommandType.Rename:
					question = string.Format(Resources.strQuestionRename, commands[0].Source, ((string[])commands[0].Argument)[0]);
					break;
				case CommandType.Upload:
					question = string.Format(Resources.strUploadFile, commands[0].Source.GetFullPath());
					break;
				case CommandType.Delete:
					question = string.Format(Resources.strQuestionDelete, commands[0].Source);
					break;
				case CommandType.DeleteDistribution:
					question = Resources.strDeleteDistributionConfirmation;
					break;
				case CommandType.CreateInvalidation:
					question = Resources.strInvalidationConfirmation;
					break;
				case CommandType.DeleteStreamingDistribution:
					question = Resources.strDeleteStreamingDistributionConfirmation;
					break;
			}
		}
		else
		{
			var type = commands[0].CommandType;
			// Only the first two commands are checked here. Execute followed by Call is asked as
			// one execute question about the first command's source, whatever follows.
			if ((type == CommandType.Execute) && (commands[1].CommandType == CommandType.Call))
			{
				question = string.Format(Resources.strQuestionExecute, commands[0].Source);
			}
			else
			{
				var allSame = true;
				foreach (var command in commands)
				{
					// Compares every command, the first included, with the first command's type
					// and stops at the first mismatch.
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
						case CommandType.RemoveBucket:
							break;
					}
				}
			}
		}
		
		// Any case that left the question empty falls back to the generic count question: an
		// unlisted single type, or a batch of Rename or RemoveBucket. For example, a single
		// CreateFolder command gives that question with a count of 1.
		if (string.IsNullOrEmpty(question))
		{
			question = string.Format(Resources.strQuestionMultiOperations, commands.Count);
		}

		return question;
	}

	/// <summary>
	/// For Move, Copy and Delete, adds the command count, a singular or plural noun and the total
	/// size to the question. One command uses strItem; three use strItems. Only the first command's
	/// type decides the wording, and other types use GetCommandsQuestion.
	/// </summary>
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
				question = string.Format(Resources.strMoveWithSizes, commands.Count, commands.Count == 1 ? Resources.strItem : Resources.strItems, SizeFormatter.Format(size, 3, 1));
				break;
			case CommandType.Copy:
			case CommandType.ReplicateObject:
				question = string.Format(Resources.strCopyWithSizes, commands.Count, commands.Count == 1 ? Resources.strItem : Resources.strItems, SizeFormatter.Format(size, 3, 1));
				break;
			case CommandType.Delete:
				question = string.Format(Resources.strDeleteWithSizes, commands.Count, commands.Count == 1 ? Resources.strItem : Resources.strItems, SizeFormatter.Format(size, 3, 1));
				break;
			default:
				question = GetCommandsQuestion(commands);
				break;
		}
		return question;

	}

	/// <summary>
	/// The label depends on ObjectType, and for buckets and files on the runtime class too. Azure
	/// and OpenStack containers are called containers, and StorageFile objects with IsConvertedFile
	/// get the converted-file label. Unlisted object types return an empty string.
	/// </summary>
	public static string GetObjectTypeName(CloudItem obj)
	{
		var desc = string.Empty;
		switch (obj.ObjectType)
		{
			case ObjectType.Bucket:
				if (obj is AzureContainer || obj is OpenStackContainerInfo)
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

	/// <summary>
	/// Names the single bucket when there is exactly one. Any other count, including zero, uses the
	/// plural question with that count.
	/// </summary>
	public static string GetRemoveBucketsQuestion(List<CloudItem> buckets)
	{
		if (buckets.Count == 1)
		{
			return string.Format(Resources.strDoYouReallyWantToRemoveExtBuchet, buckets[0].GetName());
		}
		return string.Format(Resources.strDoYouReallyWantRemoveBuckets, buckets.Count);
	}

	/// <summary>
	/// Only S3File objects carry a storage class here; every other item returns an empty string.
	/// </summary>
	public static string GetObjectStorageClassName(CloudItem obj)
	{
		if (obj is S3File s3File)
		{
			return S3StorageClass.GetStorageClassDisplayName(s3File.GetStorageClass());
		}
		return string.Empty;
	}

	/// <summary>
	/// Shortens the current culture's short date pattern by trimming the date separator characters
	/// and 'Y'/'y' from both ends, which removes a leading or trailing year. With separator "/",
	/// "M/d/yyyy" becomes "M/d", and "yyyy-MM-dd" with "-" becomes "MM-dd". A year in the middle of
	/// the pattern stays.
	/// </summary>
	public static string FormatShortDate(System.DateTime date)
	{
		DateTimeFormatInfo formatter = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat;
		char[] chars = formatter.DateSeparator.ToCharArray();
		// Makes room for every separator character plus two more slots for the upper- and
		// lower-case year letters.
		char[] charsToTrim = new char[chars.Length + 2];
		chars.CopyTo(charsToTrim, 0);
		charsToTrim[charsToTrim.Length - 2] = 'Y';
		charsToTrim[charsToTrim.Length - 1] = 'y';
		return date.ToString(formatter.ShortDatePattern.Trim(charsToTrim));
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
				// Statuses without a resource string fall back to the enum member's name.
				return ds.ToString();
		}
	}

	/// <summary>
	/// Does nothing except log strIsExpired while activation is required, and returns quietly for a
	/// null or empty url. The url is opened with Process.Start on a new thread, so the caller does
	/// not wait for it.
	/// </summary>
	public static void OpenUrl(string url, bool throwOnException = true)
	{
		if (LicenseManager2<ProductLicense>.IsActivationRequired())
		{
			ErrorLogger.LogError(Resources.strIsExpired);
			return;
		}

		if (string.IsNullOrEmpty(url))
		{
			return;
		}

		var thread = new System.Threading.Thread(delegate()
		{
			try
			{
				System.Diagnostics.Process.Start(url);
			}
			catch
			{
				ErrorLogger.LogErrorFormat(Localization2.StringTable.CachedString147(), url);
				if (throwOnException)
				{
					System.Windows.Forms.MessageBox.Show(string.Format(Localization2.StringTable.CachedString147(), url), OptionsFactory.ProductName);
				}
			}
		});
		thread.Start();
	}

	public static string GetYesNoText(bool value)
	{
		return value ? Resources.strYesForWrapper : Resources.strNoForWrapper;
	}
	
	public static string GetOnOffText(bool value)
	{
		return value ? Resources.strOnForWrapper : Resources.strOffForWrapper;
	}

	public static string GetEnabledText(bool value)
	{
		return value ? Resources.strEnabled : Resources.strDisabled;
	}

	/// <summary>
	/// Reports whether the code is running inside the Windows Forms designer, read from
	/// System.ComponentModel.LicenseManager rather than LicenseManager2.
	/// </summary>
	public static bool IsDesignTime()
	{
		return System.ComponentModel.LicenseManager.UsageMode == System.ComponentModel.LicenseUsageMode.Designtime;
	}

	/// <summary>
	/// Removes the control and the RowStyle at its row index, then moves every control below that
	/// row up by one so row numbers stay contiguous. The panel must have a RowStyle at that index,
	/// or RemoveAt throws.
	/// </summary>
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

	/// <summary>
	/// Controls in the row are collected first and removed in a second loop, because removing items
	/// from Controls while enumerating it would break the enumeration. The row style is then
	/// dropped and the rows below are shifted up, as in RemoveControlRow.
	/// </summary>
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
	/// <summary>
	/// FilterType None means every file; Include and Exclude list the file types from
	/// FiltersToString. Any other filter type gives an empty string.
	/// </summary>
	public static string GetSyncFilterText(SyncFilter filter)
	{
		string filterDesc = string.Empty;

		switch (filter.FilterType)
		{
			case FilterTypes.None:
				filterDesc = Resources.strRuleAllFiles;
				break;
			case FilterTypes.IncludeItems:
				filterDesc = string.Format(Resources.strRuleFilesOfTypes, filter.FiltersToString());
				break;
			case FilterTypes.ExcludeItems:
				filterDesc = string.Format(Resources.strRuleFilesExceptTypes, filter.FiltersToString());
				break;
		}
		return filterDesc;
	}

	/// <summary>
	/// The wording for ALL, INCLUDES and EXCLUDES comes from the provider registered for cloudType.
	/// The CloudFront selections use fixed resources, and the bucket list text comes from
	/// BucketsToString.
	/// </summary>
	public static string GetBucketFilterText(BucketFilter filter, CloudType cloudType)
	{
		string filterDesc = string.Empty;

		switch (filter.FilterType)
		{
			case BucketSelection.ALL:
				filterDesc = ProviderRegistry.GetProviders()[cloudType].GetRuleAnyText();
				break;
			case BucketSelection.CloudFront:
				filterDesc = Resources.strRuleAnyCloudFront;
				break;
			case BucketSelection.NoCloudFront:
				filterDesc = Resources.strRuleExceptCloudFront;
				break;
			case BucketSelection.INCLUDES:
				filterDesc = string.Format(ProviderRegistry.GetProviders()[cloudType].GetRuleIncludeText(), filter.BucketsToString());
				break;
			case BucketSelection.EXCLUDES:
				filterDesc = string.Format(ProviderRegistry.GetProviders()[cloudType].GetRuleExcludeText(), filter.BucketsToString());
				break;
		}
		return filterDesc;
	}

	/// <summary>
	/// The prefix is chosen by the rules object's runtime class; an unrecognized class leaves an
	/// empty prefix. The file-filter and bucket-filter texts are then placed into strWhenUptoadTo
	/// and appended.
	/// </summary>
	public static string GetUploadRuleText(BaseRules rules, CloudType cloudType)
	{
		string ruleDesc = string.Empty;
		
		if (rules is CompressionRules)
		{
			ruleDesc = Resources.strRuleCompress;
		}
		if (rules is EncryptionRules)
		{
			ruleDesc = Resources.strRuleEncrypt;
		}
		if (rules is HttpHeadersRules)
		{
			ruleDesc = Resources.strRuleHttpHeaders;
		}

		return ruleDesc + string.Format(Resources.strWhenUptoadTo, GetSyncFilterText(rules.FileFilter), GetBucketFilterText(rules.BucketFilter, cloudType));
	}
	
	/// <summary>
	/// HttpHeaders maps to strSetHttpHeaders, not the strRuleHttpHeaders prefix used for rule
	/// objects; unlisted types give an empty string.
	/// </summary>
	public static string GetRuleTypeName(RuleType ruleType)
	{
		switch (ruleType)
		{
			case RuleType.Compression:
				return Resources.strRuleCompress;
			case RuleType.Encryption:
				return Resources.strRuleEncrypt;
			case RuleType.HttpHeaders:
				return Resources.strSetHttpHeaders;
		}

		return string.Empty;
	}

	/// <summary>
	/// A null status gives an empty string. Failed and Partial put the job description into their
	/// format, and any other status also gives an empty string.
	/// </summary>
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
				case GlacierJobStatus.Succeeded:
					return Resources.strReady;
				case GlacierJobStatus.Failed:
					return string.Format(Resources.strFailed, description);
				case GlacierJobStatus.Partial:
					return string.Format(Resources.strPartial, description);
			}
		}

		return string.Empty;
	}
	
	/// <summary>
	/// Sets the static SelectActivation properties Logger, LicenseActivation, LicenseSettings and
	/// ShowThanksForActivation on every call, so every activation dialog shares them. Edition B
	/// gets the SelectActivationExplorer subclass and no trial activation code. The report link
	/// opens a diagnostic report over the dialog. The proxy link opens the options window on its
	/// Proxy tab, modal to the dialog.
	/// </summary>
	public static SelectActivation CreateActivationDialog(List<string> activeLicenseTypes = null)
	{
		SelectActivation.Logger = ErrorLogger.GetLogger();
		SelectActivation.LicenseActivation = LicenseManager2<ProductLicense>.Manager;
		SelectActivation.LicenseSettings = LicenseData.Instance;
		SelectActivation activation = EditionFeatures.IsEditionB() ?
			new SelectActivationExplorer() : new SelectActivation();

		activation.BaseName = Resources.strBaseConsoleName;
		activation.Icon = OptionsFactory.ProductIcon;
		activation.Text = OptionsFactory.ProductName;
		activation.DialogTopBanner = OptionsFactory.DialogTopBanner;
		activation.ShowBuyButton = true;
		activation.BuyPage = OptionsFactory.BuyPage;
		activation.ActivationFreeTitle = Resources.strFreewareEdition;
		activation.ActivationFreeRestriction = Resources.strFreewareDescription;
		activation.AllowTrialActivationCode = !EditionFeatures.IsEditionB();
		activation.TrialActivationCode = LicenseData.Instance.TrialActivationCode;
		SelectActivation.ShowThanksForActivation = EditionFeatures.CanUseCloudSync();
		activation.ReportIssueLinkClicked += delegate { TorbeRo.Explorer.Console.Dialogs.Diagnostic.ShowReport(activation); };
		activation.ProxySettingsLinkClicked += delegate
		{
			TorbeRo.Explorer.Console.Options.Options options = new TorbeRo.Explorer.Console.Options.Options();
			options.SelectedTab(TorbeRo.Explorer.Console.Options.Options.OptionsTabs.Proxy);
			options.ShowDialog(activation);
		};

		return activation;
	}

	/// <summary>
	/// Switches to the free activation control, then casts the current control to RegisterFree.
	/// This relies on SetActivationControl(Free) having installed that type. The "do not register"
	/// choice is turned off, and trial links are hidden only for edition B.
	/// </summary>
	public static SelectActivation CreateFreeActivationDialog(List<string> activeLicenseTypes = null)
	{
		var activation = CreateActivationDialog(activeLicenseTypes);
		activation.ShowTrialLicenseLinks = !EditionFeatures.IsEditionB();
		activation.SetActivationControl(TorbeRo.Shared.Controls.Activation.ActivationType.ActivationTypeEnum.Free, false);
		((TorbeRo.Shared.Controls.Activation.RegisterFree)activation.CurrentActivationControl).AllowDoNotRegister = false;

		return activation;
	}
	
	public static SelectActivation CreateTrialActivationDialog(List<string> activeLicenseTypes = null)
	{
		var selectActivation = CreateActivationDialog(activeLicenseTypes);
		selectActivation.SetActivationControl(TorbeRo.Shared.Controls.Activation.ActivationType.ActivationTypeEnum.Trial, false);
		return selectActivation;
	}
	
	/// <summary>
	/// Uses the Pro activation control and keeps this dialog out of the taskbar.
	/// </summary>
	public static SelectActivation CreateProActivationDialog(List<string> activeLicenseTypes = null)
	{
		var selectActivation = CreateActivationDialog(activeLicenseTypes);
		selectActivation.SetActivationControl(TorbeRo.Shared.Controls.Activation.ActivationType.ActivationTypeEnum.Pro, false);
		selectActivation.ShowInTaskbar = false;
		return selectActivation;
	}

	/// <summary>
	/// Reuses the general dialog with ContinueTrialMode switched on.
	/// </summary>
	public static SelectActivation CreateContinueTrialDialog(List<string> activeLicenseTypes = null)
	{
		var selectActivation = CreateActivationDialog(activeLicenseTypes);
		selectActivation.ContinueTrialMode = true;
		return selectActivation;
	}

	/// <summary>
	/// True only when the license has not expired, its type is Free, and
	/// LicenseData.Instance.ContinueWithFree is not set.
	/// </summary>
	public static bool ShouldSkipActivation
	{
		get
		{
			return !LicenseManager2<ProductLicense>.IsExpired()
			       && ((ActivationClient)LicenseManager2<ProductLicense>.Manager).GetLicenseType() == SubscriptionLevel.Free
			       && !LicenseData.Instance.ContinueWithFree;
		}
	}
	
	/// <summary>
	/// Returns the dialog to show, or null. Edition B gets the free dialog only when it is not
	/// eligible to work. Other editions are checked in this order: ShouldSkipActivation gives the
	/// general dialog; a non-Free license without Manager.ContinueWithFree gives the continue-trial
	/// dialog; not being eligible gives the free dialog. brigade becomes true only in that last
	/// dialog case, and eligible users get null.
	/// </summary>
	public static System.Windows.Forms.Form GetActivationForm(out bool brigade, List<string> activeLicenseTypes)
	{
		brigade = false;
		if (EditionFeatures.IsEditionB())
		{
			return LicenseManager2<ProductLicense>.IsEligibleToWork() ? null : CreateFreeActivationDialog(activeLicenseTypes);
		}

		if (ShouldSkipActivation)
		{
			return CreateActivationDialog(activeLicenseTypes);
		}

		if (((ActivationClient)LicenseManager2<ProductLicense>.Manager).GetLicenseType() != SubscriptionLevel.Free
		    && !LicenseManager2<ProductLicense>.Manager.ContinueWithFree)
		{
			return CreateContinueTrialDialog(activeLicenseTypes);
		}

		if (!LicenseManager2<ProductLicense>.IsEligibleToWork())
		{
			brigade = true;
			return CreateFreeActivationDialog(activeLicenseTypes);
		}	

		return null;
	}
}
