using System;

namespace TorbeRo.Explorer.Console.Options
{
    [Serializable]
    public class AddressBookItem
    {
        public string DisplayName { get; set; }

        public string Email { get; set; }

        public string AccountID { get; set; }

        public string CanonicalID { get; set; }
    }
}
