using System;
using TorbeRo.Base;

namespace TorbeRo.Client.Options
{
    [Serializable]
    public class PhysicalFileSettings : Settings
    {
        private static readonly PhysicalFileSettings s_default = new PhysicalFileSettings();

        public static PhysicalFileSettings Default
        {
            get { return s_default; }
        }

        public override CloudType CloudType
        {
            get { return CloudType.Windows; }
        }
    }
}
