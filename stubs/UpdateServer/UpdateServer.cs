/*
 * Stands in for the software update server that LVSoftwareUpdater.UpdateSoftware asks with
 * GET <base>?softwareName=N&softwareVersion=V and that answers with RaltaLia.SoftwareUpdaterUtility's ServerResponseData as
 * JSON (enums as numbers, the System.Text.Json default). The answer is computed from an XML
 * catalog, read again at each request:
 *   <Catalog>
 *     <Software name="Demo" version="2.1.0" downloadLink="http://127.0.0.1/Demo-2.1.0.zip" />
 *   </Catalog>
 * Start: mono UpdateServer.exe <port> <catalog.xml>   (listens on http://127.0.0.1:<port>/, any path)
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.Json;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml.Linq;
using RaltaLia.SoftwareUpdaterUtility;

namespace RaltaLia.SoftwareUpdaterServer
{
    /// <summary>
    /// HTTP listener on 127.0.0.1 answering update requests from the catalog file
    /// </summary>
    public class UpdateServer
    {
        #region Private Variables
        private readonly HttpListener listener = new HttpListener();
        private readonly string catalogPath;
        #endregion

        #region Public Methods
        /// <summary>
        /// Public constructor for the UpdateServer class
        /// </summary>
        /// <param name="port">Port on 127.0.0.1</param>
        /// <param name="catalogPath">XML catalog of the programs, their newest version and download link</param>
        public UpdateServer(int port, string catalogPath)
        {
            this.catalogPath = catalogPath;
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        }

        public void Start()
        {
            listener.Start();
            listener.BeginGetContext(OnRequest, null);
        }

        /// <summary>
        /// Compute the answer for one program name and version from the catalog
        /// </summary>
        public ServerResponseData Answer(string softwareName, string softwareVersion)
        {
            ServerResponseData response = new ServerResponseData();
            try
            {
                if (!File.Exists(catalogPath))
                {
                    response.answer = AnswerId.XmlFileUnavailable;
                    return response;
                }
                XElement software = XDocument.Load(catalogPath).Root.Elements("Software")
                    .FirstOrDefault(e => (string)e.Attribute("name") == softwareName);
                if (software == null)
                {
                    response.answer = AnswerId.SoftwareNotFound;
                }
                else if (softwareVersion == null || !Regex.IsMatch(softwareVersion, @"^\d+(\.\d+){0,3}$"))
                {
                    response.answer = AnswerId.InvalidSoftwareVersion;
                }
                else if (Compare(softwareVersion, (string)software.Attribute("version")) < 0)
                {
                    response.answer = AnswerId.UpdateAvailable;
                    response.downloadLink = (string)software.Attribute("downloadLink");
                }
                else
                {
                    response.answer = AnswerId.NoUpdateAvailable;
                }
            }
            catch (Exception ex)
            {
                // Unreadable catalog or a catalog entry without a valid version
                Console.WriteLine("Server error: " + ex.Message);
                response.answer = AnswerId.ServerError;
            }
            return response;
        }
        #endregion

        #region Private Methods
        static void Main(string[] args)
        {
            UpdateServer server = new UpdateServer(int.Parse(args[0]), args[1]);
            server.Start();
            Console.WriteLine("Update server stand-in on http://127.0.0.1:" + args[0] + "/, catalog " + args[1]);
            Thread.Sleep(Timeout.Infinite);
        }

        private void OnRequest(IAsyncResult result)
        {
            HttpListenerContext context = listener.EndGetContext(result);
            listener.BeginGetContext(OnRequest, null);
            string name = context.Request.QueryString["softwareName"];
            string version = context.Request.QueryString["softwareVersion"];
            ServerResponseData response = Answer(name, version);
            Console.WriteLine(name + " " + version + " -> " + response.answer);
            byte[] body = JsonSerializer.SerializeToUtf8Bytes(response);
            context.Response.ContentType = "application/json";
            context.Response.ContentLength64 = body.Length;
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }

        /// <summary>
        /// Compare two dot-separated versions part by part as numbers; a missing part counts as 0
        /// </summary>
        private static int Compare(string a, string b)
        {
            int[] x = a.Split('.').Select(int.Parse).ToArray();
            int[] y = b.Split('.').Select(int.Parse).ToArray();
            for (int i = 0; i < Math.Max(x.Length, y.Length); i++)
            {
                int difference = (i < x.Length ? x[i] : 0) - (i < y.Length ? y[i] : 0);
                if (difference != 0)
                    return difference;
            }
            return 0;
        }
        #endregion
    }
}
