/*
 * Sends one XML request string, together with an e-mail and a password, to the store's SOAP import
 * service and hands back the reply XML. The caller either blocks in DoItUsernamePwd, or starts
 * DoItUsernamePwdAsync and waits for DoItUsernamePwdCompleted. The async path runs through one
 * cached callback, which repackages the framework's InvokeCompletedEventArgs into
 * DoItUsernamePwdCompletedEventArgs. Its Result yields the first returned value.
 */
using System.ComponentModel;
using System.Threading;
using System.Web.Services;
using System.Web.Services.Protocols;

namespace WebOrderModule.WSI {
    /// <summary>
    /// Client of the web store's WSI import service (ipx.asmx): one SOAP operation, DoItUsernamePwd, that takes
    /// an AspDotNetStorefrontImport request XML and returns an AspDotNetStorefrontImportResult reply XML.
    /// The address starts as WsiSettings.WebAddress; callers may set Url.
    /// </summary>
    [DesignerCategory("code")]
    [WebServiceBinding(Name = "AspDotNetStorefrontImportWebServiceSoap", Namespace = ServiceNamespace)]
    public partial class AspDotNetStorefrontImportWebService : SoapHttpClientProtocol {
        private const string ServiceNamespace = "http://www.aspdotnetstorefront.com/";
        private SendOrPostCallback doItUsernamePwdOperationCompleted;

        /// <summary>
        /// The address is read only once, here. Changing WebAddress later does not move an existing
        /// client, and an empty setting leaves Url as the base class set it.
        /// </summary>
        public AspDotNetStorefrontImportWebService() {
            string address = global::WebOrderModule.Settings.WsiSettings.Default.WebAddress;
            if (!string.IsNullOrEmpty(address)) Url = address;
        }

        public event DoItUsernamePwdCompletedEventHandler DoItUsernamePwdCompleted;

        [SoapDocumentMethod(ServiceNamespace + "DoItUsernamePwd", RequestNamespace = ServiceNamespace, ResponseNamespace = ServiceNamespace,
            Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string DoItUsernamePwd(string AuthenticationEMail, string AuthenticationPassword, string XmlInputRequestString) {
            // Arguments are passed in the order the SOAP parameters are declared, and the reply's
            // first element is the string result. A SOAP fault surfaces as an exception from
            // Invoke.
            object[] results = Invoke("DoItUsernamePwd", new object[] { AuthenticationEMail, AuthenticationPassword, XmlInputRequestString });
            return (string)results[0];
        }

        public void DoItUsernamePwdAsync(string AuthenticationEMail, string AuthenticationPassword, string XmlInputRequestString) {
            DoItUsernamePwdAsync(AuthenticationEMail, AuthenticationPassword, XmlInputRequestString, null);
        }

        public void DoItUsernamePwdAsync(string AuthenticationEMail, string AuthenticationPassword, string XmlInputRequestString, object userState) {
            // The callback delegate is created on first use and then reused for every later call
            // on this client.
            if (doItUsernamePwdOperationCompleted == null) doItUsernamePwdOperationCompleted = OnDoItUsernamePwdOperationCompleted;
            InvokeAsync("DoItUsernamePwd", new object[] { AuthenticationEMail, AuthenticationPassword, XmlInputRequestString },
                doItUsernamePwdOperationCompleted, userState);
        }

        private void OnDoItUsernamePwdOperationCompleted(object arg) {
            // Copying the event to a local variable means a handler removed on another thread
            // cannot leave a null between the check and the call.
            var handler = DoItUsernamePwdCompleted;
            if (handler == null) return;
            var e = (InvokeCompletedEventArgs)arg;
            handler(this, new DoItUsernamePwdCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }

        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }

    public delegate void DoItUsernamePwdCompletedEventHandler(object sender, DoItUsernamePwdCompletedEventArgs e);

    /// <summary>Outcome of DoItUsernamePwdAsync; Result (the reply XML) throws when Error is set.</summary>
    [DesignerCategory("code")]
    public class DoItUsernamePwdCompletedEventArgs : AsyncCompletedEventArgs {
        private readonly object[] results;

        internal DoItUsernamePwdCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState) {
            this.results = results;
        }

        public string Result {
            get {
                // Throws if the call failed or was cancelled, so Error and Cancelled should be
                // checked before reading Result.
                RaiseExceptionIfNecessary();
                return (string)results[0];
            }
        }
    }
}
