namespace TorbeRo.Client.Security
{
    public class AmazonCustomerByEmail : Principal
    {
        public AmazonCustomerByEmail()
        {
        }

        public AmazonCustomerByEmail(string email)
            : base(email)
        {
        }

        public override bool IsGroup
        {
            get { return false; }
        }
    }
}
