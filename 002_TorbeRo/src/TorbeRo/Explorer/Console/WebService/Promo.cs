namespace TorbeRo.Explorer.Console.WebService {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Web.Services.WebServiceBindingAttribute(Name="promoSoap", Namespace="http://www.torbero.com/")]
    public class Promo : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback GetPromoLineTextOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPromoLineTextByPositionOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPromoXMLOperationCompleted;
        
        private System.Threading.SendOrPostCallback PutPromoXMLOperationCompleted;

        public Promo() {
            this.Url = "http://www.torbero.com/promo.asmx";
        }
        
        public event GetPromoLineTextCompletedEventHandler GetPromoLineTextCompleted;
        
        public event GetPromoLineTextByPositionCompletedEventHandler GetPromoLineTextByPositionCompleted;
        
        public event GetPromoXMLCompletedEventHandler GetPromoXMLCompleted;
        
        public event PutPromoXMLCompletedEventHandler PutPromoXMLCompleted;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torbero.com/GetPromoLineText", RequestNamespace="http://www.torbero.com/", ResponseNamespace="http://www.torbero.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetPromoLineText(out int pos) {
            object[] results = this.Invoke("GetPromoLineText", new object[0]);
            pos = ((int)(results[1]));
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginGetPromoLineText(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetPromoLineText", new object[0], callback, asyncState);
        }
        
        public string EndGetPromoLineText(System.IAsyncResult asyncResult, out int pos) {
            object[] results = this.EndInvoke(asyncResult);
            pos = ((int)(results[1]));
            return ((string)(results[0]));
        }
        
        public void GetPromoLineTextAsync() {
            this.GetPromoLineTextAsync(null);
        }
        
        public void GetPromoLineTextAsync(object userState) {
            if ((this.GetPromoLineTextOperationCompleted == null)) {
                this.GetPromoLineTextOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPromoLineTextOperationCompleted);
            }
            this.InvokeAsync("GetPromoLineText", new object[0], this.GetPromoLineTextOperationCompleted, userState);
        }
        
        private void OnGetPromoLineTextOperationCompleted(object arg) {
            if ((this.GetPromoLineTextCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPromoLineTextCompleted(this, new GetPromoLineTextCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torbero.com/GetPromoLineTextByPosition", RequestNamespace="http://www.torbero.com/", ResponseNamespace="http://www.torbero.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetPromoLineTextByPosition(ref int pos) {
            object[] results = this.Invoke("GetPromoLineTextByPosition", new object[] {
                        pos});
            pos = ((int)(results[1]));
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginGetPromoLineTextByPosition(int pos, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetPromoLineTextByPosition", new object[] {
                        pos}, callback, asyncState);
        }
        
        public string EndGetPromoLineTextByPosition(System.IAsyncResult asyncResult, out int pos) {
            object[] results = this.EndInvoke(asyncResult);
            pos = ((int)(results[1]));
            return ((string)(results[0]));
        }
        
        public void GetPromoLineTextByPositionAsync(int pos) {
            this.GetPromoLineTextByPositionAsync(pos, null);
        }
        
        public void GetPromoLineTextByPositionAsync(int pos, object userState) {
            if ((this.GetPromoLineTextByPositionOperationCompleted == null)) {
                this.GetPromoLineTextByPositionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPromoLineTextByPositionOperationCompleted);
            }
            this.InvokeAsync("GetPromoLineTextByPosition", new object[] {
                        pos}, this.GetPromoLineTextByPositionOperationCompleted, userState);
        }
        
        private void OnGetPromoLineTextByPositionOperationCompleted(object arg) {
            if ((this.GetPromoLineTextByPositionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPromoLineTextByPositionCompleted(this, new GetPromoLineTextByPositionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torbero.com/GetPromoXML", RequestNamespace="http://www.torbero.com/", ResponseNamespace="http://www.torbero.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetPromoXML() {
            object[] results = this.Invoke("GetPromoXML", new object[0]);
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginGetPromoXML(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetPromoXML", new object[0], callback, asyncState);
        }
        
        public string EndGetPromoXML(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        public void GetPromoXMLAsync() {
            this.GetPromoXMLAsync(null);
        }
        
        public void GetPromoXMLAsync(object userState) {
            if ((this.GetPromoXMLOperationCompleted == null)) {
                this.GetPromoXMLOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPromoXMLOperationCompleted);
            }
            this.InvokeAsync("GetPromoXML", new object[0], this.GetPromoXMLOperationCompleted, userState);
        }
        
        private void OnGetPromoXMLOperationCompleted(object arg) {
            if ((this.GetPromoXMLCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPromoXMLCompleted(this, new GetPromoXMLCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torbero.com/PutPromoXML", RequestNamespace="http://www.torbero.com/", ResponseNamespace="http://www.torbero.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void PutPromoXML(string xml) {
            this.Invoke("PutPromoXML", new object[] {
                        xml});
        }
        
        public System.IAsyncResult BeginPutPromoXML(string xml, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("PutPromoXML", new object[] {
                        xml}, callback, asyncState);
        }
        
        public void EndPutPromoXML(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void PutPromoXMLAsync(string xml) {
            this.PutPromoXMLAsync(xml, null);
        }
        
        public void PutPromoXMLAsync(string xml, object userState) {
            if ((this.PutPromoXMLOperationCompleted == null)) {
                this.PutPromoXMLOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPutPromoXMLOperationCompleted);
            }
            this.InvokeAsync("PutPromoXML", new object[] {
                        xml}, this.PutPromoXMLOperationCompleted, userState);
        }
        
        private void OnPutPromoXMLOperationCompleted(object arg) {
            if ((this.PutPromoXMLCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PutPromoXMLCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    public delegate void GetPromoLineTextCompletedEventHandler(object sender, GetPromoLineTextCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    public delegate void GetPromoLineTextByPositionCompletedEventHandler(object sender, GetPromoLineTextByPositionCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    public delegate void GetPromoXMLCompletedEventHandler(object sender, GetPromoXMLCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    public delegate void PutPromoXMLCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
}
