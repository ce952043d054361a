namespace Autodesk.Connectivity.WebServices.WSE {
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System;
    using System.Xml;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("WebServiceProxyUpdater", "1.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="CustomEntityServiceSoap", Namespace="http://AutodeskDM/Services/CustomEntity/2/3/2016/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PropInstParam[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PropInstParamArray[]))]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Browsable( false )]
    internal sealed class _CustomEntityService : Autodesk.Connectivity.WebServices.WSE.WebServiceWithSecurityHeader, Autodesk.Connectivity.WebServices.WSE.ICustomEntityServiceWebServiceInternal,Autodesk.Connectivity.WebServices.WSE.IWebServiceInternal, System.IDisposable, Autodesk.Connectivity.WebServices.WSE.ICustomEntityService {

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable( false )]
        public _CustomEntityService() {
        }


        /// <summary>
        /// Adds a custom entity of the given custom entity type. The custom entity will have auto-generated
        /// number. The lifecycle state of this custom entity will be set to the initial lifecycle state of its
        /// Custom Entity Definition.
        ///
        /// Note: This will Lock the added custom entity.
        /// </summary>
        /// <param name="custEntDefId">ID of the Custom Entity Definition of the custom entity being added.</param>
        /// <param name="name">The Name of the custom entity being added.</param>
        /// <returns>Added Custom Entity.</returns>
        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/CustomEntity/2/3/2016/CustomEntityService/AddCustomEntity", RequestNamespace="http://AutodeskDM/Services/CustomEntity/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/CustomEntity/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public Autodesk.Connectivity.WebServices.WSE.CustEnt AddCustomEntity(long custEntDefId, string name) {
            object[] results = this.Invoke("AddCustomEntity", new object[] {
                        custEntDefId,
                        name});
            return ((Autodesk.Connectivity.WebServices.WSE.CustEnt)(results[0]));
        }
        
        /// <summary>
        /// Adds a custom entity type.
        /// </summary>
        /// <param name="name">Name of the custom entity type. Name is trimmed from leading and trailing
        /// white spaces.</param>
        /// <param name="dispName">Display name of the custom entity type. Display name is trimmed from leading
        /// and trailing white spaces.</param>
        /// <param name="dispNamePlural">Plural display name of the custom entity type. Plural display name is
        /// trimmed from leading and trailing white spaces.</param>
        /// <param name="image">Icon for the custom entity type.</param>
        /// <param name="acl">Access control list of the custom entity type.</param>
        /// <returns>Added custom entity type.</returns>
        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/CustomEntity/2/3/2016/CustomEntityService/AddCustomEntityDefinition", RequestNamespace="http://AutodeskDM/Services/CustomEntity/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/CustomEntity/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public Autodesk.Connectivity.WebServices.WSE.CustEntDef AddCustomEntityDefinition(string name, string dispName, string dispNamePlural, Autodesk.Connectivity.WebServices.WSE.ByteArray image, Autodesk.Connectivity.WebServices.WSE.ACE[] acl) {
            object[] results = this.Invoke("AddCustomEntityDefinition", new object[] {
                        name,
                        dispName,
                        dispNamePlural,
                        image,
                        acl});
            return ((Autodesk.Connectivity.WebServices.WSE.CustEntDef)(results[0]));
        }
        
        /// <summary>
        /// Returns an array of flags indicating whether the current role of the user has the permission to
        /// perform each queried service method.
        /// </summary>
        /// <param name="svcMethods">
        /// Array of Custom Entity service methods to check authorization on. Can be null.
        /// For this service, acceptable method names to check are:
        ///   AddCustomEntity
        ///   AddCustomEntityDefinition
        ///   CheckRolePermissions
        ///   DeleteCustomEntities
        ///   DeleteCustomEntitiesUnconditional
        ///   DeleteCustomEntityDefinition
        ///   FindCustomEntitiesByNumbers
        ///   FindCustomEntitiesBySearchConditions
        ///   GetACEsByCustomEntityDefinitionId
        ///   GetAllCustomEntityDefinitions
        ///   GetCustomEntitiesByIds
        ///   GetCustomEntityDefinitionIcons
        ///   UpdateCustomEntity
        ///   UpdateCustomEntityCategories
        ///   UpdateCustomEntityDefinition
        ///   UpdateCustomEntityLifeCycleDefinitions
        ///   UpdateCustomEntityLifeCycleStates
        ///   UpdateCustomEntityProperties
        ///   UpdateCustomEntityPropertyDefinitions
        /// </param>
        /// <returns>
        /// An array of flags indicating whether the current role has the permission to perform each queried
        /// service method. The array may contain extra service methods not listed above. Client application
        /// can cache the result on the client and use it to check which service method is executable.
        /// </returns>
        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/CustomEntity/2/3/2016/CustomEntityService/CheckRolePermissions", RequestNamespace="http://AutodeskDM/Services/CustomEntity/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/CustomEntity/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public bool[] CheckRolePermissions(string[] svcMethods) {
            object[] results = this.Invoke("CheckRolePermissions", new object[] {
                        svcMethods});
            return ((bool[])(results[0]));
        }
        
        /// <summary>
        /// Deletes the custom entities in given Custom Entity IDs if they
        /// may all be deleted. That is, no custom entity
        /// is deleted unless all custom entities may be deleted.
        /// </summary>
        /// <param name="customEntityIds">
        /// array of Custom Entity IDs
        /// </param>
        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/CustomEntity/2/3/2016/CustomEntityService/DeleteCustomEntities", RequestNamespace="http://AutodeskDM/Services/CustomEntity/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/CustomEntity/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public void DeleteCustomEntities(long[] customEntityIds) {
            this.Invoke("DeleteCustomEntities", new object[] {
                        customEntityIds});
        }
        
        /// <summary>
        /// Deletes the custom entities in given Custom Entity IDs unconditionally.
        /// </summary>
        /// <param name="customEntityIds">Array of Custom Entity IDs.</param>
        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/CustomEntity/2/3/2016/CustomEntityService/DeleteCustomEntitiesUnconditional", RequestNamespace="http://AutodeskDM/Services/CustomEntity/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/CustomEntity/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public void DeleteCustomEntitiesUnconditional(long[] customEntityIds) {
            this.Invoke("DeleteCustomEntitiesUnconditional", new object[] {
                        customEntityIds});
        }
        
        /// <summary>
        /// Deletes the custom entity type referenced by the
        /// given ID if no revisioned custom entity references it and all custom
        /// entities of the type may be deleted.
        /// </summary>
        /// <param name="customEntityDefId">ID of the custom entity type to delete.</param>
        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/CustomEntity/2/3/2016/CustomEntityService/DeleteCustomEntityDefinition", RequestNamespace="http://AutodeskDM/Services/CustomEntity/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/CustomEntity/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public void DeleteCustomEntityDefinition(long customEntityDefId) {
            this.Invoke("DeleteCustomEntityDefinition", new object[] {
                        customEntityDefId});
        }
        
        /// <summary>
        /// Finds and returns the custom entities that are referenced by the
        /// given custom entity number(s).
        ///
        /// The returned array of custom entities consists of
        ///    1. objects that are referenced by custom entity number, and
        ///    2. null objects for custom entity numbers that do not correspond to any custom entity.
        ///
        /// Note: An array of CustEnt in DS Schema is a CustEntArray.
        /// </summary>
        /// <param name="custEntNums">Custom Entity Numbers.</param>
        /// <returns>
        /// An array of found custom Entities. The found Custom Entities
        /// are returned in the same order in which they are requested.
        /// If a requested Custom Entity was not found, its place will
        /// be a null value.
        /// </returns>
        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/CustomEntity/2/3/2016/CustomEntityService/FindCustomEntitiesByNumbers", RequestNamespace="http://AutodeskDM/Services/CustomEntity/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/CustomEntity/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public Autodesk.Connectivity.WebServices.WSE.CustEnt[] FindCustomEntitiesByNumbers(string[] custEntNums) {
            object[] results = this.Invoke("FindCustomEntitiesByNumbers", new object[] {
                        custEntNums});
            return ((Autodesk.Connectivity.WebServices.WSE.CustEnt[])(results[0]));
        }
        
        /// <summary>
        /// Find the custom entities that are referenced by given search conditions.
        /// </summary>
        /// <param name="searchConditions">Search conditions.</param>
        /// <param name="sortConditions">Sort conditions.</param>
        /// <param name="bookmark">
        /// Bookmark.
        /// To make paging possible in a client application, use this inout parameter as a bookmark and read the
        /// search information from the searchstatus out parameter. When a search
        /// is limited to a certain number of results, the bookmark of previous search resumes the next search from
        /// where the previous search stopped.
        /// To search from the beginning, provide a null or an empty string as the bookmark.
        /// </param>
        /// <param name="searchstatus">
        /// Search status. The search status contains the search information. When making a paged search, use the status
        /// information and show all results to user.
        /// </param>
        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/CustomEntity/2/3/2016/CustomEntityService/FindCustomEntitiesBySearchConditions", RequestNamespace="http://AutodeskDM/Services/CustomEntity/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/CustomEntity/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public Autodesk.Connectivity.WebServices.WSE.CustEnt[] FindCustomEntitiesBySearchConditions(Autodesk.Connectivity.WebServices.WSE.SrchCond[] searchConditions, Autodesk.Connectivity.WebServices.WSE.SrchSort[] sortConditions, ref string bookmark, out Autodesk.Connectivity.WebServices.WSE.SrchStatus searchstatus) {
            object[] results = this.Invoke("FindCustomEntitiesBySearchConditions", new object[] {
                        searchConditions,
                        sortConditions,
                        bookmark});
            bookmark = ((string)(results[1]));
            searchstatus = ((Autodesk.Connectivity.WebServices.WSE.SrchStatus)(results[2]));
            return ((Autodesk.Connectivity.WebServices.WSE.CustEnt[])(results[0]));
        }
        
        /// <summary>
        /// Get the ACL of the given custom entity type. The access control list is an array of ACEs that
        /// control permissions of roles in a certain custom entity type scope.
        /// </summary>
        /// <param name="custEntDefId">ID of the custom entity type to get ACEs for.</param>
        /// <returns>The custom entity type's ACL.</returns>
        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/CustomEntity/2/3/2016/CustomEntityService/GetACEsByCustomEntityDefinitionId", RequestNamespace="http://AutodeskDM/Services/CustomEntity/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/CustomEntity/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public Autodesk.Connectivity.WebServices.WSE.ACE[] GetACEsByCustomEntityDefinitionId(long custEntDefId) {
            object[] results = this.Invoke("GetACEsByCustomEntityDefinitionId", new object[] {
                        custEntDefId});
            return ((Autodesk.Connectivity.WebServices.WSE.ACE[])(results[0]));
        }
        
        /// <summary>
        /// Get all custom entity types as a resultset.
        /// <para />Note: The return value is an array of CustEntDef in DS Schema.
        /// </summary>
        /// <returns>An array of custom entity types.</returns>
        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/CustomEntity/2/3/2016/CustomEntityService/GetAllCustomEntityDefinitions", RequestNamespace="http://AutodeskDM/Services/CustomEntity/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/CustomEntity/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public Autodesk.Connectivity.WebServices.WSE.CustEntDef[] GetAllCustomEntityDefinitions() {
            object[] results = this.Invoke("GetAllCustomEntityDefinitions", new object[0]);
            return ((Autodesk.Connectivity.WebServices.WSE.CustEntDef[])(results[0]));
        }
        
        /// <summary>
        /// Gets an array of Custom Entities using their IDs.
        /// <para />Note: The return value is an array of CustEnt in DS Schema.
        /// </summary>
        /// <param name="custEntDefIds">IDs of the Custom Entities to get.</param>
        /// <returns>Array of Custom Entities.</returns>
        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/CustomEntity/2/3/2016/CustomEntityService/GetCustomEntitiesByIds", RequestNamespace="http://AutodeskDM/Services/CustomEntity/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/CustomEntity/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public Autodesk.Connectivity.WebServices.WSE.CustEnt[] GetCustomEntitiesByIds(long[] custEntDefIds) {
            object[] results = this.Invoke("GetCustomEntitiesByIds", new object[] {
                        custEntDefIds});
            return ((Autodesk.Connectivity.WebServices.WSE.CustEnt[])(results[0]));
        }
        
        /// <summary>
        /// Get icons of custom entity types referenced by given IDs.
        /// 
        /// This method returns an array of ByteArrays. Each ByteArray in the array is
        /// the ICON image data for the custom entity type corresponding to the custom entity
        /// type id in the custEntDefIds array parameter given as an arg to this method.
        /// 
        /// Note the custom entity type icon images are optional and may not always exist.
        /// If the Custom Entity Definition does not have Icon image, the return value corresponding to
        /// the custom entity type will be null.
        /// 
        /// Custom Entity Definition instance might not be found. If any of the custom entity type IDs passed to
        /// this method correspond to an item that can not be found a SoapException is thrown.
        /// <para /> Note: The result will be an array of ByteArray in DS schema.
        /// </summary>
        /// <param name="custEntDefIds">Custom entity types IDs.</param>
        /// <returns>Array of ByteArrays containing the icon data for the custom entity types requested.</returns>
        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/CustomEntity/2/3/2016/CustomEntityService/GetCustomEntityDefinitionIcons", RequestNamespace="http://AutodeskDM/Services/CustomEntity/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/CustomEntity/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public Autodesk.Connectivity.WebServices.WSE.ByteArray[] GetCustomEntityDefinitionIcons(long[] custEntDefIds) {
            object[] results = this.Invoke("GetCustomEntityDefinitionIcons", new object[] {
                        custEntDefIds});
            return ((Autodesk.Connectivity.WebServices.WSE.ByteArray[])(results[0]));
        }
        
        /// <summary>
        /// Updates the given Custom Entity.
        ///
        /// Note: The custom entity to be updated is Locked by this operation.
        /// </summary>
        /// <param name="customEntityId">Custom Entity to update.</param>
        /// <param name="newName">The new name for the custom entity.</param>
        /// <returns>Updated custom entity.</returns>
        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/CustomEntity/2/3/2016/CustomEntityService/UpdateCustomEntity", RequestNamespace="http://AutodeskDM/Services/CustomEntity/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/CustomEntity/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public Autodesk.Connectivity.WebServices.WSE.CustEnt UpdateCustomEntity(long customEntityId, string newName) {
            object[] results = this.Invoke("UpdateCustomEntity", new object[] {
                        customEntityId,
                        newName});
            return ((Autodesk.Connectivity.WebServices.WSE.CustEnt)(results[0]));
        }
        
        /// <summary>
        /// Update the categories of given Custom Entities to the categories given as argument.
        /// </summary>
        /// <param name="customEntityIds">Array of Custom Entity IDs.</param>
        /// <param name="categoryIds">IDs of Categories.</param>
        /// <returns>
        /// Array of Custom Entities with updated categories. Only Custom Entities whose category is changed
        /// will be returned in result set. If the given category is same as current category of Custom
        /// Entity the Custom Entity will be ignored i.e. it will be excluded from the result set.
        /// </returns>
        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/CustomEntity/2/3/2016/CustomEntityService/UpdateCustomEntityCategories", RequestNamespace="http://AutodeskDM/Services/CustomEntity/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/CustomEntity/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public Autodesk.Connectivity.WebServices.WSE.CustEnt[] UpdateCustomEntityCategories(long[] customEntityIds, long[] categoryIds) {
            object[] results = this.Invoke("UpdateCustomEntityCategories", new object[] {
                        customEntityIds,
                        categoryIds});
            return ((Autodesk.Connectivity.WebServices.WSE.CustEnt[])(results[0]));
        }
        
        /// <summary>
        /// Updates the given custom entity type.
        /// </summary>
        /// <param name="custEntDefId">
        /// ID of the Custom Entity Type to update.
        /// </param>
        /// <param name="dispName">
        /// Display name of the custom entity type to update. Display name is trimmed
        /// from leading and trailing white spaces.
        /// </param>
        /// <param name="dispNamePlural">
        /// Plural display name of the custom entity type to update. Plural display name is trimmed from leading
        /// and trailing white spaces.
        /// </param>
        /// <param name="image">
        /// Icon image for custom entity type to update.
        /// </param>
        /// <param name="acl">
        /// ACL of the custom entity type to update:
        /// This operation will replace the current ACL with the passed ACL collection.
        /// Specify all ACEs that should be included in the ACL.
        /// </param>
        /// <returns>
        /// Updated custom entity type.
        /// </returns>
        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/CustomEntity/2/3/2016/CustomEntityService/UpdateCustomEntityDefinition", RequestNamespace="http://AutodeskDM/Services/CustomEntity/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/CustomEntity/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public Autodesk.Connectivity.WebServices.WSE.CustEntDef UpdateCustomEntityDefinition(long custEntDefId, string dispName, string dispNamePlural, Autodesk.Connectivity.WebServices.WSE.ByteArray image, Autodesk.Connectivity.WebServices.WSE.ACE[] acl) {
            object[] results = this.Invoke("UpdateCustomEntityDefinition", new object[] {
                        custEntDefId,
                        dispName,
                        dispNamePlural,
                        image,
                        acl});
            return ((Autodesk.Connectivity.WebServices.WSE.CustEntDef)(results[0]));
        }
        
        /// <summary>
        /// Update lifecycle definitions of given Custom Entities to the lifecycle definitions given as argument.
        /// </summary>
        /// <param name="customEntityIds">Array of Custom Entity IDs.</param>
        /// <param name="toLCDefIds">Array of lifecycle definitions to move to.</param>
        /// <param name="toStateIds">
        /// Array of lifecycle states to move to. This array must contain an initial lifecycle
        /// state of the corresponding lifecycle definition for each Custom Entity.
        /// </param>
        /// <param name="comment">Comment for moving to the new lifecycle definition.</param>
        /// <returns>
        /// Array of Custom Entities whose lifecycle definitions were
        /// updated successfully.
        /// </returns>
        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/CustomEntity/2/3/2016/CustomEntityService/UpdateCustomEntityLifeCycleDefinitions", RequestNamespace="http://AutodeskDM/Services/CustomEntity/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/CustomEntity/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public Autodesk.Connectivity.WebServices.WSE.CustEnt[] UpdateCustomEntityLifeCycleDefinitions(long[] customEntityIds, long[] toLCDefIds, long[] toStateIds, string comment) {
            object[] results = this.Invoke("UpdateCustomEntityLifeCycleDefinitions", new object[] {
                        customEntityIds,
                        toLCDefIds,
                        toStateIds,
                        comment});
            return ((Autodesk.Connectivity.WebServices.WSE.CustEnt[])(results[0]));
        }
        
        /// <summary>
        /// Changes the lifecycle state of the given Custom Entities to the given lifecycle state,
        /// and updates the permissions of custom entity accordingly. Each custom entity must of have the
        /// same life cycle definition, which means that the from state of each custom entity must belong
        /// to the same LC definition as the to state.
        /// </summary>
        /// <param name="customEntityIds">Specifies the custom entities to be affected.</param>
        /// <param name="toStateIds">The array of the state IDs to move the custom entities to.</param>
        /// <param name="comment">Lifecycle comment (specify empty string if no comment).</param>
        /// <returns>An array of custom entities whose lifecycle states were updated successfully.</returns>
        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/CustomEntity/2/3/2016/CustomEntityService/UpdateCustomEntityLifeCycleStates", RequestNamespace="http://AutodeskDM/Services/CustomEntity/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/CustomEntity/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public Autodesk.Connectivity.WebServices.WSE.CustEnt[] UpdateCustomEntityLifeCycleStates(long[] customEntityIds, long[] toStateIds, string comment) {
            object[] results = this.Invoke("UpdateCustomEntityLifeCycleStates", new object[] {
                        customEntityIds,
                        toStateIds,
                        comment});
            return ((Autodesk.Connectivity.WebServices.WSE.CustEnt[])(results[0]));
        }
        
        /// <summary>
        /// Updating property values of the custom entity.
        /// 
        /// Note for error recovery: The properties values are updated one entity at a time in transaction. However,
        /// if an entity fails to be updated, properties of the previously updated entities will not be reverted.
        /// </summary>
        /// <param name="customEntityIds">Array of Custom Entity IDs.</param>
        /// <param name="propValues">
        /// Array of arrays of parameters for updating the properties values. One array of prop inst params corresponds to one custom entity.
        /// </param>
        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/CustomEntity/2/3/2016/CustomEntityService/UpdateCustomEntityProperties", RequestNamespace="http://AutodeskDM/Services/CustomEntity/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/CustomEntity/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public void UpdateCustomEntityProperties(long[] customEntityIds, Autodesk.Connectivity.WebServices.WSE.PropInstParamArray[] propValues) {
            this.Invoke("UpdateCustomEntityProperties", new object[] {
                        customEntityIds,
                        propValues});
        }
        
        /// <summary>
        /// Updates the property definitions by adding and/or removing the ones given by propDefIds parameter.
        /// </summary>
        /// <param name="customEntityIds">Array of custom entity IDs.</param>
        /// <param name="addedPropDefIds">Array of custom entity definition property definition IDs to add.</param>
        /// <param name="removedPropDefIds">Array of custom entity definition property definition IDs to remove.</param>
        /// <returns>Array of updated custom entities.</returns>
        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/CustomEntity/2/3/2016/CustomEntityService/UpdateCustomEntityPropertyDefinitions", RequestNamespace="http://AutodeskDM/Services/CustomEntity/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/CustomEntity/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public Autodesk.Connectivity.WebServices.WSE.CustEnt[] UpdateCustomEntityPropertyDefinitions(long[] customEntityIds, long[] addedPropDefIds, long[] removedPropDefIds) {
            object[] results = this.Invoke("UpdateCustomEntityPropertyDefinitions", new object[] {
                        customEntityIds,
                        addedPropDefIds,
                        removedPropDefIds});
            return ((Autodesk.Connectivity.WebServices.WSE.CustEnt[])(results[0]));
        }
        
        int global::Autodesk.Connectivity.WebServices.WSE.IWebServiceInternal.Timeout {
            get { return base.Timeout; }
            set { base.Timeout = value; }
        }
    }
}
