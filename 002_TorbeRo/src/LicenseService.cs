/*
 * Static entry points that forward to the shared Manager instance, casting it to ActivationClient
 * to reach error text, messages and stored options data.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using Localization;

public class LicenseService : LicenseManager2<ProductLicense>
{

    public static void ReleaseLicense(IWin32Window w)
    {
        Manager.ReleaseLicense(w);
    }

    public static string GetLicenseText()
    {
        return ((ActivationClient)Manager).GetCspError();
    }

    public static string GetErrorMessage(int code)
    {
        return ((ActivationClient)Manager).GetMessage((LicenseResult) code);
    }

    /// <summary>
    /// Runs on a background task and returns whether activation succeeded together with the error
    /// text. Custom products go through SetCspProduct with the stored email and key; others go
    /// through TryActivateCustomer with the email only, and the expiry it returns is discarded.
    /// </summary>
    internal static Task<Tuple<bool, string>> CheckLicenseAsync()
    {
        return Task.Factory.StartNew(() =>
        {
            string error;
            bool res;
            DateTime? validTill;
            ILicenseData data = ((ActivationClient)Manager).OptionsData();
            if (IsCustomProduct())
            {
                res = SetCspProduct(data.UserEmail, data.ActivateKey, out error);
            }
            else
            {
                res = Manager.TryActivateCustomer(data.UserEmail, string.Empty, false, out error, out validTill, StringTable.CachedString161());
            }

            return new Tuple<bool, string>(res, error);
        });
    }
}
