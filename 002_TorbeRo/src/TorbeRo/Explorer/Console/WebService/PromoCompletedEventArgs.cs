namespace TorbeRo.Explorer.Console.WebService {
    using System;
    using System.ComponentModel;
    
    
    public class GetPromoLineTextCompletedEventArgs : AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetPromoLineTextCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
        
        public int pos {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[1]));
            }
        }
    }
    
    public class GetPromoLineTextByPositionCompletedEventArgs : AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetPromoLineTextByPositionCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
        
        public int pos {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[1]));
            }
        }
    }
    
    public class GetPromoXMLCompletedEventArgs : AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetPromoXMLCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
}
