namespace Autodesk.Connectivity.WebServices.WSE
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Web.Services.Description;
    
    
    [GeneratedCodeAttribute("WebServiceProxyUpdater", "1.0.0.0")]
    [WebServiceBindingAttribute(Name="LifeCycleServiceSoap", Namespace="http://AutodeskDM/Services/LifeCycle/2/3/2016/")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [EditorBrowsableAttribute(EditorBrowsableState.Never)]
    [BrowsableAttribute(false)]
    internal sealed class _LifeCycleService : WebServiceWithSecurityHeader, ILifeCycleServiceWebServiceInternal {
        
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        [BrowsableAttribute(false)]
        public _LifeCycleService() {
        }
        
        [SoapHeaderAttribute("SecurityHeaderValue")]
        [SoapDocumentMethodAttribute("http://AutodeskDM/Services/LifeCycle/2/3/2016/LifeCycleService/AddLifeCycleDefinition", RequestNamespace="http://AutodeskDM/Services/LifeCycle/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/LifeCycle/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public LfCycDef AddLifeCycleDefinition(string systemName, string displayName, string description, SysAclBeh systemAclBehavior) {
            object[] results = this.Invoke("AddLifeCycleDefinition", new object[] {
                        systemName,
                        displayName,
                        description,
                        systemAclBehavior});
            return ((LfCycDef)(results[0]));
        }
        
        [SoapHeaderAttribute("SecurityHeaderValue")]
        [SoapDocumentMethodAttribute("http://AutodeskDM/Services/LifeCycle/2/3/2016/LifeCycleService/AddLifeCycleState", RequestNamespace="http://AutodeskDM/Services/LifeCycle/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/LifeCycle/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public LfCycState AddLifeCycleState(long lcDefId, string systemName, string displayName, string description, bool isDefault, bool useStateBasedSecurity, ACE[] entries, string[] comments, bool isReleasedState, bool isObsoleteState, int displayOrder, RestrictPurgeOption restrictPurgeOption, ItemToFileSecurityModeEnum itemToFileLinkSecurityMode, ACE[] itemToFileLinkSecurityEntries, FolderFileSecurityModeEnum folderFileSecurityMode, ACE[] folderFileSecurityEntries) {
            object[] results = this.Invoke("AddLifeCycleState", new object[] {
                        lcDefId,
                        systemName,
                        displayName,
                        description,
                        isDefault,
                        useStateBasedSecurity,
                        entries,
                        comments,
                        isReleasedState,
                        isObsoleteState,
                        displayOrder,
                        restrictPurgeOption,
                        itemToFileLinkSecurityMode,
                        itemToFileLinkSecurityEntries,
                        folderFileSecurityMode,
                        folderFileSecurityEntries});
            return ((LfCycState)(results[0]));
        }
        
        [SoapHeaderAttribute("SecurityHeaderValue")]
        [SoapDocumentMethodAttribute("http://AutodeskDM/Services/LifeCycle/2/3/2016/LifeCycleService/AddLifeCycleStateTransition", RequestNamespace="http://AutodeskDM/Services/LifeCycle/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/LifeCycle/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public LfCycTrans AddLifeCycleStateTransition(long fromStateId, long toStateId, EnforceChildStateEnum enforceChildState, EnforceContentStateEnum enforceContentState, BumpRevisionEnum bumpRevision, JobSyncPropEnum syncPropOption, FileLinkTypeEnum enforceFileLinkUptodate, FileLinkTypeEnum enforceFileLinkConsumable, bool enforceChildNotObsoleteState, bool useTransitionBasedSecurity, long[] allowedUserIds, long[] deniedUserIds, PropDefCond[] conditions) {
            object[] results = this.Invoke("AddLifeCycleStateTransition", new object[] {
                        fromStateId,
                        toStateId,
                        enforceChildState,
                        enforceContentState,
                        bumpRevision,
                        syncPropOption,
                        enforceFileLinkUptodate,
                        enforceFileLinkConsumable,
                        enforceChildNotObsoleteState,
                        useTransitionBasedSecurity,
                        allowedUserIds,
                        deniedUserIds,
                        conditions});
            return ((LfCycTrans)(results[0]));
        }
        
        [SoapHeaderAttribute("SecurityHeaderValue")]
        [SoapDocumentMethodAttribute("http://AutodeskDM/Services/LifeCycle/2/3/2016/LifeCycleService/CheckRolePermissions", RequestNamespace="http://AutodeskDM/Services/LifeCycle/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/LifeCycle/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public bool[] CheckRolePermissions(string[] svcMethods, string entityClassId) {
            object[] results = this.Invoke("CheckRolePermissions", new object[] {
                        svcMethods,
                        entityClassId});
            return ((bool[])(results[0]));
        }
        
        [SoapHeaderAttribute("SecurityHeaderValue")]
        [SoapDocumentMethodAttribute("http://AutodeskDM/Services/LifeCycle/2/3/2016/LifeCycleService/DeleteLifeCycleDefinition", RequestNamespace="http://AutodeskDM/Services/LifeCycle/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/LifeCycle/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public void DeleteLifeCycleDefinition(long lcDefId) {
            this.Invoke("DeleteLifeCycleDefinition", new object[] {
                        lcDefId});
        }
        
        [SoapHeaderAttribute("SecurityHeaderValue")]
        [SoapDocumentMethodAttribute("http://AutodeskDM/Services/LifeCycle/2/3/2016/LifeCycleService/DeleteLifeCycleStates", RequestNamespace="http://AutodeskDM/Services/LifeCycle/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/LifeCycle/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public void DeleteLifeCycleStates(long[] lcStateIds) {
            this.Invoke("DeleteLifeCycleStates", new object[] {
                        lcStateIds});
        }
        
        [SoapHeaderAttribute("SecurityHeaderValue")]
        [SoapDocumentMethodAttribute("http://AutodeskDM/Services/LifeCycle/2/3/2016/LifeCycleService/GetAllLifeCycleDefinitions", RequestNamespace="http://AutodeskDM/Services/LifeCycle/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/LifeCycle/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public LfCycDef[] GetAllLifeCycleDefinitions() {
            object[] results = this.Invoke("GetAllLifeCycleDefinitions", new object[0]);
            return ((LfCycDef[])(results[0]));
        }
        
        [SoapHeaderAttribute("SecurityHeaderValue")]
        [SoapDocumentMethodAttribute("http://AutodeskDM/Services/LifeCycle/2/3/2016/LifeCycleService/GetAllowedLifeCycleStateTransitionIds", RequestNamespace="http://AutodeskDM/Services/LifeCycle/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/LifeCycle/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public long[] GetAllowedLifeCycleStateTransitionIds() {
            object[] results = this.Invoke("GetAllowedLifeCycleStateTransitionIds", new object[0]);
            return ((long[])(results[0]));
        }
        
        [SoapHeaderAttribute("SecurityHeaderValue")]
        [SoapDocumentMethodAttribute("http://AutodeskDM/Services/LifeCycle/2/3/2016/LifeCycleService/GetFolderFileACLByLifeCycleStateId", RequestNamespace="http://AutodeskDM/Services/LifeCycle/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/LifeCycle/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public ACL GetFolderFileACLByLifeCycleStateId(long stateId) {
            object[] results = this.Invoke("GetFolderFileACLByLifeCycleStateId", new object[] {
                        stateId});
            return ((ACL)(results[0]));
        }
        
        [SoapHeaderAttribute("SecurityHeaderValue")]
        [SoapDocumentMethodAttribute("http://AutodeskDM/Services/LifeCycle/2/3/2016/LifeCycleService/GetItemToFileLinkACLByLifeCycleStateId", RequestNamespace="http://AutodeskDM/Services/LifeCycle/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/LifeCycle/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public ACL GetItemToFileLinkACLByLifeCycleStateId(long stateId) {
            object[] results = this.Invoke("GetItemToFileLinkACLByLifeCycleStateId", new object[] {
                        stateId});
            return ((ACL)(results[0]));
        }
        
        [SoapHeaderAttribute("SecurityHeaderValue")]
        [SoapDocumentMethodAttribute("http://AutodeskDM/Services/LifeCycle/2/3/2016/LifeCycleService/GetJobTypesByLifeCycleStateTransitionIds", RequestNamespace="http://AutodeskDM/Services/LifeCycle/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/LifeCycle/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public StringArray[] GetJobTypesByLifeCycleStateTransitionIds(long[] transitionIds) {
            object[] results = this.Invoke("GetJobTypesByLifeCycleStateTransitionIds", new object[] {
                        transitionIds});
            return ((StringArray[])(results[0]));
        }
        
        [SoapHeaderAttribute("SecurityHeaderValue")]
        [SoapDocumentMethodAttribute("http://AutodeskDM/Services/LifeCycle/2/3/2016/LifeCycleService/GetLatestRevisionLifeCycleStatesByDefinitionId", RequestNamespace="http://AutodeskDM/Services/LifeCycle/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/LifeCycle/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public LfCycState[] GetLatestRevisionLifeCycleStatesByDefinitionId(long lcDefId) {
            object[] results = this.Invoke("GetLatestRevisionLifeCycleStatesByDefinitionId", new object[] {
                        lcDefId});
            return ((LfCycState[])(results[0]));
        }
        
        [SoapHeaderAttribute("SecurityHeaderValue")]
        [SoapDocumentMethodAttribute("http://AutodeskDM/Services/LifeCycle/2/3/2016/LifeCycleService/GetLifeCycleDefinitionDeleteRestrictionsById", RequestNamespace="http://AutodeskDM/Services/LifeCycle/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/LifeCycle/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public BhvDelRestric[] GetLifeCycleDefinitionDeleteRestrictionsById(long lcDefId) {
            object[] results = this.Invoke("GetLifeCycleDefinitionDeleteRestrictionsById", new object[] {
                        lcDefId});
            return ((BhvDelRestric[])(results[0]));
        }
        
        [SoapHeaderAttribute("SecurityHeaderValue")]
        [SoapDocumentMethodAttribute("http://AutodeskDM/Services/LifeCycle/2/3/2016/LifeCycleService/GetLifeCycleDefinitionsByIds", RequestNamespace="http://AutodeskDM/Services/LifeCycle/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/LifeCycle/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public LfCycDef[] GetLifeCycleDefinitionsByIds(long[] lcdefIds) {
            object[] results = this.Invoke("GetLifeCycleDefinitionsByIds", new object[] {
                        lcdefIds});
            return ((LfCycDef[])(results[0]));
        }
        
        [SoapHeaderAttribute("SecurityHeaderValue")]
        [SoapDocumentMethodAttribute("http://AutodeskDM/Services/LifeCycle/2/3/2016/LifeCycleService/GetLifeCycleStatesByIds", RequestNamespace="http://AutodeskDM/Services/LifeCycle/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/LifeCycle/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public LfCycState[] GetLifeCycleStatesByIds(long[] stateIds) {
            object[] results = this.Invoke("GetLifeCycleStatesByIds", new object[] {
                        stateIds});
            return ((LfCycState[])(results[0]));
        }
        
        [SoapHeaderAttribute("SecurityHeaderValue")]
        [SoapDocumentMethodAttribute("http://AutodeskDM/Services/LifeCycle/2/3/2016/LifeCycleService/GetLifeCycleStateTransitionsByIds", RequestNamespace="http://AutodeskDM/Services/LifeCycle/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/LifeCycle/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public LfCycTrans[] GetLifeCycleStateTransitionsByIds(long[] transitionIds) {
            object[] results = this.Invoke("GetLifeCycleStateTransitionsByIds", new object[] {
                        transitionIds});
            return ((LfCycTrans[])(results[0]));
        }
        
        [SoapHeaderAttribute("SecurityHeaderValue")]
        [SoapDocumentMethodAttribute("http://AutodeskDM/Services/LifeCycle/2/3/2016/LifeCycleService/GetStateACLByLifeCycleStateId", RequestNamespace="http://AutodeskDM/Services/LifeCycle/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/LifeCycle/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public ACL GetStateACLByLifeCycleStateId(long stateId) {
            object[] results = this.Invoke("GetStateACLByLifeCycleStateId", new object[] {
                        stateId});
            return ((ACL)(results[0]));
        }
        
        [SoapHeaderAttribute("SecurityHeaderValue")]
        [SoapDocumentMethodAttribute("http://AutodeskDM/Services/LifeCycle/2/3/2016/LifeCycleService/GetTransitionACEsByTransitionId", RequestNamespace="http://AutodeskDM/Services/LifeCycle/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/LifeCycle/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public TransACE[] GetTransitionACEsByTransitionId(long transitionId) {
            object[] results = this.Invoke("GetTransitionACEsByTransitionId", new object[] {
                        transitionId});
            return ((TransACE[])(results[0]));
        }
        
        [SoapHeaderAttribute("SecurityHeaderValue")]
        [SoapDocumentMethodAttribute("http://AutodeskDM/Services/LifeCycle/2/3/2016/LifeCycleService/UpdateLifeCycleDefinition", RequestNamespace="http://AutodeskDM/Services/LifeCycle/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/LifeCycle/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public LfCycDef UpdateLifeCycleDefinition(long lcdefId, string displayName, string description, SysAclBeh systemAclBehavior) {
            object[] results = this.Invoke("UpdateLifeCycleDefinition", new object[] {
                        lcdefId,
                        displayName,
                        description,
                        systemAclBehavior});
            return ((LfCycDef)(results[0]));
        }
        
        [SoapHeaderAttribute("SecurityHeaderValue")]
        [SoapDocumentMethodAttribute("http://AutodeskDM/Services/LifeCycle/2/3/2016/LifeCycleService/UpdateLifeCycleState", RequestNamespace="http://AutodeskDM/Services/LifeCycle/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/LifeCycle/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public LfCycState UpdateLifeCycleState(long stateId, string displayName, string description, bool isDefault, bool useStateBasedSecurity, string[] comments, ACE[] entries, bool isReleasedState, bool isObsoleteState, int displayOrder, RestrictPurgeOption restrictPurgeOption, ItemToFileSecurityModeEnum itemToFileLinkSecurityMode, ACE[] itemToFileLinkSecurityEntries, FolderFileSecurityModeEnum folderFileSecurityMode, ACE[] folderFileSecurityEntries) {
            object[] results = this.Invoke("UpdateLifeCycleState", new object[] {
                        stateId,
                        displayName,
                        description,
                        isDefault,
                        useStateBasedSecurity,
                        comments,
                        entries,
                        isReleasedState,
                        isObsoleteState,
                        displayOrder,
                        restrictPurgeOption,
                        itemToFileLinkSecurityMode,
                        itemToFileLinkSecurityEntries,
                        folderFileSecurityMode,
                        folderFileSecurityEntries});
            return ((LfCycState)(results[0]));
        }
        
        [SoapHeaderAttribute("SecurityHeaderValue")]
        [SoapDocumentMethodAttribute("http://AutodeskDM/Services/LifeCycle/2/3/2016/LifeCycleService/UpdateLifeCycleStateTransition", RequestNamespace="http://AutodeskDM/Services/LifeCycle/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/LifeCycle/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public LfCycTrans UpdateLifeCycleStateTransition(long transitionId, BumpRevisionEnum bumpRevision, JobSyncPropEnum syncPropOption, EnforceChildStateEnum enforceChildState, EnforceContentStateEnum enforceContentState, FileLinkTypeEnum enforceFileLinkUptodate, FileLinkTypeEnum enforceFileLinkConsumable, bool enforceChildNotObsoleteState, bool transBasedSec, long[] allowedUserIds, long[] deniedUserIds, PropDefCond[] conditions) {
            object[] results = this.Invoke("UpdateLifeCycleStateTransition", new object[] {
                        transitionId,
                        bumpRevision,
                        syncPropOption,
                        enforceChildState,
                        enforceContentState,
                        enforceFileLinkUptodate,
                        enforceFileLinkConsumable,
                        enforceChildNotObsoleteState,
                        transBasedSec,
                        allowedUserIds,
                        deniedUserIds,
                        conditions});
            return ((LfCycTrans)(results[0]));
        }
        
        [SoapHeaderAttribute("SecurityHeaderValue")]
        [SoapDocumentMethodAttribute("http://AutodeskDM/Services/LifeCycle/2/3/2016/LifeCycleService/UpdateLifeCycleStateTransitionJobTypes", RequestNamespace="http://AutodeskDM/Services/LifeCycle/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/LifeCycle/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public void UpdateLifeCycleStateTransitionJobTypes(long transitionId, string[] jobTypes) {
            this.Invoke("UpdateLifeCycleStateTransitionJobTypes", new object[] {
                        transitionId,
                        jobTypes});
        }
        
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
