// Stand-in for the national appraiser registry's query web service, the SOAP service that NORLETEC.UAD.AppraiserLicenseValidator.ASC's
// ASCSvc proxy (ASCQuerySvcSoapClient) calls, which is not to be had here. A small SOAP 1.1 server
// on 127.0.0.1 that answers the two calls of the proxy from a made-up registry data file
// (registry.xml, beside it): GetQueryableFields lists the fields that can be queried (with their
// coded values when asked), and RunQuery applies the filter conditions it is sent to the
// appraisers in the file and returns the requested output fields as a DataSet, adding the
// discipline fields when asked to show discipline. The credentials header is accepted and not
// checked: the stand-in has no accounts.
//
//     mono AscServer.exe <port> [registry file]
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace NORLETEC.Stubs.AscServer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port;
            if (args.Length < 1 || !int.TryParse(args[0], out port))
            {
                Console.Error.WriteLine("usage: AscServer <port> [registry file]");
                return 2;
            }
            string dataFile = args.Length > 1 ? args[1] : RegistryServer.DefaultDataFile;
            using (var server = new RegistryServer(port, dataFile))
            {
                server.Start();
                Console.WriteLine("AscServer listening on " + server.Address);
                Thread.Sleep(Timeout.Infinite);
            }
            return 0;
        }
    }

    /// <summary>
    /// The registry service: an HttpListener on 127.0.0.1 that answers any path with the service.
    /// </summary>
    public sealed class RegistryServer : IDisposable
    {
        private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        private static readonly XNamespace Tns = "http://tempuri.org/";
        private const string Operator = "EqualTo";

        private readonly HttpListener _listener = new HttpListener();
        private readonly List<Field> _fields = new List<Field>();
        private readonly List<Dictionary<string, string>> _appraisers = new List<Dictionary<string, string>>();

        public static string DefaultDataFile
        {
            get { return Path.Combine(Path.GetDirectoryName(typeof(RegistryServer).Assembly.Location), "registry.xml"); }
        }

        public RegistryServer(int port, string dataFile)
        {
            XElement registry = XDocument.Load(dataFile).Root;
            foreach (XElement field in registry.Elements("field"))
            {
                _fields.Add(new Field
                {
                    Name = (string)field.Attribute("name"),
                    Type = (string)field.Attribute("type"),
                    Discipline = (bool?)field.Attribute("discipline") ?? false,
                    Values = field.Elements("value").Select(v => new KeyValuePair<string, string>((string)v.Attribute("value"), (string)v.Attribute("text"))).ToList(),
                });
            }
            foreach (XElement appraiser in registry.Elements("appraiser"))
            {
                _appraisers.Add(appraiser.Attributes().ToDictionary(a => a.Name.LocalName, a => a.Value));
            }
            Address = string.Format(CultureInfo.InvariantCulture, "http://127.0.0.1:{0}/ASCQuerySvc.asmx", port);
            _listener.Prefixes.Add(string.Format(CultureInfo.InvariantCulture, "http://127.0.0.1:{0}/", port));
        }

        public string Address { get; private set; }

        public void Start()
        {
            _listener.Start();
            var thread = new Thread(Listen) { IsBackground = true };
            thread.Start();
        }

        public void Dispose()
        {
            _listener.Close();
        }

        private void Listen()
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (Exception)
                {
                    return; // closed
                }
                ThreadPool.QueueUserWorkItem(_ => Answer(context));
            }
        }

        private void Answer(HttpListenerContext context)
        {
            XElement body;
            int status = 200;
            try
            {
                XElement call = XDocument.Load(context.Request.InputStream).Root.Element(Soap + "Body").Elements().First();
                if (call.Name == Tns + "RunQuery")
                {
                    body = RunQuery(call);
                }
                else if (call.Name == Tns + "GetQueryableFields")
                {
                    body = GetQueryableFields((bool?)call.Element(Tns + "bGetApplicableValues") ?? false);
                }
                else
                {
                    throw new ArgumentException("unknown operation " + call.Name.LocalName);
                }
            }
            catch (Exception ex)
            {
                status = 500;
                body = new XElement(Soap + "Fault",
                    new XElement("faultcode", "soap:Client"),
                    new XElement("faultstring", ex.Message));
            }
            var envelope = new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap),
                new XElement(Soap + "Body", body));
            byte[] bytes = Encoding.UTF8.GetBytes(envelope.ToString(SaveOptions.DisableFormatting));
            context.Response.StatusCode = status;
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        private XElement GetQueryableFields(bool applicableValues)
        {
            return new XElement(Tns + "GetQueryableFieldsResponse",
                new XElement(Tns + "GetQueryableFieldsResult",
                    _fields.Where(f => !f.Discipline).Select(f => new XElement(Tns + "FieldHelper",
                        new XElement(Tns + "FieldName", f.Name),
                        new XElement(Tns + "FieldType", f.Type),
                        applicableValues && f.Values.Count > 0
                            ? new XElement(Tns + "ApplicableValues", f.Values.Select(v => new XElement(Tns + "ValueHelper",
                                new XElement(Tns + "Text", v.Value),
                                new XElement(Tns + "Value", v.Key))))
                            : null))));
        }

        /// <summary>
        /// Output fields (all queryable ones when none is named), plus the discipline fields when
        /// showDiscipline is set; every filter must hold (a field equal to one of its operands);
        /// at most maxResults rows when it is above 0.
        /// </summary>
        private XElement RunQuery(XElement call)
        {
            List<Field> output = Names(call.Element(Tns + "outputFields")).Select(Queryable).ToList();
            if (output.Count == 0)
            {
                output = _fields.Where(f => !f.Discipline).ToList();
            }
            if ((bool?)call.Element(Tns + "showDiscipline") ?? false)
            {
                output.AddRange(_fields.Where(f => f.Discipline));
            }
            var filters = new List<KeyValuePair<Field, List<string>>>();
            XElement filterList = call.Element(Tns + "filters");
            foreach (XElement condition in filterList == null ? Enumerable.Empty<XElement>() : filterList.Elements(Tns + "FilterCondition"))
            {
                Field field = Queryable((string)condition.Element(Tns + "FieldName"));
                string op = (string)condition.Element(Tns + "Operator");
                if (op != Operator)
                {
                    throw new ArgumentException("unknown operator " + op);
                }
                filters.Add(new KeyValuePair<Field, List<string>>(field, Names(condition.Element(Tns + "Operands")).ToList()));
            }
            int maxResults = (int?)call.Element(Tns + "maxResults") ?? 0;

            var table = new DataTable("Appraisers");
            foreach (Field field in output)
            {
                table.Columns.Add(field.Name, field.IsDate ? typeof(DateTime) : typeof(string));
            }
            foreach (Dictionary<string, string> appraiser in _appraisers)
            {
                if (maxResults > 0 && table.Rows.Count >= maxResults)
                {
                    break;
                }
                if (!filters.All(f => f.Value.Any(operand => f.Key.Matches(Value(appraiser, f.Key), operand))))
                {
                    continue;
                }
                DataRow row = table.NewRow();
                foreach (Field field in output)
                {
                    string value = Value(appraiser, field);
                    row[field.Name] = !field.IsDate ? (object)value
                        : value.Length == 0 ? (object)DBNull.Value
                        : DateTime.ParseExact(value, "yyyy-MM-dd", CultureInfo.InvariantCulture);
                }
                table.Rows.Add(row);
            }
            var dataSet = new DataSet("RegistryQuery");
            dataSet.Tables.Add(table);

            var result = new XDocument();
            using (XmlWriter writer = result.CreateWriter())
            {
                writer.WriteStartElement("RunQueryResult", Tns.NamespaceName);
                ((IXmlSerializable)dataSet).WriteXml(writer);
                writer.WriteEndElement();
            }
            return new XElement(Tns + "RunQueryResponse", result.Root);
        }

        private static IEnumerable<string> Names(XElement list)
        {
            return list == null ? Enumerable.Empty<string>() : list.Elements(Tns + "string").Select(e => e.Value);
        }

        private Field Queryable(string name)
        {
            Field field = _fields.FirstOrDefault(f => !f.Discipline && string.Equals(f.Name, name, StringComparison.OrdinalIgnoreCase));
            if (field == null)
            {
                throw new ArgumentException("unknown field " + name);
            }
            return field;
        }

        private static string Value(Dictionary<string, string> appraiser, Field field)
        {
            string value;
            return appraiser.TryGetValue(field.Name, out value) ? value : string.Empty;
        }

        private sealed class Field
        {
            public string Name;
            public string Type;
            public bool Discipline;
            public List<KeyValuePair<string, string>> Values;

            public bool IsDate
            {
                get { return Type == "Date"; }
            }

            /// <summary>
            /// Text compares without case or surrounding spaces; a date compares as a date.
            /// </summary>
            public bool Matches(string value, string operand)
            {
                DateTime left, right;
                if (IsDate && DateTime.TryParse(value, CultureInfo.InvariantCulture, DateTimeStyles.None, out left)
                    && DateTime.TryParse(operand, CultureInfo.InvariantCulture, DateTimeStyles.None, out right))
                {
                    return left == right;
                }
                return string.Equals(value.Trim(), (operand ?? string.Empty).Trim(), StringComparison.OrdinalIgnoreCase);
            }
        }
    }
}
