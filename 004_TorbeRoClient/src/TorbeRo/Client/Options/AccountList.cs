using System.Collections.Generic;
using TorbeRo.Client.IO;

namespace TorbeRo.Client.Options
{
    public class AccountList : List<Cloud>
    {
    }
}
