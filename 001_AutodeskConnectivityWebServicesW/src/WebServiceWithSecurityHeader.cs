/*
 * Defines the base classes for WSE SOAP client proxies. WebServiceBase keeps no security header of
 * its own: reading or writing one raises an event, so a subscriber supplies or receives the
 * header. The base URL is exposed in two parts, the address without its query and the query text
 * without its leading '?'. The base class also flips MTOM, surfaces the first client certificate
 * and gives the timeout to internal callers.
 */
using System;
using Microsoft.Web.Services3.Security;
using Microsoft.Web.Services3;

namespace Autodesk.Connectivity.WebServices.WSE
{
	/// <summary>
	/// Intended use case is below. SecurityHeader.Dispose() should NOT be called ever.
    /// Intended SecurityHeader cleanup is done at a higher level.
	/// 
    /// WebService;
	/// WebService.SecurityHeaderValue = MySecurityHeaderThatHasNotBeenDisposed;
	/// WebService.SomeMethod();
	/// </summary>
	public abstract class WebServiceWithSecurityHeader : WebServiceBase
    {
        public SecurityHeader SecurityHeaderValue
        {
            get { return GetSecurityHeaderValue(); }
            set { SetSecurityHeaderValue(value); }
        }
    }

    public abstract class WebServiceWithoutSecurityHeader : WebServiceBase
    {
    }

    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute()]
    public abstract class WebServiceBase : WebServicesClientProtocol, IWebServiceInternal
    {
        public event System.EventHandler<GetSecurityHeaderEventArgs> GetSecurityHeaderEvent;
        public event System.EventHandler<SetSecurityHeaderEventArgs> SetSecurityHeaderEvent;

        /// <summary>
        /// The value comes from whichever handler fills the args; with no subscriber, the args'
        /// initial value is returned unchanged. With several handlers, each sees the same args, so
        /// the last one to assign wins.
        /// </summary>
        protected SecurityHeader GetSecurityHeaderValue()
        {
            var args = new GetSecurityHeaderEventArgs();
            FireGetSecurityHeader(args);
            return args.SecurityHeader;
        }

        /// <summary>
        /// Nothing is stored when no handler is attached; the header is then silently dropped.
        /// </summary>
        protected void SetSecurityHeaderValue(SecurityHeader securityHeader)
        {
            var args = new SetSecurityHeaderEventArgs(securityHeader);
            FireSetSecurityHeader(args);
        }

        private void FireGetSecurityHeader(GetSecurityHeaderEventArgs args)
        {
            if (GetSecurityHeaderEvent != null)
            {
                GetSecurityHeaderEvent(this, args);
            }
        }

        private void FireSetSecurityHeader(SetSecurityHeaderEventArgs args)
        {
            if (SetSecurityHeaderEvent != null)
            {
                SetSecurityHeaderEvent(this, args);
            }
        }

        public new string Url
        {
            get
            {
                var uriBuilder = new System.UriBuilder(base.Url) { Query = string.Empty };
                return uriBuilder.ToString();
            }
            set
            {
                base.Url = value;
            }
        }

        public string QueryString
        {
            get
            {
                var uriBuilder = new System.UriBuilder(base.Url);
                // UriBuilder.Query carries a leading '?', which is removed here, so "?a=1" becomes
                // "a=1"; a URL with no query gives an empty string.
                return uriBuilder.Query.TrimStart(new char[] { '?' });
            }

            set
            {
                // Assigning replaces the whole query while keeping the rest of the stored URL; an
                // empty string removes the query.
                var uriBuilder = new System.UriBuilder(base.Url) { Query = value };
                base.Url = uriBuilder.ToString();
            }
        }

        /// <summary>
        /// Inverse of RequireMtom: true turns MTOM off for requests and false requires it.
        /// </summary>
        public bool DisableMTOM_WSEOnly_WorkaroundForNewlineNotEscapedIssue
        {
            get
            {
                return !RequireMtom;
            }
            set
            {
                RequireMtom = !value;
            }
        }

        public System.Security.Cryptography.X509Certificates.X509Certificate2 ClientCertificate
        {
            get
            {
                var col = base.ClientCertificates;
                // Returns null when no certificate was added or when the first entry is not an
                // X509Certificate2; any later certificates are ignored.
                if (col.Count <= 0)
                {
                    return null;
                }
                return col[0] as System.Security.Cryptography.X509Certificates.X509Certificate2;
            }
        }

        /// <summary>
        /// Explicit implementation, so the base timeout can be reached through IWebServiceInternal
        /// without changing the public surface.
        /// </summary>
        int IWebServiceInternal.Timeout
        {
            get
            {
                return base.Timeout;
            }
            set
            {
                base.Timeout = value;
            }
        }
    }
}
