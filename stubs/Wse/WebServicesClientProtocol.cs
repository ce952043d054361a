// Stand-in for WSE 3.0 (Microsoft.Web.Services3, not served by any registry here): a SOAP client
// proxy whose request context holds the web request of the call under way.
using System;
using System.Net;
using System.Web.Services.Protocols;

namespace Microsoft.Web.Services3
{
    public class WebServicesClientProtocol : SoapHttpClientProtocol
    {
        private readonly SoapContext m_requestSoapContext = new SoapContext();

        public SoapContext RequestSoapContext
        {
            get { return m_requestSoapContext; }
        }

        protected override WebRequest GetWebRequest(Uri uri)
        {
            var request = base.GetWebRequest(uri);
            m_requestSoapContext.WebRequest = request;
            return request;
        }
    }

    /// <summary>
    /// The context of one SOAP call.
    /// </summary>
    public class SoapContext
    {
        public WebRequest WebRequest { get; internal set; }
    }
}
