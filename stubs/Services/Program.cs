// Stand-ins for the three servers the importer talks SOAP 1.1 to, none of which can be had here:
// Salesforce (Salesforce.cs), the attachments web service (Attachments.cs) and the licence web
// service (Licence.cs). One HttpListener on http://127.0.0.1:8089/ serves them until stopped and
// prints one line for each request. The first argument names the folder where attachments are
// stored (default ./attachments).
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Xml.Linq;

namespace Services
{
    static class Program
    {
        static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";

        static void Main(string[] args)
        {
            var attachments = new Attachments(args.Length > 0 ? args[0] : "attachments");
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:8089/");
            listener.Start();
            Console.WriteLine("Serving on http://127.0.0.1:8089/");
            while (true)
                Serve(listener.GetContext(), attachments);
        }

        static void Serve(HttpListenerContext context, Attachments attachments)
        {
            XElement answer;
            try
            {
                XElement envelope = XDocument.Load(context.Request.InputStream).Root;
                XElement header = envelope.Element(Soap + "Header");
                XElement call = envelope.Element(Soap + "Body").Elements().First();
                switch (call.Name.LocalName)
                {
                    case "login": answer = Salesforce.Login(call, context.Request.Url); break;
                    case "getUserInfo": answer = Salesforce.GetUserInfo(call, header); break;
                    case "Attach": answer = attachments.Attach(call, header); break;
                    case "GetCustomerInfo": answer = Licence.GetCustomerInfo(call); break;
                    case "IncrementRecords": answer = Licence.IncrementRecords(call); break;
                    default: throw new Exception("Unknown operation " + call.Name);
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("Fault: " + e.Message);
                context.Response.StatusCode = 500;
                answer = new XElement(Soap + "Fault",
                    new XElement("faultcode", "soap:Client"),
                    new XElement("faultstring", e.Message));
            }
            context.Response.ContentType = "text/xml; charset=utf-8";
            var document = new XDocument(new XElement(Soap + "Envelope",
                new XAttribute(XNamespace.Xmlns + "soap", Soap), new XElement(Soap + "Body", answer)));
            using (var writer = new StreamWriter(context.Response.OutputStream))
                document.Save(writer);
        }
    }
}
