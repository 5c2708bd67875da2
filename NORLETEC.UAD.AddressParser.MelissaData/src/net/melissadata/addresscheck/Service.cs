/*
 * A SOAP client for the doAddressCheck operation, which sends a RequestArray and returns a
 * ResponseArray. Calls run either synchronously through Invoke or asynchronously, with completion
 * reported through the doAddressCheckCompleted event. The endpoint comes from the mdUrl app
 * setting and falls back to a fixed URL. GetWebRequest builds every outgoing request: it enables
 * TLS protocols and adds optional headers taken from app settings. The Url and
 * UseDefaultCredentials wrappers share the useDefaultCredentialsSetExplicitly flag, so default
 * credentials turned on for a localhost endpoint are dropped when Url later moves to a non-local
 * address.
 */
namespace NORLETEC.UAD.AddressParser.MelissaData.net.melissadata.addresscheck {
    
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.2556.0")]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Web.Services.WebServiceBindingAttribute(Name="BasicHttpBinding_IService", Namespace="urn:MelissaDataAddressCheckService")]
    public class Service : global::System.Web.Services.Protocols.SoapHttpClientProtocol {
        protected override System.Net.WebRequest GetWebRequest(System.Uri uri) {
            // ServicePointManager.SecurityProtocol is process-wide static state, so this
            // assignment applies to new connections across the whole process and is repeated on
            // every request.
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls | System.Net.SecurityProtocolType.Tls11 | System.Net.SecurityProtocolType.Tls12;
            System.Net.WebRequest request = base.GetWebRequest(uri);
            // Each header is added only when its setting is present and non-empty, and the
            // settings are reread from configuration for every request.
            var apiKey = System.Configuration.ConfigurationManager.AppSettings["mdApiKey"];
            if (!string.IsNullOrEmpty(apiKey))
                request.Headers.Add("x-api-key", apiKey);
            var sessionKey = System.Configuration.ConfigurationManager.AppSettings["mdSessionKey"];
            if (!string.IsNullOrEmpty(sessionKey))
                request.Headers.Add("x-session-key", sessionKey);
            var authHeader = System.Configuration.ConfigurationManager.AppSettings["mdAuthHeader"];
            if (!string.IsNullOrEmpty(authHeader))
                request.Headers.Add("Authorization", authHeader);
            return request;
        }
        
        /// <remarks/>
        public Service() {
            string settingsUrl = System.Configuration.ConfigurationManager.AppSettings["mdUrl"];
            if (string.IsNullOrEmpty(settingsUrl))
                this.Url = "https://addresscheck.melissadata.net/v2/SOAP/Service.svc";
            else
                this.Url = settingsUrl;
            // A localhost URL on port 1024 or above turns default credentials on but records that
            // choice as implicit, so the Url setter may later turn them off. Any other URL marks
            // the choice as explicit.
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                // This must follow the assignment above, because the UseDefaultCredentials setter
                // sets the flag to true.
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        /// <remarks/>
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                // Marks the caller's choice as explicit, so the Url setter no longer changes it.
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public event doAddressCheckCompletedEventHandler doAddressCheckCompleted;
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:MelissaDataAddressCheckService/IService/doAddressCheck", RequestNamespace="urn:MelissaDataAddressCheckService", ResponseNamespace="urn:MelissaDataAddressCheckService", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ResponseArray doAddressCheck(RequestArray Request) {
            // Invoke serializes the request according to the SOAP attributes above and returns the
            // response parts. The single wrapped response is at index 0.
            object[] results = this.Invoke("doAddressCheck", new object[] {
                        Request});
            return ((ResponseArray)(results[0]));
        }
        
        /// <remarks/>
        public void doAddressCheckAsync(RequestArray Request) {
            this.doAddressCheckAsync(Request, null);
        }
        
        /// <remarks/>
        public void doAddressCheckAsync(RequestArray Request, object userState) {
            // The callback delegate is created once and reused for later asynchronous calls.
            if ((this.doAddressCheckOperationCompleted == null)) {
                this.doAddressCheckOperationCompleted = new System.Threading.SendOrPostCallback(this.OndoAddressCheckOperationCompleted);
            }
            this.InvokeAsync("doAddressCheck", new object[] {
                        Request}, this.doAddressCheckOperationCompleted, userState);
        }
        
        private void OndoAddressCheckOperationCompleted(object arg) {
            // With no subscribers, the result and any error are discarded.
            if ((this.doAddressCheckCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.doAddressCheckCompleted(this, new doAddressCheckCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }

        private bool useDefaultCredentialsSetExplicitly;
        private System.Threading.SendOrPostCallback doAddressCheckOperationCompleted;
        
        private global::System.Boolean IsLocalFileSystemWebService(global::System.String url) {
            // Null or empty URLs count as non-local. Any other string must parse as an absolute
            // URI, or the Uri constructor throws UriFormatException.
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", global::System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.2556.0")]
    public delegate void doAddressCheckCompletedEventHandler(object sender, doAddressCheckCompletedEventArgs e);
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.2556.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class doAddressCheckCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Raw results from InvokeCompletedEventArgs; the response is the first element.
        /// </summary>
        private object[] results;
        
        internal doAddressCheckCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public ResponseArray Result {
            get {
                // Rethrows a failed call's error wrapped in TargetInvocationException, or throws
                // InvalidOperationException if the call was cancelled. The cast below therefore
                // runs only after success.
                this.RaiseExceptionIfNecessary();
                return ((ResponseArray)(this.results[0]));
            }
        }
    }
}
