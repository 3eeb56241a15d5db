using System;

namespace TorbeRo.Base.Exceptions
{
    public class Status403Exception : Exception
    {
        public Status403Exception(string message)
            : base(message)
        {
        }
    }
}
