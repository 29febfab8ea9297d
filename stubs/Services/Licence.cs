// Stand-in for the licence web service (Accounts). It always refuses: every customer key gets one
// subscription, for the importer's product code, that is an evaluation which has already expired
// and grants no records; IncrementRecords accepts the report and grants nothing.
using System;
using System.Xml.Linq;

namespace Services
{
    static class Licence
    {
        const int ImporterProductCode = 9;

        public static XElement GetCustomerInfo(XElement call)
        {
            XNamespace ns = call.Name.Namespace;
            Console.WriteLine("Licence GetCustomerInfo " + (string)call.Element(ns + "strCustomerKey") + ": evaluation expired");
            return new XElement(ns + "GetCustomerInfoResponse", new XElement(ns + "GetCustomerInfoResult",
                new XElement(ns + "Subscription", new XElement(ns + "Subscription",
                    new XElement(ns + "Code", ImporterProductCode),
                    new XElement(ns + "UsedRecords", 0),
                    new XElement(ns + "MaxRecords", 0),
                    new XElement(ns + "IsEval", true),
                    new XElement(ns + "IsStandalone", true),
                    new XElement(ns + "ExpiresOn", DateTime.MinValue),
                    new XElement(ns + "HostingExpiresOn", DateTime.MinValue)))));
        }

        public static XElement IncrementRecords(XElement call)
        {
            XNamespace ns = call.Name.Namespace;
            Console.WriteLine("Licence IncrementRecords by " + (string)call.Element(ns + "iIncrementBy") + " for product "
                + (string)call.Element(ns + "iProductCode") + ", key " + (string)call.Element(ns + "strCustomerKey") + ": nothing granted");
            return new XElement(ns + "IncrementRecordsResponse");
        }
    }
}
