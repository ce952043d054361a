namespace Autodesk.Connectivity.WebServices.WSE {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WebServiceProxyUpdater", "1.0.0.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Web.Services.WebServiceBindingAttribute(Name="IdentificationServiceSoap", Namespace="http://AutodeskDM/Filestore/Identification/2/3/2016/")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
    [System.ComponentModel.BrowsableAttribute(false)]
    internal sealed class _IdentificationService : WebServiceWithoutSecurityHeader, IIdentificationServiceWebServiceInternal, IWebServiceInternal, System.IDisposable, IIdentificationService {
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.ComponentModel.BrowsableAttribute(false)]
        public _IdentificationService() {
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Filestore/Identification/2/3/2016/IdentificationService/GetSe" +
            "rverIdentities", RequestNamespace="http://AutodeskDM/Filestore/Identification/2/3/2016/", ResponseNamespace="http://AutodeskDM/Filestore/Identification/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ServerIdentities GetServerIdentities() {
            object[] results = this.Invoke("GetServerIdentities", new object[0]);
            return ((ServerIdentities)(results[0]));
        }
        
        int IWebServiceInternal.Timeout {
            get {
                return base.Timeout;
            }
            set {
                base.Timeout = value;
            }
        }
    }
}
