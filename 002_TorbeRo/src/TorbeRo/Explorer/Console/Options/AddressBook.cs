using System;
using System.Collections.Generic;

namespace TorbeRo.Explorer.Console.Options
{
    [Serializable]
    public class AddressBook : List<AddressBookItem>
    {
    }
}
