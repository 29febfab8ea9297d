// Stand-in for Salesforce's partner SOAP API, a sign-in service that is not rebuilt here. login
// hands out a new session to any user, with a serverUrl that points back at this stand-in;
// getUserInfo answers this stand-in's one organization for a session that login issued, and a
// fault for any other.
using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace Services
{
    static class Salesforce
    {
        const string OrganizationId = "00D000000000001AAA";

        static readonly HashSet<string> Sessions = new HashSet<string>();

        public static bool IsSession(string sessionId)
        {
            return sessionId != null && Sessions.Contains(sessionId);
        }

        public static XElement Login(XElement call, Uri url)
        {
            XNamespace ns = call.Name.Namespace;
            string sessionId = Guid.NewGuid().ToString("N");
            Sessions.Add(sessionId);
            Console.WriteLine("Salesforce login " + (string)call.Element(ns + "username") + ": session " + sessionId);
            return new XElement(ns + "loginResponse", new XElement(ns + "result",
                new XElement(ns + "passwordExpired", false),
                new XElement(ns + "serverUrl", url.GetLeftPart(UriPartial.Path)),
                new XElement(ns + "sessionId", sessionId)));
        }

        public static XElement GetUserInfo(XElement call, XElement header)
        {
            XNamespace ns = call.Name.Namespace;
            string sessionId = header == null ? null : (string)header.Element(ns + "SessionHeader")?.Element(ns + "sessionId");
            if (!IsSession(sessionId))
                throw new Exception("INVALID_SESSION_ID: Invalid Session ID found in SessionHeader");
            Console.WriteLine("Salesforce getUserInfo for session " + sessionId + ": organization " + OrganizationId);
            return new XElement(ns + "getUserInfoResponse", new XElement(ns + "result",
                new XElement(ns + "organizationId", OrganizationId)));
        }
    }
}
