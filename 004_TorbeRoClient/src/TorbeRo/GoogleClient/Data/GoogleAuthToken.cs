using TorbeRo.Base;

namespace TorbeRo.GoogleClient.Data
{
    public class GoogleAuthToken : AuthToken
    {
    }
}
