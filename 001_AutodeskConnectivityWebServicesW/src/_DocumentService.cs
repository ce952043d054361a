using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace Autodesk.Connectivity.WebServices.WSE
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Browsable(false)]
    [WebServiceBindingAttribute(Name = "DocumentServiceSoap", Namespace = "http://AutodeskDM/Services/Document/2/3/2016/")]
    [XmlInclude(typeof(DocRestric[]))]
    [XmlInclude(typeof(DocRestricArray[]))]
    [GeneratedCodeAttribute("WebServiceProxyUpdater", "1.0.0.0")]
    internal sealed class _DocumentService : WebServiceWithSecurityHeader, IDocumentService, IDocumentServiceWebServiceInternal, IWebServiceInternal
    {
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public _DocumentService()
        {
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/ActivateNumberingSchemes", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public NumSchm[] ActivateNumberingSchemes(long[] numberingSchemeIds)
        {
            return ((NumSchm[])(Invoke("ActivateNumberingSchemes", new object[] {
                        numberingSchemeIds})[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/AddComponentCustomPropertyDefinition", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PropDef AddComponentCustomPropertyDefinition(string name, DataType dataType)
        {
            return ((PropDef)(Invoke("AddComponentCustomPropertyDefinition", new object[] {
                        name,
                        dataType})[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/AddDesignVisualizationFileAttachment", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void AddDesignVisualizationFileAttachment(long fileId, FileAssocParam attachment)
        {
            Invoke("AddDesignVisualizationFileAttachment", new object[] {
                        fileId,
                        attachment});
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/AddFileNamingScheme", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FileNmngSchm AddFileNamingScheme(FileNmngSchm scheme)
        {
            return ((FileNmngSchm)(Invoke("AddFileNamingScheme", new object[] {
                        scheme})[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/AddFolder", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Folder AddFolder(string name, long parentId, bool isLibrary)
        {
            return ((Folder)(Invoke("AddFolder", new object[] {
                        name,
                        parentId,
                        isLibrary})[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/AddLabel", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Label AddLabel(long folderId, string labelName, string comment)
        {
            return ((Label)(Invoke("AddLabel", new object[] {
                        folderId,
                        labelName,
                        comment})[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/AddLink", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Lnk AddLink(long parentId, string toEntityClassId, long toEntityId, string meta)
        {
            return ((Lnk)(Invoke("AddLink", new object[] {
                        parentId,
                        toEntityClassId,
                        toEntityId,
                        meta})[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/AddNumberingScheme", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public NumSchm AddNumberingScheme(string name, NumSchmField[] fields, bool toUpperCase)
        {
            return ((NumSchm)(Invoke("AddNumberingScheme", new object[] {
                        name,
                        fields,
                        toUpperCase})[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/AddUploadedFile", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public File AddUploadedFile(long folderId, string fileName, string comment, System.DateTime lastWrite, FileAssocParam[] associations, BOM bom, FileClassification fileClass, bool hidden, ByteArray uploadTicket)
        {
            return ((File)(Invoke("AddUploadedFile", new object[] {
                        folderId,
                        fileName,
                        comment,
                        lastWrite,
                        associations,
                        bom,
                        fileClass,
                        hidden,
                        uploadTicket})[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/CheckinUploadedFile", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public File CheckinUploadedFile(long fileMasterId, string comment, bool keepCheckedOut, System.DateTime lastWrite, FileAssocParam[] associations, BOM bom, bool copyBom, string newFileName, FileClassification fileClassification, bool hidden, ByteArray uploadTicket)
        {
            return ((File)(Invoke("CheckinUploadedFile", new object[] {
                        fileMasterId,
                        comment,
                        keepCheckedOut,
                        lastWrite,
                        associations,
                        bom,
                        copyBom,
                        newFileName,
                        fileClassification,
                        hidden,
                        uploadTicket})[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/CheckoutFile", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public File CheckoutFile(long fileId, CheckoutFileOptions option, string machine, string localPath, string comment, out ByteArray downloadTicket)
        {
            object[] results = Invoke("CheckoutFile", new object[] {
                        fileId,
                        option,
                        machine,
                        localPath,
                        comment});
            downloadTicket = ((ByteArray)(results[1]));
            return ((File)(results[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/CheckRolePermissions", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool[] CheckRolePermissions(string[] svcMethods)
        {
            return ((bool[])(Invoke("CheckRolePermissions", new object[] {
                        svcMethods})[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/DeactivateNumberingSchemes", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public NumSchm[] DeactivateNumberingSchemes(long[] numberingSchemeIds)
        {
            return ((NumSchm[])(Invoke("DeactivateNumberingSchemes", new object[] {
                        numberingSchemeIds})[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/DeleteComponentCustomPropertyDefinition", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteComponentCustomPropertyDefinition(long propertyDefId)
        {
            Invoke("DeleteComponentCustomPropertyDefinition", new object[] {
                        propertyDefId});
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/DeleteFileFromFolder", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteFileFromFolder(long fileMasterId, long folderId)
        {
            Invoke("DeleteFileFromFolder", new object[] {
                        fileMasterId,
                        folderId});
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/DeleteFileFromFolderUnconditional", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteFileFromFolderUnconditional(long fileMasterId, long folderId)
        {
            Invoke("DeleteFileFromFolderUnconditional", new object[] {
                        fileMasterId,
                        folderId});
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/DeleteFileNamingScheme", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteFileNamingScheme(long schemeId)
        {
            Invoke("DeleteFileNamingScheme", new object[] {
                        schemeId});
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/DeleteFilesFromFolder", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteFilesFromFolder(long[] fileMasterIds, long folderId)
        {
            Invoke("DeleteFilesFromFolder", new object[] {
                        fileMasterIds,
                        folderId});
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/DeleteFilesFromFolderUnconditional", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteFilesFromFolderUnconditional(long[] fileMasterIds, long folderId)
        {
            Invoke("DeleteFilesFromFolderUnconditional", new object[] {
                        fileMasterIds,
                        folderId});
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/DeleteFileVersions", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FileDelStatus[] DeleteFileVersions(long[] fileIds)
        {
            return ((FileDelStatus[])(Invoke("DeleteFileVersions", new object[] {
                        fileIds})[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/DeleteFileVersionsByMasterIds", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FileDelStatus[] DeleteFileVersionsByMasterIds(long[] fileMasterIds, bool deleteUncontrolledVersions, int keepCount, int minAge, string comment)
        {
            return ((FileDelStatus[])(Invoke("DeleteFileVersionsByMasterIds", new object[] {
                        fileMasterIds,
                        deleteUncontrolledVersions,
                        keepCount,
                        minAge,
                        comment})[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/DeleteFileVersionsByMasterIdsUnconditional", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FileDelStatus[] DeleteFileVersionsByMasterIdsUnconditional(long[] fileMasterIds, bool deleteUncontrolledVersions, int keepCount, int minAge, string comment)
        {
            return ((FileDelStatus[])(Invoke("DeleteFileVersionsByMasterIdsUnconditional", new object[] {
                        fileMasterIds,
                        deleteUncontrolledVersions,
                        keepCount,
                        minAge,
                        comment})[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/DeleteFileVersionsUnconditional", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FileDelStatus[] DeleteFileVersionsUnconditional(long[] fileIds)
        {
            return ((FileDelStatus[])(Invoke("DeleteFileVersionsUnconditional", new object[] {
                        fileIds})[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/DeleteFolderHierarchy", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteFolderHierarchy(long folderId)
        {
            Invoke("DeleteFolderHierarchy", new object[] {
                        folderId});
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/DeleteFolderHierarchyUnconditional", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteFolderHierarchyUnconditional(long folderId)
        {
            Invoke("DeleteFolderHierarchyUnconditional", new object[] {
                        folderId});
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/DeleteLabel", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteLabel(long labelId)
        {
            Invoke("DeleteLabel", new object[] {
                        labelId});
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/DeleteLinks", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteLinks(long[] linkIds)
        {
            Invoke("DeleteLinks", new object[] {
                        linkIds});
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/DeleteNumberingScheme", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteNumberingScheme(long numberingSchemeId)
        {
            Invoke("DeleteNumberingScheme", new object[] {
                        numberingSchemeId});
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/DeleteNumberingSchemeUnconditional", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteNumberingSchemeUnconditional(long numberingSchemeId)
        {
            Invoke("DeleteNumberingSchemeUnconditional", new object[] {
                        numberingSchemeId});
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/FindFileFoldersBySearchConditions", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FileFolder[] FindFileFoldersBySearchConditions(SrchCond[] conditions, SrchSort[] sortConditions, long[] folderIds, bool recurseFolders, bool latestOnly, ref string bookmark, out SrchStatus searchstatus)
        {
            object[] results = Invoke("FindFileFoldersBySearchConditions", new object[] {
                        conditions,
                        sortConditions,
                        folderIds,
                        recurseFolders,
                        latestOnly,
                        bookmark});
            bookmark = ((string)(results[1]));
            searchstatus = ((SrchStatus)(results[2]));
            return ((FileFolder[])(results[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/FindFilePathsByDateAndChecksum", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FilePath[] FindFilePathsByDateAndChecksum(int checksum, System.DateTime createdate)
        {
            return ((FilePath[])(Invoke("FindFilePathsByDateAndChecksum", new object[] {
                        checksum,
                        createdate})[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/FindFilePathsByDateNameAndChecksum", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FilePath[] FindFilePathsByDateNameAndChecksum(string fileName, int checksum, System.DateTime createdate)
        {
            return ((FilePath[])(Invoke("FindFilePathsByDateNameAndChecksum", new object[] {
                        fileName,
                        checksum,
                        createdate})[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/FindFilePathsByNameAndChecksum", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FilePath[] FindFilePathsByNameAndChecksum(string fileName, int checksum)
        {
            return ((FilePath[])(Invoke("FindFilePathsByNameAndChecksum", new object[] {
                        fileName,
                        checksum})[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/FindFilesByDatesAndChecksums", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public File[] FindFilesByDatesAndChecksums(int[] checksums, System.DateTime[] createDates)
        {
            return ((File[])(Invoke("FindFilesByDatesAndChecksums", new object[] {
                        checksums,
                        createDates})[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/FindFilesByDatesPathsAndChecksums", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public File[] FindFilesByDatesPathsAndChecksums(string[] filePaths, int[] checksums, System.DateTime[] createDates)
        {
            return ((File[])(Invoke("FindFilesByDatesPathsAndChecksums", new object[] {
                        filePaths,
                        checksums,
                        createDates})[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/FindFilesByFoldersDatesNamesAndChecksums", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public File[] FindFilesByFoldersDatesNamesAndChecksums(long[] folderIds, string[] filenames, int[] checksums, System.DateTime[] createDates)
        {
            return ((File[])(Invoke("FindFilesByFoldersDatesNamesAndChecksums", new object[] {
                        folderIds,
                        filenames,
                        checksums,
                        createDates})[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/FindFilesByFoldersNamesAndChecksums", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public File[] FindFilesByFoldersNamesAndChecksums(long[] folderIds, string[] filenames, int[] checksums)
        {
            return ((File[])(Invoke("FindFilesByFoldersNamesAndChecksums", new object[] {
                        folderIds,
                        filenames,
                        checksums})[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/FindFilesByIds", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public File[] FindFilesByIds(long[] fileIds)
        {
            return ((File[])(Invoke("FindFilesByIds", new object[] {
                        fileIds})[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/FindFilesByPathsAndChecksums", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public File[] FindFilesByPathsAndChecksums(string[] filePaths, int[] checksums)
        {
            return ((File[])(Invoke("FindFilesByPathsAndChecksums", new object[] {
                        filePaths,
                        checksums})[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/FindFilesBySearchConditions", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public File[] FindFilesBySearchConditions(SrchCond[] conditions, SrchSort[] sortConditions, long[] folderIds, bool recurseFolders, bool latestOnly, ref string bookmark, out SrchStatus searchstatus)
        {
            object[] results = Invoke("FindFilesBySearchConditions", new object[] {
                        conditions,
                        sortConditions,
                        folderIds,
                        recurseFolders,
                        latestOnly,
                        bookmark});
            bookmark = ((string)(results[1]));
            searchstatus = ((SrchStatus)(results[2]));
            return ((File[])(results[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/FindFoldersByIds", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Folder[] FindFoldersByIds(long[] folderIds)
        {
            return ((Folder[])(Invoke("FindFoldersByIds", new object[] {
                        folderIds})[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/FindFoldersByPaths", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Folder[] FindFoldersByPaths(string[] paths)
        {
            return ((Folder[])(Invoke("FindFoldersByPaths", new object[] {
                        paths})[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/FindFoldersBySearchConditions", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Folder[] FindFoldersBySearchConditions(SrchCond[] conditions, SrchSort[] sortConditions, long[] folderIds, bool recurseFolders, ref string bookmark, out SrchStatus searchstatus)
        {
            object[] results = Invoke("FindFoldersBySearchConditions", new object[] {
                        conditions,
                        sortConditions,
                        folderIds,
                        recurseFolders,
                        bookmark});
            bookmark = ((string)(results[1]));
            searchstatus = ((SrchStatus)(results[2]));
            return ((Folder[])(results[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/FindInFileSetBySearchConditions", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public File[] FindInFileSetBySearchConditions(SrchCond[] conditions, SrchSort[] sortConditions, long[] fileIds, ref string bookmark, out SrchStatus searchStatus)
        {
            object[] results = Invoke("FindInFileSetBySearchConditions", new object[] {
                        conditions,
                        sortConditions,
                        fileIds,
                        bookmark});
            bookmark = ((string)(results[1]));
            searchStatus = ((SrchStatus)(results[2]));
            return ((File[])(results[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/FindLabelByName", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Label FindLabelByName(string labelName)
        {
            return ((Label)(Invoke("FindLabelByName", new object[] {
                        labelName})[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/FindLabelsByNames", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Label[] FindLabelsByNames(string[] labelNames)
        {
            return ((Label[])(Invoke("FindLabelsByNames", new object[] {
                        labelNames})[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/FindLatestFilesByMasterIds", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public File[] FindLatestFilesByMasterIds(long[] masterids)
        {
            return ((File[])(Invoke("FindLatestFilesByMasterIds", new object[] {
                        masterids})[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/FindLatestFilesByPaths", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public File[] FindLatestFilesByPaths(string[] filePaths)
        {
            return ((File[])(Invoke("FindLatestFilesByPaths", new object[] {
                        filePaths})[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/FindLinksBySearchConditions", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Lnk[] FindLinksBySearchConditions(SrchCond[] conditions, SrchSort[] sortConditions, string[] parentEntityClassIds, long[] parentIds, bool recurseFolders, string[] targetEntityClassIds, ref string bookmark, out SrchStatus searchstatus)
        {
            object[] results = Invoke("FindLinksBySearchConditions", new object[] {
                        conditions,
                        sortConditions,
                        parentEntityClassIds,
                        parentIds,
                        recurseFolders,
                        targetEntityClassIds,
                        bookmark});
            bookmark = ((string)(results[1]));
            searchstatus = ((SrchStatus)(results[2]));
            return ((Lnk[])(results[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/GenerateFileNumber", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GenerateFileNumber(long numberingSchemeId, string[] fieldInputs)
        {
            return ((string)(Invoke("GenerateFileNumber", new object[] {
                        numberingSchemeId,
                        fieldInputs})[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/GenerateFileNumbers", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string[] GenerateFileNumbers(long[] numberingSchemeIds, StringArray[] fieldInputs)
        {
            return ((string[])(Invoke("GenerateFileNumbers", new object[] {
                        numberingSchemeIds,
                        fieldInputs})[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/GetAllFileNamingSchemes", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FileNmngSchm[] GetAllFileNamingSchemes()
        {
            return ((FileNmngSchm[])(Invoke("GetAllFileNamingSchemes", new object[0])[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/GetAllLabels", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Label[] GetAllLabels()
        {
            return ((Label[])(Invoke("GetAllLabels", new object[0])[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/GetAssociatedFilePathsByIds", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FilePathArray[] GetAssociatedFilePathsByIds(long[] fileIds, FileAssociationTypeEnum parentAssociationType, bool parentRecurse, FileAssociationTypeEnum childAssociationType, bool childRecurse, bool includeRelatedDocuments, bool includeHidden)
        {
            return ((FilePathArray[])(Invoke("GetAssociatedFilePathsByIds", new object[] {
                        fileIds,
                        parentAssociationType,
                        parentRecurse,
                        childAssociationType,
                        childRecurse,
                        includeRelatedDocuments,
                        includeHidden})[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/GetBlockExplorerDesignFileCheckin", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool GetBlockExplorerDesignFileCheckin()
        {
            return ((bool)(Invoke("GetBlockExplorerDesignFileCheckin", new object[0])[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/GetBOMByFileId", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public BOM GetBOMByFileId(long fileId)
        {
            return ((BOM)(Invoke("GetBOMByFileId", new object[] {
                        fileId})[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/GetBOMByFileIds", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public BOM[] GetBOMByFileIds(long[] fileIds)
        {
            return ((BOM[])(Invoke("GetBOMByFileIds", new object[] {
                        fileIds})[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/GetBreakDesignVisualizationLinkCommandList", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public BreakDesignVisualizationLinkCommandList GetBreakDesignVisualizationLinkCommandList()
        {
            return ((BreakDesignVisualizationLinkCommandList)(Invoke("GetBreakDesignVisualizationLinkCommandList", new object[0])[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/GetBulkFileThreshold", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public BlkThres GetBulkFileThreshold()
        {
            return ((BlkThres)(Invoke("GetBulkFileThreshold", new object[0])[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/GetComponentProperties", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CompProp[] GetComponentProperties(long fileId, string compUID)
        {
            return ((CompProp[])(Invoke("GetComponentProperties", new object[] {
                        fileId,
                        compUID})[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/GetContentSourceIdsByFileIds", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public long[] GetContentSourceIdsByFileIds(long[] fileIds)
        {
            return ((long[])(Invoke("GetContentSourceIdsByFileIds", new object[] {
                        fileIds})[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/GetDesignVisualizationAttachmentsByFileMasterIds", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FileAssocArray[] GetDesignVisualizationAttachmentsByFileMasterIds(long[] fileMasterIds)
        {
            return ((FileAssocArray[])(Invoke("GetDesignVisualizationAttachmentsByFileMasterIds", new object[] {
                        fileMasterIds})[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/GetDownloadTicketsByFileIds", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ByteArray[] GetDownloadTicketsByFileIds(long[] fileIds)
        {
            return ((ByteArray[])(Invoke("GetDownloadTicketsByFileIds", new object[] {
                        fileIds})[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/GetDownloadTicketsByMasterIds", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ByteArray[] GetDownloadTicketsByMasterIds(long[] masterIds)
        {
            return ((ByteArray[])(Invoke("GetDownloadTicketsByMasterIds", new object[] {
                        masterIds})[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/GetDWFPublishFolderLocation", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetDWFPublishFolderLocation()
        {
            return ((string)(Invoke("GetDWFPublishFolderLocation", new object[0])[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/GetDWFPublishPreserveFolderHierarchy", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool GetDWFPublishPreserveFolderHierarchy()
        {
            return ((bool)(Invoke("GetDWFPublishPreserveFolderHierarchy", new object[0])[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/GetEditedPropertiesByMasterIds", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PropInst[] GetEditedPropertiesByMasterIds(long[] fileMasterIds)
        {
            return ((PropInst[])(Invoke("GetEditedPropertiesByMasterIds", new object[] {
                        fileMasterIds})[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/GetEnableDWFAttachment", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool GetEnableDWFAttachment()
        {
            return ((bool)(Invoke("GetEnableDWFAttachment", new object[0])[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/GetEnableItemPropertyWritebackToFiles", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool GetEnableItemPropertyWritebackToFiles()
        {
            return ((bool)(Invoke("GetEnableItemPropertyWritebackToFiles", new object[0])[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/GetEnforceInventorProjectFile", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool GetEnforceInventorProjectFile()
        {
            return ((bool)(Invoke("GetEnforceInventorProjectFile", new object[0])[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/GetEnforceWorkingFolder", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool GetEnforceWorkingFolder()
        {
            return ((bool)(Invoke("GetEnforceWorkingFolder", new object[0])[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/GetFileAssociationLitesByIds", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FileAssocLite[] GetFileAssociationLitesByIds(long[] fileIds, FileAssocAlg associationAlgorithm, FileAssociationTypeEnum parentAssociationType, bool parentRecurse, FileAssociationTypeEnum childAssociationType, bool childRecurse, bool includeLibraryFiles, bool includeRelatedDocuments, bool includeHidden)
        {
            return ((FileAssocLite[])(Invoke("GetFileAssociationLitesByIds", new object[] {
                        fileIds,
                        associationAlgorithm,
                        parentAssociationType,
                        parentRecurse,
                        childAssociationType,
                        childRecurse,
                        includeLibraryFiles,
                        includeRelatedDocuments,
                        includeHidden})[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/GetFileAssociationRestrictionsById", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FileAssocRestric[] GetFileAssociationRestrictionsById(long fileId, long[] dependFileIds, long[] attachFileIds)
        {
            return ((FileAssocRestric[])(Invoke("GetFileAssociationRestrictionsById", new object[] {
                        fileId,
                        dependFileIds,
                        attachFileIds})[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/GetFileAssociationsByIds", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FileAssocArray[] GetFileAssociationsByIds(long[] fileIds, FileAssociationTypeEnum parentAssociationType, bool parentRecurse, FileAssociationTypeEnum childAssociationType, bool childRecurse, bool includeRelatedDocuments, bool includeHidden)
        {
            return ((FileAssocArray[])(Invoke("GetFileAssociationsByIds", new object[] {
                        fileIds,
                        parentAssociationType,
                        parentRecurse,
                        childAssociationType,
                        childRecurse,
                        includeRelatedDocuments,
                        includeHidden})[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/GetFileById", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public File GetFileById(long fileId)
        {
            return ((File)(Invoke("GetFileById", new object[] {
                        fileId})[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/GetFileByVersion", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public File GetFileByVersion(long fileMasterId, int versionNumber)
        {
            return ((File)(Invoke("GetFileByVersion", new object[] {
                        fileMasterId,
                        versionNumber})[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/GetFileDeleteRestrictionsByMasterId", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FileDelRestric[] GetFileDeleteRestrictionsByMasterId(long fileMasterId, long folderId)
        {
            return ((FileDelRestric[])(Invoke("GetFileDeleteRestrictionsByMasterId", new object[] {
                        fileMasterId,
                        folderId})[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/GetFileDeleteRestrictionsByMasterIds", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FileDelRestricArray[] GetFileDeleteRestrictionsByMasterIds(long[] fileMasterIds, long[] folderIds)
        {
            return ((FileDelRestricArray[])(Invoke("GetFileDeleteRestrictionsByMasterIds", new object[] {
                        fileMasterIds,
                        folderIds})[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/GetFileFoldersByLabelId", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FileFolder[] GetFileFoldersByLabelId(long labelId)
        {
            return ((FileFolder[])(Invoke("GetFileFoldersByLabelId", new object[] {
                        labelId})[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/GetFileRenameRestrictionsByMasterId", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FileRenameRestric[] GetFileRenameRestrictionsByMasterId(long fileMasterId, string newFileName)
        {
            return ((FileRenameRestric[])(Invoke("GetFileRenameRestrictionsByMasterId", new object[] {
                        fileMasterId,
                        newFileName})[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/GetFileRenameRestrictionsByMasterIds", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FileRenameRestricArray[] GetFileRenameRestrictionsByMasterIds(long[] fileMasterIds, string[] newFileNames)
        {
            return ((FileRenameRestricArray[])(Invoke("GetFileRenameRestrictionsByMasterIds", new object[] {
                        fileMasterIds,
                        newFileNames})[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/GetFilesByHistoryType", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FileArray[] GetFilesByHistoryType(long[] filesIds, FileHistoryTypeOptions option)
        {
            return ((FileArray[])(Invoke("GetFilesByHistoryType", new object[] {
                        filesIds,
                        option})[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/GetFilesByIds", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public File[] GetFilesByIds(long[] fileIds)
        {
            return ((File[])(Invoke("GetFilesByIds", new object[] {
                        fileIds})[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/GetFilesByMasterId", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public File[] GetFilesByMasterId(long fileMasterId)
        {
            return ((File[])(Invoke("GetFilesByMasterId", new object[] {
                        fileMasterId})[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/GetFilesByMasterIds", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FileArray[] GetFilesByMasterIds(long[] fileMasterIds)
        {
            return ((FileArray[])(Invoke("GetFilesByMasterIds", new object[] {
                        fileMasterIds})[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/GetFilesByVersions", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public File[] GetFilesByVersions(long[] fileMasterIds, int[] versionNumbers)
        {
            return ((File[])(Invoke("GetFilesByVersions", new object[] {
                        fileMasterIds,
                        versionNumbers})[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/GetFileStatusSetRestrictionsByMasterIds", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DocRestricArray[] GetFileStatusSetRestrictionsByMasterIds(long[] fileMasterIds, FileStatus fileStatus)
        {
            return ((DocRestricArray[])(Invoke("GetFileStatusSetRestrictionsByMasterIds", new object[] {
                        fileMasterIds,
                        fileStatus})[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/GetFileVersionDeleteRestrictionsByFileIds", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FileDelRestricEx[] GetFileVersionDeleteRestrictionsByFileIds(long[] fileIds)
        {
            return ((FileDelRestricEx[])(Invoke("GetFileVersionDeleteRestrictionsByFileIds", new object[] {
                        fileIds})[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/GetFileVersionDeleteRestrictionsByMasterIds", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FileDelRestricEx[] GetFileVersionDeleteRestrictionsByMasterIds(long[] fileMasterIds, bool deleteUncontrolledVersions, int keepCount, int minAge, string comment)
        {
            return ((FileDelRestricEx[])(Invoke("GetFileVersionDeleteRestrictionsByMasterIds", new object[] {
                        fileMasterIds,
                        deleteUncontrolledVersions,
                        keepCount,
                        minAge,
                        comment})[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/GetFilterConfigXml", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetFilterConfigXml()
        {
            return ((string)(Invoke("GetFilterConfigXml", new object[0])[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/GetFolderById", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Folder GetFolderById(long folderId)
        {
            return ((Folder)(Invoke("GetFolderById", new object[] {
                        folderId})[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/GetFolderByPath", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Folder GetFolderByPath(string path)
        {
            return ((Folder)(Invoke("GetFolderByPath", new object[] {
                        path})[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/GetFolderDeleteRestrictionsById", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FolderDelRestric[] GetFolderDeleteRestrictionsById(long folderId)
        {
            return ((FolderDelRestric[])(Invoke("GetFolderDeleteRestrictionsById", new object[] {
                        folderId})[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/GetFolderDeleteRestrictionsByIds", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FolderDelRestricArray[] GetFolderDeleteRestrictionsByIds(long[] folderIds)
        {
            return ((FolderDelRestricArray[])(Invoke("GetFolderDeleteRestrictionsByIds", new object[] {
                        folderIds})[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/GetFolderIdsByParentIds", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public long[] GetFolderIdsByParentIds(long[] parentFolderIds, bool recurse)
        {
            return ((long[])(Invoke("GetFolderIdsByParentIds", new object[] {
                        parentFolderIds,
                        recurse})[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/GetFolderMoveRestrictions", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DocRestric[] GetFolderMoveRestrictions(long folderId, long newParentFolderId)
        {
            return ((DocRestric[])(Invoke("GetFolderMoveRestrictions", new object[] {
                        folderId,
                        newParentFolderId})[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/GetFolderRenameRestrictions", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DocRestric[] GetFolderRenameRestrictions(long folderId, string newFolderName)
        {
            return ((DocRestric[])(Invoke("GetFolderRenameRestrictions", new object[] {
                        folderId,
                        newFolderName})[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/GetFolderRoot", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Folder GetFolderRoot()
        {
            return ((Folder)(Invoke("GetFolderRoot", new object[0])[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/GetFoldersByFileMasterId", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Folder[] GetFoldersByFileMasterId(long fileMasterId)
        {
            return ((Folder[])(Invoke("GetFoldersByFileMasterId", new object[] {
                        fileMasterId})[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/GetFoldersByFileMasterIds", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FolderArray[] GetFoldersByFileMasterIds(long[] fileMasterIds)
        {
            return ((FolderArray[])(Invoke("GetFoldersByFileMasterIds", new object[] {
                        fileMasterIds})[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/GetFoldersByIds", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Folder[] GetFoldersByIds(long[] folderIds)
        {
            return ((Folder[])(Invoke("GetFoldersByIds", new object[] {
                        folderIds})[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/GetFoldersByParentId", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Folder[] GetFoldersByParentId(long parentFolderId, bool recurse)
        {
            return ((Folder[])(Invoke("GetFoldersByParentId", new object[] {
                        parentFolderId,
                        recurse})[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/GetFoldersByParentIds", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FolderArray[] GetFoldersByParentIds(long[] parentFolderIds, bool recurse)
        {
            return ((FolderArray[])(Invoke("GetFoldersByParentIds", new object[] {
                        parentFolderIds,
                        recurse})[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/GetFoldersByPaths", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Folder[] GetFoldersByPaths(string[] paths)
        {
            return ((Folder[])(Invoke("GetFoldersByPaths", new object[] {
                        paths})[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/GetInventorProjectFileLocation", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetInventorProjectFileLocation()
        {
            return ((string)(Invoke("GetInventorProjectFileLocation", new object[0])[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/GetLatestAssociatedFilePathsByMasterIds", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FilePathArray[] GetLatestAssociatedFilePathsByMasterIds(long[] fileMasterIds, FileAssociationTypeEnum parentAssociationType, bool parentRecurse, FileAssociationTypeEnum childAssociationType, bool childRecurse, bool includeRelatedDocuments, bool includeHidden, bool releasedBiased)
        {
            return ((FilePathArray[])(Invoke("GetLatestAssociatedFilePathsByMasterIds", new object[] {
                        fileMasterIds,
                        parentAssociationType,
                        parentRecurse,
                        childAssociationType,
                        childRecurse,
                        includeRelatedDocuments,
                        includeHidden,
                        releasedBiased})[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/GetLatestDuplicateFilePaths", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FilePath[] GetLatestDuplicateFilePaths()
        {
            return ((FilePath[])(Invoke("GetLatestDuplicateFilePaths", new object[0])[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/GetLatestFileAssociationsByMasterIds", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FileAssocArray[] GetLatestFileAssociationsByMasterIds(long[] fileMasterIds, FileAssociationTypeEnum parentAssociationType, bool parentRecurse, FileAssociationTypeEnum childAssociationType, bool childRecurse, bool includeRelatedDocuments, bool includeHidden, bool releasedBiased)
        {
            return ((FileAssocArray[])(Invoke("GetLatestFileAssociationsByMasterIds", new object[] {
                        fileMasterIds,
                        parentAssociationType,
                        parentRecurse,
                        childAssociationType,
                        childRecurse,
                        includeRelatedDocuments,
                        includeHidden,
                        releasedBiased})[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/GetLatestFileByMasterId", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public File GetLatestFileByMasterId(long fileMasterId)
        {
            return ((File)(Invoke("GetLatestFileByMasterId", new object[] {
                        fileMasterId})[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/GetLatestFileIdsByFoldersIds", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public long[] GetLatestFileIdsByFoldersIds(long[] folderIds, bool includeHidden)
        {
            return ((long[])(Invoke("GetLatestFileIdsByFoldersIds", new object[] {
                        folderIds,
                        includeHidden})[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/GetLatestFileIdsByIds", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public long[] GetLatestFileIdsByIds(long[] fileIds)
        {
            return ((long[])(Invoke("GetLatestFileIdsByIds", new object[] {
                        fileIds})[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/GetLatestFilePathsByNames", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FilePathArray[] GetLatestFilePathsByNames(string[] fileNames)
        {
            return ((FilePathArray[])(Invoke("GetLatestFilePathsByNames", new object[] {
                        fileNames})[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/GetLatestFilesByFolderId", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public File[] GetLatestFilesByFolderId(long folderId, bool includeHidden)
        {
            return ((File[])(Invoke("GetLatestFilesByFolderId", new object[] {
                        folderId,
                        includeHidden})[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/GetLatestFilesByFolderIds", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FileArray[] GetLatestFilesByFolderIds(long[] folderIds, bool includeHidden)
        {
            return ((FileArray[])(Invoke("GetLatestFilesByFolderIds", new object[] {
                        folderIds,
                        includeHidden})[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/GetLatestFilesByIds", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public File[] GetLatestFilesByIds(long[] fileIds)
        {
            return ((File[])(Invoke("GetLatestFilesByIds", new object[] {
                        fileIds})[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/GetLatestFilesByMasterIds", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public File[] GetLatestFilesByMasterIds(long[] fileMasterIds)
        {
            return ((File[])(Invoke("GetLatestFilesByMasterIds", new object[] {
                        fileMasterIds})[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/GetLinksByIds", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Lnk[] GetLinksByIds(long[] linkIds)
        {
            return ((Lnk[])(Invoke("GetLinksByIds", new object[] {
                        linkIds})[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/GetLinksByParentIds", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Lnk[] GetLinksByParentIds(long[] parentIds, string[] targetEntityClassIds)
        {
            return ((Lnk[])(Invoke("GetLinksByParentIds", new object[] {
                        parentIds,
                        targetEntityClassIds})[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/GetLinksByTargetEntityIds", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Lnk[] GetLinksByTargetEntityIds(long[] targetEntityIds)
        {
            return ((Lnk[])(Invoke("GetLinksByTargetEntityIds", new object[] {
                        targetEntityIds})[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/GetMetaOnLinks", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string[] GetMetaOnLinks(long[] linkIds)
        {
            return ((string[])(Invoke("GetMetaOnLinks", new object[] {
                        linkIds})[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/GetNumberingSchemesByType", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public NumSchm[] GetNumberingSchemesByType(NumSchmType nst)
        {
            return ((NumSchm[])(Invoke("GetNumberingSchemesByType", new object[] {
                        nst})[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/GetRequiredWorkingFolderLocation", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetRequiredWorkingFolderLocation()
        {
            return ((string)(Invoke("GetRequiredWorkingFolderLocation", new object[0])[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/GetRevisionAssociatedFilePathsByIds", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FilePathArray[] GetRevisionAssociatedFilePathsByIds(long[] fileIds, FileAssociationTypeEnum parentAssociationType, bool parentRecurse, FileAssociationTypeEnum childAssociationType, bool childRecurse, bool includeRelatedDocuments, bool includeHidden, bool releasedBiased)
        {
            return ((FilePathArray[])(Invoke("GetRevisionAssociatedFilePathsByIds", new object[] {
                        fileIds,
                        parentAssociationType,
                        parentRecurse,
                        childAssociationType,
                        childRecurse,
                        includeRelatedDocuments,
                        includeHidden,
                        releasedBiased})[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/GetRevisionFileAssociationsByIds", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FileAssocArray[] GetRevisionFileAssociationsByIds(long[] fileIds, FileAssociationTypeEnum parentAssociationType, bool parentRecurse, FileAssociationTypeEnum childAssociationType, bool childRecurse, bool includeRelatedDocuments, bool includeHidden, bool releasedBiased)
        {
            return ((FileAssocArray[])(Invoke("GetRevisionFileAssociationsByIds", new object[] {
                        fileIds,
                        parentAssociationType,
                        parentRecurse,
                        childAssociationType,
                        childRecurse,
                        includeRelatedDocuments,
                        includeHidden,
                        releasedBiased})[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/GetRevisionFileAssociationsByIds2", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FileAssocArray[] GetRevisionFileAssociationsByIds2(long[] fileIds, FileAssociationTypeEnum parentAssociationType, bool parentRecurse, FileAssociationTypeEnum childAssociationType, bool childRecurse, bool includeRelatedDocuments, bool includeHidden, bool dateBiased, bool releasedBiased)
        {
            return ((FileAssocArray[])(Invoke("GetRevisionFileAssociationsByIds2", new object[] {
                        fileIds,
                        parentAssociationType,
                        parentRecurse,
                        childAssociationType,
                        childRecurse,
                        includeRelatedDocuments,
                        includeHidden,
                        dateBiased,
                        releasedBiased})[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/GetTrackFileStatus", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool GetTrackFileStatus()
        {
            return ((bool)(Invoke("GetTrackFileStatus", new object[0])[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/GetTurnOffWarningForUserGeneratedDesignVisualization", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool GetTurnOffWarningForUserGeneratedDesignVisualization()
        {
            return ((bool)(Invoke("GetTurnOffWarningForUserGeneratedDesignVisualization", new object[0])[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/GetUniqueFileNameRequired", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool GetUniqueFileNameRequired()
        {
            return ((bool)(Invoke("GetUniqueFileNameRequired", new object[0])[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/GetWorkspaceSyncFileLimit", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public uint GetWorkspaceSyncFileLimit()
        {
            return ((uint)(Invoke("GetWorkspaceSyncFileLimit", new object[0])[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/MoveFile", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void MoveFile(long fileMasterId, long srcFolderId, long dstFolderId)
        {
            Invoke("MoveFile", new object[] {
                        fileMasterId,
                        srcFolderId,
                        dstFolderId});
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/MoveFolder", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void MoveFolder(long folderId, long newParentFolderId)
        {
            Invoke("MoveFolder", new object[] {
                        folderId,
                        newParentFolderId});
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/MoveLink", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Lnk MoveLink(long linkId, long srcParentId, long dstParentId)
        {
            return ((Lnk)(Invoke("MoveLink", new object[] {
                        linkId,
                        srcParentId,
                        dstParentId})[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/ReserveFileNamingDescriptions", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FileNmngDescr[] ReserveFileNamingDescriptions(long fileNamingSchemeId, int size)
        {
            return ((FileNmngDescr[])(Invoke("ReserveFileNamingDescriptions", new object[] {
                        fileNamingSchemeId,
                        size})[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/RollbackFileNamingDescriptions", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void RollbackFileNamingDescriptions(FileNmngDescr[] descriptions)
        {
            Invoke("RollbackFileNamingDescriptions", new object[] {
                        descriptions});
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/SetBlockExplorerDesignFileCheckin", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetBlockExplorerDesignFileCheckin(bool blockCheckin)
        {
            Invoke("SetBlockExplorerDesignFileCheckin", new object[] {
                        blockCheckin});
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/SetBomByFileId", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetBomByFileId(long fileId, BOM bom)
        {
            Invoke("SetBomByFileId", new object[] {
                        fileId,
                        bom});
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/SetBreakDesignVisualizationLinkCommandList", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetBreakDesignVisualizationLinkCommandList(BreakDesignVisualizationLinkCommandList commandList)
        {
            Invoke("SetBreakDesignVisualizationLinkCommandList", new object[] {
                        commandList});
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/SetBulkFileThreshold", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetBulkFileThreshold(uint warningThreshold, uint maximumThreshold)
        {
            Invoke("SetBulkFileThreshold", new object[] {
                        warningThreshold,
                        maximumThreshold});
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/SetDefaultFileNamingScheme", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetDefaultFileNamingScheme(long schemeId)
        {
            Invoke("SetDefaultFileNamingScheme", new object[] {
                        schemeId});
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/SetDefaultNumberingScheme", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetDefaultNumberingScheme(long numberingSchemeId)
        {
            Invoke("SetDefaultNumberingScheme", new object[] {
                        numberingSchemeId});
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/SetDesignVisualizationAttachmentStatusById", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetDesignVisualizationAttachmentStatusById(long fileId, DesignVisualizationAttachmentStatus status)
        {
            Invoke("SetDesignVisualizationAttachmentStatusById", new object[] {
                        fileId,
                        status});
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/SetDWFPublishFolderLocation", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetDWFPublishFolderLocation(string location)
        {
            Invoke("SetDWFPublishFolderLocation", new object[] {
                        location});
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/SetDWFPublishPreserveFolderHierarchy", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetDWFPublishPreserveFolderHierarchy(bool preserve)
        {
            Invoke("SetDWFPublishPreserveFolderHierarchy", new object[] {
                        preserve});
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/SetEnableDWFAttachment", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetEnableDWFAttachment(bool enabled)
        {
            Invoke("SetEnableDWFAttachment", new object[] {
                        enabled});
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/SetEnableItemPropertyWritebackToFiles", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetEnableItemPropertyWritebackToFiles(bool enabled)
        {
            Invoke("SetEnableItemPropertyWritebackToFiles", new object[] {
                        enabled});
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/SetEnforceInventorProjectFile", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetEnforceInventorProjectFile(bool enforce)
        {
            Invoke("SetEnforceInventorProjectFile", new object[] {
                        enforce});
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/SetEnforceWorkingFolder", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetEnforceWorkingFolder(bool enforce)
        {
            Invoke("SetEnforceWorkingFolder", new object[] {
                        enforce});
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/SetFileStatusByMasterId", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public File SetFileStatusByMasterId(long fileMasterId, FileStatus fileStatus)
        {
            return ((File)(Invoke("SetFileStatusByMasterId", new object[] {
                        fileMasterId,
                        fileStatus})[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/SetFileStatusByMasterIds", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public File[] SetFileStatusByMasterIds(long[] fileMasterIds, FileStatus fileStatus)
        {
            return ((File[])(Invoke("SetFileStatusByMasterIds", new object[] {
                        fileMasterIds,
                        fileStatus})[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/SetInventorProjectFileLocation", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetInventorProjectFileLocation(string location)
        {
            Invoke("SetInventorProjectFileLocation", new object[] {
                        location});
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/SetRequiredWorkingFolderLocation", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetRequiredWorkingFolderLocation(string location)
        {
            Invoke("SetRequiredWorkingFolderLocation", new object[] {
                        location});
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/SetTrackFileStatus", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetTrackFileStatus(bool trackStatus)
        {
            Invoke("SetTrackFileStatus", new object[] {
                        trackStatus});
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/SetTurnOffWarningForUserGeneratedDesignVisualization", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetTurnOffWarningForUserGeneratedDesignVisualization(bool enabled)
        {
            Invoke("SetTurnOffWarningForUserGeneratedDesignVisualization", new object[] {
                        enabled});
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/SetUniqueFileNameRequired", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetUniqueFileNameRequired(bool required)
        {
            Invoke("SetUniqueFileNameRequired", new object[] {
                        required});
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/SetWorkspaceSyncFileLimit", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetWorkspaceSyncFileLimit(uint limit)
        {
            Invoke("SetWorkspaceSyncFileLimit", new object[] {
                        limit});
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/UndoCheckoutFile", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public File UndoCheckoutFile(long fileMasterId, out ByteArray downloadTicket)
        {
            object[] results = Invoke("UndoCheckoutFile", new object[] {
                        fileMasterId});
            downloadTicket = ((ByteArray)(results[1]));
            return ((File)(results[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/UnvoidPropertyDefinitions", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UnvoidPropertyDefinitions(long[] propertyDefinitions)
        {
            Invoke("UnvoidPropertyDefinitions", new object[] {
                        propertyDefinitions});
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/UpdateFileAssociationReferences", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateFileAssociationReferences(long[] fileIds, string[] fileVaultPaths, FileAssocParamArray[] associations)
        {
            Invoke("UpdateFileAssociationReferences", new object[] {
                        fileIds,
                        fileVaultPaths,
                        associations});
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/UpdateFileNamingScheme", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateFileNamingScheme(FileNmngSchm scheme)
        {
            Invoke("UpdateFileNamingScheme", new object[] {
                        scheme});
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/UpdateFileProperties", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateFileProperties(long[] masterIds, PropInstParamArray[] propValues)
        {
            Invoke("UpdateFileProperties", new object[] {
                        masterIds,
                        propValues});
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/UpdateFilePropertyDefinitions", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public File[] UpdateFilePropertyDefinitions(long[] masterIds, long[] addedPropDefIds, long[] removedPropDefIds, string comment)
        {
            return ((File[])(Invoke("UpdateFilePropertyDefinitions", new object[] {
                        masterIds,
                        addedPropDefIds,
                        removedPropDefIds,
                        comment})[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/UpdateFolderName", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Folder UpdateFolderName(long folderId, string folderName)
        {
            return ((Folder)(Invoke("UpdateFolderName", new object[] {
                        folderId,
                        folderName})[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/UpdateFolderUNCPath", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Folder UpdateFolderUNCPath(long folderId, string uncPath)
        {
            return ((Folder)(Invoke("UpdateFolderUNCPath", new object[] {
                        folderId,
                        uncPath})[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/UpdateLabel", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Label UpdateLabel(long labelId, string labelName, string comment)
        {
            return ((Label)(Invoke("UpdateLabel", new object[] {
                        labelId,
                        labelName,
                        comment})[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/UpdateNumberingScheme", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public NumSchm UpdateNumberingScheme(long schemeId, string name, NumSchmField[] fields, bool toUpperCase)
        {
            return ((NumSchm)(Invoke("UpdateNumberingScheme", new object[] {
                        schemeId,
                        name,
                        fields,
                        toUpperCase})[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/ValidateBOMByFileId", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ValidateBOMByFileId(long fileId)
        {
            return ((bool)(Invoke("ValidateBOMByFileId", new object[] {
                        fileId})[0]));
        }

        [SoapHeader("SecurityHeaderValue")]
        [SoapDocumentMethod("http://AutodeskDM/Services/Document/2/3/2016/DocumentService/VoidPropertyDefinitions", RequestNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", ResponseNamespace = "http://AutodeskDM/Services/Document/2/3/2016/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void VoidPropertyDefinitions(long[] propertyDefinitions)
        {
            Invoke("VoidPropertyDefinitions", new object[] {
                        propertyDefinitions});
        }

        int Autodesk.Connectivity.WebServices.WSE.IWebServiceInternal.Timeout
        {
            get {
                return base.Timeout;
            }
            set {
                base.Timeout = value;
            }
        }
    }
}
