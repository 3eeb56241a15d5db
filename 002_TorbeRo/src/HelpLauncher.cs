/*
 * Opens the product's help. It reads the install location from a machine-wide registry key named
 * after the product, looks in that location's directory for the first existing help file among
 * eight candidate names, and starts that file with the shell on a separate thread. Any failure
 * before the launch lands in the outer catch: a missing key, an empty or non-existent install
 * path, or no candidate present. That catch logs a warning and opens an online help URL instead.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using Localization;
using System.IO;
using System.Threading;

public class HelpLauncher
{
    public static void ShowHelp(IWin32Window window)
    {
        var owner = window;
        var productName = StringTable.HelpProductName();

        // Order matters: the loop launches the first candidate that exists and stops, so earlier
        // names take precedence over later ones.
        var pdfPathCandidates = new List<string>()
                                {
                                    StringTable.HelpFileName1(),
                                    StringTable.HelpFileName2(),
                                    StringTable.HelpFileName3(),
                                    StringTable.HelpFileName4(),
                                    StringTable.HelpFileName5(),
                                    StringTable.HelpFileName6(),
                                    StringTable.HelpFileName7(),
                                    StringTable.HelpFileName8()
                                };

        try
        {
            var productRegistryKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(StringTable.ProductsRegistryPath() + productName);
            if (productRegistryKey == null)
            {
                throw new Exception(StringTable.ProductKeyMissingMessage());
            }

            var productInstallDir = productRegistryKey.GetValue(StringTable.InstallDirValueName()) as String;

            if (string.IsNullOrEmpty(productInstallDir))
            {
                throw new Exception(StringTable.InstallDirEmptyMessage());
            }

            // The registry value is treated as a file path, with a token replaced before the
            // check. FileInfo.Exists is false for a directory, and the help files are looked up in
            // the DirectoryName of that path.
            var productInstallFolder = new FileInfo(productInstallDir.Replace(StringTable.InstallPathToken(), StringTable.CachedString161()));
            if (!productInstallFolder.Exists)
            {
                throw new Exception(StringTable.InstallFolderMissingMessage());
            }

            bool exists = false;
            foreach (var pdfPathCandidate in pdfPathCandidates)
            {
                var helpFilePath = Path.Combine(productInstallFolder.DirectoryName, pdfPathCandidate);
                if (new FileInfo(helpFilePath).Exists)
                {
                    exists = true;
                    // Process.Start runs on its own thread. An exception there is logged and shown
                    // in a message box owned by the caller's window, but it never reaches the
                    // outer catch, so a failed launch gets no online fallback.
                    new Thread(() =>
                                   {
                                       try
                                       {
                                           Process.Start(helpFilePath);
                                       }
                                       catch (Exception ex)
                                       {
                                           ErrorLogger.Error(StringTable.HelpStartFailedFormat(), helpFilePath);
                                           ErrorLogger.LogError(ex);
                                           MessageBox.Show(owner, ex.Message, StringTable.HelpErrorCaption(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                       }
                                   }).Start();
                    break;
                }
            }

            if (!exists)
            {
                throw new Exception(StringTable.HelpFileMissingMessage());
            }
        }
        catch (Exception ex)
        {
            ErrorLogger.Warn(StringTable.HelpOpenFailedMessage(), ex);
            // Freeware and licensed builds use different URL formats, and both are filled with the
            // product ID.
            DisplayTextFormatter.OpenUrl(
                LicenseManager2<ProductLicense>.IsFreeware() ? String.Format(StringTable.FreeHelpUrlFormat(), TorbeRo.Explorer.Console.Options.OptionsFactory.ProductID) : String.Format(StringTable.HelpUrlFormat(), TorbeRo.Explorer.Console.Options.OptionsFactory.ProductID), true);
        }
    }
}
