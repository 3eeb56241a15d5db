/*
 * Checks for an installation marker in the local-machine registry, and hands a StringTable path or
 * URL to DisplayTextFormatter.OpenUrl.
 */
using System;
using Localization;
using Microsoft.Win32;

public class InstallationChecker
{
    public static bool HasRegistryInstallation
    {
        get
        {
            // The result is false only when the key is missing or its value is empty or not a
            // string. Any exception, such as a denied registry read, is logged and the getter
            // falls through to true.
            try
            {
                using (var rkSearch = Registry.LocalMachine.OpenSubKey(StringTable.pu()))
                {
                    if (rkSearch == null)
                    {
                        return false;
                    }

                    if (string.IsNullOrEmpty(rkSearch.GetValue(StringTable.oL()) as string))
                    {
                        return false;
                    }
                }
            }
            catch (Exception caughtException)
            {
                ErrorLogger.Error(caughtException.Message, caughtException);
            }
            return true;
        }
    }

    public static void AddToStartup()
    {
        DisplayTextFormatter.OpenUrl(StringTable.pV(), true);
    }
}
