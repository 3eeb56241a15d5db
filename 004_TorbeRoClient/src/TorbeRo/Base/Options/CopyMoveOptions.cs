using System;

namespace TorbeRo.Base.Options
{
    [Serializable]
    public class CopyMoveOptions
    {
        private static CopyMoveOptions s_instance = new CopyMoveOptions();

        public static CopyMoveOptions Instance
        {
            get { return s_instance; }
        }

        public static void SetInstance(CopyMoveOptions instance)
        {
            s_instance = instance ?? new CopyMoveOptions();
        }

        public OverwriteAction OverwriteAction { get; set; }

        public PermissionsInheritance PermissionsInheritance { get; set; }

        public bool KeepExistingHeaders { get; set; }

        public bool DoNotChangePermissionsForExisting { get; set; }

        public bool KeepExistingPemissionsOnCloudCopy { get; set; }

        public bool AllowCountThreshold { get; set; }

        public bool AllowBytesThreshold { get; set; }

        public int CommandCompletedCountThreshold { get; set; } = 1;

        public int CommandCompletedMBytesThreshold { get; set; } = 1;
    }
}
