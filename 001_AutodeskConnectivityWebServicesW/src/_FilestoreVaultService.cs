namespace Autodesk.Connectivity.WebServices.WSE {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WebServiceProxyUpdater", "1.0.0.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Web.Services.WebServiceBindingAttribute(Name="FilestoreVaultServiceSoap", Namespace="http://AutodeskDM/Filestore/FilestoreVault/2/3/2016/")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
    [System.ComponentModel.BrowsableAttribute(false)]
    internal sealed class _FilestoreVaultService : WebServiceWithoutSecurityHeader, IFilestoreVaultServiceWebServiceInternal, IWebServiceInternal, System.IDisposable, IFilestoreVaultService {
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.ComponentModel.BrowsableAttribute(false)]
        public _FilestoreVaultService() {
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Filestore/FilestoreVault/2/3/2016/FilestoreVaultService/GetAl" +
            "lKnowledgeVaults", RequestNamespace="http://AutodeskDM/Filestore/FilestoreVault/2/3/2016/", ResponseNamespace="http://AutodeskDM/Filestore/FilestoreVault/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public KnowledgeVault[] GetAllKnowledgeVaults() {
            object[] results = this.Invoke("GetAllKnowledgeVaults", new object[0]);
            return ((KnowledgeVault[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Filestore/FilestoreVault/2/3/2016/FilestoreVaultService/GetKn" +
            "owledgeVaultById", RequestNamespace="http://AutodeskDM/Filestore/FilestoreVault/2/3/2016/", ResponseNamespace="http://AutodeskDM/Filestore/FilestoreVault/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public KnowledgeVault GetKnowledgeVaultById(long id) {
            object[] results = this.Invoke("GetKnowledgeVaultById", new object[] {
                        id});
            return ((KnowledgeVault)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Filestore/FilestoreVault/2/3/2016/FilestoreVaultService/GetKn" +
            "owledgeVaultByName", RequestNamespace="http://AutodeskDM/Filestore/FilestoreVault/2/3/2016/", ResponseNamespace="http://AutodeskDM/Filestore/FilestoreVault/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public KnowledgeVault GetKnowledgeVaultByName(string name) {
            object[] results = this.Invoke("GetKnowledgeVaultByName", new object[] {
                        name});
            return ((KnowledgeVault)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Filestore/FilestoreVault/2/3/2016/FilestoreVaultService/GetKn" +
            "owledgeVaultsByIds", RequestNamespace="http://AutodeskDM/Filestore/FilestoreVault/2/3/2016/", ResponseNamespace="http://AutodeskDM/Filestore/FilestoreVault/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public KnowledgeVault[] GetKnowledgeVaultsByIds(long[] ids) {
            object[] results = this.Invoke("GetKnowledgeVaultsByIds", new object[] {
                        ids});
            return ((KnowledgeVault[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Filestore/FilestoreVault/2/3/2016/FilestoreVaultService/GetKn" +
            "owledgeVaultsByNames", RequestNamespace="http://AutodeskDM/Filestore/FilestoreVault/2/3/2016/", ResponseNamespace="http://AutodeskDM/Filestore/FilestoreVault/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public KnowledgeVault[] GetKnowledgeVaultsByNames(string[] names) {
            object[] results = this.Invoke("GetKnowledgeVaultsByNames", new object[] {
                        names});
            return ((KnowledgeVault[])(results[0]));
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
