// Stand-in for the order server behind the test client's ServiceGalvefen, which can't be had: a
// small SOAP 1.1 server (namespace http://tempuri.org/) at /service/ServiceGalvefen.asmx on
// 127.0.0.1, with the four methods that the client's proxy calls.
// Usage: mono OrderServer.exe <port> [allowed zone: an address prefix, loopback by default]
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace OrderServer
{
    public static class Program
    {
        static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        static readonly XNamespace Tempuri = "http://tempuri.org/";

        // The address pool: locally administered addresses, handed out one a call.
        static long lastMac = 0x020000000000;

        static void Main(string[] args)
        {
            Start(int.Parse(args[0]), (args.Length > 1) ? args[1] : "127.");
            Console.WriteLine("Order server stand-in at http://127.0.0.1:{0}/service/ServiceGalvefen.asmx", args[0]);
            Thread.Sleep(Timeout.Infinite);
        }

        public static void Start(int port, string allowedZone)
        {
            var listener = new HttpListener();
            listener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/service/", port));
            listener.Start();
            new Thread(() => { while (true) Answer(listener.GetContext(), allowedZone); }) { IsBackground = true }.Start();
        }

        static void Answer(HttpListenerContext context, string allowedZone)
        {
            XElement call;
            using (var reader = new StreamReader(context.Request.InputStream))
            {
                call = XDocument.Load(reader).Root.Element(Soap + "Body").Elements().First();
            }
            string method = call.Name.LocalName;
            var answer = new XElement(Tempuri + (method + "Response"));
            switch (method)
            {
                case "HelloWorld":
                    answer.Add(new XElement(Tempuri + "HelloWorldResult", "Hello World"));
                    break;
                case "GetNowDateTimeUtc":
                    answer.Add(new XElement(Tempuri + "GetNowDateTimeUtcResult", DateTime.UtcNow));
                    break;
                case "IsAllowedZone":
                    answer.Add(new XElement(Tempuri + "IsAllowedZoneResult", context.Request.RemoteEndPoint.Address.ToString().StartsWith(allowedZone)));
                    break;
                case "GetMacAddress":
                    string macInputHash = (string)call.Element(Tempuri + "mac_input_hash");
                    byte[] expected = SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes((string)call.Element(Tempuri + "seed") + macInputHash));
                    string error = string.IsNullOrEmpty(macInputHash) ? "mac_input_hash is empty"
                        : ((string)call.Element(Tempuri + "hash") != Convert.ToBase64String(expected)) ? "hash is not the SHA-256 of seed + mac_input_hash"
                        : null;
                    answer.Add(new XElement(Tempuri + "GetMacAddressResult", error == null));
                    answer.Add((error == null) ? new XElement(Tempuri + "mac_output", NextMac()) : new XElement(Tempuri + "err_msg", error));
                    break;
                default:
                    context.Response.StatusCode = 400;
                    context.Response.Close();
                    return;
            }
            byte[] body = Encoding.UTF8.GetBytes(new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap), new XElement(Soap + "Body", answer)).ToString());
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }

        static string NextMac()
        {
            long mac = Interlocked.Increment(ref lastMac);
            return string.Join(":", Enumerable.Range(0, 6).Select(i => ((mac >> (40 - 8 * i)) & 0xFF).ToString("x2")));
        }
    }
}
