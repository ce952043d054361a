namespace Autodesk.Connectivity.WebServices.WSE {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WebServiceProxyUpdater", "1.0.0.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Web.Services.WebServiceBindingAttribute(Name="InformationServiceSoap", Namespace="http://AutodeskDM/Services/InformationService")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
    [System.ComponentModel.BrowsableAttribute(false)]
    internal sealed class _InformationService : WebServiceWithoutSecurityHeader, IInformationServiceWebServiceInternal, IWebServiceInternal, System.IDisposable, IInformationService {
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.ComponentModel.BrowsableAttribute(false)]
        public _InformationService() {
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/InformationService/GetServerName", RequestNamespace="http://AutodeskDM/Services/InformationService", ResponseNamespace="http://AutodeskDM/Services/InformationService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetServerName() {
            object[] results = this.Invoke("GetServerName", new object[0]);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/InformationService/GetSupportedFacilities", RequestNamespace="http://AutodeskDM/Services/InformationService", ResponseNamespace="http://AutodeskDM/Services/InformationService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Facility[] GetSupportedFacilities() {
            object[] results = this.Invoke("GetSupportedFacilities", new object[0]);
            return ((Facility[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/InformationService/GetSupportedProducts", RequestNamespace="http://AutodeskDM/Services/InformationService", ResponseNamespace="http://AutodeskDM/Services/InformationService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Product[] GetSupportedProducts() {
            object[] results = this.Invoke("GetSupportedProducts", new object[0]);
            return ((Product[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/InformationService/GetSystemFacilities", RequestNamespace="http://AutodeskDM/Services/InformationService", ResponseNamespace="http://AutodeskDM/Services/InformationService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Facility[] GetSystemFacilities() {
            object[] results = this.Invoke("GetSystemFacilities", new object[0]);
            return ((Facility[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/InformationService/GetSystemProducts", RequestNamespace="http://AutodeskDM/Services/InformationService", ResponseNamespace="http://AutodeskDM/Services/InformationService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Product[] GetSystemProducts() {
            object[] results = this.Invoke("GetSystemProducts", new object[0]);
            return ((Product[])(results[0]));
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
