// Stand-in for the attachments web service (FTPAttachmentsWebService10). Attach does the real work
// for a session that the Salesforce stand-in issued: it stores the bytes of each item as
// <store>/<parent ID>/<Folder>/<FileName> and answers one Result per item.
using System;
using System.IO;
using System.Xml.Linq;

namespace Services
{
    class Attachments
    {
        readonly string store;

        public Attachments(string store)
        {
            this.store = store;
        }

        public XElement Attach(XElement call, XElement header)
        {
            XNamespace ns = call.Name.Namespace;
            string sessionId = header == null ? null : (string)header.Element(ns + "WebServiceHeader")?.Element(ns + "SFSessionID");
            var results = new XElement(ns + "AttachResult");
            foreach (XElement item in call.Element(ns + "arrFtpAttachments").Elements(ns + "FTPAttachments"))
            {
                string parentId = (string)item.Element(ns + "Parents")?.Element(ns + "FTPAttachmentParent")?.Element(ns + "ID");
                string folder = (string)item.Element(ns + "Folder") ?? "";
                string fileName = (string)item.Element(ns + "FileName");
                string errorCode = "Success", errorMsg = null, id = null;
                if (!Salesforce.IsSession(sessionId))
                {
                    errorCode = "Exception";
                    errorMsg = "INVALID_SESSION_ID: Invalid Salesforce session.";
                }
                else if (string.IsNullOrEmpty(parentId))
                {
                    errorCode = "NoIDSpecified";
                    errorMsg = "No parent ID specified.";
                }
                else
                {
                    string path = Path.Combine(store, parentId, folder);
                    Directory.CreateDirectory(path);
                    File.WriteAllBytes(Path.Combine(path, fileName), Convert.FromBase64String((string)item.Element(ns + "Body") ?? ""));
                    id = "a00" + Guid.NewGuid().ToString("N").Substring(0, 15);
                }
                Console.WriteLine("Attach " + fileName + " to " + parentId + " in folder " + folder + ", profile "
                    + (string)item.Element(ns + "ServerProfile") + ": " + errorCode + " " + (id ?? errorMsg));
                results.Add(new XElement(ns + "Result",
                    new XElement(ns + "ErrorCode", errorCode),
                    id == null ? null : new XElement(ns + "ID", id),
                    errorMsg == null ? null : new XElement(ns + "ErrorMsg", errorMsg),
                    new XElement(ns + "Success", id != null)));
            }
            return new XElement(ns + "AttachResponse", results);
        }
    }
}
