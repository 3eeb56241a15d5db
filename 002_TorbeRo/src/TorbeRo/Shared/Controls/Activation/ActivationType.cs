namespace TorbeRo.Shared.Controls.Activation
{
    public static class ActivationType
    {
        public enum ActivationTypeEnum
        {
            Free,
            Trial,
            Pro
        }
    }
}
