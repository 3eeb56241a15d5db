using System.Collections.Generic;
using System.IO;
using TorbeRo.Client.IO;

namespace TorbeRo.Client.Options
{
    public class AccountList : List<Cloud>
    {
        public Cloud Find(string name)
        {
            Cloud account = Find(cloud => cloud.GetSettings().Name == name);
            if (account == null)
            {
                throw new InvalidDataException(string.Format("The account '{0}' is not stored.", name));
            }
            return account;
        }
    }
}
