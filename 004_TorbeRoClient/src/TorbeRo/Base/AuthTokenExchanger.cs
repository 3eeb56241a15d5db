using System.Collections.Generic;
using System.Net.Http;
using System.Text.Json;
using TorbeRo.Base.Exceptions;
using TorbeRo.Base.HttpUtil;

namespace TorbeRo.Base
{
    public abstract class AuthTokenExchanger : IAuthTokenExchanger
    {
        protected abstract string TokenUrl { get; }

        protected abstract string RedirectUri { get; }

        protected abstract AuthToken CreateToken();

        public AuthToken GetToken(string clientId, string secretKey, string code, string redirectUri)
        {
            var form = new Dictionary<string, string> { { "grant_type", "authorization_code" }, { "code", code }, { "client_id", clientId }, { "redirect_uri", redirectUri ?? RedirectUri } };
            if (!string.IsNullOrEmpty(secretKey))
            {
                form["client_secret"] = secretKey;
            }
            JsonElement answer = JsonDocument.Parse(Post(TokenUrl, form)).RootElement;
            AuthToken token = CreateToken();
            token.AccessToken = answer.GetProperty("access_token").GetString();
            token.TokenType = answer.GetProperty("token_type").GetString();
            JsonElement value;
            if (answer.TryGetProperty("refresh_token", out value))
            {
                token.RefreshToken = value.GetString();
            }
            if (answer.TryGetProperty("expires_in", out value))
            {
                token.ExpiresIn = value.GetInt32();
            }
            return token;
        }

        protected static string Post(string url, Dictionary<string, string> form)
        {
            using (var client = new HttpClient(UrlEncoding.CreateHandler()))
            {
                HttpResponseMessage response = client.PostAsync(url, new FormUrlEncodedContent(form)).GetAwaiter().GetResult();
                string text = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
                if (!response.IsSuccessStatusCode)
                {
                    JsonElement error;
                    try
                    {
                        JsonElement answer = JsonDocument.Parse(text).RootElement;
                        text = answer.TryGetProperty("error_description", out error) || answer.TryGetProperty("error", out error) ? error.GetString() : text;
                    }
                    catch (JsonException)
                    {
                    }
                    throw new Status403Exception(string.Format("{0} ({1} {2})", text, (int)response.StatusCode, response.ReasonPhrase));
                }
                return text;
            }
        }
    }
}
