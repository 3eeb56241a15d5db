using System;
using System.Linq;
using System.Windows.Forms;
using Localization;
using TorbeRo.Client.Options;
using TorbeRo.Explorer.Console.Dialogs;
using TorbeRo.Explorer.Console.Options;

namespace TorbeRo.Explorer.Console
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            if (args.Length > 0 && args[0].ToLower() == StringTable.pU())
            {
                SetBucketAclCommand.Run(args);
                return;
            }

            string[] options = args.Skip(1).ToArray();
            switch (args.Length > 0 ? args[0].ToLower() : null)
            {
                case "export": SettingsExporter.Run(options); return;
                case "import": SettingsImporter.Run(options); return;
                case "activate": LicenseActivator.Run(options); return;
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            AppContext.Icon = AppContext.IconTransparent = OptionsFactory.ProductIcon;
            AppContext.FormTitle = OptionsFactory.ProductName;

            if (OptionsFactory.Factory.Serializer.GeneralOptions.UseMasterPassword)
            {
                using (var ask = new AskMasterPassword { MasterPassword = OptionsFactory.Factory.Serializer.GeneralOptions.HashCode })
                {
                    if (ask.ShowDialog() != DialogResult.OK)
                        return;

                    Settings.MasterPassword = ask.EnteredPassword;
                }
            }

            OptionsFactory.Factory.ApplyOptions();

            using (Form activation = DisplayTextFormatter.GetActivationForm(out _, null))
            {
                activation?.ShowDialog();
            }

            if (!LicenseManager2<ProductLicense>.IsEligibleToWork())
                return;

            var splash = new Splash();
            splash.SetBuildInfo(OptionsFactory.GetProductVersion().ToString());
            splash.ShowAsync();

            var form = new ExplorerForm();
            form.Shown += delegate { splash.CloseSplash(); };
            Application.Run(form);
        }
    }
}
