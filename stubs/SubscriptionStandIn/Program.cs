// Stand-in for the vendor's Lanvotia subscription web service, which is a licence server, and
// for the internet connection test (NotifyLib.ConnectionAvailable), so that the program runs on
// this machine without reaching an outside host. It always refuses: no ProfileID is valid and
// no computer is attached.
// Usage: SubscriptionStandIn.exe PORT    (listens on http://127.0.0.1:PORT/)
// A GET of any path answers 200. A SOAP 1.1 POST is answered by its SOAPAction.
using System;
using System.Collections.Generic;
using System.Net;
using System.Security;
using System.Text;
using System.Xml;

namespace SubscriptionStandIn
{
    class Program
    {
        const string ServiceNamespace = "http://tempuri.org/";

        // ProfileID/computer pairs that asked not to see the start-up message again
        static readonly HashSet<string> messageOff = new HashSet<string>();

        static void Main(string[] args)
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + args[0] + "/");
            listener.Start();
            Console.WriteLine("Subscription stand-in listening on http://127.0.0.1:" + args[0] + "/");
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                try
                {
                    Answer(context);
                }
                catch (Exception e)
                {
                    Console.WriteLine(e.Message);
                    context.Response.StatusCode = 500;
                }
                context.Response.Close();
            }
        }

        static void Answer(HttpListenerContext context)
        {
            string body = "OK";
            context.Response.ContentType = "text/plain";
            if (context.Request.HttpMethod == "POST")
            {
                string action = (context.Request.Headers["SOAPAction"] ?? "").Trim('"');
                action = action.Substring(action.LastIndexOf('/') + 1);
                XmlDocument request = new XmlDocument();
                request.Load(context.Request.InputStream);
                string result = Call(action, Parameter(request, "ProfileID"), Parameter(request, "ComputerName"));
                body = "<?xml version=\"1.0\" encoding=\"utf-8\"?>"
                    + "<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>"
                    + "<" + action + "Response xmlns=\"" + ServiceNamespace + "\">"
                    + (result == null ? "" : "<" + action + "Result>" + result + "</" + action + "Result>")
                    + "</" + action + "Response></soap:Body></soap:Envelope>";
                context.Response.ContentType = "text/xml; charset=utf-8";
            }
            byte[] bytes = Encoding.UTF8.GetBytes(body);
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
        }

        static string Parameter(XmlDocument request, string name)
        {
            XmlNodeList nodes = request.GetElementsByTagName(name, ServiceNamespace);
            return nodes.Count > 0 ? nodes[0].InnerText : "";
        }

        // The content of the method's result element, or null for a method that returns nothing
        static string Call(string action, string profileID, string computer)
        {
            switch (action)
            {
                case "CheckSubscription":
                case "CheckComputer":
                    return "false";
                case "AttachComputer":
                    return SecurityElement.Escape("This subscription ProfileID " + profileID + " is not valid.");
                case "CreateSubscription":
                case "UnAttachComputer":
                    return SecurityElement.Escape("The ProfileID " + profileID + " was refused.");
                case "GetComputers":
                    return "";
                case "StartUp":
                    if (profileID == "" || messageOff.Contains(profileID + "/" + computer))
                    {
                        return "";
                    }
                    return SecurityElement.Escape("The ProfileID " + profileID + " has no valid subscription.");
                case "DontShowMessage":
                    messageOff.Add(profileID + "/" + computer);
                    return null;
            }
            throw new ArgumentException("Unknown SOAPAction: " + action);
        }
    }
}
