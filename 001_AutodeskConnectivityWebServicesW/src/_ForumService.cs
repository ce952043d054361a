namespace Autodesk.Connectivity.WebServices.WSE {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WebServiceProxyUpdater", "1.0.0.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Web.Services.WebServiceBindingAttribute(Name="ForumServiceSoap", Namespace="http://AutodeskDM/Services/Forum/2/3/2016/")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
    [System.ComponentModel.BrowsableAttribute(false)]
    internal sealed class _ForumService : WebServiceWithSecurityHeader, IForumServiceWebServiceInternal, IWebServiceInternal, System.IDisposable, IForumService {
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.ComponentModel.BrowsableAttribute(false)]
        public _ForumService() {
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Forum/2/3/2016/ForumService/CheckRolePermissions", RequestNamespace="http://AutodeskDM/Services/Forum/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Forum/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool[] CheckRolePermissions(string[] svcMethods) {
            object[] results = this.Invoke("CheckRolePermissions", new object[] {
                        svcMethods});
            return ((bool[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Forum/2/3/2016/ForumService/GetMessageGroupsByFo" +
            "rumId", RequestNamespace="http://AutodeskDM/Services/Forum/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Forum/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public MsgGroup[] GetMessageGroupsByForumId(long forumId) {
            object[] results = this.Invoke("GetMessageGroupsByForumId", new object[] {
                        forumId});
            return ((MsgGroup[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Forum/2/3/2016/ForumService/GetMessagesByForumId", RequestNamespace="http://AutodeskDM/Services/Forum/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Forum/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Msg[] GetMessagesByForumId(long forumId) {
            object[] results = this.Invoke("GetMessagesByForumId", new object[] {
                        forumId});
            return ((Msg[])(results[0]));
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
