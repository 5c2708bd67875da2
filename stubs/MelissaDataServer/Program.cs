// Stand-in for the MelissaData address-check web service (SOAP, urn:MelissaDataAddressCheckService),
// which can't be reached from here. A small SOAP 1.1 server on 127.0.0.1 that answers the
// doAddressCheck call of NORLETEC.UAD.AddressParser.MelissaData's client proxy (net/melissadata/addresscheck/Service.cs): each request
// record is parsed and standardised by AddressStandardizer and sent back with its result codes.
// It has no postal database and checks no customer ID or key of its own.
// Start: mono MelissaDataServer.exe <port>   (the client's appSettings mdUrl is then
// http://127.0.0.1:<port>/)
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace MelissaDataServer
{
    public class Server : IDisposable
    {
        private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        private static readonly XNamespace Svc = "urn:MelissaDataAddressCheckService";
        private static readonly XNamespace Md = "urn:mdWebServiceAddress";

        private readonly HttpListener _listener = new HttpListener();

        public Server(int port)
        {
            _listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        }

        public static int Main(string[] args)
        {
            int port;
            if (args.Length != 1 || !int.TryParse(args[0], out port))
            {
                Console.Error.WriteLine("usage: MelissaDataServer <port>");
                return 2;
            }
            new Server(port).Start();
            Console.WriteLine("address check on http://127.0.0.1:{0}/", port);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }

        public void Start()
        {
            _listener.Start();
            new Thread(Listen) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            _listener.Close();
        }

        private void Listen()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                ThreadPool.QueueUserWorkItem(_ => Answer(context));
            }
        }

        private static void Answer(HttpListenerContext context)
        {
            XElement body;
            try
            {
                body = new XElement(Svc + "doAddressCheckResponse",
                    new XElement(Svc + "doAddressCheckResult", Check(XDocument.Load(context.Request.InputStream))));
                context.Response.StatusCode = 200;
            }
            catch (Exception ex)
            {
                body = new XElement(Soap + "Fault",
                    new XElement("faultcode", "soap:Client"),
                    new XElement("faultstring", ex.Message));
                context.Response.StatusCode = 500;
            }
            var envelope = new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap.NamespaceName),
                new XElement(Soap + "Body", body));
            byte[] bytes = new UTF8Encoding(false).GetBytes(envelope.ToString(SaveOptions.DisableFormatting));
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        /// <summary>
        /// The request's records, each answered in the order sent. A request with no record gets the
        /// request-level code GE02 and no record.
        /// </summary>
        private static XElement[] Check(XDocument request)
        {
            XElement array = request.Descendants(Svc + "Request").Single();
            var records = array.Elements(Md + "Record").Select(Answer).ToArray();
            return new[]
            {
                new XElement(Md + "Version", "stand-in"),
                new XElement(Md + "TransmissionReference", Value(array, "TransmissionReference")),
                new XElement(Md + "Results", records.Length == 0 ? "GE02" : string.Empty),
                new XElement(Md + "TotalRecords", records.Length)
            }.Concat(records).ToArray();
        }

        private static XElement Answer(XElement record)
        {
            var a = AddressStandardizer.Standardize(Value(record, "AddressLine1"), Value(record, "AddressLine2"),
                Value(record, "Suite"), Value(record, "City"), Value(record, "State"), Value(record, "Zip"), Value(record, "Plus4"));
            return new XElement(Md + "Record",
                new XElement(Md + "RecordID", Value(record, "RecordID")),
                new XElement(Md + "Results", string.Join(",", a.Codes)),
                new XElement(Md + "Address",
                    new XElement(Md + "City", new XElement(Md + "Name", a.City)),
                    new XElement(Md + "State", new XElement(Md + "Abbreviation", a.State)),
                    new XElement(Md + "Zip", a.Zip),
                    new XElement(Md + "Plus4", a.Plus4),
                    new XElement(Md + "Parsed",
                        new XElement(Md + "AddressRange", a.Range),
                        new XElement(Md + "Direction", new XElement(Md + "Pre", a.PreDirection), new XElement(Md + "Post", a.PostDirection)),
                        new XElement(Md + "StreetName", a.StreetName),
                        new XElement(Md + "Suffix", a.Suffix),
                        new XElement(Md + "Suite", new XElement(Md + "Name", a.SuiteName), new XElement(Md + "Range", a.SuiteRange)))));
        }

        private static string Value(XElement parent, string name)
        {
            XElement element = parent.Element(Md + name);
            return element == null ? string.Empty : element.Value;
        }
    }
}
