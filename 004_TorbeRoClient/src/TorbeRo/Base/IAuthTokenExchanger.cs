namespace TorbeRo.Base
{
    public interface IAuthTokenExchanger
    {
        AuthToken GetToken(string clientId, string secretKey, string code, string redirectUri);
    }
}
