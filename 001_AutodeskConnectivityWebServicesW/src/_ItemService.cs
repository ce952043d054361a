namespace Autodesk.Connectivity.WebServices.WSE {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("WebServiceProxyUpdater", "1.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
    [System.ComponentModel.Browsable(false)]
    [System.Web.Services.WebServiceBindingAttribute(Name="ItemServiceSoap", Namespace="http://AutodeskDM/Services/Item/2/3/2016/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ProductRestric[]))]
    internal sealed class _ItemService : WebServiceWithSecurityHeader, IItemServiceWebServiceInternal, Autodesk.Connectivity.WebServices.IWebServiceInternal, System.IDisposable, IItemService {
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
        [System.ComponentModel.Browsable(false)]
        public _ItemService() : 
                base() {
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Item/2/3/2016/ItemService/ActivateNumberingSchemes" +
            "", RequestNamespace="http://AutodeskDM/Services/Item/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Item/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public NumSchm[] ActivateNumberingSchemes(long[] schemeIds) {
            object[] results = this.Invoke("ActivateNumberingSchemes", new object[] {
                        schemeIds});
            return ((NumSchm[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Item/2/3/2016/ItemService/AddComponentsToPromote" +
            "", RequestNamespace="http://AutodeskDM/Services/Item/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Item/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public void AddComponentsToPromote(long[] compIds, ItemAssignAll assignAll, bool autoAssignDuplicates) {
            this.Invoke("AddComponentsToPromote", new object[] {
                        compIds,
                        assignAll,
                        autoAssignDuplicates});
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Item/2/3/2016/ItemService/AddFilesToPromote", RequestNamespace="http://AutodeskDM/Services/Item/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Item/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public void AddFilesToPromote(long[] fileIds, ItemAssignAll assignAll, bool autoAssignDuplicates) {
            this.Invoke("AddFilesToPromote", new object[] {
                        fileIds,
                        assignAll,
                        autoAssignDuplicates});
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Item/2/3/2016/ItemService/AddItemNumbers", RequestNamespace="http://AutodeskDM/Services/Item/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Item/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public ItemNum[] AddItemNumbers(long[] itemMasterIds, long[] numberingSchemeIds, StringArray[] fieldInputs, [System.Xml.Serialization.XmlArrayItemAttribute("Restrics", IsNullable=false)] out ProductRestric[] restrictions) {
            object[] results = this.Invoke("AddItemNumbers", new object[] {
                        itemMasterIds,
                        numberingSchemeIds,
                        fieldInputs});
            restrictions = ((ProductRestric[])(results[1]));
            return ((ItemNum[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Item/2/3/2016/ItemService/AddItemRevision", RequestNamespace="http://AutodeskDM/Services/Item/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Item/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public Item AddItemRevision(long categoryId) {
            object[] results = this.Invoke("AddItemRevision", new object[] {
                        categoryId});
            return ((Item)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Item/2/3/2016/ItemService/AddNumberingScheme", RequestNamespace="http://AutodeskDM/Services/Item/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Item/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public NumSchm AddNumberingScheme(NumSchm nsd) {
            object[] results = this.Invoke("AddNumberingScheme", new object[] {
                        nsd});
            return ((NumSchm)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Item/2/3/2016/ItemService/AddUnitOfMeasure", RequestNamespace="http://AutodeskDM/Services/Item/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Item/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public UnitOfMeasure AddUnitOfMeasure(string unitName, string abbreviation, double conversion, long baseUofMID) {
            object[] results = this.Invoke("AddUnitOfMeasure", new object[] {
                        unitName,
                        abbreviation,
                        conversion,
                        baseUofMID});
            return ((UnitOfMeasure)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Item/2/3/2016/ItemService/AssignComponentToItem", RequestNamespace="http://AutodeskDM/Services/Item/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Item/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public Item AssignComponentToItem(long itemRevId, long compId) {
            object[] results = this.Invoke("AssignComponentToItem", new object[] {
                        itemRevId,
                        compId});
            return ((Item)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Item/2/3/2016/ItemService/AssignFileToItem", RequestNamespace="http://AutodeskDM/Services/Item/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Item/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public Item AssignFileToItem(long itemRevId, long fileId) {
            object[] results = this.Invoke("AssignFileToItem", new object[] {
                        itemRevId,
                        fileId});
            return ((Item)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Item/2/3/2016/ItemService/CheckRolePermissions", RequestNamespace="http://AutodeskDM/Services/Item/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Item/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public bool[] CheckRolePermissions(string[] svcMethods) {
            object[] results = this.Invoke("CheckRolePermissions", new object[] {
                        svcMethods});
            return ((bool[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Item/2/3/2016/ItemService/CommitItemNumbers", RequestNamespace="http://AutodeskDM/Services/Item/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Item/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public void CommitItemNumbers(long[] itemMasterIds, string[] itemNumbers) {
            this.Invoke("CommitItemNumbers", new object[] {
                        itemMasterIds,
                        itemNumbers});
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Item/2/3/2016/ItemService/CompareItemBOMs", RequestNamespace="http://AutodeskDM/Services/Item/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Item/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public ItemBOMAndDiff CompareItemBOMs(long primaryItemID, long secondaryItemID, System.DateTime primaryDate, System.DateTime secondaryDate, BOMTyp primaryType, BOMTyp secondaryType, BOMViewEditOptions options, long[] propertyDefIDs) {
            object[] results = this.Invoke("CompareItemBOMs", new object[] {
                        primaryItemID,
                        secondaryItemID,
                        primaryDate,
                        secondaryDate,
                        primaryType,
                        secondaryType,
                        options,
                        propertyDefIDs});
            return ((ItemBOMAndDiff)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Item/2/3/2016/ItemService/DeactivateNumberingSchemes" +
            "", RequestNamespace="http://AutodeskDM/Services/Item/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Item/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public NumSchm[] DeactivateNumberingSchemes(long[] schemeIds) {
            object[] results = this.Invoke("DeactivateNumberingSchemes", new object[] {
                        schemeIds});
            return ((NumSchm[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Item/2/3/2016/ItemService/DeleteItems", RequestNamespace="http://AutodeskDM/Services/Item/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Item/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public void DeleteItems(long[] itemMasterIds) {
            this.Invoke("DeleteItems", new object[] {
                        itemMasterIds});
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Item/2/3/2016/ItemService/DeleteItemsUnconditional", RequestNamespace="http://AutodeskDM/Services/Item/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Item/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public void DeleteItemsUnconditional(long[] itemMasterIds) {
            this.Invoke("DeleteItemsUnconditional", new object[] {
                        itemMasterIds});
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Item/2/3/2016/ItemService/DeleteItemVersionsByMasterItemId", RequestNamespace="http://AutodeskDM/Services/Item/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Item/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public ItemDelStatus DeleteItemVersionsByMasterItemId(long itemMasterId) {
            object[] results = this.Invoke("DeleteItemVersionsByMasterItemId", new object[] {
                        itemMasterId});
            return ((ItemDelStatus)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Item/2/3/2016/ItemService/DeleteItemVersionsByMasterItemIds", RequestNamespace="http://AutodeskDM/Services/Item/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Item/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public ItemDelStatus[] DeleteItemVersionsByMasterItemIds(long[] itemMasterIds) {
            object[] results = this.Invoke("DeleteItemVersionsByMasterItemIds", new object[] {
                        itemMasterIds});
            return ((ItemDelStatus[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Item/2/3/2016/ItemService/DeleteNumberingScheme", RequestNamespace="http://AutodeskDM/Services/Item/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Item/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public void DeleteNumberingScheme(long schemeId) {
            this.Invoke("DeleteNumberingScheme", new object[] {
                        schemeId});
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Item/2/3/2016/ItemService/DeleteUncommittedItems", RequestNamespace="http://AutodeskDM/Services/Item/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Item/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public void DeleteUncommittedItems(bool allMyLogins) {
            this.Invoke("DeleteUncommittedItems", new object[] {
                        allMyLogins});
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Item/2/3/2016/ItemService/DeleteUnitOfMeasure", RequestNamespace="http://AutodeskDM/Services/Item/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Item/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public void DeleteUnitOfMeasure(long uomID) {
            this.Invoke("DeleteUnitOfMeasure", new object[] {
                        uomID});
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Item/2/3/2016/ItemService/DeleteUnusedItemNumbers", RequestNamespace="http://AutodeskDM/Services/Item/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Item/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public void DeleteUnusedItemNumbers(long[] itemMasterIds) {
            this.Invoke("DeleteUnusedItemNumbers", new object[] {
                        itemMasterIds});
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Item/2/3/2016/ItemService/EditItems", RequestNamespace="http://AutodeskDM/Services/Item/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Item/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public Item[] EditItems(long[] itemRevisionIds) {
            object[] results = this.Invoke("EditItems", new object[] {
                        itemRevisionIds});
            return ((Item[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Item/2/3/2016/ItemService/FindItemRevisionsBySearchConditions" +
            "", RequestNamespace="http://AutodeskDM/Services/Item/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Item/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public Item[] FindItemRevisionsBySearchConditions(SrchCond[] searchConditions, SrchSort[] sortConditions, bool bRequestLatestOnly, ref string bookmark, out SrchStatus searchstatus) {
            object[] results = this.Invoke("FindItemRevisionsBySearchConditions", new object[] {
                        searchConditions,
                        sortConditions,
                        bRequestLatestOnly,
                        bookmark});
            bookmark = ((string)(results[1]));
            searchstatus = ((SrchStatus)(results[2]));
            return ((Item[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Item/2/3/2016/ItemService/FindLatestItemRevisionIdsByC" +
            "omponentIds", RequestNamespace="http://AutodeskDM/Services/Item/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Item/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public long[] FindLatestItemRevisionIdsByComponentIds(long[] compIds) {
            object[] results = this.Invoke("FindLatestItemRevisionIdsByComponentIds", new object[] {
                        compIds});
            return ((long[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Item/2/3/2016/ItemService/GetAllBaseUnitsOfMeasure", RequestNamespace="http://AutodeskDM/Services/Item/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Item/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public UnitOfMeasure[] GetAllBaseUnitsOfMeasure() {
            object[] results = this.Invoke("GetAllBaseUnitsOfMeasure", new object[0]);
            return ((UnitOfMeasure[])(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Item/2/3/2016/ItemService/GetAllUnitsOfMeasure", RequestNamespace="http://AutodeskDM/Services/Item/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Item/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public UnitOfMeasure[] GetAllUnitsOfMeasure() {
            object[] results = this.Invoke("GetAllUnitsOfMeasure", new object[0]);
            return ((UnitOfMeasure[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Item/2/3/2016/ItemService/GetAllWatermarks", RequestNamespace="http://AutodeskDM/Services/Item/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Item/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public Wmark[] GetAllWatermarks() {
            object[] results = this.Invoke("GetAllWatermarks", new object[0]);
            return ((Wmark[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Item/2/3/2016/ItemService/GetAttachmentsByItemIds", RequestNamespace="http://AutodeskDM/Services/Item/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Item/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public ItemAttmt[] GetAttachmentsByItemIds(long[] itemIds) {
            object[] results = this.Invoke("GetAttachmentsByItemIds", new object[] {
                        itemIds});
            return ((ItemAttmt[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Item/2/3/2016/ItemService/GetComponentProperties", RequestNamespace="http://AutodeskDM/Services/Item/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Item/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public CompProp[] GetComponentProperties(long itemId, long ctntSrcId) {
            object[] results = this.Invoke("GetComponentProperties", new object[] {
                        itemId,
                        ctntSrcId});
            return ((CompProp[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Item/2/3/2016/ItemService/GetContentSourcePropertyDefin" +
            "itionsByFileMasterId", RequestNamespace="http://AutodeskDM/Services/Item/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Item/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public CtntSrcPropDef[] GetContentSourcePropertyDefinitionsByFileMasterId(long fileMasterId, bool isReferenceDesignator, bool allowSync) {
            object[] results = this.Invoke("GetContentSourcePropertyDefinitionsByFileMasterId", new object[] {
                        fileMasterId,
                        isReferenceDesignator,
                        allowSync});
            return ((CtntSrcPropDef[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Item/2/3/2016/ItemService/GetEnablementConfiguration", RequestNamespace="http://AutodeskDM/Services/Item/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Item/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public EnablementConfig GetEnablementConfiguration() {
            object[] results = this.Invoke("GetEnablementConfiguration", new object[0]);
            return ((EnablementConfig)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Item/2/3/2016/ItemService/GetEnableWatermarking", RequestNamespace="http://AutodeskDM/Services/Item/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Item/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public bool GetEnableWatermarking() {
            object[] results = this.Invoke("GetEnableWatermarking", new object[0]);
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Item/2/3/2016/ItemService/GetItemAssignmentBehavior", RequestNamespace="http://AutodeskDM/Services/Item/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Item/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public ItemAssignBhv GetItemAssignmentBehavior() {
            object[] results = this.Invoke("GetItemAssignmentBehavior", new object[0]);
            return ((ItemAssignBhv)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Item/2/3/2016/ItemService/GetItemAssignmentRestrictions" +
            "", RequestNamespace="http://AutodeskDM/Services/Item/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Item/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public ItemAssignRestric GetItemAssignmentRestrictions() {
            object[] results = this.Invoke("GetItemAssignmentRestrictions", new object[0]);
            return ((ItemAssignRestric)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Item/2/3/2016/ItemService/GetItemAutogroupBehavior", RequestNamespace="http://AutodeskDM/Services/Item/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Item/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public ItemAutogroupBhv GetItemAutogroupBehavior() {
            object[] results = this.Invoke("GetItemAutogroupBehavior", new object[0]);
            return ((ItemAutogroupBhv)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Item/2/3/2016/ItemService/GetItemAutounlinkEnabled", RequestNamespace="http://AutodeskDM/Services/Item/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Item/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public bool GetItemAutounlinkEnabled() {
            object[] results = this.Invoke("GetItemAutounlinkEnabled", new object[0]);
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Item/2/3/2016/ItemService/GetItemBOMAssociationPropertie" +
            "s", RequestNamespace="http://AutodeskDM/Services/Item/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Item/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public ItemAssocProp[] GetItemBOMAssociationProperties(long[] itemAssocIds, long[] propertyDefIds) {
            object[] results = this.Invoke("GetItemBOMAssociationProperties", new object[] {
                        itemAssocIds,
                        propertyDefIds});
            return ((ItemAssocProp[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Item/2/3/2016/ItemService/GetItemBOMAssociationsByItemI" +
            "ds", RequestNamespace="http://AutodeskDM/Services/Item/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Item/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public ItemAssoc[] GetItemBOMAssociationsByItemIds(long[] itemIds, bool recurse) {
            object[] results = this.Invoke("GetItemBOMAssociationsByItemIds", new object[] {
                        itemIds,
                        recurse});
            return ((ItemAssoc[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Item/2/3/2016/ItemService/GetItemBOMByItemIdAndDate" +
            "", RequestNamespace="http://AutodeskDM/Services/Item/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Item/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public ItemBOM GetItemBOMByItemIdAndDate(long itemIterationId, System.DateTime dateOfInterest, BOMTyp type, BOMViewEditOptions options) {
            object[] results = this.Invoke("GetItemBOMByItemIdAndDate", new object[] {
                        itemIterationId,
                        dateOfInterest,
                        type,
                        options});
            return ((ItemBOM)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Item/2/3/2016/ItemService/GetItemBOMFileAssociationsBy" +
            "Date", RequestNamespace="http://AutodeskDM/Services/Item/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Item/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public ItemBOMFileAssoc[] GetItemBOMFileAssociationsByDate(long parentItemIterationId, BOMTyp bomType, System.DateTime dateOfInterest, bool includeAttachments) {
            object[] results = this.Invoke("GetItemBOMFileAssociationsByDate", new object[] {
                        parentItemIterationId,
                        bomType,
                        dateOfInterest,
                        includeAttachments});
            return ((ItemBOMFileAssoc[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Item/2/3/2016/ItemService/GetItemByItemNumberAndRevisi" +
            "onNumber", RequestNamespace="http://AutodeskDM/Services/Item/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Item/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public Item GetItemByItemNumberAndRevisionNumber(string itemNumber, string revisionNumber) {
            object[] results = this.Invoke("GetItemByItemNumberAndRevisionNumber", new object[] {
                        itemNumber,
                        revisionNumber});
            return ((Item)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Item/2/3/2016/ItemService/GetItemDeleteRestrictionsBy" +
            "Ids", RequestNamespace="http://AutodeskDM/Services/Item/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Item/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public ProductRestric[] GetItemDeleteRestrictionsByIds(long[] itemIds) {
            object[] results = this.Invoke("GetItemDeleteRestrictionsByIds", new object[] {
                        itemIds});
            return ((ProductRestric[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Item/2/3/2016/ItemService/GetItemFileAssociationsByIt" +
            "emIds", RequestNamespace="http://AutodeskDM/Services/Item/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Item/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public ItemFileAssoc[] GetItemFileAssociationsByItemIds(long[] itemIds, ItemFileLnkTypOpt linkTypeOptions) {
            object[] results = this.Invoke("GetItemFileAssociationsByItemIds", new object[] {
                        itemIds,
                        linkTypeOptions});
            return ((ItemFileAssoc[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Item/2/3/2016/ItemService/GetItemHistoryByItemMasterId" +
            "", RequestNamespace="http://AutodeskDM/Services/Item/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Item/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public Item[] GetItemHistoryByItemMasterId(long itemMasterId, ItemHistoryTyp historyTyp) {
            object[] results = this.Invoke("GetItemHistoryByItemMasterId", new object[] {
                        itemMasterId,
                        historyTyp});
            return ((Item[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Item/2/3/2016/ItemService/GetItemsByAttachmentFileId" +
            "", RequestNamespace="http://AutodeskDM/Services/Item/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Item/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public Item[] GetItemsByAttachmentFileId(long fileId) {
            object[] results = this.Invoke("GetItemsByAttachmentFileId", new object[] {
                        fileId});
            return ((Item[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Item/2/3/2016/ItemService/GetItemsByFileId", RequestNamespace="http://AutodeskDM/Services/Item/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Item/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public Item[] GetItemsByFileId(long fileId) {
            object[] results = this.Invoke("GetItemsByFileId", new object[] {
                        fileId});
            return ((Item[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Item/2/3/2016/ItemService/GetItemsByFileIdAndLinkType" +
            "Options", RequestNamespace="http://AutodeskDM/Services/Item/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Item/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public Item[] GetItemsByFileIdAndLinkTypeOptions(long fileId, ItemFileLnkTypOpt linkTypeOptions) {
            object[] results = this.Invoke("GetItemsByFileIdAndLinkTypeOptions", new object[] {
                        fileId,
                        linkTypeOptions});
            return ((Item[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Item/2/3/2016/ItemService/GetItemsByIds", RequestNamespace="http://AutodeskDM/Services/Item/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Item/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public Item[] GetItemsByIds(long[] itemIds) {
            object[] results = this.Invoke("GetItemsByIds", new object[] {
                        itemIds});
            return ((Item[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Item/2/3/2016/ItemService/GetItemsByRevisionIds", RequestNamespace="http://AutodeskDM/Services/Item/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Item/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public Item[] GetItemsByRevisionIds(long[] itemRevisionIds, bool committedOnly) {
            object[] results = this.Invoke("GetItemsByRevisionIds", new object[] {
                        itemRevisionIds,
                        committedOnly});
            return ((Item[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Item/2/3/2016/ItemService/GetLatestItemByItemMasterId", RequestNamespace="http://AutodeskDM/Services/Item/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Item/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public Item GetLatestItemByItemMasterId(long itemMasterId) {
            object[] results = this.Invoke("GetLatestItemByItemMasterId", new object[] {
                        itemMasterId});
            return ((Item)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Item/2/3/2016/ItemService/GetLatestItemByItemNumber", RequestNamespace="http://AutodeskDM/Services/Item/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Item/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public Item GetLatestItemByItemNumber(string itemNumber) {
            object[] results = this.Invoke("GetLatestItemByItemNumber", new object[] {
                        itemNumber});
            return ((Item)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Item/2/3/2016/ItemService/GetLatestItemsByItemMasterId" +
            "s", RequestNamespace="http://AutodeskDM/Services/Item/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Item/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public Item[] GetLatestItemsByItemMasterIds(long[] itemMasterIds) {
            object[] results = this.Invoke("GetLatestItemsByItemMasterIds", new object[] {
                        itemMasterIds});
            return ((Item[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Item/2/3/2016/ItemService/GetLifecycleRollbackTargetIte" +
            "m", RequestNamespace="http://AutodeskDM/Services/Item/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Item/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public Item GetLifecycleRollbackTargetItem(long itemMasterId) {
            object[] results = this.Invoke("GetLifecycleRollbackTargetItem", new object[] {
                        itemMasterId});
            return ((Item)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Item/2/3/2016/ItemService/GetNumberingSchemesByType", RequestNamespace="http://AutodeskDM/Services/Item/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Item/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public NumSchm[] GetNumberingSchemesByType(NumSchmType sc) {
            object[] results = this.Invoke("GetNumberingSchemesByType", new object[] {
                        sc});
            return ((NumSchm[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Item/2/3/2016/ItemService/GetPrimaryComponentsByItemI" +
            "ds", RequestNamespace="http://AutodeskDM/Services/Item/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Item/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public BOMComp[] GetPrimaryComponentsByItemIds(long[] itemIds) {
            object[] results = this.Invoke("GetPrimaryComponentsByItemIds", new object[] {
                        itemIds});
            return ((BOMComp[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Item/2/3/2016/ItemService/GetPromoteComponentOrder", RequestNamespace="http://AutodeskDM/Services/Item/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Item/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public GetPromoteOrderResults GetPromoteComponentOrder(out System.DateTime timestamp) {
            object[] results = this.Invoke("GetPromoteComponentOrder", new object[0]);
            timestamp = ((System.DateTime)(results[1]));
            return ((GetPromoteOrderResults)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Item/2/3/2016/ItemService/GetPromoteComponentsResult" +
            "s", RequestNamespace="http://AutodeskDM/Services/Item/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Item/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public ItemsAndFiles GetPromoteComponentsResults(System.DateTime timestamp) {
            object[] results = this.Invoke("GetPromoteComponentsResults", new object[] {
                        timestamp});
            return ((ItemsAndFiles)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Item/2/3/2016/ItemService/GetPropertyConstraintFailur" +
            "esByItemMasterIds", RequestNamespace="http://AutodeskDM/Services/Item/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Item/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public PropConstrFailure[] GetPropertyConstraintFailuresByItemMasterIds(long[] masterIds) {
            object[] results = this.Invoke("GetPropertyConstraintFailuresByItemMasterIds", new object[] {
                        masterIds});
            return ((PropConstrFailure[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Item/2/3/2016/ItemService/GetReferenceDesignatorProper" +
            "ties", RequestNamespace="http://AutodeskDM/Services/Item/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Item/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public PropInst[] GetReferenceDesignatorProperties(long[] itemRefDesIds, long[] propertyDefIDs) {
            object[] results = this.Invoke("GetReferenceDesignatorProperties", new object[] {
                        itemRefDesIds,
                        propertyDefIDs});
            return ((PropInst[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Item/2/3/2016/ItemService/GetRestrictLifeCycleStateCha" +
            "ngeToChangeOrder", RequestNamespace="http://AutodeskDM/Services/Item/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Item/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public RestrictLifecycleChange GetRestrictLifeCycleStateChangeToChangeOrder() {
            object[] results = this.Invoke("GetRestrictLifeCycleStateChangeToChangeOrder", new object[0]);
            return ((RestrictLifecycleChange)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Item/2/3/2016/ItemService/GetSubComponentLinkTypeForAs" +
            "signItem", RequestNamespace="http://AutodeskDM/Services/Item/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Item/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public ItemSubComponentLinkType GetSubComponentLinkTypeForAssignItem() {
            object[] results = this.Invoke("GetSubComponentLinkTypeForAssignItem", new object[0]);
            return ((ItemSubComponentLinkType)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Item/2/3/2016/ItemService/GetUnitOfMeasureById", RequestNamespace="http://AutodeskDM/Services/Item/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Item/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public UnitOfMeasure GetUnitOfMeasureById(long uomID) {
            object[] results = this.Invoke("GetUnitOfMeasureById", new object[] {
                        uomID});
            return ((UnitOfMeasure)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Item/2/3/2016/ItemService/GetUnitOfMeasureFamilyByUnit" +
            "OfMeasureId", RequestNamespace="http://AutodeskDM/Services/Item/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Item/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public UnitOfMeasure[] GetUnitOfMeasureFamilyByUnitOfMeasureId(long uomID) {
            object[] results = this.Invoke("GetUnitOfMeasureFamilyByUnitOfMeasureId", new object[] {
                        uomID});
            return ((UnitOfMeasure[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Item/2/3/2016/ItemService/GetWatermarkByItemIdAndFileI" +
            "d", RequestNamespace="http://AutodeskDM/Services/Item/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Item/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public Wmark GetWatermarkByItemIdAndFileId(long itemId, long fileId) {
            object[] results = this.Invoke("GetWatermarkByItemIdAndFileId", new object[] {
                        itemId,
                        fileId});
            return ((Wmark)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Item/2/3/2016/ItemService/ItemRollbackLifeCycleState" +
            "", RequestNamespace="http://AutodeskDM/Services/Item/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Item/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public Item ItemRollbackLifeCycleState(long itemIterationId) {
            object[] results = this.Invoke("ItemRollbackLifeCycleState", new object[] {
                        itemIterationId});
            return ((Item)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Item/2/3/2016/ItemService/PromoteComponentLinks", RequestNamespace="http://AutodeskDM/Services/Item/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Item/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public void PromoteComponentLinks(long[] compIds) {
            this.Invoke("PromoteComponentLinks", new object[] {
                        compIds});
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Item/2/3/2016/ItemService/PromoteComponents", RequestNamespace="http://AutodeskDM/Services/Item/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Item/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public void PromoteComponents(System.DateTime timestamp, long[] compIds) {
            this.Invoke("PromoteComponents", new object[] {
                        timestamp,
                        compIds});
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Item/2/3/2016/ItemService/ReassignComponentsToDifferen" +
            "tItems", RequestNamespace="http://AutodeskDM/Services/Item/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Item/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public Item[] ReassignComponentsToDifferentItems(long[] sourceItemIds, long[] destIds) {
            object[] results = this.Invoke("ReassignComponentsToDifferentItems", new object[] {
                        sourceItemIds,
                        destIds});
            return ((Item[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Item/2/3/2016/ItemService/SetDefaultNumberingScheme", RequestNamespace="http://AutodeskDM/Services/Item/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Item/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public void SetDefaultNumberingScheme(long schemeId) {
            this.Invoke("SetDefaultNumberingScheme", new object[] {
                        schemeId});
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Item/2/3/2016/ItemService/SetEnablementConfiguration", RequestNamespace="http://AutodeskDM/Services/Item/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Item/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public void SetEnablementConfiguration(EnablementConfig enableConfig) {
            this.Invoke("SetEnablementConfiguration", new object[] {
                        enableConfig});
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Item/2/3/2016/ItemService/SetEnableWatermarking", RequestNamespace="http://AutodeskDM/Services/Item/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Item/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public void SetEnableWatermarking(bool enabled) {
            this.Invoke("SetEnableWatermarking", new object[] {
                        enabled});
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Item/2/3/2016/ItemService/SetItemAssignmentBehavior", RequestNamespace="http://AutodeskDM/Services/Item/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Item/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public void SetItemAssignmentBehavior(ItemAssignBhv assignBhv) {
            this.Invoke("SetItemAssignmentBehavior", new object[] {
                        assignBhv});
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Item/2/3/2016/ItemService/SetItemAssignmentRestrictions" +
            "", RequestNamespace="http://AutodeskDM/Services/Item/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Item/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public void SetItemAssignmentRestrictions(ItemAssignRestric assignRestric) {
            this.Invoke("SetItemAssignmentRestrictions", new object[] {
                        assignRestric});
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Item/2/3/2016/ItemService/SetItemAutogroupBehavior", RequestNamespace="http://AutodeskDM/Services/Item/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Item/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public void SetItemAutogroupBehavior(ItemAutogroupBhv autogroupBhv) {
            this.Invoke("SetItemAutogroupBehavior", new object[] {
                        autogroupBhv});
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Item/2/3/2016/ItemService/SetItemAutounlinkEnabled", RequestNamespace="http://AutodeskDM/Services/Item/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Item/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public void SetItemAutounlinkEnabled(bool unlinkEnabled) {
            this.Invoke("SetItemAutounlinkEnabled", new object[] {
                        unlinkEnabled});
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Item/2/3/2016/ItemService/SetRestrictLifeCycleStateCh" +
            "angeToChangeOrder", RequestNamespace="http://AutodeskDM/Services/Item/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Item/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public void SetRestrictLifeCycleStateChangeToChangeOrder(RestrictLifecycleChange restrictToChangeOrder) {
            this.Invoke("SetRestrictLifeCycleStateChangeToChangeOrder", new object[] {
                        restrictToChangeOrder});
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Item/2/3/2016/ItemService/SetSubComponentLinkTypeForA" +
            "ssignItem", RequestNamespace="http://AutodeskDM/Services/Item/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Item/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public void SetSubComponentLinkTypeForAssignItem(ItemSubComponentLinkType linkType) {
            this.Invoke("SetSubComponentLinkTypeForAssignItem", new object[] {
                        linkType});
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Item/2/3/2016/ItemService/UndoEditItems", RequestNamespace="http://AutodeskDM/Services/Item/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Item/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public void UndoEditItems(long[] itemIds) {
            this.Invoke("UndoEditItems", new object[] {
                        itemIds});
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Item/2/3/2016/ItemService/UpdateAndCommitItems", RequestNamespace="http://AutodeskDM/Services/Item/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Item/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public void UpdateAndCommitItems(Item[] itemRevisions) {
            this.Invoke("UpdateAndCommitItems", new object[] {
                        itemRevisions});
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Item/2/3/2016/ItemService/UpdateAttachments", RequestNamespace="http://AutodeskDM/Services/Item/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Item/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public Item UpdateAttachments(long itemRevId, Attmt[] attachments) {
            object[] results = this.Invoke("UpdateAttachments", new object[] {
                        itemRevId,
                        attachments});
            return ((Item)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Item/2/3/2016/ItemService/UpdateItemBOMAssociationPro" +
            "perties", RequestNamespace="http://AutodeskDM/Services/Item/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Item/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public void UpdateItemBOMAssociationProperties(long itemId, long[] itemAssocIds, ItemAssocPropArray[] props) {
            this.Invoke("UpdateItemBOMAssociationProperties", new object[] {
                        itemId,
                        itemAssocIds,
                        props});
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Item/2/3/2016/ItemService/UpdateItemBOMAssociations", RequestNamespace="http://AutodeskDM/Services/Item/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Item/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public ItemBOM UpdateItemBOMAssociations(long parentItemId, ItemAssocParam[] assocParams, BOMViewEditOptions options) {
            object[] results = this.Invoke("UpdateItemBOMAssociations", new object[] {
                        parentItemId,
                        assocParams,
                        options});
            return ((ItemBOM)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Item/2/3/2016/ItemService/UpdateItemCategories", RequestNamespace="http://AutodeskDM/Services/Item/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Item/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public Item[] UpdateItemCategories(long[] itemMasterIds, long[] categoryIds, string comment) {
            object[] results = this.Invoke("UpdateItemCategories", new object[] {
                        itemMasterIds,
                        categoryIds,
                        comment});
            return ((Item[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Item/2/3/2016/ItemService/UpdateItemFileAssociations" +
            "", RequestNamespace="http://AutodeskDM/Services/Item/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Item/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public Item UpdateItemFileAssociations(long itemRevId, long primary, bool isPrimarySubComp, long[] secondary, long[] stdComp, long[] secSubComp, long[] tertLinks) {
            object[] results = this.Invoke("UpdateItemFileAssociations", new object[] {
                        itemRevId,
                        primary,
                        isPrimarySubComp,
                        secondary,
                        stdComp,
                        secSubComp,
                        tertLinks});
            return ((Item)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Item/2/3/2016/ItemService/UpdateItemLifeCycleDefiniti" +
            "ons", RequestNamespace="http://AutodeskDM/Services/Item/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Item/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public Item[] UpdateItemLifeCycleDefinitions(long[] itemMasterIds, long[] toLCDefIds, long[] toStateIds, string comment) {
            object[] results = this.Invoke("UpdateItemLifeCycleDefinitions", new object[] {
                        itemMasterIds,
                        toLCDefIds,
                        toStateIds,
                        comment});
            return ((Item[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Item/2/3/2016/ItemService/UpdateItemLifeCycleStates" +
            "", RequestNamespace="http://AutodeskDM/Services/Item/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Item/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public Item[] UpdateItemLifeCycleStates(long[] itemMasterIds, long[] toStateIds, string comment) {
            object[] results = this.Invoke("UpdateItemLifeCycleStates", new object[] {
                        itemMasterIds,
                        toStateIds,
                        comment});
            return ((Item[])(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Item/2/3/2016/ItemService/UpdateItemProperties", RequestNamespace="http://AutodeskDM/Services/Item/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Item/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public Item[] UpdateItemProperties(long[] itemRevIds, PropInstParamArray[] propValues) {
            object[] results = this.Invoke("UpdateItemProperties", new object[] {
                        itemRevIds,
                        propValues});
            return ((Item[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Item/2/3/2016/ItemService/UpdateItemPropertyDefiniti" +
            "ons", RequestNamespace="http://AutodeskDM/Services/Item/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Item/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public Item[] UpdateItemPropertyDefinitions(long[] masterIds, long[] addedPropDefIds, long[] removedPropDefIds, string comment) {
            object[] results = this.Invoke("UpdateItemPropertyDefinitions", new object[] {
                        masterIds,
                        addedPropDefIds,
                        removedPropDefIds,
                        comment});
            return ((Item[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Item/2/3/2016/ItemService/UpdateItemRevisionNumbers", RequestNamespace="http://AutodeskDM/Services/Item/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Item/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public Item[] UpdateItemRevisionNumbers(long[] itemIds, string[] revNumbers, string comment) {
            object[] results = this.Invoke("UpdateItemRevisionNumbers", new object[] {
                        itemIds,
                        revNumbers,
                        comment});
            return ((Item[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Item/2/3/2016/ItemService/UpdateNumberingScheme", RequestNamespace="http://AutodeskDM/Services/Item/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Item/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public void UpdateNumberingScheme(NumSchm nsd) {
            this.Invoke("UpdateNumberingScheme", new object[] {
                        nsd});
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Item/2/3/2016/ItemService/UpdatePromoteComponents", RequestNamespace="http://AutodeskDM/Services/Item/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Item/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public void UpdatePromoteComponents(long[] itemRevIds, ItemAssignAll assignAll, bool autoAssignDuplicates) {
            this.Invoke("UpdatePromoteComponents", new object[] {
                        itemRevIds,
                        assignAll,
                        autoAssignDuplicates});
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Item/2/3/2016/ItemService/UpdateRevisionDefinitionAnd" +
            "Numbers", RequestNamespace="http://AutodeskDM/Services/Item/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Item/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public Item[] UpdateRevisionDefinitionAndNumbers(long[] itemIds, long[] revDefIds, string[] revNumbers, string comment) {
            object[] results = this.Invoke("UpdateRevisionDefinitionAndNumbers", new object[] {
                        itemIds,
                        revDefIds,
                        revNumbers,
                        comment});
            return ((Item[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Item/2/3/2016/ItemService/UpdateUnitOfMeasure", RequestNamespace="http://AutodeskDM/Services/Item/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Item/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public void UpdateUnitOfMeasure(UnitOfMeasure UofM) {
            this.Invoke("UpdateUnitOfMeasure", new object[] {
                        UofM});
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Item/2/3/2016/ItemService/UpdateWatermarkDefinitions", RequestNamespace="http://AutodeskDM/Services/Item/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Item/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public void UpdateWatermarkDefinitions(Wmark[] watermarkDefinitions) {
            this.Invoke("UpdateWatermarkDefinitions", new object[] {
                        watermarkDefinitions});
        }
        
        int Autodesk.Connectivity.WebServices.IWebServiceInternal.Timeout {
            get {
                return base.Timeout;
            }
            set {
                base.Timeout = value;
            }
        }
    }
}
