/*
 * Loads a previously exported settings file given by -f and imports its accounts, sync folders,
 * upload rules and favorites, merging them with existing ones. Run validates the path and shows
 * help if asked. It then copies the loaded data into ImportParameters and passes them to the
 * options factory. Any exception in that stage is reported as a message instead of propagating.
 */
using System;
using System.IO;
using TorbeRo.Explorer.Console.Options;
using TorbeRo.Explorer.Console.Properties;

internal class SettingsImporter
{
  private static void ShowMessage(string message, params string[] args)
  {
    var extendedMessage = Resources.LogShortTag + string.Format(message, args);
    ErrorLogger.Warn(extendedMessage);
    System.Console.WriteLine(extendedMessage);
  }

  /// <summary>
  /// An undefined option counts as valid. A defined one must be non-blank and must not make
  /// Path.GetPathRoot throw.
  /// </summary>
  public static bool ValidatePath(CommandOption option)
  {
    if (!option.IsDefined)
    {
      return true;
    }

    if (string.IsNullOrWhiteSpace(option.Value))
    {
      ShowMessage(Resources.FilePathIsEmpty);
      return false;
    }

    try
    {
      Path.GetPathRoot(option.Value);
    }
    catch
    {
      ShowMessage(Resources.FilePathIsWrong);
      return false;
    }

    return true;
  }

  public static void Run(string[] args)
  {
    var helpText = new CommandLineParser
    {
      Heading = Resources.CloudBerryExplorerConsoleHeading + Environment.NewLine + Environment.NewLine + Resources.ImportOperationDescription + Environment.NewLine,
    };
    var help = new CommandOption("h", Resources.HelpRequest);
    help.Aliases.Add("help");
    help.Aliases.Add("?");
    help.Aliases.Add(Resources.HelpAlias);
    help.Aliases.Add(Resources.HelpLongAlias);
    helpText.AddOptions(help);
    var filePath = new CommandOption("f", Resources.ImportFilePath);
    helpText.AddOptions(filePath);
    helpText.AddOptions(args);
    if (!ValidatePath(filePath))
    {
      return;
    }

    if (help.IsDefined)
    {
      System.Console.Write(helpText.GetHelpText());
      return;
    }

    try
    {
      // Every import kind is switched on together with its merge flag.
      var parameters = new ImportParameters
      {
        FromFree = true,
        ImportAccounts = true,
        MergeAccounts = true,
        ImportUploadRules = true,
        MergeUploadRules = true,
        ImportFavorites = true,
        MergeFavorites = true
      };

      // ValidatePath does not require -f, so without it Load gets the option's unset Value.
      // Whatever it throws is caught below.
      var helper = ExportHelper.Load(filePath.Value);
      parameters.Serializer = helper.Serializer;
      parameters.SyncFolders = helper.SyncFolders;
      parameters.UploadRules = helper.UploadRules;
      parameters.Favorites = helper.Favorites;

      OptionsFactory.Factory.ImportFrom(parameters);
      System.Console.WriteLine(Resources.ReadImportDataSucceed);
    }
    catch (Exception e)
    {
      ShowMessage(Resources.UnexpectedlyErrorDuringImportDataFormatMessage, e.Message);
    }
  }
}
