using System;

namespace TorbeRo.Shared.Dialogs
{
    public class RedistributableNeededException : Exception
    {
        public RedistributableNeededException(string message)
            : base(message)
        {
        }
    }
}
