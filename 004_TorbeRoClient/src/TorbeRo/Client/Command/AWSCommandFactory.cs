namespace TorbeRo.Client.Command
{
    public class AWSCommandFactory : DefaultCommandFactory
    {
        private static readonly AWSCommandFactory s_instance = new AWSCommandFactory();

        public static AWSCommandFactory GetInstance()
        {
            return s_instance;
        }
    }
}
