using TorbeRo.Client.IO;
using TorbeRo.Explorer.Console.Options;

namespace TorbeRo.Explorer.Console.Controls.TabControl
{
    public class AdvancedTabControl : System.Windows.Forms.TabControl
    {
        public static Cloud GetAccountFromConnectionString(string connectionString)
        {
            foreach (Cloud account in OptionsFactory.Factory.Instances)
            {
                if (account.ToString() == connectionString)
                {
                    return account;
                }
            }
            return null;
        }
    }
}
