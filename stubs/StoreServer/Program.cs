// Stand-in for the two web stores the program talks to: the AspDotNetStorefront WSI SOAP endpoint (/ipx.asmx)
// and the Api2Cart REST methods (/v1.0/<method>.json), on 127.0.0.1, each answering from its own data file.
using System;
using System.IO;
using System.Net;
using System.Text;

namespace StoreServer {
    static class Program {
        // Usage: StoreServer [port]   (default 8089); the data files are read from beside the program.
        static void Main(string[] args) {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8089;
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            var wsi = new WsiEndpoint(Path.Combine(dir, "wsi-data.xml"));
            var a2c = new Api2CartEndpoint(Path.Combine(dir, "api2cart-data.json"));
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.WriteLine("StoreServer listening on http://127.0.0.1:" + port + "/");
            // Requests are served one at a time on this thread, unlike a real web server, which
            // handles them concurrently; a request that is slow to arrive or to be answered holds
            // up every other caller until it finishes.
            while (true) {
                var ctx = listener.GetContext();
                string status = "200", body;
                string contentType = "text/xml; charset=utf-8";
                try {
                    string path = ctx.Request.Url.AbsolutePath;
                    if (path.EndsWith("/ipx.asmx", StringComparison.OrdinalIgnoreCase)) {
                        string request = new StreamReader(ctx.Request.InputStream, Encoding.UTF8).ReadToEnd();
                        try { body = wsi.Handle(request); }
                        catch (WsiFault fault) { status = "500"; body = fault.Envelope; }
                    } else if (path.StartsWith("/v1.0/")) {
                        contentType = "application/json; charset=utf-8";
                        body = a2c.Handle(path.Substring(6), ctx.Request.QueryString);
                    } else {
                        status = "404"; body = "not found";
                    }
                } catch (Exception ex) {
                    status = "500"; body = ex.Message;
                }
                byte[] bytes = Encoding.UTF8.GetBytes(body);
                ctx.Response.StatusCode = int.Parse(status);
                ctx.Response.ContentType = contentType;
                ctx.Response.ContentLength64 = bytes.Length;
                ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                ctx.Response.Close();
            }
        }
    }
}
