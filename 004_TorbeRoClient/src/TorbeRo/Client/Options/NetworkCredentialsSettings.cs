using System.ComponentModel;
using System.Runtime.InteropServices;

namespace TorbeRo.Client.Options
{
    public class NetworkCredentialsSettings
    {
        private const int ResourceTypeDisk = 1;

        public string Share { get; set; }

        public string Login { get; set; }

        public string Password { get; set; }

        public void Connect()
        {
            int result = WNetAddConnection2(new NetResource { Type = ResourceTypeDisk, RemoteName = Share }, Password, Login, 0);
            if (result != 0)
            {
                throw new Win32Exception(result);
            }
        }

        [DllImport("mpr.dll", CharSet = CharSet.Unicode)]
        private static extern int WNetAddConnection2(NetResource netResource, string password, string userName, int flags);

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private class NetResource
        {
            public int Scope;
            public int Type;
            public int DisplayType;
            public int Usage;
            public string LocalName;
            public string RemoteName;
            public string Comment;
            public string Provider;
        }
    }
}
