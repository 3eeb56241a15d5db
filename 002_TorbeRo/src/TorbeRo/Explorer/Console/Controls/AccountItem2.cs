using TorbeRo.Client.IO;

namespace TorbeRo.Explorer.Console.Controls
{
    public class AccountItem2
    {
        private readonly string m_name;

        public AccountItem2(BucketRegion owner, string name)
        {
            Owner = owner;
            m_name = name;
        }

        public BucketRegion Owner { get; private set; }

        public override string ToString()
        {
            return m_name;
        }
    }
}
