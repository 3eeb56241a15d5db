namespace TorbeRo.Base
{
    public class AmazonAuthToken : AuthToken
    {
    }
}
