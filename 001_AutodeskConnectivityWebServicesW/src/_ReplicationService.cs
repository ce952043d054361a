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
    [System.Web.Services.WebServiceBindingAttribute(Name="ReplicationServiceSoap", Namespace="http://AutodeskDM/Services/Replication/2/3/2016/")]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Browsable(false)]
    internal sealed class _ReplicationService : WebServiceWithSecurityHeader, IReplicationServiceWebServiceInternal, IWebServiceInternal, System.IDisposable, IReplicationService {
    private KnowledgeLibraryHeader knowledgeLibraryHeaderValueField;

    /// <remarks/>
        public KnowledgeLibraryHeader KnowledgeLibraryHeaderValue {
        get {
            return this.knowledgeLibraryHeaderValueField;
        }
        set {
            this.knowledgeLibraryHeaderValueField = value;
        }
    }
    
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Browsable(false)]
    public _ReplicationService() {
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Replication/2/3/2016/ReplicationService/CheckRolePermissi" +
        "ons", RequestNamespace="http://AutodeskDM/Services/Replication/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Replication/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
    [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
    public bool[] CheckRolePermissions(string[] svcMethods) {
        return ((bool[])(this.Invoke("CheckRolePermissions", new object[] {
                    svcMethods})[0]));
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Replication/2/3/2016/ReplicationService/GetAllWorkgroups" +
        "", RequestNamespace="http://AutodeskDM/Services/Replication/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Replication/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
    public Wkgrp[] GetAllWorkgroups() {
        return ((Wkgrp[])(this.Invoke("GetAllWorkgroups", new object[0])[0]));
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Replication/2/3/2016/ReplicationService/GetDatabaseOwne" +
        "rship", RequestNamespace="http://AutodeskDM/Services/Replication/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Replication/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [System.Web.Services.Protocols.SoapHeaderAttribute("KnowledgeLibraryHeaderValue")]
    [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
    public DbOwn GetDatabaseOwnership(DatabaseType dbType) {
        return ((DbOwn)(this.Invoke("GetDatabaseOwnership", new object[] {
                    dbType})[0]));
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Replication/2/3/2016/ReplicationService/GetDefaultLease" +
        "Duration", RequestNamespace="http://AutodeskDM/Services/Replication/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Replication/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
    public int GetDefaultLeaseDuration() {
        return ((int)(this.Invoke("GetDefaultLeaseDuration", new object[0])[0]));
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Replication/2/3/2016/ReplicationService/GetLocalWorkgrou" +
        "p", RequestNamespace="http://AutodeskDM/Services/Replication/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Replication/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public Wkgrp GetLocalWorkgroup() {
        return ((Wkgrp)(this.Invoke("GetLocalWorkgroup", new object[0])[0]));
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Replication/2/3/2016/ReplicationService/GetOwnershipByEn" +
        "tityId", RequestNamespace="http://AutodeskDM/Services/Replication/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Replication/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
    [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
    public EntOwn[] GetOwnershipByEntityId(long[] entityIDs) {
        return ((EntOwn[])(this.Invoke("GetOwnershipByEntityId", new object[] {
                    entityIDs})[0]));
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Replication/2/3/2016/ReplicationService/GetReplicatingWo" +
        "rkgroupsByDatabaseType", RequestNamespace="http://AutodeskDM/Services/Replication/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Replication/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
    [System.Web.Services.Protocols.SoapHeaderAttribute("KnowledgeLibraryHeaderValue")]
    [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
    public Wkgrp[] GetReplicatingWorkgroupsByDatabaseType(DatabaseType dbType) {
        return ((Wkgrp[])(this.Invoke("GetReplicatingWorkgroupsByDatabaseType", new object[] {
                    dbType})[0]));
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Replication/2/3/2016/ReplicationService/GetWorkgroupByDat" +
        "abaseServer", RequestNamespace="http://AutodeskDM/Services/Replication/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Replication/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public Wkgrp GetWorkgroupByDatabaseServer(string dbServer) {
        return ((Wkgrp)(this.Invoke("GetWorkgroupByDatabaseServer", new object[] {
                    dbServer})[0]));
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Replication/2/3/2016/ReplicationService/GetWorkgroupsBy" +
        "DatabaseType", RequestNamespace="http://AutodeskDM/Services/Replication/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Replication/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
    [System.Web.Services.Protocols.SoapHeaderAttribute("KnowledgeLibraryHeaderValue")]
    [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
    public Wkgrp[] GetWorkgroupsByDatabaseType(DatabaseType dbType) {
        return ((Wkgrp[])(this.Invoke("GetWorkgroupsByDatabaseType", new object[] {
                    dbType})[0]));
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Replication/2/3/2016/ReplicationService/SetDefaultLeaseD" +
        "uration", RequestNamespace="http://AutodeskDM/Services/Replication/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Replication/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
    public void SetDefaultLeaseDuration(int leaseDurationInMinutes) {
        this.Invoke("SetDefaultLeaseDuration", new object[] {
                    leaseDurationInMinutes});
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Replication/2/3/2016/ReplicationService/TransferDatabase" +
        "Ownership", RequestNamespace="http://AutodeskDM/Services/Replication/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Replication/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [System.Web.Services.Protocols.SoapHeaderAttribute("KnowledgeLibraryHeaderValue")]
    [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
    public void TransferDatabaseOwnership(DatabaseType dbType, long transferToWorkgroupID, int leaseDurationInMinutes) {
        this.Invoke("TransferDatabaseOwnership", new object[] {
                    dbType,
                    transferToWorkgroupID,
                    leaseDurationInMinutes});
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Replication/2/3/2016/ReplicationService/TransferEntityG" +
        "roupOwnership", RequestNamespace="http://AutodeskDM/Services/Replication/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Replication/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
    [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
    public XferStatus[] TransferEntityGroupOwnership(long transferToWorkgroupID, LongArray[] entityIDGroups, int leaseDurationInMinutes) {
        return ((XferStatus[])(this.Invoke("TransferEntityGroupOwnership", new object[] {
                    transferToWorkgroupID,
                    entityIDGroups,
                    leaseDurationInMinutes})[0]));
    }
    int IWebServiceInternal.Timeout
    {
        get{return base.Timeout;} 
        set{base.Timeout = value;}
    }
}
}
