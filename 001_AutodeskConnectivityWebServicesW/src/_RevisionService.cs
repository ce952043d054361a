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
    [System.Web.Services.WebServiceBindingAttribute(Name="RevisionServiceSoap", Namespace="http://AutodeskDM/Services/Revision/2/3/2016/")]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Browsable(false)]
    internal sealed class _RevisionService : WebServiceWithSecurityHeader, IRevisionServiceWebServiceInternal, IWebServiceInternal, System.IDisposable, IRevisionService {
    
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Browsable(false)]
    public _RevisionService() {
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Revision/2/3/2016/RevisionService/AddRevisionDefinition", RequestNamespace="http://AutodeskDM/Services/Revision/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Revision/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
    public RevDef AddRevisionDefinition(string name, string descr, char separator, long primarySeqId, long secondarySeqId, long tertiarySeqId, string[] comments) {
        return ((RevDef)(this.Invoke("AddRevisionDefinition", new object[] {
                    name,
                    descr,
                    separator,
                    primarySeqId,
                    secondarySeqId,
                    tertiarySeqId,
                    comments})[0]));
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Revision/2/3/2016/RevisionService/AddRevisionDefinitionA" +
        "ndSequence", RequestNamespace="http://AutodeskDM/Services/Revision/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Revision/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
    public RevDefInfo AddRevisionDefinitionAndSequence(string defName, string defDescription, char delimiter, string seqName, string[] labels, int startIndex) {
        return ((RevDefInfo)(this.Invoke("AddRevisionDefinitionAndSequence", new object[] {
                    defName,
                    defDescription,
                    delimiter,
                    seqName,
                    labels,
                    startIndex})[0]));
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Revision/2/3/2016/RevisionService/AddRevisionSequence", RequestNamespace="http://AutodeskDM/Services/Revision/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Revision/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
    public RevSeq AddRevisionSequence(string name, string[] labels, int startIndex) {
        return ((RevSeq)(this.Invoke("AddRevisionSequence", new object[] {
                    name,
                    labels,
                    startIndex})[0]));
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Revision/2/3/2016/RevisionService/CheckRolePermissions", RequestNamespace="http://AutodeskDM/Services/Revision/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Revision/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
    [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
    public bool[] CheckRolePermissions(string[] svcMethods, string entityClassId) {
        return ((bool[])(this.Invoke("CheckRolePermissions", new object[] {
                    svcMethods,
                    entityClassId})[0]));
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Revision/2/3/2016/RevisionService/DeleteRevisionDefinit" +
        "ion", RequestNamespace="http://AutodeskDM/Services/Revision/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Revision/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
    public void DeleteRevisionDefinition(long revDefId) {
        this.Invoke("DeleteRevisionDefinition", new object[] {
                    revDefId});
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Revision/2/3/2016/RevisionService/DeleteRevisionSequen" +
        "ces", RequestNamespace="http://AutodeskDM/Services/Revision/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Revision/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
    public void DeleteRevisionSequences(long[] revSeqIds) {
        this.Invoke("DeleteRevisionSequences", new object[] {
                    revSeqIds});
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Revision/2/3/2016/RevisionService/GetAllRevisionDefinit" +
        "ionInfo", RequestNamespace="http://AutodeskDM/Services/Revision/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Revision/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
    public RevDefInfo GetAllRevisionDefinitionInfo() {
        return ((RevDefInfo)(this.Invoke("GetAllRevisionDefinitionInfo", new object[0])[0]));
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Revision/2/3/2016/RevisionService/GetNextRevisionNumbe" +
        "rsByMasterIds", RequestNamespace="http://AutodeskDM/Services/Revision/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Revision/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
    [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
    public StringArray[] GetNextRevisionNumbersByMasterIds(long[] masterIds, long[] revDefIds) {
        return ((StringArray[])(this.Invoke("GetNextRevisionNumbersByMasterIds", new object[] {
                    masterIds,
                    revDefIds})[0]));
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Revision/2/3/2016/RevisionService/GetRevisionDefinitio" +
        "nDeleteRestrictionsById", RequestNamespace="http://AutodeskDM/Services/Revision/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Revision/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
    [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
    public BhvDelRestric[] GetRevisionDefinitionDeleteRestrictionsById(long revDefId) {
        return ((BhvDelRestric[])(this.Invoke("GetRevisionDefinitionDeleteRestrictionsById", new object[] {
                    revDefId})[0]));
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Revision/2/3/2016/RevisionService/GetRevisionDefinitio" +
        "nIdsByMasterIds", RequestNamespace="http://AutodeskDM/Services/Revision/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Revision/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
    [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
    public long[] GetRevisionDefinitionIdsByMasterIds(long[] masterIds) {
        return ((long[])(this.Invoke("GetRevisionDefinitionIdsByMasterIds", new object[] {
                    masterIds})[0]));
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Revision/2/3/2016/RevisionService/GetRevisionDefinitio" +
        "nInfoByIds", RequestNamespace="http://AutodeskDM/Services/Revision/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Revision/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
    public RevDefInfo GetRevisionDefinitionInfoByIds(long[] revDefIds) {
        return ((RevDefInfo)(this.Invoke("GetRevisionDefinitionInfoByIds", new object[] {
                    revDefIds})[0]));
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Revision/2/3/2016/RevisionService/UpdateRevisionDefinitio" +
        "n", RequestNamespace="http://AutodeskDM/Services/Revision/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Revision/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
    public RevDef UpdateRevisionDefinition(long revDefId, string name, string descr, char delimiter, long primarySeqId, long secondarySeqId, long tertiarySeqId, string[] comments) {
        return ((RevDef)(this.Invoke("UpdateRevisionDefinition", new object[] {
                    revDefId,
                    name,
                    descr,
                    delimiter,
                    primarySeqId,
                    secondarySeqId,
                    tertiarySeqId,
                    comments})[0]));
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Revision/2/3/2016/RevisionService/UpdateRevisionSequen" +
        "ce", RequestNamespace="http://AutodeskDM/Services/Revision/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Revision/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
    public RevSeq UpdateRevisionSequence(long revSeqenceId, string name, string[] labels, int startIndex) {
        return ((RevSeq)(this.Invoke("UpdateRevisionSequence", new object[] {
                    revSeqenceId,
                    name,
                    labels,
                    startIndex})[0]));
    }
    int IWebServiceInternal.Timeout
    {
        get{return base.Timeout;} 
        set{base.Timeout = value;}
    }
}
}
