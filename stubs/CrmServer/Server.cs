// Stand-in for the CRM 2011 server (a host program that is not rebuilt here). It answers, on
// loopback at CRM_SERVER_URL, the organization SOAP service's Execute for RetrieveAllEntities and
// RetrieveEntity from metadata.xml, and the organization data service's GET of an entity set with
// that set's records from data.json, as Atom or JSON after the Accept header. It applies no query
// options.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.Json;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml.Linq;

namespace CrmServer
{
    public static class Server
    {
        private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        private static readonly XNamespace Services = "http://schemas.microsoft.com/xrm/2011/Contracts/Services";
        private static readonly XNamespace Contracts = "http://schemas.microsoft.com/xrm/2011/Contracts";
        private static readonly XNamespace Metadata = "http://schemas.microsoft.com/xrm/2011/Metadata";
        private static readonly XNamespace Generic = "http://schemas.datacontract.org/2004/07/System.Collections.Generic";
        private static readonly XNamespace Instance = "http://www.w3.org/2001/XMLSchema-instance";
        private static readonly XNamespace Atom = "http://www.w3.org/2005/Atom";
        private static readonly XNamespace DataServices = "http://schemas.microsoft.com/ado/2007/08/dataservices";
        private static readonly XNamespace DataServicesMetadata = "http://schemas.microsoft.com/ado/2007/08/dataservices/metadata";

        public static void Main()
        {
            string serverUrl = Environment.GetEnvironmentVariable("CRM_SERVER_URL") ?? "http://localhost:5555/Contoso";
            Start(serverUrl);
            Console.WriteLine("CRM stand-in answering at {0}", serverUrl);
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>
        /// Starts answering at the server address, on a background thread.
        /// </summary>
        public static HttpListener Start(string serverUrl)
        {
            XElement metadata = XElement.Load(Path.Combine(AppContext.BaseDirectory, "metadata.xml"));
            JsonElement data = JsonDocument.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "data.json"))).RootElement;
            string prefix = serverUrl.TrimEnd('/') + "/";
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            int rootLength = new Uri(prefix).AbsolutePath.Length - 1;
            Thread thread = new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context = listener.GetContext();
                    try
                    {
                        // Any exception while answering, such as a malformed body or an unknown
                        // entity, becomes a 500 plain-text reply with the message. The real
                        // organization service answers failures with a SOAP fault envelope
                        // instead.
                        Answer(context, context.Request.Url.AbsolutePath.Substring(rootLength), metadata, data);
                    }
                    catch (Exception ex)
                    {
                        Reply(context, 500, "text/plain", ex.Message);
                    }
                }
            });
            thread.IsBackground = true;
            thread.Start();
            return listener;
        }

        private static void Answer(HttpListenerContext context, string path, XElement metadata, JsonElement data)
        {
            Match set = Regex.Match(path, @"^/xrmservices/2011/OrganizationData\.svc/(\w+)", RegexOptions.IgnoreCase);
            // No credentials are checked on either endpoint, unlike CRM, which requires an
            // authenticated caller.
            if (context.Request.HttpMethod == "POST" && path.Equals("/XRMServices/2011/Organization.svc/web", StringComparison.OrdinalIgnoreCase))
                Reply(context, 200, "text/xml; charset=utf-8", Execute(XElement.Load(context.Request.InputStream), metadata));
            else if (context.Request.HttpMethod == "GET" && set.Success)
                ReplyWithSet(context, set.Groups[1].Value, data);
            else
                Reply(context, 404, "text/plain", "Not found.");
        }

        /// <summary>
        /// Answers an Execute request: one result, "EntityMetadata", with every entity or the one
        /// entity named by LogicalName, holding only the parts that EntityFilters asks for.
        /// </summary>
        private static string Execute(XElement envelope, XElement metadata)
        {
            XElement request = envelope.Descendants(Services + "request").Single();
            string requestName = (string)request.Element(Contracts + "RequestName");
            var parameters = request.Descendants(Contracts + "KeyValuePairOfstringanyType").ToDictionary(p => (string)p.Element(Generic + "key"), p => (string)p.Element(Generic + "value"));
            string[] filters = parameters["EntityFilters"].Split(' ');
            XElement value = new XElement(Generic + "value", new XAttribute("xmlns", Metadata.NamespaceName));
            if (requestName == "RetrieveAllEntities")
            {
                value.Add(new XAttribute(Instance + "type", "ArrayOfEntityMetadata"), metadata.Elements().Select(e => Filter(e, filters)));
            }
            else
            {
                // The entity is found by LogicalName alone, and an unknown name throws from
                // Single. CRM's RetrieveEntity also accepts a MetadataId, which is ignored here.
                XElement entity = metadata.Elements().Single(e => (string)e.Element(Metadata + "LogicalName") == parameters["LogicalName"]);
                value.Add(new XAttribute(Instance + "type", "EntityMetadata"), Filter(entity, filters).Elements());
            }
            XElement response = new XElement(Soap + "Envelope",
                new XAttribute(XNamespace.Xmlns + "s", Soap.NamespaceName),
                new XAttribute(XNamespace.Xmlns + "a", Contracts.NamespaceName),
                new XAttribute(XNamespace.Xmlns + "b", Generic.NamespaceName),
                new XAttribute(XNamespace.Xmlns + "i", Instance.NamespaceName),
                new XElement(Soap + "Body",
                    new XElement(Services + "ExecuteResponse", new XAttribute("xmlns", Services.NamespaceName),
                        new XElement(Services + "ExecuteResult",
                            new XElement(Contracts + "ResponseName", requestName),
                            new XElement(Contracts + "Results",
                                new XElement(Contracts + "KeyValuePairOfstringanyType",
                                    new XElement(Generic + "key", "EntityMetadata"),
                                    value))))));
            return response.ToString(SaveOptions.DisableFormatting);
        }

        private static XElement Filter(XElement entity, string[] filters)
        {
            XElement filtered = new XElement(entity);
            if (!filters.Contains("Attributes"))
                filtered.Elements(Metadata + "Attributes").Remove();
            if (!filters.Contains("Relationships"))
                filtered.Elements().Where(e => e.Name.LocalName.EndsWith("Relationships")).Remove();
            return filtered;
        }

        /// <summary>
        /// Answers a GET of an entity set with all its records: JSON when the Accept header asks
        /// for it, else an Atom feed.
        /// </summary>
        private static void ReplyWithSet(HttpListenerContext context, string setName, JsonElement data)
        {
            JsonElement records;
            if (!data.TryGetProperty(setName, out records))
            {
                Reply(context, 404, "text/plain", string.Format("Resource not found for the segment '{0}'.", setName));
            }
            else if ((context.Request.Headers["Accept"] ?? "").Contains("json"))
            {
                // All records come back in one reply. The CRM 2011 data service returns at most 50
                // records per page, with a __next link to the rest.
                Reply(context, 200, "application/json", "{\"d\":{\"results\":" + records.GetRawText() + "}}");
            }
            else
            {
                // Each entry holds only its content properties, written without m:type attributes.
                // A data service also gives every entry its id, title, updated, link and category
                // elements.
                XElement feed = new XElement(Atom + "feed",
                    new XAttribute(XNamespace.Xmlns + "d", DataServices.NamespaceName),
                    new XAttribute(XNamespace.Xmlns + "m", DataServicesMetadata.NamespaceName),
                    new XElement(Atom + "title", setName),
                    new XElement(Atom + "id", context.Request.Url.GetLeftPart(UriPartial.Path)),
                    records.EnumerateArray().Select(record => new XElement(Atom + "entry",
                        new XElement(Atom + "content", new XAttribute("type", "application/xml"),
                            new XElement(DataServicesMetadata + "properties",
                                record.EnumerateObject().Select(p => new XElement(DataServices + p.Name,
                                    p.Value.ValueKind == JsonValueKind.String ? p.Value.GetString() : p.Value.GetRawText())))))));
                Reply(context, 200, "application/atom+xml", feed.ToString());
            }
        }

        private static void Reply(HttpListenerContext context, int status, string contentType, string body)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(body);
            context.Response.StatusCode = status;
            context.Response.ContentType = contentType;
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }
    }
}
