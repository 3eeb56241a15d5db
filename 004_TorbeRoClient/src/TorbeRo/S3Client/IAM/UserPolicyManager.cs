using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using TorbeRo.Base;
using TorbeRo.Base.HttpUtil;
using TorbeRo.Client.IO;
using TorbeRo.Client.Options;
using TorbeRo.S3Client.CloudFront;

namespace TorbeRo.S3Client.IAM
{
    public class UserPolicyManager
    {
        private const string Host = "iam.amazonaws.com";

        internal static readonly XNamespace Xmlns = "https://iam.amazonaws.com/doc/2010-05-08/";

        private readonly AWSSettings m_settings;
        private readonly HttpClient m_http = new HttpClient(UrlEncoding.CreateHandler());

        public UserPolicyManager(AWSSettings settings)
        {
            m_settings = settings;
        }

        public static UserPolicyManager Create(Cloud account, Settings credentials)
        {
            return new UserPolicyManager((AWSSettings)(credentials ?? account.GetSettings()));
        }

        public CloudType GetProviderType()
        {
            return m_settings.CloudType;
        }

        public string GetUserLink(string userName)
        {
            return "https://" + GetAccountId(userName) + ".signin.aws.amazon.com/console";
        }

        public string GetAccountId(string userName)
        {
            return Value(userName == null ? Send("GetUser") : Send("GetUser", "UserName", userName), "User/Arn").Split(':')[4];
        }

        public List<AccessKey> GetUsers()
        {
            return List("ListUsers", "Users", null).Select(user => new AccessKey(this, Value(user, "UserName"))).ToList();
        }

        public List<IamPolicy> GetGroups()
        {
            return List("ListGroups", "Groups", null).Select(group => new IamPolicy(this, Value(group, "GroupName"))).ToList();
        }

        public AccessKey CreateUser(string name, string path)
        {
            return new AccessKey(this, Value(Send("CreateUser", "UserName", name, "Path", path), "User/UserName"));
        }

        public AccessKey GetUser(string name, string path)
        {
            return new AccessKey(this, Value(Send("GetUser", "UserName", name), "User/UserName"));
        }

        public IamRole CreateRole(string name, string trustPolicy)
        {
            return new IamRole(this, Value(Send("CreateRole", "RoleName", name, "AssumeRolePolicyDocument", trustPolicy), "Role/RoleName"));
        }

        public IamPolicy CreateGroup(string name)
        {
            return new IamPolicy(this, Value(Send("CreateGroup", "GroupName", name), "Group/GroupName"));
        }

        internal static string Value(XElement element, string path)
        {
            foreach (string name in path.Split('/'))
            {
                element = element == null ? null : element.Element(Xmlns + name);
            }
            return element == null ? null : element.Value;
        }

        internal IEnumerable<XElement> List(string action, string list, string marker, params string[] parameters)
        {
            var items = new List<XElement>();
            do
            {
                XElement result = Send(action, marker == null ? parameters : parameters.Concat(new[] { "Marker", marker }).ToArray());
                items.AddRange(result.Element(Xmlns + list).Elements(Xmlns + "member"));
                marker = Value(result, "IsTruncated") == "true" ? Value(result, "Marker") : null;
            }
            while (marker != null);
            return items;
        }

        internal XElement Send(string action, params string[] parameters)
        {
            var body = new StringBuilder("Action=" + action + "&Version=2010-05-08");
            for (int i = 0; i < parameters.Length; i += 2)
            {
                body.Append("&" + parameters[i] + "=" + Uri.EscapeDataString(parameters[i + 1]));
            }
            HttpRequestMessage request = DistributionClient.Sign(m_settings, HttpMethod.Post, Host, "iam", "/", Encoding.UTF8.GetBytes(body.ToString()), null);
            request.Content.Headers.TryAddWithoutValidation("Content-Type", "application/x-www-form-urlencoded; charset=utf-8");
            HttpResponseMessage response = m_http.SendAsync(request).GetAwaiter().GetResult();
            string text = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
            XElement root;
            try
            {
                root = XDocument.Parse(text).Root;
            }
            catch (XmlException)
            {
                throw new IamException(ErrorCode.Unknown, string.IsNullOrEmpty(text) ? response.ReasonPhrase : text);
            }
            XElement error = root.Descendants().FirstOrDefault(e => e.Name.LocalName == "Error");
            if (!response.IsSuccessStatusCode || error != null)
            {
                string code = error == null ? null : Value(error, "Code");
                ErrorCode kind;
                if (!Enum.TryParse(code, out kind))
                {
                    kind = ErrorCode.Unknown;
                }
                throw new IamException(kind, error == null ? response.ReasonPhrase : Value(error, "Message") + " (" + code + ")");
            }
            return root.Element(Xmlns + action + "Result") ?? root;
        }
    }
}
