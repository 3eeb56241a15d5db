using System;

namespace TorbeRo.S3Client.IAM
{
    public class IamException : Exception
    {
        public IamException(ErrorCode code, string message)
            : base(message)
        {
            Code = code;
        }

        public ErrorCode Code { get; private set; }
    }
}
