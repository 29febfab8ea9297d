namespace Importer.FTPAttachments {
    using System.Xml.Serialization;
    using System;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void AttachCompletedEventHandler(object sender, AttachCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void DeleteAttachmentCompletedEventHandler(object sender, DeleteAttachmentCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void DownloadLatestCompletedEventHandler(object sender, DownloadLatestCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void DownloadVersionsCompletedEventHandler(object sender, DownloadVersionsCompletedEventArgs e);
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vendor.example/sforce/webservices/Public/FTPAttachments/10")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.5420")]
    public enum ErrorCode {
        
        /// <remarks/>
        Success,
        
        /// <remarks/>
        Exception,
        
        /// <remarks/>
        DoesNotExist,
        
        /// <remarks/>
        NoSuchObject,
        
        /// <remarks/>
        NullValueNotAllowed,
        
        /// <remarks/>
        NoSuchField,
        
        /// <remarks/>
        NoIDSpecified,
        
        /// <remarks/>
        AlreadyExists,
        
        /// <remarks/>
        ErrorDeleting,
        
        /// <remarks/>
        Unknown,
        
        /// <remarks/>
        ErrorDownloadingFile,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void GetUploadStatusCompletedEventHandler(object sender, GetUploadStatusCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void RetreiveMergeFieldsCompletedEventHandler(object sender, RetreiveMergeFieldsCompletedEventArgs e);
}
