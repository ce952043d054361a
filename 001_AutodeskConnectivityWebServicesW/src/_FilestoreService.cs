namespace Autodesk.Connectivity.WebServices.WSE {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WebServiceProxyUpdater", "1.0.0.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Web.Services.WebServiceBindingAttribute(Name="FilestoreServiceSoap", Namespace="http://AutodeskDM/Filestore/Filestore/2/3/2016/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PropWriteReq[]))]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
    [System.ComponentModel.BrowsableAttribute(false)]
    internal sealed class _FilestoreService : WebServiceWithoutSecurityHeader, IFilestoreServiceWebServiceInternal, IWebServiceInternal, System.IDisposable, IFilestoreService {
        
        private CompressionHeader compressionHeaderValueField;
        
        private FileTransferHeader fileTransferHeaderValueField;
        
        /// <remarks/>
        public CompressionHeader CompressionHeaderValue {
            get {
                return this.compressionHeaderValueField;
            }
            set {
                this.compressionHeaderValueField = value;
            }
        }
        
        /// <remarks/>
        public FileTransferHeader FileTransferHeaderValue {
            get {
                return this.fileTransferHeaderValueField;
            }
            set {
                this.fileTransferHeaderValueField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.ComponentModel.BrowsableAttribute(false)]
        public _FilestoreService() {
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Filestore/Filestore/2/3/2016/FilestoreService/CopyFile", RequestNamespace="http://AutodeskDM/Filestore/Filestore/2/3/2016/", ResponseNamespace="http://AutodeskDM/Filestore/Filestore/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] CopyFile([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] downloadTicket, bool allowSync, PropWriteReq[] writeReqs, out PropWriteResults writeResults) {
            object[] results = this.Invoke("CopyFile", new object[] {
                        downloadTicket,
                        allowSync,
                        writeReqs});
            writeResults = ((PropWriteResults)(results[1]));
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Filestore/Filestore/2/3/2016/FilestoreService/DownloadFilePart", RequestNamespace="http://AutodeskDM/Filestore/Filestore/2/3/2016/", ResponseNamespace="http://AutodeskDM/Filestore/Filestore/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("CompressionHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("FileTransferHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        public byte[] DownloadFilePart([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] downloadTicket, long firstByte, long lastByte, bool allowSync) {
            object[] results = this.Invoke("DownloadFilePart", new object[] {
                        downloadTicket,
                        firstByte,
                        lastByte,
                        allowSync});
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Filestore/Filestore/2/3/2016/FilestoreService/GetContentSourceD" +
            "eepIndex", RequestNamespace="http://AutodeskDM/Filestore/Filestore/2/3/2016/", ResponseNamespace="http://AutodeskDM/Filestore/Filestore/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GetContentSourceDeepIndex([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] downloadTicket, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] relatedDownloadTickets, bool allowSync) {
            object[] results = this.Invoke("GetContentSourceDeepIndex", new object[] {
                        downloadTicket,
                        relatedDownloadTickets,
                        allowSync});
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Filestore/Filestore/2/3/2016/FilestoreService/GetContentSourceP" +
            "roperties", RequestNamespace="http://AutodeskDM/Filestore/Filestore/2/3/2016/", ResponseNamespace="http://AutodeskDM/Filestore/Filestore/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GetContentSourceProperties([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] downloadTicket, bool allowSync) {
            object[] results = this.Invoke("GetContentSourceProperties", new object[] {
                        downloadTicket,
                        allowSync});
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Filestore/Filestore/2/3/2016/FilestoreService/GetContentSource" +
            "PropertyDefinitions", RequestNamespace="http://AutodeskDM/Filestore/Filestore/2/3/2016/", ResponseNamespace="http://AutodeskDM/Filestore/Filestore/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CtntSrcPropDef[] GetContentSourcePropertyDefinitions([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] downloadTicket, bool allowSync) {
            object[] results = this.Invoke("GetContentSourcePropertyDefinitions", new object[] {
                        downloadTicket,
                        allowSync});
            return ((CtntSrcPropDef[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Filestore/Filestore/2/3/2016/FilestoreService/GetContentSource" +
            "Text", RequestNamespace="http://AutodeskDM/Filestore/Filestore/2/3/2016/", ResponseNamespace="http://AutodeskDM/Filestore/Filestore/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetContentSourceText([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] downloadTicket, bool allowSync) {
            object[] results = this.Invoke("GetContentSourceText", new object[] {
                        downloadTicket,
                        allowSync});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Filestore/Filestore/2/3/2016/FilestoreService/GetMaximumPartSi" +
            "ze", RequestNamespace="http://AutodeskDM/Filestore/Filestore/2/3/2016/", ResponseNamespace="http://AutodeskDM/Filestore/Filestore/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public long GetMaximumPartSize() {
            object[] results = this.Invoke("GetMaximumPartSize", new object[0]);
            return ((long)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Filestore/Filestore/2/3/2016/FilestoreService/GetRegisteredExt" +
            "ernalFileUploaderNames", RequestNamespace="http://AutodeskDM/Filestore/Filestore/2/3/2016/", ResponseNamespace="http://AutodeskDM/Filestore/Filestore/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string[] GetRegisteredExternalFileUploaderNames() {
            object[] results = this.Invoke("GetRegisteredExternalFileUploaderNames", new object[0]);
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("FileTransferHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Filestore/Filestore/2/3/2016/FilestoreService/UploadExternalFi" +
            "le", RequestNamespace="http://AutodeskDM/Filestore/Filestore/2/3/2016/", ResponseNamespace="http://AutodeskDM/Filestore/Filestore/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] UploadExternalFile(string externalUploaderName, NameValuePair[] properties) {
            object[] results = this.Invoke("UploadExternalFile", new object[] {
                        externalUploaderName,
                        properties});
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("FileTransferHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Filestore/Filestore/2/3/2016/FilestoreService/UploadFilePart", RequestNamespace="http://AutodeskDM/Filestore/Filestore/2/3/2016/", ResponseNamespace="http://AutodeskDM/Filestore/Filestore/2/3/2016/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] UploadFilePart([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] filecontents) {
            object[] results = this.Invoke("UploadFilePart", new object[] {
                        filecontents});
            return ((byte[])(results[0]));
        }
        
        System.IO.Stream IFilestoreService.DownloadFilePart(byte[] downloadTicket, long firstByte, long lastByte, bool allowSync) {
            return new System.IO.MemoryStream(DownloadFilePart(downloadTicket, firstByte, lastByte, allowSync));
        }
        
        byte[] IFilestoreService.UploadFilePart(System.IO.Stream filecontents) {
            int length = ((int)(filecontents.Length - filecontents.Position));
            using (System.IO.MemoryStream ms = new System.IO.MemoryStream(length))
            {
                filecontents.CopyTo(ms, System.Math.Max(length, 1));
                var buffer = ms.GetBuffer();
                return this.UploadFilePart(buffer);
            }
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
