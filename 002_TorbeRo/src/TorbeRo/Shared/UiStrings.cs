using System.Drawing;
using ConsoleResources = TorbeRo.Explorer.Console.Properties.Resources;

namespace TorbeRo.Shared
{
    public class UiStrings
    {
        private static readonly UiStrings s_instance = new UiStrings();

        public static UiStrings GetInstance()
        {
            return s_instance;
        }

        public Bitmap GetWaitImage()
        {
            return ConsoleResources.process4;
        }

        public static string Resources_OK
        {
            get { return ConsoleResources.strOk; }
        }

        public static string Resources_Close
        {
            get { return ConsoleResources.strClose; }
        }

        public static string Resources_Continue
        {
            get { return ConsoleResources.strContinue; }
        }

        public static string Resources_DetailsOpen
        {
            get { return ConsoleResources.strDetailsOpen; }
        }

        public static string Resources_DetailsClose
        {
            get { return ConsoleResources.strDetailsClose; }
        }

        public static string Resources_TransferFailed
        {
            get { return ConsoleResources.strOperationFailed; }
        }

        public static string Resources_TransferCompleted
        {
            get { return ConsoleResources.strSyncCompleted; }
        }

        public static string Resources_ViewLogFileLinkText
        {
            get { return ConsoleResources.strLogViewLog; }
        }

        public static string Resources_EMailAddressInvalid
        {
            get { return ConsoleResources.strEMailAddressInvalid; }
        }

        public static string Resources_AccountRegistered
        {
            get { return ConsoleResources.strAccountRegistered; }
        }

        public static string Resources_PasswordSent
        {
            get { return ConsoleResources.strPasswordSent; }
        }

        public static string Resources_CreateTorbeRoAccount
        {
            get { return ConsoleResources.strCreateTorbeRoAccount; }
        }

        public static string Resources_SignInToMIVEVO
        {
            get { return ConsoleResources.strSignInToMIVEVO; }
        }

        public static string Resources_PasswordInvalid
        {
            get { return ConsoleResources.strPasswordInvalid; }
        }

        public static string Resources_DescribeProblem
        {
            get { return ConsoleResources.strDescribeProblem; }
        }

        public static Bitmap Resources_WaitImage
        {
            get { return ConsoleResources.process4; }
        }

        public static Bitmap Resources_MiniError
        {
            get { return ConsoleResources.error; }
        }

        public static Bitmap Resources_MiniWarning
        {
            get { return ConsoleResources.warning32; }
        }

        public static Bitmap Resources_MiniComplete
        {
            get { return ConsoleResources.success; }
        }
    }
}
