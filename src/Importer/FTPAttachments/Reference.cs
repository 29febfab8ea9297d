namespace Importer.FTPAttachments {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.5420")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.landevo.com/sforce/webservices/Public/FTPAttachments/10")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.landevo.com/sforce/webservices/Public/FTPAttachments/10", IsNullable=false)]
    public class WebServiceHeader : System.Web.Services.Protocols.SoapHeader {
        
        private string sFUrlField;
        
        private string sFSessionIDField;
        
        private System.Xml.XmlAttribute[] anyAttrField;
        
        public string SFUrl {
            get {
                return this.sFUrlField;
            }
            set {
                this.sFUrlField = value;
            }
        }
        
        public string SFSessionID {
            get {
                return this.sFSessionIDField;
            }
            set {
                this.sFSessionIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr {
            get {
                return this.anyAttrField;
            }
            set {
                this.anyAttrField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.5420")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.landevo.com/sforce/webservices/Public/FTPAttachments/10")]
    public class UploadInfo {
        
        private int progressField;
        
        private string progressStatusField;
        
        private bool hasClient2AppCompletedField;
        
        private bool hasCompletedField;
        
        private bool hasErrorField;
        
        private bool isCachedField;
        
        private bool isAccessReportedField;
        
        private string fileNameField;
        
        private System.DateTime startTimeField;
        
        private System.DateTime endTimeField;
        
        public int Progress {
            get {
                return this.progressField;
            }
            set {
                this.progressField = value;
            }
        }
        
        public string ProgressStatus {
            get {
                return this.progressStatusField;
            }
            set {
                this.progressStatusField = value;
            }
        }
        
        public bool HasClient2AppCompleted {
            get {
                return this.hasClient2AppCompletedField;
            }
            set {
                this.hasClient2AppCompletedField = value;
            }
        }
        
        public bool HasCompleted {
            get {
                return this.hasCompletedField;
            }
            set {
                this.hasCompletedField = value;
            }
        }
        
        public bool HasError {
            get {
                return this.hasErrorField;
            }
            set {
                this.hasErrorField = value;
            }
        }
        
        public bool IsCached {
            get {
                return this.isCachedField;
            }
            set {
                this.isCachedField = value;
            }
        }
        
        public bool IsAccessReported {
            get {
                return this.isAccessReportedField;
            }
            set {
                this.isAccessReportedField = value;
            }
        }
        
        public string FileName {
            get {
                return this.fileNameField;
            }
            set {
                this.fileNameField = value;
            }
        }
        
        public System.DateTime StartTime {
            get {
                return this.startTimeField;
            }
            set {
                this.startTimeField = value;
            }
        }
        
        public System.DateTime EndTime {
            get {
                return this.endTimeField;
            }
            set {
                this.endTimeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.5420")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.landevo.com/sforce/webservices/Public/FTPAttachments/10")]
    public class Result {
        
        private FTPAttachments fTPAttachmentsField;
        
        private ErrorCode errorCodeField;
        
        private string idField;
        
        private string errorMsgField;
        
        private bool successField;
        
        public FTPAttachments FTPAttachments {
            get {
                return this.fTPAttachmentsField;
            }
            set {
                this.fTPAttachmentsField = value;
            }
        }
        
        public ErrorCode ErrorCode {
            get {
                return this.errorCodeField;
            }
            set {
                this.errorCodeField = value;
            }
        }
        
        public string ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public string ErrorMsg {
            get {
                return this.errorMsgField;
            }
            set {
                this.errorMsgField = value;
            }
        }
        
        public bool Success {
            get {
                return this.successField;
            }
            set {
                this.successField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.5420")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class FTPAttachments {
        
        private string bodyField;
        
        private string commentField;
        
        private string folderField;
        
        private bool isPublicField;
        
        private FTPAttachmentParent[] parentsField;
        
        private string fileNameField;
        
        private string serverProfileField;
        
        public string Body {
            get {
                return this.bodyField;
            }
            set {
                this.bodyField = value;
            }
        }
        
        public string Comment {
            get {
                return this.commentField;
            }
            set {
                this.commentField = value;
            }
        }
        
        public string Folder {
            get {
                return this.folderField;
            }
            set {
                this.folderField = value;
            }
        }
        
        public bool IsPublic {
            get {
                return this.isPublicField;
            }
            set {
                this.isPublicField = value;
            }
        }
        
        public FTPAttachmentParent[] Parents {
            get {
                return this.parentsField;
            }
            set {
                this.parentsField = value;
            }
        }
        
        public string FileName {
            get {
                return this.fileNameField;
            }
            set {
                this.fileNameField = value;
            }
        }
        
        public string ServerProfile {
            get {
                return this.serverProfileField;
            }
            set {
                this.serverProfileField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.5420")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class FTPAttachmentParent {
        
        private string fieldNameField;
        
        private string iDField;
        
        public string FieldName {
            get {
                return this.fieldNameField;
            }
            set {
                this.fieldNameField = value;
            }
        }
        
        public string ID {
            get {
                return this.iDField;
            }
            set {
                this.iDField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="FTPAttachmentsWebService10Soap", Namespace="http://www.landevo.com/sforce/webservices/Public/FTPAttachments/10")]
    public class FTPAttachmentsWebService10 : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private WebServiceHeader webServiceHeaderValueField;
        
        private System.Threading.SendOrPostCallback AttachOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteAttachmentOperationCompleted;
        
        private System.Threading.SendOrPostCallback RetreiveMergeFieldsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUploadStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback DownloadLatestOperationCompleted;
        
        private System.Threading.SendOrPostCallback DownloadVersionsOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateAttachmentOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        public FTPAttachmentsWebService10() {
            this.Url = Importer.Properties.Settings.Default.Importer_FTPAttachments_FTPAttachmentsWebService10;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public WebServiceHeader WebServiceHeaderValue {
            get {
                return this.webServiceHeaderValueField;
            }
            set {
                this.webServiceHeaderValueField = value;
            }
        }
        
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public event AttachCompletedEventHandler AttachCompleted;
        
        public event DeleteAttachmentCompletedEventHandler DeleteAttachmentCompleted;
        
        public event RetreiveMergeFieldsCompletedEventHandler RetreiveMergeFieldsCompleted;
        
        public event GetUploadStatusCompletedEventHandler GetUploadStatusCompleted;
        
        public event DownloadLatestCompletedEventHandler DownloadLatestCompleted;
        
        public event DownloadVersionsCompletedEventHandler DownloadVersionsCompleted;
        
        public event UpdateAttachmentCompletedEventHandler UpdateAttachmentCompleted;
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("WebServiceHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.landevo.com/sforce/webservices/Public/FTPAttachments/10/Attach", RequestNamespace="http://www.landevo.com/sforce/webservices/Public/FTPAttachments/10", ResponseNamespace="http://www.landevo.com/sforce/webservices/Public/FTPAttachments/10", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Result[] Attach(FTPAttachments[] arrFtpAttachments) {
            object[] results = this.Invoke("Attach", new object[] {
                        arrFtpAttachments});
            return ((Result[])(results[0]));
        }
        
        public void AttachAsync(FTPAttachments[] arrFtpAttachments) {
            this.AttachAsync(arrFtpAttachments, null);
        }
        
        public void AttachAsync(FTPAttachments[] arrFtpAttachments, object userState) {
            if ((this.AttachOperationCompleted == null)) {
                this.AttachOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAttachOperationCompleted);
            }
            this.InvokeAsync("Attach", new object[] {
                        arrFtpAttachments}, this.AttachOperationCompleted, userState);
        }
        
        private void OnAttachOperationCompleted(object arg) {
            if ((this.AttachCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AttachCompleted(this, new AttachCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("WebServiceHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.landevo.com/sforce/webservices/Public/FTPAttachments/10/DeleteAttachment" +
            "", RequestNamespace="http://www.landevo.com/sforce/webservices/Public/FTPAttachments/10", ResponseNamespace="http://www.landevo.com/sforce/webservices/Public/FTPAttachments/10", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Result[] DeleteAttachment(string[] arrIDs) {
            object[] results = this.Invoke("DeleteAttachment", new object[] {
                        arrIDs});
            return ((Result[])(results[0]));
        }
        
        public void DeleteAttachmentAsync(string[] arrIDs) {
            this.DeleteAttachmentAsync(arrIDs, null);
        }
        
        public void DeleteAttachmentAsync(string[] arrIDs, object userState) {
            if ((this.DeleteAttachmentOperationCompleted == null)) {
                this.DeleteAttachmentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteAttachmentOperationCompleted);
            }
            this.InvokeAsync("DeleteAttachment", new object[] {
                        arrIDs}, this.DeleteAttachmentOperationCompleted, userState);
        }
        
        private void OnDeleteAttachmentOperationCompleted(object arg) {
            if ((this.DeleteAttachmentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteAttachmentCompleted(this, new DeleteAttachmentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("WebServiceHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.landevo.com/sforce/webservices/Public/FTPAttachments/10/RetreiveMergeFie" +
            "lds", RequestNamespace="http://www.landevo.com/sforce/webservices/Public/FTPAttachments/10", ResponseNamespace="http://www.landevo.com/sforce/webservices/Public/FTPAttachments/10", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string[] RetreiveMergeFields(string strFolder, string strObject, string[] arrId) {
            object[] results = this.Invoke("RetreiveMergeFields", new object[] {
                        strFolder,
                        strObject,
                        arrId});
            return ((string[])(results[0]));
        }
        
        public void RetreiveMergeFieldsAsync(string strFolder, string strObject, string[] arrId) {
            this.RetreiveMergeFieldsAsync(strFolder, strObject, arrId, null);
        }
        
        public void RetreiveMergeFieldsAsync(string strFolder, string strObject, string[] arrId, object userState) {
            if ((this.RetreiveMergeFieldsOperationCompleted == null)) {
                this.RetreiveMergeFieldsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRetreiveMergeFieldsOperationCompleted);
            }
            this.InvokeAsync("RetreiveMergeFields", new object[] {
                        strFolder,
                        strObject,
                        arrId}, this.RetreiveMergeFieldsOperationCompleted, userState);
        }
        
        private void OnRetreiveMergeFieldsOperationCompleted(object arg) {
            if ((this.RetreiveMergeFieldsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RetreiveMergeFieldsCompleted(this, new RetreiveMergeFieldsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.landevo.com/sforce/webservices/Public/FTPAttachments/10/GetUploadStatus" +
            "", RequestNamespace="http://www.landevo.com/sforce/webservices/Public/FTPAttachments/10", ResponseNamespace="http://www.landevo.com/sforce/webservices/Public/FTPAttachments/10", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UploadInfo GetUploadStatus(string strUploadID) {
            object[] results = this.Invoke("GetUploadStatus", new object[] {
                        strUploadID});
            return ((UploadInfo)(results[0]));
        }
        
        public void GetUploadStatusAsync(string strUploadID) {
            this.GetUploadStatusAsync(strUploadID, null);
        }
        
        public void GetUploadStatusAsync(string strUploadID, object userState) {
            if ((this.GetUploadStatusOperationCompleted == null)) {
                this.GetUploadStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetUploadStatusOperationCompleted);
            }
            this.InvokeAsync("GetUploadStatus", new object[] {
                        strUploadID}, this.GetUploadStatusOperationCompleted, userState);
        }
        
        private void OnGetUploadStatusOperationCompleted(object arg) {
            if ((this.GetUploadStatusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetUploadStatusCompleted(this, new GetUploadStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.landevo.com/sforce/webservices/Public/FTPAttachments/10/DownloadLatest", RequestNamespace="http://www.landevo.com/sforce/webservices/Public/FTPAttachments/10", ResponseNamespace="http://www.landevo.com/sforce/webservices/Public/FTPAttachments/10", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("WebServiceHeaderValue")]
        public Result[] DownloadLatest(string[] arrIDs) {
            object[] results = this.Invoke("DownloadLatest", new object[] {
                        arrIDs});
            return ((Result[])(results[0]));
        }
        
        public void DownloadLatestAsync(string[] arrIDs) {
            this.DownloadLatestAsync(arrIDs, null);
        }
        
        public void DownloadLatestAsync(string[] arrIDs, object userState) {
            if ((this.DownloadLatestOperationCompleted == null)) {
                this.DownloadLatestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDownloadLatestOperationCompleted);
            }
            this.InvokeAsync("DownloadLatest", new object[] {
                        arrIDs}, this.DownloadLatestOperationCompleted, userState);
        }
        
        private void OnDownloadLatestOperationCompleted(object arg) {
            if ((this.DownloadLatestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DownloadLatestCompleted(this, new DownloadLatestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.landevo.com/sforce/webservices/Public/FTPAttachments/10/DownloadVersion" +
            "s", RequestNamespace="http://www.landevo.com/sforce/webservices/Public/FTPAttachments/10", ResponseNamespace="http://www.landevo.com/sforce/webservices/Public/FTPAttachments/10", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("WebServiceHeaderValue")]
        public Result[] DownloadVersions(FTPAttachments[] arrFtpAttachments) {
            object[] results = this.Invoke("DownloadVersions", new object[] {
                        arrFtpAttachments});
            return ((Result[])(results[0]));
        }
        
        public void DownloadVersionsAsync(FTPAttachments[] arrFtpAttachments) {
            this.DownloadVersionsAsync(arrFtpAttachments, null);
        }
        
        public void DownloadVersionsAsync(FTPAttachments[] arrFtpAttachments, object userState) {
            if ((this.DownloadVersionsOperationCompleted == null)) {
                this.DownloadVersionsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDownloadVersionsOperationCompleted);
            }
            this.InvokeAsync("DownloadVersions", new object[] {
                        arrFtpAttachments}, this.DownloadVersionsOperationCompleted, userState);
        }
        
        private void OnDownloadVersionsOperationCompleted(object arg) {
            if ((this.DownloadVersionsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DownloadVersionsCompleted(this, new DownloadVersionsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("WebServiceHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.landevo.com/sforce/webservices/Public/FTPAttachments/10/UpdateAttachment" +
            "", RequestNamespace="http://www.landevo.com/sforce/webservices/Public/FTPAttachments/10", ResponseNamespace="http://www.landevo.com/sforce/webservices/Public/FTPAttachments/10", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Result[] UpdateAttachment(FTPAttachments[] arrFtpAttachments) {
            object[] results = this.Invoke("UpdateAttachment", new object[] {
                        arrFtpAttachments});
            return ((Result[])(results[0]));
        }
        
        public void UpdateAttachmentAsync(FTPAttachments[] arrFtpAttachments) {
            this.UpdateAttachmentAsync(arrFtpAttachments, null);
        }
        
        public void UpdateAttachmentAsync(FTPAttachments[] arrFtpAttachments, object userState) {
            if ((this.UpdateAttachmentOperationCompleted == null)) {
                this.UpdateAttachmentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateAttachmentOperationCompleted);
            }
            this.InvokeAsync("UpdateAttachment", new object[] {
                        arrFtpAttachments}, this.UpdateAttachmentOperationCompleted, userState);
        }
        
        private void OnUpdateAttachmentOperationCompleted(object arg) {
            if ((this.UpdateAttachmentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateAttachmentCompleted(this, new UpdateAttachmentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
}
