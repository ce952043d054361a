namespace Autodesk.Connectivity.WebServices.WSE
{
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WebServiceProxyUpdater", "1.0.0.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Web.Services.WebServiceBindingAttribute(Name="ContentServiceSoap", Namespace="http://AutodeskDM/Services/Content/2/3/2016/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(QueryField))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CatParamVal[]))]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
    [System.ComponentModel.BrowsableAttribute(false)]
    internal sealed class _ContentService : WebServiceWithSecurityHeader, IContentServiceWebServiceInternal
    {
        
        private KnowledgeLibraryHeader knowledgeLibraryHeaderValueField;

        /// <remarks/>
        public KnowledgeLibraryHeader KnowledgeLibraryHeaderValue
        {
            get
            {
                return this.knowledgeLibraryHeaderValueField;
            }
            set
            {
                this.knowledgeLibraryHeaderValueField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.ComponentModel.BrowsableAttribute(false)]
        public _ContentService()
        {
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Content/2/3/2016/ContentService/AddCategories", RequestNamespace="http://AutodeskDM/Services/Content/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Content/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("KnowledgeLibraryHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public void AddCategories(string domainName, Category[] wsCats)
        {
            this.Invoke("AddCategories", new object[] {
                        domainName,
                        wsCats});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Content/2/3/2016/ContentService/AddCategory", RequestNamespace="http://AutodeskDM/Services/Content/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Content/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("KnowledgeLibraryHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public void AddCategory(string domainName, Category wsCat, System.Guid parentCatName)
        {
            this.Invoke("AddCategory", new object[] {
                        domainName,
                        wsCat,
                        parentCatName});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Content/2/3/2016/ContentService/AddCategoryDomain", RequestNamespace="http://AutodeskDM/Services/Content/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Content/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("KnowledgeLibraryHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public long AddCategoryDomain(string domainName, bool hidden)
        {
            object[] results = this.Invoke("AddCategoryDomain", new object[] {
                        domainName,
                        hidden});
            return ((long)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Content/2/3/2016/ContentService/AddCategoryParameter", RequestNamespace="http://AutodeskDM/Services/Content/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Content/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("KnowledgeLibraryHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public void AddCategoryParameter(string domainName, System.Guid internalName, CategoryParameter param)
        {
            this.Invoke("AddCategoryParameter", new object[] {
                        domainName,
                        internalName,
                        param});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Content/2/3/2016/ContentService/AddDerivedFamily", RequestNamespace="http://AutodeskDM/Services/Content/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Content/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("KnowledgeLibraryHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public Family AddDerivedFamily(long libraryId, System.Guid familyId)
        {
            object[] results = this.Invoke("AddDerivedFamily", new object[] {
                        libraryId,
                        familyId});
            return ((Family)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Content/2/3/2016/ContentService/AddFamily", RequestNamespace="http://AutodeskDM/Services/Content/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Content/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("KnowledgeLibraryHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public Family AddFamily(string lang, System.Guid moniker, long srcLibraryId, System.Guid srcMoniker, System.Guid srcRevisionId, bool srcActive, FamilyAspect[] aspects, byte[][] aspectBlobs)
        {
            object[] results = this.Invoke("AddFamily", new object[] {
                        lang,
                        moniker,
                        srcLibraryId,
                        srcMoniker,
                        srcRevisionId,
                        srcActive,
                        aspects,
                        aspectBlobs});
            return ((Family)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Content/2/3/2016/ContentService/AddFamilyAspect", RequestNamespace="http://AutodeskDM/Services/Content/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Content/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("KnowledgeLibraryHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public void AddFamilyAspect(System.Guid internalName, System.Guid revisionId, string aspect, string index, string format, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] data)
        {
            this.Invoke("AddFamilyAspect", new object[] {
                        internalName,
                        revisionId,
                        aspect,
                        index,
                        format,
                        data});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Content/2/3/2016/ContentService/AddFamilyFromLibrary"+
            "", RequestNamespace="http://AutodeskDM/Services/Content/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Content/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("KnowledgeLibraryHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public Family AddFamilyFromLibrary(string lang, System.Guid moniker, System.Guid srcLibraryMoniker, System.Guid srcMoniker, System.Guid srcRevisionId, bool srcActive, FamilyAspect[] aspects, byte[][] aspectBlobs)
        {
            object[] results = this.Invoke("AddFamilyFromLibrary", new object[] {
                        lang,
                        moniker,
                        srcLibraryMoniker,
                        srcMoniker,
                        srcRevisionId,
                        srcActive,
                        aspects,
                        aspectBlobs});
            return ((Family)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Content/2/3/2016/ContentService/CheckRolePermissions"+
            "", RequestNamespace="http://AutodeskDM/Services/Content/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Content/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public bool[] CheckRolePermissions(string[] svcMethods)
        {
            object[] results = this.Invoke("CheckRolePermissions", new object[] {
                        svcMethods});
            return ((bool[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Content/2/3/2016/ContentService/CompleteUpdate", RequestNamespace="http://AutodeskDM/Services/Content/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Content/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("KnowledgeLibraryHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public void CompleteUpdate()
        {
            this.Invoke("CompleteUpdate", new object[0]);
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Content/2/3/2016/ContentService/DeleteCategory", RequestNamespace="http://AutodeskDM/Services/Content/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Content/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("KnowledgeLibraryHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public void DeleteCategory(string domainName, string categoryName)
        {
            this.Invoke("DeleteCategory", new object[] {
                        domainName,
                        categoryName});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Content/2/3/2016/ContentService/DeleteCategoryParamet" +
            "er", RequestNamespace="http://AutodeskDM/Services/Content/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Content/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("KnowledgeLibraryHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public void DeleteCategoryParameter(string domainName, System.Guid internalName, System.Guid paramInternalName)
        {
            this.Invoke("DeleteCategoryParameter", new object[] {
                        domainName,
                        internalName,
                        paramInternalName});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Content/2/3/2016/ContentService/DeleteDerivedFamilyL" +
            "ink", RequestNamespace="http://AutodeskDM/Services/Content/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Content/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("KnowledgeLibraryHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public void DeleteDerivedFamilyLink(System.Guid moniker)
        {
            this.Invoke("DeleteDerivedFamilyLink", new object[] {
                        moniker});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Content/2/3/2016/ContentService/DeleteDerivedFamilyL" +
            "ink_BumpRevision", RequestNamespace="http://AutodeskDM/Services/Content/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Content/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("KnowledgeLibraryHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public void DeleteDerivedFamilyLink_BumpRevision(System.Guid moniker)
        {
            this.Invoke("DeleteDerivedFamilyLink_BumpRevision", new object[] {
                        moniker});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Content/2/3/2016/ContentService/DeleteFamily", RequestNamespace="http://AutodeskDM/Services/Content/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Content/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("KnowledgeLibraryHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public void DeleteFamily(System.Guid moniker)
        {
            this.Invoke("DeleteFamily", new object[] {
                        moniker});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Content/2/3/2016/ContentService/DeleteFamilyAspect"+
            "", RequestNamespace="http://AutodeskDM/Services/Content/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Content/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("KnowledgeLibraryHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public Family DeleteFamilyAspect(System.Guid internalName, System.Guid revisionId, string aspectName, string index)
        {
            object[] results = this.Invoke("DeleteFamilyAspect", new object[] {
                        internalName,
                        revisionId,
                        aspectName,
                        index});
            return ((Family)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Content/2/3/2016/ContentService/FindCategoryIcons", RequestNamespace="http://AutodeskDM/Services/Content/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Content/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("KnowledgeLibraryHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public CategoryIcon[] FindCategoryIcons(System.Guid[] categoryIds)
        {
            object[] results = this.Invoke("FindCategoryIcons", new object[] {
                        categoryIds});
            return ((CategoryIcon[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Content/2/3/2016/ContentService/GetAllDirtyFamilies", RequestNamespace="http://AutodeskDM/Services/Content/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Content/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("KnowledgeLibraryHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public Family[] GetAllDirtyFamilies()
        {
            object[] results = this.Invoke("GetAllDirtyFamilies", new object[0]);
            return ((Family[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Content/2/3/2016/ContentService/GetAllFamilyAspects"+
            "", RequestNamespace="http://AutodeskDM/Services/Content/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Content/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("KnowledgeLibraryHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public FamilyAspect[] GetAllFamilyAspects(System.Guid familyId, out byte[][] aspectBlobs)
        {
            object[] results = this.Invoke("GetAllFamilyAspects", new object[] {
                        familyId});
            aspectBlobs = ((byte[][])(results[1]));
            return ((FamilyAspect[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Content/2/3/2016/ContentService/GetAllFamilyGuids", RequestNamespace="http://AutodeskDM/Services/Content/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Content/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("KnowledgeLibraryHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public System.Guid[] GetAllFamilyGuids(string libName)
        {
            object[] results = this.Invoke("GetAllFamilyGuids", new object[] {
                        libName});
            return ((System.Guid[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Content/2/3/2016/ContentService/GetCategories", RequestNamespace="http://AutodeskDM/Services/Content/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Content/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("KnowledgeLibraryHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public Category[] GetCategories(string strDomain, string strLanguage)
        {
            object[] results = this.Invoke("GetCategories", new object[] {
                        strDomain,
                        strLanguage});
            return ((Category[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Content/2/3/2016/ContentService/GetCategoriesByFamil" +
            "y", RequestNamespace="http://AutodeskDM/Services/Content/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Content/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("KnowledgeLibraryHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public System.Guid[] GetCategoriesByFamily(System.Guid familyGuid)
        {
            object[] results = this.Invoke("GetCategoriesByFamily", new object[] {
                        familyGuid});
            return ((System.Guid[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Content/2/3/2016/ContentService/GetCategoriesByPare" +
            "nt", RequestNamespace="http://AutodeskDM/Services/Content/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Content/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("KnowledgeLibraryHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public System.Guid[] GetCategoriesByParent(System.Guid parentCategoryGuid, bool recursive, DBFilter filter)
        {
            object[] results = this.Invoke("GetCategoriesByParent", new object[] {
                        parentCategoryGuid,
                        recursive,
                        filter});
            return ((System.Guid[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Content/2/3/2016/ContentService/GetCategoriesVersion"+
            "", RequestNamespace="http://AutodeskDM/Services/Content/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Content/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("KnowledgeLibraryHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public System.Guid GetCategoriesVersion(string strDomain)
        {
            object[] results = this.Invoke("GetCategoriesVersion", new object[] {
                        strDomain});
            return ((System.Guid)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Content/2/3/2016/ContentService/GetCategory", RequestNamespace="http://AutodeskDM/Services/Content/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Content/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("KnowledgeLibraryHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public Category GetCategory(string domainName, string categoryName, string strLanguage, bool getParams, bool getSubcats, bool getAttributes)
        {
            object[] results = this.Invoke("GetCategory", new object[] {
                        domainName,
                        categoryName,
                        strLanguage,
                        getParams,
                        getSubcats,
                        getAttributes});
            return ((Category)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Content/2/3/2016/ContentService/GetCategoryDomains"+
            "", RequestNamespace="http://AutodeskDM/Services/Content/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Content/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("KnowledgeLibraryHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public Domain[] GetCategoryDomains()
        {
            object[] results = this.Invoke("GetCategoryDomains", new object[0]);
            return ((Domain[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Content/2/3/2016/ContentService/GetCategoryParamete" +
            "rPropertyValues", RequestNamespace="http://AutodeskDM/Services/Content/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Content/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("KnowledgeLibraryHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public string[] GetCategoryParameterPropertyValues(System.Guid[] categoryParameterGuids, System.Guid[] categoryParameterPropertyGuids, string language)
        {
            object[] results = this.Invoke("GetCategoryParameterPropertyValues", new object[] {
                        categoryParameterGuids,
                        categoryParameterPropertyGuids,
                        language});
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Content/2/3/2016/ContentService/GetCategoryParamete" +
            "rsByCategory", RequestNamespace="http://AutodeskDM/Services/Content/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Content/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("KnowledgeLibraryHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public System.Guid[] GetCategoryParametersByCategory(System.Guid categoryGuid, bool allCategoryParameters)
        {
            object[] results = this.Invoke("GetCategoryParametersByCategory", new object[] {
                        categoryGuid,
                        allCategoryParameters});
            return ((System.Guid[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Content/2/3/2016/ContentService/GetCategoryParamete" +
            "rsByCategoryParameter", RequestNamespace="http://AutodeskDM/Services/Content/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Content/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("KnowledgeLibraryHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public System.Guid[] GetCategoryParametersByCategoryParameter(System.Guid categoryParameterGuid)
        {
            object[] results = this.Invoke("GetCategoryParametersByCategoryParameter", new object[] {
                        categoryParameterGuid});
            return ((System.Guid[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Content/2/3/2016/ContentService/GetCategoryPropertyV" +
            "alues", RequestNamespace="http://AutodeskDM/Services/Content/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Content/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("KnowledgeLibraryHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public string[] GetCategoryPropertyValues(System.Guid[] catGuids, System.Guid[] propGuids, string lang)
        {
            object[] results = this.Invoke("GetCategoryPropertyValues", new object[] {
                        catGuids,
                        propGuids,
                        lang});
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Content/2/3/2016/ContentService/GetCategoryRoots", RequestNamespace="http://AutodeskDM/Services/Content/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Content/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("KnowledgeLibraryHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public System.Guid[] GetCategoryRoots(DBFilter filter)
        {
            object[] results = this.Invoke("GetCategoryRoots", new object[] {
                        filter});
            return ((System.Guid[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Content/2/3/2016/ContentService/GetCategoryTreeByFam" +
            "ily", RequestNamespace="http://AutodeskDM/Services/Content/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Content/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("KnowledgeLibraryHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public string GetCategoryTreeByFamily(System.Guid familyGuid, int catType, string lang)
        {
            object[] results = this.Invoke("GetCategoryTreeByFamily", new object[] {
                        familyGuid,
                        catType,
                        lang});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Content/2/3/2016/ContentService/GetDerivedFamilyLi" +
            "nksByFamilyMonikers", RequestNamespace="http://AutodeskDM/Services/Content/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Content/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("KnowledgeLibraryHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public DerivedFamilyLink[] GetDerivedFamilyLinksByFamilyMonikers(System.Guid[] monikerArray)
        {
            object[] results = this.Invoke("GetDerivedFamilyLinksByFamilyMonikers", new object[] {
                        monikerArray});
            return ((DerivedFamilyLink[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Content/2/3/2016/ContentService/GetFamiliesByCate" +
            "gory", RequestNamespace="http://AutodeskDM/Services/Content/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Content/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("KnowledgeLibraryHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public System.Guid[] GetFamiliesByCategory(System.Guid categoryGuid, DBFilter filter)
        {
            object[] results = this.Invoke("GetFamiliesByCategory", new object[] {
                        categoryGuid,
                        filter});
            return ((System.Guid[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Content/2/3/2016/ContentService/GetFamiliesByMonik" +
            "ers", RequestNamespace="http://AutodeskDM/Services/Content/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Content/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("KnowledgeLibraryHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public Family[] GetFamiliesByMonikers(System.Guid[] monikers)
        {
            object[] results = this.Invoke("GetFamiliesByMonikers", new object[] {
                        monikers});
            return ((Family[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Content/2/3/2016/ContentService/GetFamilyAspect", RequestNamespace="http://AutodeskDM/Services/Content/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Content/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("KnowledgeLibraryHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public FamilyAspect GetFamilyAspect(System.Guid familyId, string aspectName, string index, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] out byte[] data)
        {
            object[] results = this.Invoke("GetFamilyAspect", new object[] {
                        familyId,
                        aspectName,
                        index});
            data = ((byte[])(results[1]));
            return ((FamilyAspect)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Content/2/3/2016/ContentService/GetFamilyAspectIndex" +
            "NamesByMoniker", RequestNamespace="http://AutodeskDM/Services/Content/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Content/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("KnowledgeLibraryHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public string[] GetFamilyAspectIndexNamesByMoniker(System.Guid moniker, string aspectName)
        {
            object[] results = this.Invoke("GetFamilyAspectIndexNamesByMoniker", new object[] {
                        moniker,
                        aspectName});
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Content/2/3/2016/ContentService/GetFamilyAspectNam" +
            "esByMoniker", RequestNamespace="http://AutodeskDM/Services/Content/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Content/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("KnowledgeLibraryHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public string[] GetFamilyAspectNamesByMoniker(System.Guid moniker)
        {
            object[] results = this.Invoke("GetFamilyAspectNamesByMoniker", new object[] {
                        moniker});
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Content/2/3/2016/ContentService/GetFamilyAspects", RequestNamespace="http://AutodeskDM/Services/Content/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Content/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("KnowledgeLibraryHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public FamilyAspect[] GetFamilyAspects(System.Guid moniker, string[] aspectNameArray, out byte[][] aspectBlobArray)
        {
            object[] results = this.Invoke("GetFamilyAspects", new object[] {
                        moniker,
                        aspectNameArray});
            aspectBlobArray = ((byte[][])(results[1]));
            return ((FamilyAspect[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Content/2/3/2016/ContentService/GetFamilyAspectsByM" +
            "onikers", RequestNamespace="http://AutodeskDM/Services/Content/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Content/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("KnowledgeLibraryHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public FamilyAspect[] GetFamilyAspectsByMonikers(System.Guid[] monikerArray, string aspectName, out byte[][] aspectBlobArray)
        {
            object[] results = this.Invoke("GetFamilyAspectsByMonikers", new object[] {
                        monikerArray,
                        aspectName});
            aspectBlobArray = ((byte[][])(results[1]));
            return ((FamilyAspect[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Content/2/3/2016/ContentService/GetFamilyByMoniker", RequestNamespace="http://AutodeskDM/Services/Content/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Content/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("KnowledgeLibraryHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public Family GetFamilyByMoniker(System.Guid moniker)
        {
            object[] results = this.Invoke("GetFamilyByMoniker", new object[] {
                        moniker});
            return ((Family)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Content/2/3/2016/ContentService/GetFamilyPropertyV" +
            "alues", RequestNamespace="http://AutodeskDM/Services/Content/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Content/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("KnowledgeLibraryHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public string[] GetFamilyPropertyValues(System.Guid[] famGuids, System.Guid[] propGuids, string lang)
        {
            object[] results = this.Invoke("GetFamilyPropertyValues", new object[] {
                        famGuids,
                        propGuids,
                        lang});
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Content/2/3/2016/ContentService/GetFamilyRowCatPara" +
            "mVals", RequestNamespace="http://AutodeskDM/Services/Content/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Content/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("KnowledgeLibraryHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public CatParamVal[] GetFamilyRowCatParamVals(System.Guid[] familyMonikers, string[] rowIds, System.Guid[] paramMonikers, string language)
        {
            object[] results = this.Invoke("GetFamilyRowCatParamVals", new object[] {
                        familyMonikers,
                        rowIds,
                        paramMonikers,
                        language});
            return ((CatParamVal[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Content/2/3/2016/ContentService/GetLibraryId", RequestNamespace="http://AutodeskDM/Services/Content/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Content/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("KnowledgeLibraryHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public System.Guid GetLibraryId()
        {
            object[] results = this.Invoke("GetLibraryId", new object[0]);
            return ((System.Guid)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Content/2/3/2016/ContentService/GetLibraryInfo", RequestNamespace="http://AutodeskDM/Services/Content/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Content/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("KnowledgeLibraryHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public LibraryInfo GetLibraryInfo()
        {
            object[] results = this.Invoke("GetLibraryInfo", new object[0]);
            return ((LibraryInfo)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Content/2/3/2016/ContentService/GetMergedTableOfCo" +
            "ntents", RequestNamespace="http://AutodeskDM/Services/Content/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Content/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public TableOfContents GetMergedTableOfContents(string lang, long[] libraryIds)
        {
            object[] results = this.Invoke("GetMergedTableOfContents", new object[] {
                        lang,
                        libraryIds});
            return ((TableOfContents)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Content/2/3/2016/ContentService/GetParentCategory", RequestNamespace="http://AutodeskDM/Services/Content/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Content/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("KnowledgeLibraryHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public System.Guid GetParentCategory(System.Guid categoryGuid)
        {
            object[] results = this.Invoke("GetParentCategory", new object[] {
                        categoryGuid});
            return ((System.Guid)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Content/2/3/2016/ContentService/GetTableOfContents"+
            "", RequestNamespace="http://AutodeskDM/Services/Content/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Content/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("KnowledgeLibraryHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public System.Xml.XmlNode GetTableOfContents(string lang)
        {
            object[] results = this.Invoke("GetTableOfContents", new object[] {
                        lang});
            return ((System.Xml.XmlNode)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Content/2/3/2016/ContentService/GetTableOfContents2" +
            "", RequestNamespace="http://AutodeskDM/Services/Content/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Content/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("KnowledgeLibraryHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public TableOfContents GetTableOfContents2(string lang)
        {
            object[] results = this.Invoke("GetTableOfContents2", new object[] {
                        lang});
            return ((TableOfContents)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Content/2/3/2016/ContentService/GetTableOfContents" +
            "Version", RequestNamespace="http://AutodeskDM/Services/Content/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Content/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("KnowledgeLibraryHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public System.Guid GetTableOfContentsVersion()
        {
            object[] results = this.Invoke("GetTableOfContentsVersion", new object[0]);
            return ((System.Guid)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Content/2/3/2016/ContentService/NeedsUpdate", RequestNamespace="http://AutodeskDM/Services/Content/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Content/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("KnowledgeLibraryHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public int NeedsUpdate()
        {
            object[] results = this.Invoke("NeedsUpdate", new object[0]);
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Content/2/3/2016/ContentService/Search", RequestNamespace="http://AutodeskDM/Services/Content/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Content/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("KnowledgeLibraryHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public System.Xml.XmlNode Search(ContentQuery query, bool recurse)
        {
            object[] results = this.Invoke("Search", new object[] {
                        query,
                        recurse});
            return ((System.Xml.XmlNode)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Content/2/3/2016/ContentService/UpdateCategory", RequestNamespace="http://AutodeskDM/Services/Content/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Content/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("KnowledgeLibraryHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public void UpdateCategory(string domainName, System.Guid internalName, Value[] displayNames, string icon, CategoryAttribute[] attributes)
        {
            this.Invoke("UpdateCategory", new object[] {
                        domainName,
                        internalName,
                        displayNames,
                        icon,
                        attributes});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Content/2/3/2016/ContentService/UpdateDerivedFamily" +
            "Link", RequestNamespace="http://AutodeskDM/Services/Content/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Content/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("KnowledgeLibraryHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public DerivedFamilyLink UpdateDerivedFamilyLink(System.Guid moniker, long srcLibraryId, System.Guid srcRevisionId, bool active)
        {
            object[] results = this.Invoke("UpdateDerivedFamilyLink", new object[] {
                        moniker,
                        srcLibraryId,
                        srcRevisionId,
                        active});
            return ((DerivedFamilyLink)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Content/2/3/2016/ContentService/UpdateDerivedFamily" +
            "Link_BumpRevision", RequestNamespace="http://AutodeskDM/Services/Content/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Content/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("KnowledgeLibraryHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public DerivedFamilyLink UpdateDerivedFamilyLink_BumpRevision(System.Guid moniker, long srcLibraryId, System.Guid srcRevisionId, bool active)
        {
            object[] results = this.Invoke("UpdateDerivedFamilyLink_BumpRevision", new object[] {
                        moniker,
                        srcLibraryId,
                        srcRevisionId,
                        active});
            return ((DerivedFamilyLink)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Content/2/3/2016/ContentService/UpdateFamily", RequestNamespace="http://AutodeskDM/Services/Content/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Content/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("KnowledgeLibraryHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public Family UpdateFamily(string lang, System.Guid id, System.Guid revisionId, FamilyAspect[] aspects, byte[][] aspectBlobs)
        {
            object[] results = this.Invoke("UpdateFamily", new object[] {
                        lang,
                        id,
                        revisionId,
                        aspects,
                        aspectBlobs});
            return ((Family)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Content/2/3/2016/ContentService/UpdateLibraryEffecPa" +
            "rtitionId", RequestNamespace="http://AutodeskDM/Services/Content/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Content/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("KnowledgeLibraryHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public void UpdateLibraryEffecPartitionId(string effecPartitionId)
        {
            this.Invoke("UpdateLibraryEffecPartitionId", new object[] {
                        effecPartitionId});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Content/2/3/2016/ContentService/UpdateLibraryInfo", RequestNamespace="http://AutodeskDM/Services/Content/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Content/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("KnowledgeLibraryHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public LibraryInfo UpdateLibraryInfo(LibraryInfo info)
        {
            object[] results = this.Invoke("UpdateLibraryInfo", new object[] {
                        info});
            return ((LibraryInfo)(results[0]));
        }

        int IWebServiceInternal.Timeout { get => base.Timeout; set => base.Timeout = value; }
    }
}
