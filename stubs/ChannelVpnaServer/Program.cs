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
using System.Net.Sockets;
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

            // A plain socket loop: Mono's HttpListener stops answering on this machine once a
            // client has dropped a connection or taken an error status.
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("ChannelVpnaServer listening on http://127.0.0.1:{0}/, outbox {1}", port, _outbox);

            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                ThreadPool.QueueUserWorkItem(_ => Serve(client));
            }
        }

        /// <summary>
        /// Answers one HTTP/1.1 request with a Content-Length body, then closes the connection.
        /// </summary>
        private static void Serve(TcpClient client)
        {
            using (client)
            {
                try
                {
                    NetworkStream stream = client.GetStream();
                    string method;
                    Dictionary<string, string> headers = ReadHead(stream, out method);
                    string value;
                    if (headers.TryGetValue("expect", out value) && value.Equals("100-continue", StringComparison.OrdinalIgnoreCase))
                    {
                        Send(stream, "HTTP/1.1 100 Continue\r\n\r\n");
                    }
                    byte[] body = new byte[headers.TryGetValue("content-length", out value) ? int.Parse(value) : 0];
                    for (int read = 0, count; read < body.Length; read += count)
                    {
                        count = stream.Read(body, read, body.Length - read);
                        if (count == 0) throw new EndOfStreamException();
                    }

                    MemoryStream response = new MemoryStream();
                    string status;
                    try
                    {
                        status = Handle(method, headers.TryGetValue("authorization", out value) ? value : null, body, response);
                    }
                    catch (Exception ex)
                    {
                        Console.Error.WriteLine(ex);
                        status = "500 Internal Server Error";
                        response.SetLength(0);
                    }
                    Send(stream, "HTTP/1.1 " + status + "\r\nConnection: close\r\nContent-Length: " + response.Length + "\r\n\r\n");
                    response.WriteTo(stream);
                }
                catch (IOException)
                {
                    // The client closed the connection, e.g. a check that the port is open.
                }
            }
        }

        private static Dictionary<string, string> ReadHead(Stream stream, out string method)
        {
            StringBuilder head = new StringBuilder();
            while (head.Length < 4 || head[head.Length - 1] != '\n' || head[head.Length - 3] != '\n')
            {
                int b = stream.ReadByte();
                if (b < 0) throw new EndOfStreamException();
                head.Append((char)b);
            }
            string[] lines = head.ToString().Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            method = lines[0].Split(' ')[0];
            Dictionary<string, string> headers = new Dictionary<string, string>();
            foreach (string line in lines.Skip(1))
            {
                int colon = line.IndexOf(':');
                headers[line.Substring(0, colon).Trim().ToLowerInvariant()] = line.Substring(colon + 1).Trim();
            }
            return headers;
        }

        private static void Send(Stream stream, string text)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(text);
            stream.Write(bytes, 0, bytes.Length);
        }

        /// <summary>
        /// Returns the status line's code and text, with any headers of its own after it.
        /// </summary>
        private static string Handle(string method, string authorization, byte[] content, Stream response)
        {
            string expected = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(_settings.serviceAccount.login + ":" + _settings.serviceAccount.password));
            if (authorization != expected)
            {
                return "401 Unauthorized\r\nWWW-Authenticate: Basic realm=\"ChannelVpnaService\"";
            }
            if (method != "POST")
            {
                return "404 Not Found";
            }

            XmlDocument request = new XmlDocument();
            request.Load(new MemoryStream(content));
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
                    return "404 Not Found";
            }
            Write(response, operation.LocalName, result);
            return "200 OK\r\nContent-Type: text/xml; charset=utf-8";
        }

        private static T Read<T>(XmlElement element)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(T), new XmlRootAttribute(element.LocalName) { Namespace = element.NamespaceURI });
            return (T)serializer.Deserialize(new XmlNodeReader(element));
        }

        private static void Write(Stream response, string operation, object result)
        {
            using (XmlWriter writer = XmlWriter.Create(response, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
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
