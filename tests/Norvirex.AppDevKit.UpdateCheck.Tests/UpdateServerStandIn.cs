// Stand-in for the vendor update server on 127.0.0.1: answers the notice and fileUpdate XML requests from the versions it holds.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using System.Xml.Linq;

namespace Norvirex.AppDevKit.UpdateCheck.Tests
{
    /// <summary>
    /// Runs an HttpListener on a free loopback port until disposed and logs each request as its
    /// path, a newline and its body.
    /// </summary>
    public sealed class UpdateServerStandIn : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly Dictionary<string, string> latest;

        public string BaseURL { get; }
        public List<string> Requests { get; } = new List<string>();

        /// <param name="latest">Id -> newest version offered; an Id not held gets "no update".</param>
        public UpdateServerStandIn(Dictionary<string, string> latest)
        {
            this.latest = latest;
            // Binding port 0 lets the system pick a free port; the probe is stopped so the
            // HttpListener can take that port as a fixed prefix.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            BaseURL = "http://127.0.0.1:" + port;
            listener.Prefixes.Add(BaseURL + "/");
            listener.Start();
            Task.Run(Serve);
        }

        private async Task Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext ctx;
                // Close in Dispose makes the pending GetContextAsync throw, which ends the loop.
                try { ctx = await listener.GetContextAsync(); } catch { return; }
                string body;
                using (var reader = new StreamReader(ctx.Request.InputStream, Encoding.UTF8)) body = reader.ReadToEnd();
                // Tests read Requests from their own thread, so additions are made under a lock.
                lock (Requests) Requests.Add(ctx.Request.Url.AbsolutePath + "\n" + body);
                var request = XDocument.Parse(body).Root;
                XElement answer;
                // A notice request gets one ModelInfo for each ModelInfo sent, echoing its
                // OrderNumber, with one FirmInfo answer per firmware. Any other path is treated as
                // a file update carrying a single AppliInfo.
                if (ctx.Request.Url.AbsolutePath.EndsWith("/notice"))
                {
                    answer = new XElement("ResponseInfo", request.Elements("ModelInfo").Select(m =>
                        new XElement("ModelInfo", new XElement("OrderNumber", (string)m.Element("OrderNumber")),
                            m.Elements("FirmInfo").Select(f => Answer("FirmInfo", (string)f.Element("Id"), (string)f.Element("Version"))))));
                }
                else
                {
                    var app = request.Element("AppliInfo");
                    answer = new XElement("ResponseInfo", Answer("UpdateInfo", (string)app.Element("Id"), (string)app.Element("Version")));
                }
                var bytes = Encoding.UTF8.GetBytes(answer.ToString());
                ctx.Response.ContentType = "text/xml";
                ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                ctx.Response.Close();
            }
        }

        private XElement Answer(string name, string id, string version)
        {
            // An ordinal comparison decides: "Z0002" against "Z0001" is newer, while "2.0" against
            // "2.0" is not. An Id missing from the table is never newer.
            bool newer = latest.TryGetValue(id, out var offered) && string.CompareOrdinal(offered, version) > 0;
            var e = new XElement(name, new XElement("VersionCheck", newer ? "UpdateExists" : "UpdateDoesnotExist"));
            if (newer)
            {
                // Only an update carries LatestVersion and a download Path under /files/, named
                // Id_version.bin, for example /files/MAIN_Z0002.bin.
                e.Add(new XElement("LatestVersion", offered), new XElement("Path", BaseURL + "/files/" + id + "_" + offered + ".bin"));
            }
            if (name == "FirmInfo") e.Add(new XElement("Id", id));
            return e;
        }

        public void Dispose() => listener.Close();
    }
}
