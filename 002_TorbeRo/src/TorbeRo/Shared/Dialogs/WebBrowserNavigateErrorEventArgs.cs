namespace TorbeRo.Shared.Dialogs
{
    using System;

    public class WebBrowserNavigateErrorEventArgs : EventArgs
    {
        public string Url { get; set; }

        public string Frame { get; set; }

        public int StatusCode { get; set; }

        public bool Cancel { get; set; }
    }
}
