// Stand-in for the web services that sit next to the host page (their servers are not in this
// repository): answers SOAP 1.1 at /QUASAREL.RC.Survey.WebProxy/utilities.asmx and
// /QUASAREL.RC.CommunicatorContext.WebProxy/Proxy.asmx, and serves index.aspx. The data is held
// in memory, seeded from Data.xml beside the program. Start it on this machine:
//   dotnet run --project stubs/WebProxy -- --urls http://127.0.0.1:5080
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;

namespace WebProxy
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            WebApplication app = Build(args, Path.Combine(AppContext.BaseDirectory, "Data.xml"));
            app.Run();
        }

        /// <summary>The server over the data file given; tests start it on a free port of 127.0.0.1.</summary>
        public static WebApplication Build(string[] args, string dataFile)
        {
            WebApplicationBuilder builder = WebApplication.CreateBuilder(args);
            builder.Logging.ClearProviders();
            WebApplication app = builder.Build();
            var store = new Store(dataFile);
            app.MapGet("/index.aspx", () => Results.Content("<html><body><object type=\"application/x-silverlight-2\"></object></body></html>", "text/html"));
            app.MapPost("/QUASAREL.RC.Survey.WebProxy/utilities.asmx", context => Soap.Answer(context, store.Utilities));
            app.MapPost("/QUASAREL.RC.CommunicatorContext.WebProxy/Proxy.asmx", context => Soap.Answer(context, store.Proxy));
            return app;
        }
    }

    /// <summary>The parameters of one SOAP call, by name.</summary>
    public class Args
    {
        static readonly XNamespace Xsi = "http://www.w3.org/2001/XMLSchema-instance";
        private readonly Dictionary<string, XElement> values;

        public Args(XElement operation)
        {
            values = operation.Elements().GroupBy(e => e.Name.LocalName).ToDictionary(g => g.Key, g => g.First());
        }

        public string String(string name)
        {
            XElement value;
            if (!values.TryGetValue(name, out value) || (string)value.Attribute(Xsi + "nil") == "true") return null;
            return value.Value;
        }

        public int? NullableInt(string name)
        {
            string value = String(name);
            return string.IsNullOrEmpty(value) ? (int?)null : int.Parse(value);
        }

        public int Int(string name)
        {
            int? value = NullableInt(name);
            if (null == value) throw new ArgumentException("Missing parameter " + name);
            return value.Value;
        }

        public Guid Guid(string name) { return System.Guid.Parse(String(name)); }
    }

    public static class Soap
    {
        static readonly XNamespace Envelope = "http://schemas.xmlsoap.org/soap/envelope/";
        static readonly XNamespace Xsi = "http://www.w3.org/2001/XMLSchema-instance";

        /// <summary>Calls the operation the request names and writes its result, or a SOAP fault.</summary>
        public static async Task Answer(HttpContext context, Func<string, Args, object> operations)
        {
            XDocument request = await XDocument.LoadAsync(context.Request.Body, LoadOptions.None, context.RequestAborted);
            XElement operation = request.Root.Element(Envelope + "Body").Elements().First();
            XNamespace ns = operation.Name.Namespace;
            string name = operation.Name.LocalName;
            XElement body;
            try
            {
                object result = operations(name, new Args(operation));
                var resultElement = new XElement(ns + (name + "Result"));
                if (result is XElement) resultElement.Add(result);
                else if (null == result) resultElement.Add(new XAttribute(Xsi + "nil", "true"));
                else resultElement.Value = result.ToString();
                body = new XElement(ns + (name + "Response"), resultElement);
            }
            catch (Exception e)
            {
                context.Response.StatusCode = 500;
                body = new XElement(Envelope + "Fault",
                    new XElement("faultcode", new XAttribute(XNamespace.Xmlns + "soap", Envelope.NamespaceName), "soap:Server"),
                    new XElement("faultstring", e.Message));
            }
            context.Response.ContentType = "text/xml; charset=utf-8";
            var response = new XDocument(new XElement(Envelope + "Envelope",
                new XAttribute(XNamespace.Xmlns + "soap", Envelope.NamespaceName),
                new XAttribute(XNamespace.Xmlns + "xsi", Xsi.NamespaceName),
                new XElement(Envelope + "Body", body)));
            await context.Response.WriteAsync(response.ToString(SaveOptions.DisableFormatting));
        }
    }
}
