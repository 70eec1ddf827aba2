// Stand-in for the remote services the monitor reads: the broker's quote servers
// (n2ntbfd01 to n2ntbfd11), the currency converter page and the two world index pages. The
// monitor reaches it as its HTTP proxy (http_proxy=http://127.0.0.1:PORT), so each request
// arrives with its original host and full URL.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace QuoteServer
{
    public class Server
    {
        private static readonly Regex QuoteHost = new Regex(@"^n2ntbfd(0[1-9]|1[01])\.itradecimb\.com$");
        private readonly HttpListener listener = new HttpListener();
        private readonly Market market;
        private string lastQuoteHost;

        public Server(int port)
        {
            this.market = new Market(Path.Combine(Path.GetDirectoryName(typeof(Server).Assembly.Location), "stocks.txt"));
            this.listener.Prefixes.Add(string.Format("http://*:{0}/", port));
        }

        /// <summary>
        /// The quote server host that the newest quote request asked for.
        /// </summary>
        public string LastQuoteHost
        {
            get { return this.lastQuoteHost; }
        }

        public void Start()
        {
            this.listener.Start();
            Thread thread = new Thread(Listen);
            thread.IsBackground = true;
            thread.Start();
        }

        public void Stop()
        {
            this.listener.Close();
        }

        private void Listen()
        {
            while (this.listener.IsListening)
            {
                try
                {
                    HttpListenerContext context = this.listener.GetContext();
                    ThreadPool.QueueUserWorkItem(_ => Answer(context));
                }
                catch (Exception)
                {
                }
            }
        }

        private void Answer(HttpListenerContext context)
        {
            string body = null;
            try
            {
                body = Route(context.Request.Url);
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e.Message);
            }

            try
            {
                context.Response.StatusCode = body == null ? 404 : 200;
                byte[] bytes = Encoding.UTF8.GetBytes(body ?? "Not found");
                context.Response.ContentType = "text/html";
                context.Response.ContentLength64 = bytes.Length;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
            catch (Exception)
            {
            }
        }

        private string Route(Uri url)
        {
            string host = url.Host.ToLowerInvariant();
            string[] parts = url.Query.TrimStart('?').Split('&');
            Dictionary<string, string> query = new Dictionary<string, string>();
            foreach (string part in parts)
            {
                int equals = part.IndexOf('=');
                if (equals > 0)
                {
                    query[part.Substring(0, equals)] = Uri.UnescapeDataString(part.Substring(equals + 1));
                }
            }

            if (QuoteHost.IsMatch(host) && url.AbsolutePath == "/rtQuote.dll")
            {
                if (host != this.lastQuoteHost)
                {
                    this.lastQuoteHost = host;
                    Console.WriteLine("Quote requests now reach {0}", host);
                }

                switch (parts[0])
                {
                    case "GetStockGeneral":
                        return this.market.GetStockGeneral(query.ContainsKey("Key") ? query["Key"] : "");
                    case "GetStockInfoSortByCode":
                        return this.market.GetStockInfo(query["StockList"]);
                    case "GetStockSortByCode":
                        return this.market.GetStockList(int.Parse(query["From"]), int.Parse(query["To"]));
                }
            }
            else if (host == "www.xe.com" && url.AbsolutePath == "/ucc/convert.cgi")
            {
                return this.market.Convert(double.Parse(query["Amount"], CultureInfo.InvariantCulture), query["From"]);
            }
            else if (host == "www.bloomberg.com" && url.AbsolutePath == "/markets/stocks/wei_region3.html")
            {
                return this.market.IndexPage(0, 4);
            }
            else if (host == "www.bloomberg.com" && url.AbsolutePath == "/markets/stocks/wei.html")
            {
                return this.market.IndexPage(4, 3);
            }
            return null;
        }

        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8181;
            Server server = new Server(port);
            server.Start();
            Console.WriteLine("Quote server stand-in listening on port {0}", port);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
