// Stand-in for the outside web services BamLog calls, none of which is reachable here: the vendor's
// ApplicationUtilities SOAP service and BamCall callsign SOAP service (www.melvolin.com) and the Yahoo
// Maps V1 geocoder (local.yahooapis.com). BamLog reaches it through http_proxy, so each request comes
// as a proxy request with an absolute URL and is served by its host and path. The answers are worked
// out from the data files beside the exe (versions.txt, callsigns.txt, zips.txt); error e-mails are
// written into the folder "outbox" beside the exe. The licence calls always refuse (0).
// Usage: mono BamLogWebServices.exe [port]   (port 8642 by default; listens on 127.0.0.1 until killed)
namespace BamLog.WebServices
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Net.Sockets;
    using System.Text;
    using System.Threading;
    using System.Xml;

    internal class Program
    {
        private const string Ns = "http://www.melvolin.com/";
        private const string SoapNs = "http://schemas.xmlsoap.org/soap/envelope/";
        private static readonly string Dir = AppDomain.CurrentDomain.BaseDirectory;
        private static int _mailCount;

        private static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8642;
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("BamLog web-service stand-in listening on 127.0.0.1:" + port);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(Serve).Start(client);
            }
        }

        /// <summary>
        /// Reads one HTTP/1.1 request (Content-Length body), answers it and closes the connection.
        /// </summary>
        private static void Serve(object state)
        {
            using (TcpClient client = (TcpClient)state)
            using (NetworkStream stream = client.GetStream())
            {
                string[] requestLine = ReadLine(stream).Split(' ');
                Dictionary<string, string> headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                for (string line = ReadLine(stream); line.Length > 0; line = ReadLine(stream))
                {
                    int colon = line.IndexOf(':');
                    headers[line.Substring(0, colon).Trim()] = line.Substring(colon + 1).Trim();
                }
                if (headers.ContainsKey("Expect"))
                {
                    Write(stream, "HTTP/1.1 100 Continue\r\n\r\n");
                }
                string length;
                byte[] body = new byte[headers.TryGetValue("Content-Length", out length) ? int.Parse(length) : 0];
                for (int read = 0; read < body.Length; )
                {
                    read += stream.Read(body, read, body.Length - read);
                }

                int status = 200;
                string reply;
                try
                {
                    reply = Dispatch(new Uri(requestLine[1]), Encoding.UTF8.GetString(body), ref status);
                }
                catch (Exception ex)
                {
                    status = 500;
                    reply = "<soap:Envelope xmlns:soap=\"" + SoapNs + "\"><soap:Body><soap:Fault><faultcode>soap:Server</faultcode><faultstring>"
                        + Escape(ex.Message) + "</faultstring></soap:Fault></soap:Body></soap:Envelope>";
                }
                Console.WriteLine(requestLine[0] + " " + requestLine[1] + " -> " + status);
                byte[] bytes = Encoding.UTF8.GetBytes(reply);
                Write(stream, "HTTP/1.1 " + status + " " + (status == 200 ? "OK" : status == 400 ? "Bad Request" : status == 404 ? "Not Found" : "Internal Server Error")
                    + "\r\nContent-Type: text/xml; charset=utf-8\r\nContent-Length: " + bytes.Length + "\r\nConnection: close\r\n\r\n");
                stream.Write(bytes, 0, bytes.Length);
            }
        }

        private static string Dispatch(Uri url, string body, ref int status)
        {
            switch ((url.Host + url.AbsolutePath).ToLowerInvariant())
            {
                case "www.melvolin.com/solritia/applicationutilities.asmx":
                    return Soap("ApplicationUtilities", body);
                case "www.melvolin.com/solritia/bamcall.asmx":
                    return Soap("bamcall", body);
                case "local.yahooapis.com/mapsservice/v1/geocode":
                    return Geocode(url.Query, ref status);
                default:
                    status = 404;
                    return "<Error><Message>Not found: " + Escape(url.ToString()) + "</Message></Error>";
            }
        }

        /// <summary>
        /// Answers a SOAP 1.1 document/literal wrapped call of the given service.
        /// </summary>
        private static string Soap(string service, string body)
        {
            XmlDocument request = new XmlDocument();
            request.LoadXml(body);
            XmlElement call = (XmlElement)request.GetElementsByTagName("Body", SoapNs)[0].FirstChild;
            string op = call.LocalName;
            Func<string, string> arg = name => call[name, Ns] == null ? string.Empty : call[name, Ns].InnerText;

            StringBuilder sb = new StringBuilder();
            using (XmlWriter w = XmlWriter.Create(sb, new XmlWriterSettings { OmitXmlDeclaration = true }))
            {
                w.WriteStartElement("soap", "Envelope", SoapNs);
                w.WriteStartElement("soap", "Body", SoapNs);
                w.WriteStartElement(op + "Response", Ns);
                switch (service + "." + op)
                {
                    case "ApplicationUtilities.HasApplicationBeenRegistered":
                    case "ApplicationUtilities.RegisterApplication":
                        w.WriteElementString(op + "Result", Ns, "0");
                        break;
                    case "ApplicationUtilities.GetLatestApplicationVersion":
                        string[] version = Records("versions.txt").FirstOrDefault(r => r[0].Equals(arg("appName"), StringComparison.OrdinalIgnoreCase));
                        w.WriteElementString(op + "Result", Ns, version == null ? string.Empty : version[1]);
                        break;
                    case "ApplicationUtilities.GetEmailAddressFromCallSign":
                        string[] record = CallsignRecords(arg("callsign")).OrderByDescending(r => r[16]).FirstOrDefault();
                        w.WriteElementString(op + "Result", Ns, record == null ? string.Empty : record[11]);
                        break;
                    case "ApplicationUtilities.SendErrorEmail":
                        SendErrorEmail(arg("senderEmailAddress"), arg("message"), arg("successfulFTP"), arg("fileName"));
                        break;
                    case "ApplicationUtilities.GetBamCallStatus":
                        w.WriteStartElement(op + "Result", Ns);
                        foreach (string line in BamCallStatus())
                        {
                            w.WriteElementString("string", Ns, line);
                        }
                        w.WriteEndElement();
                        break;
                    case "bamcall.GetAddressFromCallsign":
                        w.WriteStartElement(op + "Result", Ns);
                        DataSet ds = AddressDataSet(arg("callsign"));
                        ds.WriteXmlSchema(w);
                        ds.WriteXml(w, XmlWriteMode.DiffGram);
                        w.WriteEndElement();
                        break;
                    default:
                        throw new InvalidOperationException("Operation " + op + " is not served by the " + service + " stand-in.");
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// The licence records of a callsign as one table, the columns named by the data file's header.
        /// </summary>
        private static DataSet AddressDataSet(string callsign)
        {
            DataSet ds = new DataSet("NewDataSet");
            DataTable table = ds.Tables.Add("Licence");
            foreach (string column in Records("callsigns.txt").First())
            {
                table.Columns.Add(column);
            }
            foreach (string[] record in CallsignRecords(callsign))
            {
                table.Rows.Add(record);
            }
            ds.AcceptChanges();
            return ds;
        }

        private static IEnumerable<string[]> CallsignRecords(string callsign)
        {
            return Records("callsigns.txt").Skip(1).Where(r => r[0].Equals(callsign.Trim(), StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Status lines of the callsign service: its state, the number of records and callsigns, and
        /// the date of the data (the latest action date among the records).
        /// </summary>
        private static string[] BamCallStatus()
        {
            List<string[]> records = Records("callsigns.txt").Skip(1).ToList();
            return new string[]
            {
                "BamCall server: Online",
                "Licence records: " + records.Count,
                "Callsigns: " + records.Select(r => r[0]).Distinct().Count(),
                "Data as of: " + records.Max(r => r[15])
            };
        }

        /// <summary>
        /// Writes the error report e-mail as one file into the outbox folder beside the exe.
        /// </summary>
        private static void SendErrorEmail(string sender, string message, string successfulFtp, string fileName)
        {
            string outbox = Path.Combine(Dir, "outbox");
            Directory.CreateDirectory(outbox);
            string name = DateTime.Now.ToString("yyyyMMdd-HHmmss-fff") + "-" + Interlocked.Increment(ref _mailCount) + ".txt";
            File.WriteAllText(Path.Combine(outbox, name),
                "From: " + sender + Environment.NewLine
                + "Subject: BamLog error report" + Environment.NewLine
                + "Data file uploaded by FTP: " + successfulFtp + Environment.NewLine
                + "Data file: " + fileName + Environment.NewLine + Environment.NewLine
                + message + Environment.NewLine);
        }

        /// <summary>
        /// Yahoo Maps V1 geocode answer for the zip code of the query; an unknown zip gets an error answer.
        /// </summary>
        private static string Geocode(string query, ref int status)
        {
            string zip = query.TrimStart('?').Split('&').Select(p => p.Split('='))
                .Where(p => p[0] == "zip").Select(p => Uri.UnescapeDataString(p[1].Replace('+', ' ')).Trim()).FirstOrDefault();
            string[] centroid = Records("zips.txt").FirstOrDefault(r => r[0] == zip);
            if (centroid == null)
            {
                status = 400;
                return "<?xml version=\"1.0\"?><Error xmlns=\"urn:yahoo:api\"><Message>Unable to geocode zip code '" + Escape(zip) + "'</Message></Error>";
            }
            return "<?xml version=\"1.0\"?><ResultSet xmlns=\"urn:yahoo:maps\"><Result precision=\"zip\"><Latitude>" + centroid[1]
                + "</Latitude><Longitude>" + centroid[2] + "</Longitude><Zip>" + centroid[0] + "</Zip><Country>US</Country></Result></ResultSet>";
        }

        /// <summary>
        /// The lines of a data file beside the exe, split at '|', without the '#' comment lines.
        /// </summary>
        private static IEnumerable<string[]> Records(string file)
        {
            return File.ReadAllLines(Path.Combine(Dir, file)).Where(l => l.Length > 0 && !l.StartsWith("#")).Select(l => l.Split('|'));
        }

        private static string Escape(string text)
        {
            return System.Security.SecurityElement.Escape(text ?? string.Empty);
        }

        private static string ReadLine(Stream stream)
        {
            StringBuilder sb = new StringBuilder();
            for (int b = stream.ReadByte(); b >= 0 && b != '\n'; b = stream.ReadByte())
            {
                if (b != '\r')
                {
                    sb.Append((char)b);
                }
            }
            return sb.ToString();
        }

        private static void Write(Stream stream, string text)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(text);
            stream.Write(bytes, 0, bytes.Length);
        }
    }
}
