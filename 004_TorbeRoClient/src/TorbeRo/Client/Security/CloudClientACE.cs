namespace TorbeRo.Client.Security
{
    public class CloudClientACE
    {
        public CloudClientACE()
        {
        }

        public CloudClientACE(Principal principal)
        {
            Principal = principal;
        }

        public Principal Principal { get; set; }

        public string UserName
        {
            get { return Principal.Name; }
        }

        public bool FullControl { get; set; }

        public bool Read { get; set; }

        public bool ReadACP { get; set; }

        public bool Write { get; set; }

        public bool WriteACP { get; set; }
    }
}
