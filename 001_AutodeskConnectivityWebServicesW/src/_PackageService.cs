namespace Autodesk.Connectivity.WebServices.WSE {
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    #pragma warning disable
    /// <remarks/>
    [GeneratedCodeAttribute("WebServiceProxyUpdater", "1.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [WebServiceBindingAttribute(Name = "PackageServiceSoap", Namespace = "http://AutodeskDM/Services/Package/2/3/2016/")]
    [EditorBrowsableAttribute(EditorBrowsableState.Never)]
    [BrowsableAttribute(false)]
    internal sealed class _PackageService : WebServiceWithSecurityHeader, IPackageServiceWebServiceInternal {
        /// <remarks/>
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        [BrowsableAttribute(false)]
        public _PackageService() {
        }

        /// <remarks/>
        [SoapDocumentMethodAttribute("http://AutodeskDM/Services/Package/2/3/2016/PackageService/CheckRolePermissions", RequestNamespace="http://AutodeskDM/Services/Package/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Package/2/3/2016/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [SoapHeaderAttribute("SecurityHeaderValue")]
        public bool[] CheckRolePermissions(string[] svcMethods) {
            return ((bool[])(this.Invoke("CheckRolePermissions", new object[] {
                        svcMethods})[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://AutodeskDM/Services/Package/2/3/2016/PackageService/CommitImportedData", RequestNamespace="http://AutodeskDM/Services/Package/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Package/2/3/2016/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [SoapHeaderAttribute("SecurityHeaderValue")]
        public PkgItemsAndBOM CommitImportedData(PkgItemsAndBOM packageData) {
            return ((PkgItemsAndBOM)(this.Invoke("CommitImportedData", new object[] {
                        packageData})[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://AutodeskDM/Services/Package/2/3/2016/PackageService/DeletePackage", RequestNamespace="http://AutodeskDM/Services/Package/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Package/2/3/2016/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [SoapHeaderAttribute("SecurityHeaderValue")]
        public void DeletePackage(string name) {
            this.Invoke("DeletePackage", new object[] {
                    name});
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://AutodeskDM/Services/Package/2/3/2016/PackageService/DownloadPackagePart", RequestNamespace="http://AutodeskDM/Services/Package/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Package/2/3/2016/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [SoapHeaderAttribute("SecurityHeaderValue")]
        [return: XmlElementAttribute(DataType="base64Binary")]
        public byte[] DownloadPackagePart(string name, long firstByte, long lastByte) {
            return ((byte[])(this.Invoke("DownloadPackagePart", new object[] {
                        name,
                        firstByte,
                        lastByte})[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://AutodeskDM/Services/Package/2/3/2016/PackageService/ExportToPackage", RequestNamespace="http://AutodeskDM/Services/Package/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Package/2/3/2016/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [SoapHeaderAttribute("SecurityHeaderValue")]
        public FileNameAndURL ExportToPackage(PkgItemsAndBOM packageData, FileFormat fileFormat, MapPair[] mappingInfo) {
            return ((FileNameAndURL)(this.Invoke("ExportToPackage", new object[] {
                        packageData,
                        fileFormat,
                        mappingInfo})[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://AutodeskDM/Services/Package/2/3/2016/PackageService/GetAllPackages", RequestNamespace="http://AutodeskDM/Services/Package/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Package/2/3/2016/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [SoapHeaderAttribute("SecurityHeaderValue")]
        public FileNameAndURL[] GetAllPackages() {
            return ((FileNameAndURL[])(this.Invoke("GetAllPackages", new object[0])[0]));
        }
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://AutodeskDM/Services/Package/2/3/2016/PackageService/GetLatestPackageDataByItemIds", RequestNamespace="http://AutodeskDM/Services/Package/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Package/2/3/2016/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [SoapHeaderAttribute("SecurityHeaderValue")]
        public PkgItemsAndBOM GetLatestPackageDataByItemIds(long[] itemIDs, BOMTyp bomType) {
            return ((PkgItemsAndBOM)(this.Invoke("GetLatestPackageDataByItemIds", new object[] {
                        itemIDs,
                        bomType})[0]));
        }
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://AutodeskDM/Services/Package/2/3/2016/PackageService/GetPackageDataByItemId", RequestNamespace="http://AutodeskDM/Services/Package/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Package/2/3/2016/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [SoapHeaderAttribute("SecurityHeaderValue")]
        public PkgItemsAndBOM GetPackageDataByItemId(long itemID, BOMTyp bomType, System.DateTime dateOfInterest) {
            return ((PkgItemsAndBOM)(this.Invoke("GetPackageDataByItemId", new object[] {
                        itemID,
                        bomType,
                        dateOfInterest})[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://AutodeskDM/Services/Package/2/3/2016/PackageService/GetPreviewInfo", RequestNamespace="http://AutodeskDM/Services/Package/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Package/2/3/2016/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [SoapHeaderAttribute("SecurityHeaderValue")]
        public Preview GetPreviewInfo(FileFormat fileFormat, string packageName) {
            return ((Preview)(this.Invoke("GetPreviewInfo", new object[] {
                        fileFormat,
                        packageName})[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://AutodeskDM/Services/Package/2/3/2016/PackageService/ImportFromPackage", RequestNamespace="http://AutodeskDM/Services/Package/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Package/2/3/2016/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [SoapHeaderAttribute("SecurityHeaderValue")]
        public PkgItemsAndBOM ImportFromPackage(FileFormat fileFormat, Map mappingInfo, string packageName) {
            return ((PkgItemsAndBOM)(this.Invoke("ImportFromPackage", new object[] {
                        fileFormat,
                        mappingInfo,
                        packageName})[0]));
        }
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://AutodeskDM/Services/Package/2/3/2016/PackageService/ResolveImportedData", RequestNamespace="http://AutodeskDM/Services/Package/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Package/2/3/2016/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [SoapHeaderAttribute("SecurityHeaderValue")]
        public PkgItem[] ResolveImportedData(PkgItem[] items) {
            return ((PkgItem[])(this.Invoke("ResolveImportedData", new object[] {
                        items})[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://AutodeskDM/Services/Package/2/3/2016/PackageService/SendEmail", RequestNamespace="http://AutodeskDM/Services/Package/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Package/2/3/2016/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [SoapHeaderAttribute("SecurityHeaderValue")]
        public void SendEmail(string recipient, string sender, string subject, string body, string[] attachments, byte[][] fileContents) {
            this.Invoke("SendEmail", new object[] {
                    recipient,
                    sender,
                    subject,
                    body,
                    attachments,
                    fileContents});
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://AutodeskDM/Services/Package/2/3/2016/PackageService/UploadPackagePart", RequestNamespace="http://AutodeskDM/Services/Package/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Package/2/3/2016/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [SoapHeaderAttribute("SecurityHeaderValue")]
        public FileNameAndURL UploadPackagePart(string existingPackage, string extension, [XmlElementAttribute(DataType="base64Binary")] byte[] filePart) {
            return ((FileNameAndURL)(this.Invoke("UploadPackagePart", new object[] {
                        existingPackage,
                        extension,
                        filePart})[0]));
        }
        
        /// <remarks/>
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
#pragma warning restore
