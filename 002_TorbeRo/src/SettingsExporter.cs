/*
 * Writes a diagnostics export to an .snf file. The location comes from the optional -f value, or
 * defaults to a timestamped file in the user's Personal folder. Run stores the parsed option in
 * the static filePath field, which ValidateOutputOption then reads, so validation must follow that
 * assignment.
 */
using System;
using System.IO;
using TorbeRo.Base;
using TorbeRo.Client;
using TorbeRo.Explorer.Console.Properties;

internal class SettingsExporter
{
  /// <summary>
  /// Null until Run assigns it; ValidateOutputOption dereferences it without a check.
  /// </summary>
  private static CommandOption filePath;

  private static void ShowMessage(string message, params string[] args)
  {
    var extendedMessage = Resources.LogShortTag + string.Format(message, args);
    ErrorLogger.Warn(extendedMessage);
    System.Console.WriteLine(extendedMessage);
  }

  public static bool ValidateOutputOption()
  {
    if (!filePath.IsDefined)
    {
      return true;
    }

    if (string.IsNullOrWhiteSpace(filePath.Value))
    {
      ShowMessage(Resources.FilePathIsEmpty);
      return false;
    }

    try
    {
      // The returned root is discarded; only whether this call throws decides validity.
      Path.GetPathRoot(filePath.Value);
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
      Heading = Resources.CloudBerryExplorerConsoleHeading + Environment.NewLine + Environment.NewLine + Resources.ExportOperationDescription + Environment.NewLine
    };

    var help = new CommandOption("h", Resources.HelpRequest);
    help.Aliases.Add("help");
    help.Aliases.Add("?");
    help.Aliases.Add(Resources.HelpAlias);
    help.Aliases.Add(Resources.HelpLongAlias);
    helpText.AddOptions(help);

    filePath = new CommandOption("f", Resources.ExportFilePath);
    filePath.Aliases.Add("file");
    helpText.AddOptions(filePath);

    helpText.AddOptions(args);
    // Validation runs before the help check, so a bad -f value suppresses help as well.
    if (!ValidateOutputOption())
    {
      return;
    }

    if (help.IsDefined)
    {
      System.Console.Write(helpText.GetHelpText());
      return;
    }

    string tempPath;
    if (filePath.IsDefined)
    {
      tempPath = filePath.Value;
      // The existence check always uses the .snf variant. For example, -f C:\out tests C:\out.snf
      // even when C:\out is a folder.
      var tempPathSnf = Path.ChangeExtension(tempPath, ".snf");
      if (File.Exists(tempPathSnf))
      {
        ShowMessage(Resources.FileExists, tempPath);
        return;
      }

      if (Directory.Exists(tempPath))
      {
        // The name has minute resolution, so two exports into one folder in the same minute get
        // the same name.
        var tempFileName = DateTime.Now.ToString("yyyyMMddHHmm").Replace(":", "_") + ".snf";
        tempPath = Path.Combine(tempPath, tempFileName);
      }
      else
      {
        if (tempPath.EndsWith(@"\"))
        {
          ShowMessage(Resources.DirectoryNameInvalid, tempPath);
          return;
        }
        // For a file path the parent folder must exist. For example, C:\out\report.txt needs
        // C:\out and becomes C:\out\report.snf.
        var pathRoot = Path.GetDirectoryName(tempPath);
        if (!Directory.Exists(pathRoot))
        {
          ShowMessage(Resources.DirectoryNameInvalid, pathRoot);
          return;
        }
        tempPath = tempPathSnf;
      }
    }
    else
    {
      var tempFileName = DateTime.Now.ToString("yyyyMMddHHmm").Replace(":", "_") + ".snf";
      tempPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), tempFileName);
    }

    var helper = new DiagnosticsReportProvider();
    // Logging is raised to Debug before the export and is not restored afterwards.
    LogService.SetLoggingLevel(LoggingLevel.Debug);
    helper.Export(tempPath, true, null);
    System.Console.WriteLine(Resources.SuccessExportToFile, Path.GetFullPath(tempPath));
  }
}
