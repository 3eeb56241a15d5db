using System.Text.RegularExpressions;

namespace TorbeRo.S3Client.IAM
{
    public static class ArnValidator
    {
        public static bool IsAccountArn(string value)
        {
            return value != null && Regex.IsMatch(value, @"^(arn:aws[\w-]*:iam::\d{12}:root|\d{12})$");
        }
    }
}
