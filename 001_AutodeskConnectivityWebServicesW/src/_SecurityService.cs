namespace Autodesk.Connectivity.WebServices.WSE {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WebServiceProxyUpdater", "1.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="SecurityServiceSoap", Namespace="http://AutodeskDM/Services/Security/2/3/2016/")]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Browsable(false)]
    internal sealed class _SecurityService : WebServiceWithSecurityHeader, ISecurityServiceWebServiceInternal, IWebServiceInternal, System.IDisposable, ISecurityService {
    
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Browsable(false)]
    public _SecurityService() {
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Security/2/3/2016/SecurityService/AddSystemACL", RequestNamespace="http://AutodeskDM/Services/Security/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Security/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
    public ACL AddSystemACL(ACE[] entries) {
        return ((ACL)(this.Invoke("AddSystemACL", new object[] {
                    entries})[0]));
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Security/2/3/2016/SecurityService/CheckRolePermissions", RequestNamespace="http://AutodeskDM/Services/Security/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Security/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
    [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
    public bool[] CheckRolePermissions(string[] svcMethods) {
        return ((bool[])(this.Invoke("CheckRolePermissions", new object[] {
                    svcMethods})[0]));
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Security/2/3/2016/SecurityService/GetEffectivePermissi" +
        "ons", RequestNamespace="http://AutodeskDM/Services/Security/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Security/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
    [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
    public ACE[] GetEffectivePermissions(long[] userIds, ACE[] userACE, ACE[] systemACE) {
        return ((ACE[])(this.Invoke("GetEffectivePermissions", new object[] {
                    userIds,
                    userACE,
                    systemACE})[0]));
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Security/2/3/2016/SecurityService/GetEntACLsByEntityIds", RequestNamespace="http://AutodeskDM/Services/Security/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Security/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
    public EntsAndACLs GetEntACLsByEntityIds(long[] entityIds) {
        return ((EntsAndACLs)(this.Invoke("GetEntACLsByEntityIds", new object[] {
                    entityIds})[0]));
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Security/2/3/2016/SecurityService/SetSystemACLs", RequestNamespace="http://AutodeskDM/Services/Security/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Security/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
    public void SetSystemACLs(long[] entityIds, long aclId, SysAclBeh beh) {
        this.Invoke("SetSystemACLs", new object[] {
                    entityIds,
                    aclId,
                    beh});
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Security/2/3/2016/SecurityService/UpdateACL", RequestNamespace="http://AutodeskDM/Services/Security/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Security/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
    public ACL UpdateACL(long entityId, ACE[] entries, PrpgType prpgType) {
        return ((ACL)(this.Invoke("UpdateACL", new object[] {
                    entityId,
                    entries,
                    prpgType})[0]));
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Security/2/3/2016/SecurityService/UpdateSystemACL", RequestNamespace="http://AutodeskDM/Services/Security/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Security/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
    public ACL UpdateSystemACL(long entityId, ACE[] entries, PrpgType prpgType, SysAclBeh beh) {
        return ((ACL)(this.Invoke("UpdateSystemACL", new object[] {
                    entityId,
                    entries,
                    prpgType,
                    beh})[0]));
    }
    int IWebServiceInternal.Timeout
    {
        get{return base.Timeout;} 
        set{base.Timeout = value;}
    }
}
}
