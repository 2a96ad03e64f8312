// Stand-in for the printing service that the program calls over SOAP (ChannelVpnaService). The
// real service is the maker's server and can't be had here; this one listens on 127.0.0.1, answers
// getAppConfiguration, generateCoverPage and sendToPrint in the client's own wire format behind
// HTTP Basic authentication, and keeps its account, users, versions, URLs and rules in
// settings.json beside it. Sent documents go to its outbox folder. The web pages behind the
// application URLs are the service's own web interface and are not served here.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Serialization;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Newtonsoft.Json;

namespace ChannelVpnaServer
{
    public class Account
    {
        public string login { get; set; }
        public string password { get; set; }
        public bool demo { get; set; }
    }

    public class Settings
    {
        public int port { get; set; }
        public string outbox { get; set; }
        public Account serviceAccount { get; set; }
        public List<Account> users { get; set; }
        public string criticalAppVersion { get; set; }
        public string recommendedAppVersion { get; set; }
        public docApplicationUrl applicationUrls { get; set; }
        public docValidationRule validationRules { get; set; }
    }

    public static class Program
    {
        private const string SoapNamespace = "http://schemas.xmlsoap.org/soap/envelope/";
        private const string ServiceNamespace = "http://www.lanveria.pl/seldanix.channel.vpna.ws:wsSyncDescriptor";

        private static Settings _settings;
        private static string _outbox;

        /// <summary>
        /// Serves until the process is stopped; the port comes from the first argument or the
        /// settings.
        /// </summary>
        public static void Main(string[] args)
        {
            string directory = AppDomain.CurrentDomain.BaseDirectory;
            _settings = JsonConvert.DeserializeObject<Settings>(File.ReadAllText(Path.Combine(directory, "settings.json")));
            _outbox = Path.Combine(directory, _settings.outbox);
            Directory.CreateDirectory(_outbox);
            int port = args.Length > 0 ? int.Parse(args[0]) : _settings.port;

            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.AuthenticationSchemes = AuthenticationSchemes.Basic;
            listener.Start();
            Console.WriteLine("ChannelVpnaServer listening on http://127.0.0.1:{0}/, outbox {1}", port, _outbox);

            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                ThreadPool.QueueUserWorkItem(_ => Serve(context));
            }
        }

        private static void Serve(HttpListenerContext context)
        {
            context.Response.KeepAlive = false;
            try
            {
                Handle(context);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex);
                context.Response.StatusCode = 500;
            }
            context.Response.Close();
        }

        private static void Handle(HttpListenerContext context)
        {
            HttpListenerBasicIdentity identity = context.User == null ? null : context.User.Identity as HttpListenerBasicIdentity;
            if (identity == null || identity.Name != _settings.serviceAccount.login || identity.Password != _settings.serviceAccount.password)
            {
                context.Response.StatusCode = 401;
                context.Response.AddHeader("WWW-Authenticate", "Basic realm=\"ChannelVpnaService\"");
                return;
            }
            if (context.Request.HttpMethod != "POST")
            {
                context.Response.StatusCode = 404;
                return;
            }

            XmlDocument request = new XmlDocument();
            request.Load(context.Request.InputStream);
            XmlElement body = (XmlElement)request.GetElementsByTagName("Body", SoapNamespace)[0];
            XmlElement operation = body.ChildNodes.OfType<XmlElement>().First();
            XmlElement parameter = operation.ChildNodes.OfType<XmlElement>().First();
            Console.WriteLine("{0:HH:mm:ss.fff} {1}", DateTime.Now, operation.LocalName);

            object result;
            switch (operation.LocalName)
            {
                case "getAppConfiguration":
                    result = GetAppConfiguration();
                    break;
                case "generateCoverPage":
                    result = GenerateCoverPage(Read<docGenerateCoverPageIn>(parameter));
                    break;
                case "sendToPrint":
                    result = SendToPrint(Read<docSendToPrintIn>(parameter));
                    break;
                default:
                    context.Response.StatusCode = 404;
                    return;
            }
            Write(context.Response, operation.LocalName, result);
        }

        private static T Read<T>(XmlElement element)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(T), new XmlRootAttribute(element.LocalName) { Namespace = element.NamespaceURI });
            return (T)serializer.Deserialize(new XmlNodeReader(element));
        }

        private static void Write(HttpListenerResponse response, string operation, object result)
        {
            response.ContentType = "text/xml; charset=utf-8";
            using (XmlWriter writer = XmlWriter.Create(response.OutputStream, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
            {
                writer.WriteStartElement("soap", "Envelope", SoapNamespace);
                writer.WriteStartElement("soap", "Body", SoapNamespace);
                writer.WriteStartElement(operation + "Response", ServiceNamespace);
                new XmlSerializer(result.GetType(), new XmlRootAttribute(operation + "Out") { Namespace = "" }).Serialize(writer, result);
                writer.WriteEndElement();
                writer.WriteEndElement();
                writer.WriteEndElement();
            }
        }

        private static docResult Ok()
        {
            return new docResult { errorCode = "0", errorDesc = "OK" };
        }

        private static docResult Error(string description)
        {
            Console.WriteLine("  error: " + description);
            return new docResult { errorCode = "1", errorDesc = description };
        }

        private static Account FindUser(docAuthData authData)
        {
            return authData == null ? null : _settings.users.FirstOrDefault(u => u.login == authData.login && u.password == authData.password);
        }

        private static docGetAppConfigurationOut GetAppConfiguration()
        {
            return new docGetAppConfigurationOut
            {
                result = Ok(),
                criticalAppVersion = _settings.criticalAppVersion,
                recomendedAppVersion = _settings.recommendedAppVersion,
                applicationUrls = _settings.applicationUrls,
                validationRules = _settings.validationRules
            };
        }

        private static docGenerateCoverPageOut GenerateCoverPage(docGenerateCoverPageIn request)
        {
            if (FindUser(request.authData) == null)
            {
                return new docGenerateCoverPageOut { result = Error("Unknown user or wrong password") };
            }
            if (request.recipientAddress == null)
            {
                return new docGenerateCoverPageOut { result = Error("Recipient address is missing") };
            }

            docAddress address = request.recipientAddress;
            MemoryStream pdf = new MemoryStream();
            Document document = new Document(PageSize.A4, 72, 72, 72, 72);
            PdfWriter.GetInstance(document, pdf);
            document.Open();
            document.Add(new Paragraph("Recipient", FontFactory.GetFont(FontFactory.HELVETICA_BOLD, 14)));
            document.Add(new Paragraph(Join(address.prefix, address.firstName, address.surname)));
            document.Add(new Paragraph(Join(address.companyName)));
            document.Add(new Paragraph(Join(address.street, address.houseNr) + (String.IsNullOrEmpty(address.apartmentNr) ? "" : "/" + address.apartmentNr)));
            document.Add(new Paragraph(Join(address.postalCode, address.city)));
            document.Add(new Paragraph(Join(address.countryCode)));
            document.Add(new Paragraph("Delivery quality: " + request.deliveryQuality));
            document.Close();
            return new docGenerateCoverPageOut { result = Ok(), coverPagePDFDocument = pdf.ToArray() };
        }

        private static string Join(params string[] parts)
        {
            return String.Join(" ", parts.Where(p => !String.IsNullOrEmpty(p)));
        }

        private static docSendToPrintOut SendToPrint(docSendToPrintIn request)
        {
            Account user = FindUser(request.authData);
            if (user == null)
            {
                return new docSendToPrintOut { result = Error("Unknown user or wrong password") };
            }
            if (request.documentToPrintPdf == null || request.documentToPrintPdf.Length == 0)
            {
                return new docSendToPrintOut { result = Error("The document to print is empty") };
            }

            string orderId = user.demo ? "DEMO" : DateTime.Now.ToString("yyyyMMddHHmmssfff");
            string messageId = Guid.NewGuid().ToString();
            File.WriteAllBytes(Path.Combine(_outbox, messageId + ".pdf"), request.documentToPrintPdf);
            File.WriteAllText(Path.Combine(_outbox, messageId + ".json"), JsonConvert.SerializeObject(new
            {
                orderId = orderId,
                login = user.login,
                printParams = request.printParams,
                recipientAddress = request.recipientAddress
            }, Newtonsoft.Json.Formatting.Indented));
            return new docSendToPrintOut { result = Ok(), orderId = orderId, messageId = messageId };
        }
    }
}
