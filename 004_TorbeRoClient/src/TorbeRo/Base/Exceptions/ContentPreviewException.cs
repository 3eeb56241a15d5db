using System;

namespace TorbeRo.Base.Exceptions
{
    public class ContentPreviewException : Exception
    {
        public ContentPreviewException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        public string GetInnerExceptionText()
        {
            return InnerException == null ? string.Empty : InnerException.ToString();
        }
    }
}
