using System;
using System.Windows.Forms;

namespace TorbeRo.Explorer.Console
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
        }
    }
}
