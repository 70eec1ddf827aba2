/*
 * Tracks a list of stock codes against a quote server and shows live prices, order queues, market
 * totals, foreign indices and currency rates, along with a running portfolio value and profit.
 * OnLoad starts three thread-pool loops: GetQuotes, GetCurrencies and GetIndices. Each fetches
 * over HTTP into a shared field and then uses Invoke to run UpdateListView, UpdateCurrencies or
 * UpdateIndices on the UI thread. The stocks dictionary is shared by those threads and the UI, and
 * it is locked on the form whenever it is mutated or snapshotted. List rows hold only text and are
 * matched back to dictionary entries by the code in their first column. The constructor reads
 * settings and the portfolio from two XML files in the user's application data folder, and
 * OnClosed writes them back after setting isClosing, which stops the loops.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Windows.Forms;
using System.Threading;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Xml;
using System.Reflection;
using Monitor.Properties;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Net.Sockets;
using System.Text;

namespace Monitor
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Dialog filter for Open and Save As, so only XML portfolio files are listed.
        /// </summary>
        private const string fileFilter = "Portfolio Files (*.xml)|*.xml||";
        /// <summary>
        /// Message number Windows sends when a registered hot key is pressed; WndProc compares
        /// incoming messages against it to toggle the window.
        /// </summary>
        private const int WM_HOTKEY = 0x0312;
        /// <summary>
        /// The quote thread sets this to true at the start of each pass, and any failed batch or
        /// market fetch clears it; UpdateListView then colours the server button green or red.
        /// </summary>
        private bool isServerGood = true;
        private Font font = new Font("Tahoma", 9, FontStyle.Bold);
        /// <summary>
        /// Stripe colour for rows at even positions (0, 2, 4...) in the sorted list; the first row
        /// on screen gets this one.
        /// </summary>
        private Color oddColor = Color.FromArgb(250, 250, 255);
        /// <summary>
        /// Stripe colour for rows at odd positions.
        /// </summary>
        private Color evenColor = Color.FromArgb(230, 228, 250);
        /// <summary>
        /// Marker that precedes the field list in a single-quote response; PopulateStockData keeps
        /// only the text after its first occurrence.
        /// </summary>
        private readonly string[] beginDataSeparator = { "--_BeginData_\r\n" };
        /// <summary>
        /// Separates fields in server responses and in the pipe-joined strings stored in the config
        /// file.
        /// </summary>
        private readonly char[] fieldSeparator = { '|' };
        /// <summary>
        /// Raw HTTP request written straight to a TcpClient for the compressed path; {0} takes the
        /// stock code and {1} the Host header.
        /// </summary>
        private const string requestTemplate = "GET /rtQuote.dll?GetStockGeneral&c=1&Key={0} HTTP/1.1\r\nHost: {1}\r\n\r\n";
        /// <summary>
        /// Pause between quote passes. It is loaded from and saved to the global settings file and
        /// can be changed through Options.
        /// </summary>
        private int refreshRateInMilliseconds = 1000;

        /// <summary>
        /// Backing field for IsAutomaticCost. When true, total cost is the sum of per-stock costs;
        /// when false, it comes from the manual text box.
        /// </summary>
        private bool isAutomaticCost = true;

        /// <summary>
        /// Default hot key of K plus the platform modifier; LoadGlobalSettings replaces it with a
        /// saved value when one exists.
        /// </summary>
        private Keys hotKey = Keys.K | Utilities.WindowsModifierKey;
        /// <summary>
        /// GetCurrencies writes this on its worker thread, and UpdateCurrencies reads it on the UI
        /// thread.
        /// </summary>
        private CurrenciesData currenciesData = new CurrenciesData();
        /// <summary>
        /// GetIndices replaces this object on each cycle, and UpdateIndices reads whichever one is
        /// current.
        /// </summary>
        private Indices indices = new Indices();
        /// <summary>
        /// Set as the culture on the UI thread and on every worker thread, so server numbers with
        /// '.' decimals parse the same way under any regional setting, and the N formats use ','
        /// grouping.
        /// </summary>
        private CultureInfo cultureInfo = CultureInfo.InvariantCulture;

        /// <summary>
        /// Captures the decimal number before "MYR" on the converter page; for example, "3.4520
        /// MYR" yields "3.4520".
        /// </summary>
        private readonly Regex currencyRegex = new Regex(@"(\d+\.\d+)\s*MYR");
        /// <summary>
        /// With tdCloseTag and allTags, ProcessHtml uses this to flatten HTML tables into text:
        /// each row end becomes '~', each cell end becomes '|', and all other tags are removed.
        /// </summary>
        private readonly Regex trCloseTag = new Regex(@"\</[Tt][Rr][^>]*\>");
        private readonly Regex tdCloseTag = new Regex(@"\</[Tt][Dd][^>]*\>");
        private readonly Regex allTags = new Regex(@"\</?[^>]*\>");

        /// <summary>
        /// Looked up by name once. SetListViewSubItemText writes sub-item text through it,
        /// bypassing the public Text setter.
        /// </summary>
        private FieldInfo listViewSubItem_textFieldInfo = typeof(ListViewItem.ListViewSubItem).GetField("text", BindingFlags.NonPublic | BindingFlags.Instance);

        /// <summary>
        /// Portfolio file that is loaded automatically at startup and saved on close, independent
        /// of any file opened from the File menu.
        /// </summary>
        private string xmlConfigFile;
        /// <summary>
        /// Comparer shared with the list view. Its Column and Ascending values are stored in the
        /// config's SortedColumn attribute.
        /// </summary>
        private StocksSorter stocksSorter;
        /// <summary>
        /// Zero-based position in the server drop-down. UpdateUrls adds one and pads it to two
        /// digits for the host name, so index 4 becomes "05".
        /// </summary>
        private int serverIndex;
        /// <summary>
        /// Column count, taken after InitializeComponent. Every new row gets this many empty
        /// sub-items, so any column index used later already exists.
        /// </summary>
        private int nColumns;
        /// <summary>
        /// Latest market totals. The quote thread replaces this after each successful fetch, and
        /// UpdateListView reads it.
        /// </summary>
        private MarketData marketData;
        private string getStockGeneralUrl;
        private string getStockGeneralCompressedUrl;
        private string getStockInfoSortByCodeUrl;
        /// <summary>
        /// Set only in OnClosed. Each worker loop and each UI update method checks it so that work
        /// stops once the form closes.
        /// </summary>
        private bool isClosing;
        /// <summary>
        /// Keyed by stock code. The quote thread mutates existing entries in place, while the UI
        /// adds and removes keys.
        /// </summary>
        private Dictionary<string, StockData> stocks;
        /// <summary>
        /// Caption captured in the constructor before any file name is appended; UpdateTitle builds
        /// every later caption from it.
        /// </summary>
        private readonly string title;
        /// <summary>
        /// Portfolio path chosen through the File menu. It stays null while only the auto-loaded
        /// config is in use, and then the title shows no file name.
        /// </summary>
        private string currentFile;
        /// <summary>
        /// Unsaved-changes flag, shown in the caption as a trailing '*'.
        /// </summary>
        private bool isDirty;
        private bool useHotKey;
        private string serverName;
        /// <summary>
        /// Ordered from third buy through best buy and best sell to third sell, matching the order
        /// of StockData.QueuePrices and QueueQuantities.
        /// </summary>
        private Label[] queuePriceLabels;
        /// <summary>
        /// Same order as queuePriceLabels, so both arrays share index i.
        /// </summary>
        private Label[] queueQuantityLabels;
        private string globalConfigFile;
        /// <summary>
        /// Index source chosen in the constructor; GetIndices calls it once per cycle.
        /// </summary>
        private IndicesFetcher indicesFetcher;
        private bool useCompressed;
        /// <summary>
        /// UpdateIndices flips this on every call, so the index labels alternate between absolute
        /// change and percentage change.
        /// </summary>
        private bool isShowingPercentage;

        /// <summary>
        /// Signature shared by the index fetchers, so the source can be swapped by changing one
        /// assignment.
        /// </summary>
        private delegate Indices IndicesFetcher();

        public MainForm()
        {
            // Must run first because every statement below touches designer controls.
            InitializeComponent();

            // Only the UI thread is affected here; each worker thread sets the same culture on
            // entry.
            Thread.CurrentThread.CurrentCulture = cultureInfo;

            Icon = Resources.StocksMonitorIcon;

            uxProgramInfo.Text = string.Format("KLSE Real-Time Monitor Version {0}      Build {1}",
                    "0.03.4",
                    "20070322");

            // Captured before LoadFile or UpdateTitle can append a file name to the caption.
            this.title = this.Text;

            // Adds eleven entries, "Server 1" to "Server 11"; the drop-down handler parses the
            // number back out of this text.
            for (int i = 1; i <= 11; i++)
            {
                this.uxServers.DropDownItems.Add(string.Format("Server {0}", i));
            }

            Random random = new Random();
            // Random.Next(11) returns 0 to 10, so each run starts on one of the eleven servers.
            this.serverIndex = random.Next(11);
            this.uxServers.Text = "   " + this.uxServers.DropDownItems[this.serverIndex].Text;
            ToolStripMenuItem menuItem = (ToolStripMenuItem)this.uxServers.DropDownItems[this.serverIndex];
            menuItem.Checked = true;

            this.stocks = new Dictionary<string, StockData>();
            // The sorter holds the same dictionary instance, so it sees stocks added or removed
            // later.
            this.stocksSorter = new StocksSorter(this.stocks);
            this.uxStocks.ListViewItemSorter = this.stocksSorter;

            SortArrowsHelper.ShowSortArrow(this.uxStocks, 0, true);

            // Read before any row is created, because both add methods size new rows from it.
            this.nColumns = uxStocks.Columns.Count;

            this.uxStocks.Font = new Font("Tahoma", 9);

            // Builds the request URLs from the randomly chosen server before anything is fetched.
            UpdateUrls();
            // Applies default widths and order; LoadFile may then override them with saved values.
            ResetColumns();

            // The backing field already starts true, so this setter returns without change; the
            // designer has already shown the automatic-cost box and hidden the manual one.
            IsAutomaticCost = true;

            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "KLSEMonitor");
            // The folder must exist so that OnClosed can save both config files into it on the
            // first run.
            if (!Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }

            this.xmlConfigFile = Path.Combine(folder, "config.xml");
            this.globalConfigFile = Path.Combine(folder, "global.xml");

            // Loaded before the portfolio. If the window handle does not exist yet, the hot key
            // read here is registered later by OnHandleCreated.
            LoadGlobalSettings(this.globalConfigFile);
            LoadFile(this.xmlConfigFile);

            using (Graphics graphics = this.CreateGraphics()) // Widen controls if Windows DPI setting is at 120 (used when font size set at large 120 DPI)
            {
                // At 120 DPI the bold numbers in these two labels need extra room, so they are
                // widened by fixed amounts.
                if (graphics.DpiX == 120f)
                {
                    this.uxKLCI.Width += 10;
                    this.uxKLSEValue.Width += 20;
                }
            }

            // Applies the sort column and direction restored by LoadFile, and stripes the loaded
            // rows.
            SortListView();

            queuePriceLabels = new Label[] { uxBuy3, uxBuy2, uxBuy1, uxSell1, uxSell2, uxSell3 };
            queueQuantityLabels = new Label[] { uxBuy3Quantity, uxBuy2Quantity, uxBuy1Quantity, uxSell1Quantity, uxSell2Quantity, uxSell3Quantity };

            // Each GetIndices cycle goes through this delegate.
            indicesFetcher = new IndicesFetcher(FetchBloombergIndices);
        }

        /// <summary>
        /// Fetches a quote synchronously on the UI thread before adding a typed code, so the
        /// dictionary key is the code as the server returns it, trimmed. The first check uses the
        /// raw typed text. The second check, under the lock, uses the returned code, because the
        /// typed text may differ from it and the quote thread may have changed the dictionary
        /// meanwhile. Any network or parse failure is caught and ignored, and the code is simply
        /// not added.
        /// </summary>
        private void AddStock(string stock)
        {
            if (!this.stocks.ContainsKey(stock))
            {
                try
                {
                    StockData stockData = GetStockData(stock);

                    bool isAdded = false;

                    lock (this)
                    {
                        if (!this.stocks.ContainsKey(stockData.Code))
                        {
                            this.stocks.Add(stockData.Code, stockData);

                            isAdded = true;
                        }
                    }

                    if (isAdded)
                    {
                        // One empty string per column, so that SubItems[0] through
                        // SubItems[nColumns-1] all exist for UpdateListView.
                        ListViewItem listViewItem = new ListViewItem(new string[this.nColumns]);
                        listViewItem.Font = this.font;
                        // Needed so that per-cell colours set by SetSubItemColor take effect
                        // instead of the row's style.
                        listViewItem.UseItemStyleForSubItems = false;

                        listViewItem.SubItems[0].Text = stockData.Code;

                        foreach (ListViewItem.ListViewSubItem subItem in listViewItem.SubItems)
                        {
                            subItem.Font = this.font;
                        }

                        // The name column (1) is blue; UpdateListView fills in the name on its
                        // next pass.
                        listViewItem.SubItems[1].ForeColor = Color.Blue;

                        this.uxStocks.Items.Add(listViewItem);

                        // The portfolio now differs from what was loaded, so the title gains '*'.
                        UpdateTitle(true);
                    }
                }
                catch
                {
                }
            }
        }

        private void AddStockWithNoFetchingData(string stock)
        {
            AddStockWithNoFetchingData(stock, 0);
        }

        private void AddStockWithNoFetchingData(string stock, int units)
        {
            AddStockWithNoFetchingData(stock, units, 0);
        }

        /// <summary>
        /// Adds a placeholder entry with only code, units and unit cost; the quote thread fills in
        /// prices on its next pass. The title is not marked dirty, because loading a file and the
        /// bulk add both go through here. A code already present is skipped by the first check.
        /// </summary>
        private void AddStockWithNoFetchingData(string stock, int units, double unitCost)
        {
            if (!this.stocks.ContainsKey(stock))
            {
                try
                {
                    StockData stockData;
                    lock (this)
                    {
                        // Created and inserted inside the lock, so the quote thread's key snapshot
                        // never sees a half-made entry.
                        stockData = new StockData();
                        stockData.Units = units;
                        stockData.Code = stock;
                        stockData.UnitCost = unitCost;
                        this.stocks.Add(stock, stockData);
                    }

                    ListViewItem listViewItem = new ListViewItem(new string[this.nColumns]);
                    listViewItem.Font = this.font;
                    listViewItem.UseItemStyleForSubItems = false;

                    listViewItem.SubItems[0].Text = stock;

                    foreach (ListViewItem.ListViewSubItem subItem in listViewItem.SubItems)
                    {
                        subItem.Font = this.font;
                    }

                    listViewItem.SubItems[1].ForeColor = Color.Blue;

                    this.uxStocks.Items.Add(listViewItem);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Pages through the server's full code list 80 at a time, requesting From=index
        /// To=index+80, and then adds each code as a placeholder. Paging stops when a page adds no
        /// new codes. For example, if the page from 160 comes back empty or only repeats known
        /// codes, the count is unchanged and the loop ends. Codes are dictionary keys, so a row
        /// repeated where two pages meet is stored once.
        /// </summary>
        private void AddAllStocksWithNoFetchingData()
        {
            int index = 0;

            Dictionary<string, string> codesAndStocks = new Dictionary<string, string>();

            while (true)
            {
                string getStockSortByCodeUrl = string.Format("http://{0}/rtQuote.dll?GetStockSortByCode&From={1}&To={2}&SortDesc=0", this.serverName, index, index + 80);

                WebRequest request = WebRequest.Create(getStockSortByCodeUrl);
                WebResponse response;

                // An unreachable server ends the paging, and the codes read so far are added.
                try
                {
                    response = request.GetResponse();
                }
                catch (WebException)
                {
                    break;
                }

                using (StreamReader stream = new StreamReader(response.GetResponseStream()))
                {
                    string line;

                    int oldCount = codesAndStocks.Count;

                    while ((line = stream.ReadLine()) != null)
                    {
                        // A line is used only if it has at least three fields, with the code first
                        // and the name second; shorter lines such as headers are skipped.
                        string[] items = line.Split('|');

                        if (items.Length >= 3)
                        {
                            codesAndStocks[items[0].Trim()] = items[1].Trim();
                        }
                    }

                    // No growth means the server ran past its list, so paging ends.
                    if (codesAndStocks.Count <= oldCount)
                        break;

                    index += 80;
                }
            }

            // Codes go in through the no-fetch path, so this method makes no per-stock quote
            // requests; prices arrive on the next quote pass.
            foreach (string code in codesAndStocks.Keys)
            {
                AddStockWithNoFetchingData(code);
            }
        }

        /// <summary>
        /// Empties both the list and the dictionary. LoadFile calls this before adding a file's
        /// stocks so the two stay in step.
        /// </summary>
        private void ClearAllStocks()
        {
            this.uxStocks.Items.Clear();
            lock (this)
            {
                this.stocks.Clear();
            }
        }

        /// <summary>
        /// Deletes the selected rows and their dictionary entries, taking codes from each row's
        /// first column. BeginUpdate and EndUpdate batch the repaint. The title is marked dirty
        /// only if at least one row was selected.
        /// </summary>
        private void RemoveStocks()
        {
            this.uxStocks.BeginUpdate();

            List<string> stocksToRemove = new List<string>();

            foreach (ListViewItem listViewItem in this.uxStocks.SelectedItems)
            {
                stocksToRemove.Add(listViewItem.Text);

                this.uxStocks.Items.Remove(listViewItem);
            }

            lock (this)
            {
                foreach (string stockToRemove in stocksToRemove)
                {
                    this.stocks.Remove(stockToRemove);
                }
            }

            if (stocksToRemove.Count > 0)
            {
                UpdateTitle(true);
            }

            this.uxStocks.EndUpdate();
        }

        /// <summary>
        /// Rebuilds every server URL from serverIndex; for example, index 0 gives "01" in the host
        /// name. GetQuotes calls this at the start of each pass, so a server picked from the
        /// drop-down takes effect on the next pass. The batch URL takes a pipe-joined code list and
        /// asks for rows 0 to 79, matching the 80-code batches in GetQuotes.
        /// </summary>
        private void UpdateUrls()
        {
            this.serverName = string.Format("n2ntbfd{0:00}.itradecimb.com", this.serverIndex + 1);
            this.getStockGeneralUrl = "http://" + this.serverName + "/rtQuote.dll?GetStockGeneral&Key=";
            this.getStockGeneralCompressedUrl = "http://" + this.serverName + "/rtQuote.dll?GetStockGeneral&c&1=Key=";
            this.getStockInfoSortByCodeUrl = "http://" + this.serverName + "/rtQuote.dll?GetStockInfoSortByCode&StockList={0}&From=0&To=79";
        }

        private void PopulateStockData(StockData stockData)
        {
            PopulateStockData(stockData.Code, stockData);
        }

        /// <summary>
        /// Reads a 12-byte header from the stream. Bytes 0–4 are the uncompressed size and bytes
        /// 5–9 the compressed size, both as decimal text; for example, "01234" and "00567" give
        /// 1234 and 567. The rest of the stream is then inflated into a buffer of the uncompressed
        /// size.
        /// </summary>
        private string DecompressData(Stream stream)
        {
            byte[] sizeBuffer = new byte[12];
            stream.Read(sizeBuffer, 0, 12);
            int uncompressedSize = Int32.Parse(Encoding.UTF8.GetString(sizeBuffer, 0, 5));
            int compressedSize = Int32.Parse(Encoding.UTF8.GetString(sizeBuffer, 5, 5));

            using (DeflateStream decompressionStream = new DeflateStream(
                stream, CompressionMode.Decompress))
            {
                byte[] dataBuffer = new byte[uncompressedSize];

                decompressionStream.Read(dataBuffer, 0, uncompressedSize);

                return Encoding.UTF8.GetString(dataBuffer);
            }
        }

        /// <summary>
        /// Same layout as the stream overload, except the deflate data starts at offset 10 of the
        /// array and is exactly compressedSize bytes long.
        /// </summary>
        private string DecompressData(byte[] data)
        {
            int uncompressedSize = Int32.Parse(System.Text.Encoding.UTF8.GetString(data, 0, 5));
            int compressedSize = Int32.Parse(System.Text.Encoding.UTF8.GetString(data, 5, 5));

            Stream stream = new MemoryStream(data, 10, compressedSize);

            using (DeflateStream decompressionStream = new DeflateStream(stream, CompressionMode.Decompress))
            {
                byte[] dataBuffer = new byte[uncompressedSize];

                decompressionStream.Read(dataBuffer, 0, uncompressedSize);

                return System.Text.Encoding.UTF8.GetString(dataBuffer);
            }
        }

        /// <summary>
        /// Fetches one quote either over a raw TCP request with a compressed body or through
        /// WebClient, and fills stockData from the '|' fields that follow the begin marker. A
        /// response without the marker throws IndexOutOfRangeException at the [1], and AddStock
        /// swallows it. Change is Last minus Ref: with Last 1.25 and Ref 1.20, Change is 0.05 and
        /// ChangePercent is 0.05 × 100 / 1.20 ≈ 4.167.
        /// </summary>
        private void PopulateStockData(string stock, StockData stockData)
        {
            string data;

            if (useCompressed)
            {
                TcpClient tcp = new TcpClient();

                tcp.Connect(this.serverName, 80);

                using (NetworkStream stream = tcp.GetStream())
                {
                    Byte[] req = Encoding.ASCII.GetBytes(string.Format(requestTemplate, stock, this.serverName));

                    stream.Write(req, 0, req.Length);

                    data = DecompressData(stream);
                }

                tcp.Close();
            }
            else
            {
                using (WebClient webClient = new WebClient())
                {
                    data = webClient.DownloadString(this.getStockGeneralUrl + stock);
                }
            }

            // Split on the marker, keep the second piece, then split that piece into fields; the
            // field positions used below apply only to this single-quote response.
            string[] items = data.Split(beginDataSeparator, StringSplitOptions.None)[1].Split(fieldSeparator);

            stockData.Code = items[0].Trim();
            stockData.Name = items[1].Trim();
            stockData.Ref = Double.Parse(items[11]);
            stockData.BuyQueue = Int32.Parse(items[21]);
            stockData.Buy = Double.Parse(items[20]);
            stockData.Sell = Double.Parse(items[22]);
            stockData.SellQueue = Int32.Parse(items[23]);
            stockData.Last = Double.Parse(items[12]);
            stockData.Change = stockData.Last - stockData.Ref;
            stockData.ChangePercent = stockData.Change * 100 / stockData.Ref;
            stockData.LastVolume = Int32.Parse(items[19]);
            stockData.Volume = Int32.Parse(items[16]);
            stockData.High = Double.Parse(items[13]);
            stockData.Low = Double.Parse(items[14]);
        }

        /// <summary>
        /// Wraps PopulateStockData for callers that need a new object, which AddStock then inserts.
        /// </summary>
        private StockData GetStockData(string stock)
        {
            StockData stockData = new StockData();

            PopulateStockData(stock, stockData);

            return stockData;
        }

        /// <summary>
        /// Reads board-wide totals from the single-quote URL for code "0001". The response splits
        /// into at most 20 fields, so anything past field 19 stays joined in the last one. Field 0
        /// starts with a begin marker that is removed before the up count is parsed. Any network or
        /// parse failure propagates to GetQuotes.
        /// </summary>
        private MarketData GetMarketData()
        {
            MarketData marketData = new MarketData();

            using (WebClient webClient = new WebClient())
            {
                string data = webClient.DownloadString(this.getStockGeneralUrl + "0001");
                string[] items = data.Split(fieldSeparator, 20);

                marketData.KLCI = Double.Parse(items[4]);
                marketData.KLCIChange = Double.Parse(items[5]);
                marketData.SecondBoardIndex = Double.Parse(items[8]);
                marketData.SecondBoardIndexChange = Double.Parse(items[9]);
                marketData.Volume = Int64.Parse(items[10]);
                marketData.Value = Double.Parse(items[11]);
                marketData.Time = items[12];
                marketData.Up = Int32.Parse(items[0].Replace("--_BeginMS_", ""));
                marketData.Down = Int32.Parse(items[1]);
                marketData.Unchanged = Int32.Parse(items[2]);
            }

            return marketData;
        }

        /// <summary>
        /// The setter acts only on a real change. It keeps the two menu items mutually exclusive
        /// and shows exactly one of the two cost boxes: the read-only automatic total or the
        /// editable manual value.
        /// </summary>
        private bool IsAutomaticCost
        {
            get
            {
                return this.isAutomaticCost;
            }

            set
            {
                if (this.isAutomaticCost != value)
                {
                    this.isAutomaticCost = value;
                    this.uxAutomaticCost.Checked = this.isAutomaticCost;
                    this.uxManualCost.Checked = !this.isAutomaticCost;

                    if (this.isAutomaticCost)
                    {
                        this.uxCost.Visible = false;
                        this.uxAutomaticCostTextBox.Visible = true;
                    }
                    else
                    {
                        this.uxCost.Visible = true;
                        this.uxAutomaticCostTextBox.Visible = false;
                    }
                }
            }
        }

        /// <summary>
        /// Refreshes up to count codes, starting at startIndex, in one request. The codes are
        /// joined with a trailing '|', so {"A","B"} becomes "A|B|". Lines are skipped up to the
        /// begin marker; if there is no marker, nothing is updated. Each line before the end marker
        /// updates the entry for its code. A code no longer in the dictionary throws
        /// KeyNotFoundException, which ends this batch.
        /// </summary>
        private void UpdateStocks(string[] stocks, int startIndex, int count)
        {
            string quotedStocks = string.Join("|", stocks, startIndex, count) + "|";

            WebRequest request = WebRequest.Create(string.Format(this.getStockInfoSortByCodeUrl, quotedStocks));
            WebResponse response = request.GetResponse();

            using (StreamReader stream = new StreamReader(response.GetResponseStream()))
            {
                // The empty-bodied loop below consumes every line up to and including
                // "--_BeginData_", leaving line null if the marker never arrives.
                string line;

                while ((line = stream.ReadLine()) != null && line != "--_BeginData_") ;

                if (line != null)
                {
                    while ((line = stream.ReadLine()) != null && line != "--_EndData_")
                    {
                        string[] items = line.Split(fieldSeparator);

                        string code = items[0].Trim();

                        StockData stockData;
                        // The lock covers only the dictionary lookup. The entry's fields are
                        // written afterwards without it, while the UI thread may be reading them.
                        lock (this)
                        {
                            stockData = this.stocks[code];
                        }
                        stockData.Code = code;
                        stockData.Name = items[1].Trim();
                        stockData.Ref = Double.Parse(items[4]);
                        stockData.BuyQueue = Int32.Parse(items[14]);
                        stockData.Buy = Double.Parse(items[13]);
                        stockData.Sell = Double.Parse(items[15]);
                        stockData.SellQueue = Int32.Parse(items[16]);
                        stockData.Last = Double.Parse(items[5]);
                        stockData.Change = stockData.Last - stockData.Ref;
                        stockData.ChangePercent = stockData.Change * 100 / stockData.Ref;
                        stockData.LastVolume = Int32.Parse(items[12]);
                        stockData.Volume = Int32.Parse(items[9]);
                        stockData.High = Double.Parse(items[6]);
                        stockData.Low = Double.Parse(items[7]);
                        // Ordered third buy, second buy, best buy, best sell, second sell, third
                        // sell. Fields 13 and 15 also supply Buy and Sell, so the inner two prices
                        // always equal the best bid and best offer.
                        stockData.QueuePrices = new double[] { Double.Parse(items[21]), Double.Parse(items[17]), Double.Parse(items[13]), Double.Parse(items[15]), Double.Parse(items[19]), Double.Parse(items[23]) };
                        // Quantities in the same order; fields 14 and 16 are the same values as
                        // BuyQueue and SellQueue.
                        stockData.QueueQuantities = new int[] { Int32.Parse(items[22]), Int32.Parse(items[18]), Int32.Parse(items[14]), Int32.Parse(items[16]), Int32.Parse(items[20]), Int32.Parse(items[24]) };
                    }
                }
            }

            // The reader's using block disposes the stream, and closing the response also releases
            // its connection.
            response.Close();
        }

        /// <summary>
        /// Worker loop that refreshes every stock in batches of 80, then the market totals, then
        /// asks the UI thread to redraw. It sleeps refreshRateInMilliseconds between passes. It
        /// exits once isClosing is set, checking before each batch and before the redraw.
        /// </summary>
        private void GetQuotes(object o)
        {
            Thread.CurrentThread.CurrentCulture = cultureInfo;

            while (!this.isClosing)
            {
                UpdateUrls();

                string[] stockCodes;

                // Keys are copied under the lock, so network calls run without holding it and the
                // UI can add or remove stocks meanwhile.
                lock (this)
                {
                    stockCodes = new string[this.stocks.Keys.Count];
                    this.stocks.Keys.CopyTo(stockCodes, 0);
                }

                this.isServerGood = true;

                // Batches: with 170 codes, the loop sends 80 from 0, 80 from 80, and 10 from 160.
                for (int i = 0; i < stockCodes.Length; i += 80)
                {
                    int count = stockCodes.Length - i;
                    if (count > 80) count = 80;

                    // Break out of loop immediately if isClosing is true
                    if (this.isClosing) break;

                    try
                    {
                        UpdateStocks(stockCodes, i, count);
                    }
                    catch (KeyNotFoundException)
                    {
                    }
                    catch
                    {
                        // Any other failure, such as network or parse errors, turns the server
                        // indicator red for this pass.
                        this.isServerGood = false;
                    }
                }

                try
                {
                    this.marketData = GetMarketData();
                }
                catch
                {
                    this.isServerGood = false;
                }

                if (!this.isClosing)
                {
                    try
                    {
                        // Invoke blocks until the UI thread has redrawn, so stock data is not
                        // fetched again mid-paint. If the form is already gone, the exception is
                        // ignored.
                        this.Invoke(new MethodInvoker(this.UpdateListView));
                    }
                    catch
                    {
                    }
                }

                // Read on each pass, so a rate changed in Options applies from the next sleep.
                Thread.Sleep(this.refreshRateInMilliseconds);
            }
        }

        /// <summary>
        /// Worker loop that fetches USD and JPY rates against MYR about every ten seconds. It
        /// stores the matched number text and has UpdateCurrencies show it. A page without a match
        /// leaves the previous text in place. Any failure abandons the rest of that cycle, and the
        /// loop starts again.
        /// </summary>
        private void GetCurrencies(object o)
        {
            Thread.CurrentThread.CurrentCulture = cultureInfo;

            while (!this.isClosing)
            {
                try
                {
                    using (WebClient webClient = new WebClient())
                    {
                        if (!this.isClosing)
                        {
                            string data = webClient.DownloadString("http://www.xe.com/ucc/convert.cgi?template=crm1&Amount=1.00&From=USD&To=MYR");
                            Match match = this.currencyRegex.Match(data);
                            if (match.Success)
                            {
                                this.currenciesData.UsdToMyr = match.Groups[1].Value;
                            }
                        }

                        if (!this.isClosing)
                        {
                            string data = webClient.DownloadString("http://www.xe.com/ucc/convert.cgi?template=crm1&Amount=1.00&From=JPY&To=MYR");
                            Match match = this.currencyRegex.Match(data);
                            if (match.Success)
                            {
                                this.currenciesData.JpyToMyr = match.Groups[1].Value;
                            }
                        }
                    }

                    if (!this.isClosing)
                    {
                        try
                        {
                            this.Invoke(new MethodInvoker(this.UpdateCurrencies));
                        }
                        catch
                        {
                        }
                    }

                    Thread.Sleep(10000);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Reads three cells from startIndex onward: index level, change, and percent change with
        /// '%' removed, so "1.25%" becomes 1.25. Unparseable cells throw to the caller, which ends
        /// that fetch.
        /// </summary>
        private IndexData GetIndexData(string[] cells, int startIndex)
        {
            return new IndexData()
            {
                Index = Double.Parse(cells[startIndex].Trim()),
                Change = Double.Parse(cells[startIndex + 1].Trim()),
                ChangePercent = Double.Parse(cells[startIndex + 2].Trim().Replace("%", ""))
            };
        }

        /// <summary>
        /// Turns table HTML into delimited text. For example,
        /// "&lt;tr&gt;&lt;td&gt;A&lt;/td&gt;&lt;td&gt;1&lt;/td&gt;&lt;/tr&gt;" becomes "A|1|~". Row
        /// ends are replaced before cell ends, so every row ends in '~' and every cell in '|'.
        /// </summary>
        private string ProcessHtml(string html)
        {
            html = this.trCloseTag.Replace(html, "~");
            html = this.tdCloseTag.Replace(html, "|");
            html = this.allTags.Replace(html, "");

            return html;
        }

        /// <summary>
        /// Downloads two index pages. Each page is flattened into rows and cells, and any row with
        /// at least four cells is matched by its upper-cased first cell; the next three cells give
        /// level, change and percent. Indices not found on the page stay as a new Indices object
        /// leaves them. Any download or parse error propagates to GetIndices.
        /// </summary>
        private Indices FetchBloombergIndices()
        {
            using (WebClient webClient = new WebClient())
            {
                Indices indices = new Indices();

                string data = webClient.DownloadString("http://www.bloomberg.com/markets/stocks/wei_region3.html");

                data = ProcessHtml(data);

                foreach (string lineItem in data.Split('~'))
                {
                    string[] items = lineItem.Split('|');

                    if (items.Length >= 4)
                    {
                        // Upper-casing makes the label match ignore case, so the case labels below
                        // are written in upper case.
                        string indexName = items[0].Trim().ToUpper();

                        switch (indexName)
                        {
                            case "SHANGHAI SE COMPOSITE IX":
                                indices.ShangHaiComposite = GetIndexData(items, 1);
                                break;

                            case "HANG SENG INDEX":
                                indices.HangSeng = GetIndexData(items, 1);
                                break;

                            case "NIKKEI 225":
                                indices.Nikkei225 = GetIndexData(items, 1);
                                break;

                            case "STRAITS TIMES INDEX":
                                indices.StraitsTimes = GetIndexData(items, 1);
                                break;
                        }
                    }
                }

                // The second page supplies the remaining indices through the same cell layout.
                data = webClient.DownloadString("http://www.bloomberg.com/markets/stocks/wei.html");

                data = ProcessHtml(data);

                foreach (string lineItem in data.Split('~'))
                {
                    string[] items = lineItem.Split('|');

                    if (items.Length >= 4)
                    {
                        string indexName = items[0].Trim().ToUpper();

                        switch (indexName)
                        {
                            case "DOW JONES INDUS. AVG":
                                indices.DowJones = GetIndexData(items, 1);
                                break;

                            case "NASDAQ COMPOSITE INDEX":
                                indices.Nasdaq = GetIndexData(items, 1);
                                break;

                            // The "&amp;" entity survives tag stripping and is then upper-cased,
                            // so the label is matched in that form.
                            case "S&AMP;P 500 INDEX":
                                indices.SP500 = GetIndexData(items, 1);
                                break;
                        }
                    }
                }

                return indices;
            }
        }

        private Indices FetchYahooIndices()
        {
            using (WebClient webClient = new WebClient())
            {
                Indices indices = new Indices();

                string data = webClient.DownloadString("http://quote.yahoo.com/m2?u");
                int asiaStart = data.IndexOf("Asia");
                int asiaEnd = data.IndexOf("Europe", asiaStart);

                data = ProcessHtml(data.Substring(asiaStart, asiaEnd - asiaStart));

                foreach (string lineItem in data.Split('~'))
                {
                    string[] items = lineItem.Split('|');

                    if (items.Length >= 7)
                    {
                        string indexName = items[2].Trim().ToUpper();

                        switch (indexName)
                        {
                            case "000001.SS":
                                indices.ShangHaiComposite = GetIndexData(items, 4);
                                break;

                            case "^HSI":
                                indices.HangSeng = GetIndexData(items, 4);
                                break;

                            case "^N225":
                                indices.Nikkei225 = GetIndexData(items, 4);
                                break;

                            case "^STI":
                                indices.StraitsTimes = GetIndexData(items, 4);
                                break;
                        }
                    }
                }

                data = webClient.DownloadString("http://quote.yahoo.com/m1?u");

                data = ProcessHtml(data);

                foreach (string lineItem in data.Split('~'))
                {
                    string[] items = lineItem.Split('|');

                    if (items.Length >= 7)
                    {
                        string indexName = items[1].Trim().ToUpper();

                        switch (indexName)
                        {
                            case "^DJI":
                                indices.DowJones = GetIndexData(items, 3);
                                break;

                            case "^IXIC":
                                indices.Nasdaq = GetIndexData(items, 3);
                                break;

                            case "^GSPC":
                                indices.SP500 = GetIndexData(items, 3);
                                break;
                        }
                    }
                }

                return indices;
            }
        }

        /// <summary>
        /// Worker loop: it fetches indices, then runs UpdateIndices three times five seconds apart,
        /// then sleeps one more second. Each UpdateIndices call flips between change and percent
        /// display, so one fetch is shown as change, percent, change, and the next cycle starts in
        /// percent mode. A failure ends that cycle, and the next one starts at once.
        /// </summary>
        private void GetIndices(object o)
        {
            Thread.CurrentThread.CurrentCulture = cultureInfo;

            while (!this.isClosing)
            {
                try
                {
                    if (!this.isClosing)
                    {
                        // Swaps in the whole new object; the UI keeps reading the previous one
                        // until this assignment.
                        this.indices = indicesFetcher();
                    }

                    if (!this.isClosing)
                    {
                        try
                        {
                            for (int i = 0; i < 2; i++)
                            {
                                this.Invoke(new MethodInvoker(this.UpdateIndices));
                                Thread.Sleep(5000);
                            }

                            this.Invoke(new MethodInvoker(this.UpdateIndices));
                        }
                        catch
                        {
                        }
                    }

                    Thread.Sleep(1000);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Sorts with stocksSorter and then re-stripes by position in the new order. UpdateListView
        /// calls this on every pass, because sorting by a price column can reorder rows whenever
        /// prices move.
        /// </summary>
        private void SortListView()
        {
            this.uxStocks.Sort();

            int i = 0;
            foreach (ListViewItem lvi in this.uxStocks.Items)
            {
                if (i % 2 == 0)
                {
                    foreach (ListViewItem.ListViewSubItem subitem in lvi.SubItems)
                    {
                        subitem.BackColor = this.oddColor;
                    }
                }
                else
                {
                    foreach (ListViewItem.ListViewSubItem subitem in lvi.SubItems)
                    {
                        subitem.BackColor = this.evenColor;
                    }
                }

                i++;
            }
        }

        /// <summary>
        /// Workaround to Windows Forms ListView's flickering caused by the original implementation of ListViewSubItem.Text's setter
        /// </summary>
        private void SetListViewSubItemText(ListViewItem.ListViewSubItem lvsi, string text)
        {
            // Skipping equal text leaves unchanged cells alone and lets callers tell a change
            // apart by comparing against the text read beforehand.
            if (lvsi.Text != text)
            {
                listViewSubItem_textFieldInfo.SetValue(lvsi, text);
            }
        }

        /// <summary>
        /// Fills the six queue price and quantity labels from the first selected row's stock. Each
        /// price is coloured against Ref: with Ref 1.00, a price of 1.02 is green, 0.98 red, and
        /// 1.00 black. Placeholder entries have no queue arrays until their first batch update, so
        /// the labels keep whatever they showed before.
        /// </summary>
        private void UpdateBuySellQueues()
        {
            if (isClosing) return;

            ListView.SelectedListViewItemCollection selectedItems = this.uxStocks.SelectedItems;

            if (selectedItems != null)
            {
                if (selectedItems.Count >= 1)
                {
                    string code = selectedItems[0].Text;

                    if (this.stocks.ContainsKey(code))
                    {
                        StockData stockData = this.stocks[code];

                        if (stockData.QueuePrices == null || stockData.QueueQuantities == null)
                            return;

                        this.uxBuySellQueuesTable.SuspendLayout();

                        for (int i = 0; i < queuePriceLabels.Length; i++)
                        {
                            double price = stockData.QueuePrices[i];
                            Label label = queuePriceLabels[i];
                            label.Text = stockData.QueuePrices[i].ToString("0.000");

                            if (price > stockData.Ref)
                            {
                                label.ForeColor = Color.Green;
                            }
                            else
                            {
                                if (price < stockData.Ref)
                                {
                                    label.ForeColor = Color.FromArgb(231, 12, 6);
                                }
                                else
                                {
                                    label.ForeColor = Color.Black;
                                }
                            }

                            this.queueQuantityLabels[i].Text = stockData.QueueQuantities[i].ToString();
                        }

                        this.uxBuySellQueuesTable.ResumeLayout();
                    }
                }
            }
        }

        /// <summary>
        /// Redraws every row from its dictionary entry, sums portfolio value and cost, and updates
        /// the totals, market bar and server indicator. It runs on the UI thread through Invoke
        /// after each quote pass. Sub-item indices follow the designer's column order: 2 Ref, 3
        /// B-Q, 4 Buy, 5 Sell, 6 S-Q, 7 Last, 8 Chg, 9 Chg%, 10 L-V, 11 Vol, 12 High, 13 Low, 14
        /// Unit Cost, 15 Units, 16 Cost, 17 Value, 18 Profit and 19 Profit%.
        /// </summary>
        private void UpdateListView()
        {
            if (this.isClosing) return;

            // Sorting comes first, so the stripe parity computed below matches the rows' new
            // positions.
            SortListView();

            double portfolioValue = 0;
            double portfolioCost = 0;
            int count = 0;
            bool isOddColor;

            foreach (ListViewItem lvi in this.uxStocks.Items)
            {
                string code = lvi.Text;

                if (this.stocks.ContainsKey(code))
                {
                    // The position counter advances even for rows with no entry, keeping stripes
                    // aligned with what SortListView painted.
                    isOddColor = count % 2 == 0;
                    StockData stockData = this.stocks[code];

                    SetListViewSubItemText(lvi.SubItems[2], stockData.Ref.ToString("0.000"));

                    // The old text is read before writing, so SetSubItemColor can flash cells
                    // whose value changed since the last pass.
                    string oldText = lvi.SubItems[3].Text;
                    SetListViewSubItemText(lvi.SubItems[3], stockData.BuyQueue.ToString());
                    SetSubItemColor(lvi.SubItems[3], oldText, isOddColor);

                    oldText = lvi.SubItems[4].Text;
                    // A zero price means no bid yet, shown as "-"; SetSubItemColor then only
                    // resets the foreground.
                    if (stockData.Buy > 0)
                    {
                        SetListViewSubItemText(lvi.SubItems[4], stockData.Buy.ToString("0.000"));
                    }
                    else
                    {
                        SetListViewSubItemText(lvi.SubItems[4], "-");
                    }
                    SetSubItemColor(lvi.SubItems[4], oldText, stockData.Buy, stockData.Ref, isOddColor);

                    oldText = lvi.SubItems[5].Text;
                    if (stockData.Sell > 0)
                    {
                        SetListViewSubItemText(lvi.SubItems[5], stockData.Sell.ToString("0.000"));
                    }
                    else
                    {
                        SetListViewSubItemText(lvi.SubItems[5], "-");
                    }
                    SetSubItemColor(lvi.SubItems[5], oldText, stockData.Sell, stockData.Ref, isOddColor);

                    oldText = lvi.SubItems[6].Text;
                    SetListViewSubItemText(lvi.SubItems[6], stockData.SellQueue.ToString());
                    SetSubItemColor(lvi.SubItems[6], oldText, isOddColor);

                    oldText = lvi.SubItems[7].Text;
                    // Trade side of the last trade: 3 at or above the offer, 1 at or below the
                    // bid, 2 in between or with no trade. With Buy 1.00, Sell 1.01 and Last 1.01,
                    // status is 3.
                    double status;
                    if (stockData.Last > 0)
                    {
                        SetListViewSubItemText(lvi.SubItems[7], stockData.Last.ToString("0.000"));
                        // The section format adds a sign: 0.05 gives "+0.050", -0.05 gives
                        // "-0.050", and 0 gives "0.000".
                        SetListViewSubItemText(lvi.SubItems[8], stockData.Change.ToString("+0.000;-0.000;0.000"));
                        SetListViewSubItemText(lvi.SubItems[9], stockData.ChangePercent.ToString("+0.000;-0.000;0.000"));

                        if (stockData.Sell > 0 && stockData.Last >= stockData.Sell)
                        {
                            status = 3;
                        }
                        else if (stockData.Buy > 0 && stockData.Last <= stockData.Buy)
                        {
                            status = 1;
                        }
                        else
                        {
                            status = 2;
                        }
                    }
                    else
                    {
                        SetListViewSubItemText(lvi.SubItems[7], "-");
                        SetListViewSubItemText(lvi.SubItems[8], "-");
                        SetListViewSubItemText(lvi.SubItems[9], "-");
                        status = 2;
                    }
                    SetSubItemColor(lvi.SubItems[7], oldText, stockData.Last, stockData.Ref, isOddColor);
                    // Chg and Chg% copy Last's colours, so all three flash and tint together.
                    lvi.SubItems[8].ForeColor = lvi.SubItems[7].ForeColor;
                    lvi.SubItems[8].BackColor = lvi.SubItems[7].BackColor;
                    lvi.SubItems[9].ForeColor = lvi.SubItems[7].ForeColor;
                    lvi.SubItems[9].BackColor = lvi.SubItems[7].BackColor;

                    oldText = lvi.SubItems[10].Text;
                    SetListViewSubItemText(lvi.SubItems[10], stockData.LastVolume.ToString());
                    // Status is compared with 2, so last volume is green for trades at the offer,
                    // red for trades at the bid, and black in between.
                    SetSubItemColor(lvi.SubItems[10], oldText, status, 2, isOddColor);

                    oldText = lvi.SubItems[11].Text;
                    SetListViewSubItemText(lvi.SubItems[11], stockData.Volume.ToString());
                    SetSubItemColor(lvi.SubItems[11], oldText, isOddColor);

                    oldText = lvi.SubItems[12].Text;
                    if (stockData.High > 0)
                    {
                        SetListViewSubItemText(lvi.SubItems[12], stockData.High.ToString("0.000"));
                    }
                    else
                    {
                        SetListViewSubItemText(lvi.SubItems[12], "-");
                    }
                    SetSubItemColor(lvi.SubItems[12], oldText, stockData.High, stockData.Ref, isOddColor);

                    oldText = lvi.SubItems[13].Text;
                    if (stockData.Low > 0)
                    {
                        SetListViewSubItemText(lvi.SubItems[13], stockData.Low.ToString("0.000"));
                    }
                    else
                    {
                        SetListViewSubItemText(lvi.SubItems[13], "-");
                    }
                    SetSubItemColor(lvi.SubItems[13], oldText, stockData.Low, stockData.Ref, isOddColor);

                    // Holding cost: unit cost 0.850 × 2000 units = 1700.00.
                    double cost = stockData.UnitCost * stockData.Units;

                    if (stockData.UnitCost > 0)
                    {
                        SetListViewSubItemText(lvi.SubItems[14], stockData.UnitCost.ToString("0.000"));
                        SetListViewSubItemText(lvi.SubItems[16], cost.ToString("0.00"));
                    }
                    else
                    {
                        SetListViewSubItemText(lvi.SubItems[14], "-");
                        SetListViewSubItemText(lvi.SubItems[16], "-");
                    }

                    SetListViewSubItemText(lvi.SubItems[15], stockData.Units.ToString());

                    // Before the first trade of the day, Last is 0 and the reference price is
                    // used: 2000 units at Ref 0.90 gives a value of 1800.00.
                    double currentPrice = stockData.Last > 0 ? stockData.Last : stockData.Ref;
                    double value = stockData.Units * currentPrice;
                    // Every row adds to the value total, including rows with no unit cost.
                    portfolioValue += value;

                    oldText = lvi.SubItems[17].Text;
                    SetListViewSubItemText(lvi.SubItems[17], value.ToString("0.00"));
                    SetSubItemColor(lvi.SubItems[17], oldText, isOddColor);

                    // Only rows with both units and a unit cost add to portfolioCost, so the
                    // automatic total can be lower than the cost of everything held.
                    if (stockData.Units > 0 && stockData.UnitCost > 0)
                    {
                        portfolioCost += cost;

                        double profit = value - cost;
                        oldText = lvi.SubItems[18].Text;
                        SetListViewSubItemText(lvi.SubItems[18], profit.ToString("0.00"));
                        SetSubItemColor(lvi.SubItems[18], oldText, value, cost, isOddColor);

                        oldText = lvi.SubItems[19].Text;
                        // Example: value 1800 and cost 1700 give a profit of 100.00 and 100 × 100
                        // / 1700 = 5.88 percent.
                        SetListViewSubItemText(lvi.SubItems[19], (profit * 100 / cost).ToString("0.00"));
                        SetSubItemColor(lvi.SubItems[19], oldText, value, cost, isOddColor);
                    }
                    else
                    {
                        SetListViewSubItemText(lvi.SubItems[18], "-");
                        SetListViewSubItemText(lvi.SubItems[19], "-");
                        lvi.SubItems[18].ForeColor = Color.Black;
                        lvi.SubItems[19].ForeColor = Color.Black;
                    }

                    // The name goes through the public setter; a row added by code alone gets its
                    // name here on the first pass.
                    lvi.SubItems[1].Text = stockData.Name;
                }

                count++;
            }

            // Refreshes the queue panel with the data just fetched for the selected stock.
            UpdateBuySellQueues();

            double totalCost = 0;
            if (this.isAutomaticCost)
            {
                totalCost = portfolioCost;
            }
            else
            {
                // TryParse sets totalCost to 0 when the manual text is not a number, so the profit
                // then equals the whole portfolio value.
                Double.TryParse(this.uxCost.Text, out totalCost);
            }

            // "N2" adds grouping under the invariant culture, so 12345.6 shows as "12,345.60".
            this.uxValue.Text = portfolioValue.ToString("N2");

            // In manual mode, profit is measured against the typed total rather than the summed
            // per-stock costs.
            double totalProfit = portfolioValue - totalCost;
            this.uxProfit.Text = totalProfit.ToString("N2");

            if (totalProfit > 0)
            {
                this.uxProfit.ForeColor = Color.Green;
            }
            else
            {
                if (totalProfit < 0)
                {
                    this.uxProfit.ForeColor = Color.FromArgb(231, 12, 6);
                }
                else
                {
                    this.uxProfit.ForeColor = Color.Black;
                }
            }

            // Example: KLCI 1250.5 with change -3.2 shows "1250.50 (-3.20)".
            this.uxKLCI.Text = string.Format("{0:0.00} ({1:+0.00;-0.00;0.00})", this.marketData.KLCI, this.marketData.KLCIChange);
            if (this.marketData.KLCIChange > 0)
            {
                this.uxKLCI.ForeColor = Color.Green;
            }
            else
            {
                if (this.marketData.KLCIChange < 0)
                {
                    this.uxKLCI.ForeColor = Color.FromArgb(231, 12, 6);
                }
                else
                {
                    this.uxKLCI.ForeColor = Color.Black;
                }
            }


            this.ux2ndBoard.Text = string.Format("{0:0.00} ({1:+0.00;-0.00;0.00})", this.marketData.SecondBoardIndex, this.marketData.SecondBoardIndexChange);
            if (this.marketData.SecondBoardIndexChange > 0)
            {
                this.ux2ndBoard.ForeColor = Color.Green;
            }
            else
            {
                if (this.marketData.SecondBoardIndexChange < 0)
                {
                    this.ux2ndBoard.ForeColor = Color.FromArgb(231, 12, 6);
                }
                else
                {
                    this.ux2ndBoard.ForeColor = Color.Black;
                }
            }

            this.uxKLSEVolume.Text = this.marketData.Volume.ToString("N0");
            this.uxKLSEValue.Text = this.marketData.Value.ToString("N2");
            this.uxTime.Text = this.marketData.Time;
            this.uxUp.Text = this.marketData.Up.ToString();
            this.uxDown.Text = this.marketData.Down.ToString();
            this.uxUnchanged.Text = this.marketData.Unchanged.ToString();

            if (this.isServerGood)
            {
                this.uxServers.ForeColor = Color.ForestGreen;
            }
            else
            {
                this.uxServers.ForeColor = Color.Red;
            }

            // The hidden automatic box is kept current even in manual mode, so switching back
            // shows the right figure at once.
            this.uxAutomaticCostTextBox.Text = portfolioCost.ToString("0.00");
        }

        /// <summary>
        /// Neutral cells: white on blue when the text changed this pass. Otherwise the cell gets
        /// black text on its stripe colour, which clears a flash from the previous pass.
        /// </summary>
        private void SetSubItemColor(ListViewItem.ListViewSubItem lvsi, string oldText, bool isOddColor)
        {
            if (lvsi.Text == oldText)
            {
                lvsi.ForeColor = Color.Black;
                lvsi.BackColor = isOddColor ? this.oddColor : this.evenColor;
            }
            else
            {
                lvsi.ForeColor = Color.White;
                lvsi.BackColor = Color.Blue;
            }
        }

        /// <summary>
        /// Price cells coloured against a base value. With an unchanged value, the text is green
        /// above the base, red below, or black equal, on the stripe colour. With a changed value,
        /// white text sits on a green, red or black background by the same test. A value of zero or
        /// less only resets the foreground to black and leaves the background as it was.
        /// </summary>
        private void SetSubItemColor(ListViewItem.ListViewSubItem lvsi, string oldText, double value, double baseValue, bool isOddColor)
        {
            if (value > 0)
            {
                if (lvsi.Text == oldText)
                {
                    if (value > baseValue)
                    {
                        lvsi.ForeColor = Color.Green;
                    }
                    else
                    {
                        if (value < baseValue)
                        {
                            lvsi.ForeColor = Color.FromArgb(231, 12, 6);
                        }
                        else
                        {
                            lvsi.ForeColor = Color.Black;
                        }
                    }

                    lvsi.BackColor = isOddColor ? this.oddColor : this.evenColor;
                }
                else
                {
                    lvsi.ForeColor = Color.White;

                    if (value > baseValue)
                    {
                        lvsi.BackColor = Color.Green;
                    }
                    else
                    {
                        if (value < baseValue)
                        {
                            lvsi.BackColor = Color.FromArgb(231, 12, 6);
                        }
                        else
                        {
                            lvsi.BackColor = Color.Black;
                        }
                    }
                }
            }
            else
            {
                lvsi.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// With setDirty true, it marks the portfolio changed and returns early if it already was,
        /// so the caption is not rewritten each time. With false, it clears the flag after a save
        /// or open. The caption becomes "title - file*" only when a portfolio file is current; for
        /// example, "myfolio.xml" with unsaved changes shows "title - myfolio*".
        /// </summary>
        private void UpdateTitle(bool setDirty)
        {
            if (setDirty)
            {
                if (this.isDirty)
                    return;

                this.isDirty = true;
            }
            else
            {
                this.isDirty = false;
            }

            if (this.currentFile != null)
            {
                this.Text = string.Format("{0} - {1}{2}", this.title, Path.GetFileNameWithoutExtension(this.currentFile), this.isDirty ? "*" : "");
            }
        }

        /// <summary>
        /// Restores the 20 default widths, one per designer column, and puts every column back in
        /// its designer position, undoing any drag-reordering.
        /// </summary>
        private void ResetColumns()
        {
            this.uxStocks.BeginUpdate();

            int index = 0;
            foreach (string width in "71|68|56|44|56|56|44|56|58|58|36|52|56|56|67|52|72|64|77|66".Split(fieldSeparator))
            {
                this.uxStocks.Columns[index].Width = Int32.Parse(width);
                this.uxStocks.Columns[index].DisplayIndex = index;
                index++;
            }

            this.uxStocks.EndUpdate();
        }

        /// <summary>
        /// Leaves the colour untouched when the two values are equal; otherwise green when value
        /// exceeds baseValue and red when it is below.
        /// </summary>
        private void SetLabelColor(Label label, double baseValue, double value)
        {
            if (value == baseValue)
                return;

            if (value > baseValue)
                label.ForeColor = Color.Green;
            else
                label.ForeColor = Color.FromArgb(231, 12, 6);
        }

        /// <summary>
        /// Shows the latest rates and colours each label by direction. The new rate is passed as
        /// the base and the old rate as the value, so a rate falling from 3.45 to 3.40 turns green
        /// and a rise turns red. On the first update the old text is "Getting Data...", which fails
        /// to parse, so no colour is set.
        /// </summary>
        private void UpdateCurrencies()
        {
            if (isClosing) return;

            string oldText = this.uxJpyMyr.Text;
            this.uxJpyMyr.Text = this.currenciesData.JpyToMyr;

            double oldValue, newValue;

            if (Double.TryParse(oldText, out oldValue) && Double.TryParse(this.currenciesData.JpyToMyr, out newValue))
            {
                if (oldValue != 0)
                {
                    SetLabelColor(this.uxJpyMyr, newValue, oldValue);
                }
            }

            oldText = this.uxUsdMyr.Text;
            this.uxUsdMyr.Text = this.currenciesData.UsdToMyr;

            if (Double.TryParse(oldText, out oldValue) && Double.TryParse(this.currenciesData.UsdToMyr, out newValue))
            {
                if (oldValue != 0)
                {
                    SetLabelColor(this.uxUsdMyr, newValue, oldValue);
                }
            }
        }

        /// <summary>
        /// Sign-of-change colouring used for the index labels.
        /// </summary>
        private void SetLabelColor(Label label, double value)
        {
            if (value > 0)
                label.ForeColor = Color.Green;
            else if (value < 0)
                label.ForeColor = Color.FromArgb(231, 12, 6);
            else
                label.ForeColor = Color.Black;
        }

        /// <summary>
        /// Example: index 12345.678 with change -12.3 and percent 0.1 shows "12,345.68 (-12.30)" or
        /// "12,345.68 (+0.10%)", depending on the current mode.
        /// </summary>
        private string GetIndexText(IndexData indexData)
        {
            if (this.isShowingPercentage)
            {
                return string.Format("{0:N2} ({1:+0.00;-0.00;0.00}%)", indexData.Index, indexData.ChangePercent);
            }
            else
            {
                return string.Format("{0:N2} ({1:+0.00;-0.00;0.00})", indexData.Index, indexData.Change);
            }
        }

        /// <summary>
        /// Same as GetIndexText, except the absolute mode shows three decimals for level and
        /// change.
        /// </summary>
        private string GetShanghaiIndexText(IndexData indexData)
        {
            if (this.isShowingPercentage)
            {
                return string.Format("{0:N2} ({1:+0.00;-0.00;0.00}%)", indexData.Index, indexData.ChangePercent);
            }
            else
            {
                return string.Format("{0:N3} ({1:+0.000;-0.000;0.000})", indexData.Index, indexData.Change);
            }
        }

        private void SetIndexLabel(Label label, IndexData indexData)
        {
            label.Text = GetIndexText(indexData);
            SetLabelColor(label, indexData.Change);
        }

        private void SetShanghaiIndexLabel(Label label, IndexData indexData)
        {
            label.Text = GetShanghaiIndexText(indexData);
            SetLabelColor(label, indexData.Change);
        }

        /// <summary>
        /// Writes all seven index labels inside one layout suspension, then flips the display mode
        /// so the next call shows the other form.
        /// </summary>
        private void UpdateIndices()
        {
            if (isClosing) return;

            this.uxIndicesTable.SuspendLayout();

            SetIndexLabel(this.uxDowJones, this.indices.DowJones);
            SetIndexLabel(this.uxNasdaq, this.indices.Nasdaq);
            SetIndexLabel(this.uxSp500, this.indices.SP500);
            SetIndexLabel(this.uxNikkei225, this.indices.Nikkei225);
            SetIndexLabel(this.uxHangSeng, this.indices.HangSeng);
            SetIndexLabel(this.uxStraitsTimes, this.indices.StraitsTimes);
            SetShanghaiIndexLabel(this.uxShanghaiCi, this.indices.ShangHaiComposite);

            this.uxIndicesTable.ResumeLayout();

            this.isShowingPercentage = !this.isShowingPercentage;
        }

        /// <summary>
        /// Replaces the portfolio, window bounds, column layout, sort state and cost mode with a
        /// file's contents. It returns false if the file is missing or if any required element or
        /// attribute is missing or malformed. Stocks are cleared only after the bounds are applied,
        /// and the file's codes are then added as placeholders without fetching.
        /// </summary>
        private bool LoadFile(string fileName)
        {
            try
            {
                if (File.Exists(fileName))
                {
                    XmlDocument doc = new XmlDocument();
                    // With no resolver, loading does not fetch external DTDs or entities the file
                    // refers to.
                    doc.XmlResolver = null;
                    doc.Load(fileName);

                    XmlElement rootElement = doc.DocumentElement;
                    XmlElement uiElement = rootElement["UI"];

                    TypeConverter converter = TypeDescriptor.GetConverter(typeof(Rectangle));

                    try
                    {
                        // An unreadable Bounds value keeps the current window position instead of
                        // failing the load.
                        this.Bounds = (Rectangle)converter.ConvertFromString(uiElement.GetAttribute("Bounds"));
                    }
                    catch
                    {
                    }

                    ClearAllStocks();

                    int i = 0;
                    // Widths are applied in column order; the saved string comes from SaveFile
                    // with one entry per column.
                    foreach (string width in uiElement.GetAttribute("ColumnWidths").Split(fieldSeparator))
                    {
                        this.uxStocks.Columns[i].Width = int.Parse(width);
                        i++;
                    }

                    if (uiElement.HasAttribute("ColumnDisplayIndices"))
                    {
                        i = 0;
                        foreach (string index in uiElement.GetAttribute("ColumnDisplayIndices").Split(fieldSeparator))
                        {
                            this.uxStocks.Columns[i].DisplayIndex = int.Parse(index);
                            i++;
                        }
                    }

                    if (uiElement.HasAttribute("SortedColumn"))
                    {
                        string sortedColumn = uiElement.GetAttribute("SortedColumn");

                        // Stored as the column number followed by 'a' or 'd', so "7d" means column
                        // 7, descending.
                        this.stocksSorter.Column = Int32.Parse(sortedColumn.Substring(0, sortedColumn.Length - 1));
                        this.stocksSorter.Ascending = sortedColumn[sortedColumn.Length - 1] == 'a';

                        SortArrowsHelper.ShowSortArrow(this.uxStocks, this.stocksSorter.Column, this.stocksSorter.Ascending);
                    }

                    XmlElement stocksElement = rootElement["Stocks"];
                    foreach (XmlElement stockElement in stocksElement.ChildNodes)
                    {
                        double unitCost;
                        // A missing or unparseable UnitCost becomes 0, which shows as "-"; Units,
                        // by contrast, must parse.
                        Double.TryParse(stockElement.GetAttribute("UnitCost"), out unitCost);

                        AddStockWithNoFetchingData(stockElement.GetAttribute("Code"), int.Parse(stockElement.GetAttribute("Units")), unitCost);
                    }

                    XmlElement userElement = rootElement["User"];

                    this.uxCost.Text = userElement.GetAttribute("Cost");

                    // A file without this attribute opens in manual-cost mode.
                    if (userElement.HasAttribute("Automatic"))
                    {
                        this.IsAutomaticCost = Boolean.Parse(userElement.GetAttribute("Automatic"));
                    }
                    else
                    {
                        this.IsAutomaticCost = false;
                    }

                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Writes window bounds, column widths and order, sort state, each stock's code, unit cost
        /// and units, and the cost settings to fileName as XML. It returns false if anything
        /// throws, so the caller can retry with Save As.
        /// </summary>
        private bool SaveFile(string fileName)
        {
            try
            {
                // Create a snapshot of the keys
                string[] keys;

                lock (this)
                {
                    keys = new string[this.stocks.Keys.Count];
                    this.stocks.Keys.CopyTo(keys, 0);
                }

                // Create snapshots
                int nColumns = this.uxStocks.Columns.Count;
                string[] columnWidths = new string[nColumns];
                string[] columnDisplayIndices = new string[nColumns];

                // Widths and display indices are stored by column, not by display position,
                // matching how LoadFile reapplies them.
                for (int i = 0; i < nColumns; i++)
                {
                    ColumnHeader columnHeader = this.uxStocks.Columns[i];

                    columnWidths[i] = columnHeader.Width.ToString();
                    columnDisplayIndices[i] = columnHeader.DisplayIndex.ToString();
                }

                TypeConverter converter = TypeDescriptor.GetConverter(typeof(Rectangle));

                string bounds = converter.ConvertToString(this.Bounds);
                string columnWidthsString = string.Join("|", columnWidths);
                string columnDisplayIndicesString = string.Join("|", columnDisplayIndices);

                XmlDocument doc = new XmlDocument();
                doc.AppendChild(doc.CreateXmlDeclaration("1.0", null, null));

                XmlElement rootElement = doc.CreateElement("KLSEMonitor");

                XmlElement uiElement = doc.CreateElement("UI");
                uiElement.SetAttribute("Bounds", bounds);
                uiElement.SetAttribute("ColumnWidths", columnWidthsString);
                uiElement.SetAttribute("ColumnDisplayIndices", columnDisplayIndicesString);
                // Encodes the sort state as column plus direction, for example "7d".
                uiElement.SetAttribute("SortedColumn", this.stocksSorter.Column.ToString() + (this.stocksSorter.Ascending ? "a" : "d"));
                rootElement.AppendChild(uiElement);

                XmlElement stocksElement = doc.CreateElement("Stocks");

                // The lock keeps the UI thread from adding or removing stocks while they are
                // written out; entry values are read as they stand.
                lock (this)
                {
                    foreach (StockData stockData in this.stocks.Values)
                    {
                        XmlElement stockElement = doc.CreateElement("Stock");
                        stockElement.SetAttribute("Code", stockData.Code);
                        // The invariant thread culture writes '.' decimals, which Double.TryParse
                        // in LoadFile reads back.
                        stockElement.SetAttribute("UnitCost", stockData.UnitCost.ToString());
                        stockElement.SetAttribute("Units", stockData.Units.ToString());

                        stocksElement.AppendChild(stockElement);
                    }
                }

                rootElement.AppendChild(stocksElement);

                XmlElement userElement = doc.CreateElement("User");
                userElement.SetAttribute("Cost", this.uxCost.Text);
                // Written as "True" or "False", the form Boolean.Parse accepts on load.
                userElement.SetAttribute("Automatic", this.isAutomaticCost.ToString());
                rootElement.AppendChild(userElement);

                doc.AppendChild(rootElement);

                doc.Save(fileName);

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Reads refresh rate, hot key and hot-key switch from the global file; each attribute is
        /// optional. The hot key is registered here only when the window already exists; otherwise
        /// OnHandleCreated registers it with the loaded value. Returns false if the file is missing
        /// or a present value fails to parse.
        /// </summary>
        private bool LoadGlobalSettings(string fileName)
        {
            try
            {
                if (File.Exists(fileName))
                {
                    XmlDocument doc = new XmlDocument();
                    doc.XmlResolver = null;
                    doc.Load(fileName);

                    XmlElement rootElement = doc.DocumentElement;
                    XmlElement uiElement = rootElement["UI"];

                    if (uiElement.HasAttribute("RefreshRateInMilliseconds"))
                    {
                        this.refreshRateInMilliseconds = int.Parse(uiElement.GetAttribute("RefreshRateInMilliseconds"));
                    }

                    if (uiElement.HasAttribute("HotKey"))
                    {
                        this.hotKey = Utilities.ParseHotKey(uiElement.GetAttribute("HotKey"));
                    }

                    if (uiElement.HasAttribute("UseHotKey"))
                    {
                        this.useHotKey = Boolean.Parse(uiElement.GetAttribute("UseHotKey"));

                        if (this.IsHandleCreated)
                        {
                            Utilities.RegisterHotKey(this, this.hotKey);
                        }
                    }

                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Writes the refresh rate, hot key and hot-key switch. The declaration is appended before
        /// the root element, so it comes first in the document.
        /// </summary>
        private bool SaveGlobalSettings(string fileName)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                XmlElement rootElement = doc.CreateElement("KLSEMonitorGlobal");
                doc.AppendChild(doc.CreateXmlDeclaration("1.0", null, null));

                XmlElement uiElement = doc.CreateElement("UI");
                uiElement.SetAttribute("RefreshRateInMilliseconds", this.refreshRateInMilliseconds.ToString());
                uiElement.SetAttribute("HotKey", Utilities.MakeHotKeyString(this.hotKey));
                uiElement.SetAttribute("UseHotKey", this.useHotKey.ToString());
                rootElement.AppendChild(uiElement);

                doc.AppendChild(rootElement);

                doc.Save(fileName);

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Runs each time the window handle is created; the sort arrow and hot-key registration
        /// both need a handle.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            SortArrowsHelper.OnHandleCreated(this.uxStocks, this.stocksSorter.Column, this.stocksSorter.Ascending);

            if (this.useHotKey)
            {
                Utilities.RegisterHotKey(this, this.hotKey);
            }

            base.OnHandleCreated(e);
        }

        /// <summary>
        /// The loops start only after the constructor has loaded the portfolio, so the first quote
        /// pass already sees the saved codes.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            ThreadPool.QueueUserWorkItem(new WaitCallback(this.GetQuotes));
            ThreadPool.QueueUserWorkItem(new WaitCallback(this.GetCurrencies));
            ThreadPool.QueueUserWorkItem(new WaitCallback(this.GetIndices));
            base.OnLoad(e);
        }

        /// <summary>
        /// isClosing is set first so the worker loops stop and pending UI updates return early. The
        /// auto-load config is saved here, not the current File-menu portfolio.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            this.isClosing = true;
            SaveGlobalSettings(this.globalConfigFile);
            SaveFile(this.xmlConfigFile);
            Utilities.UnregisterHotKey(this);
            base.OnClosed(e);
        }

        /// <summary>
        /// Clicking the sorted column again reverses direction; clicking another column sorts it
        /// ascending.
        /// </summary>
        private void uxStocks_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (this.stocksSorter.Column == e.Column)
            {
                this.stocksSorter.Ascending = !this.stocksSorter.Ascending;
            }
            else
            {
                this.stocksSorter.Column = e.Column;
                this.stocksSorter.Ascending = true;
            }

            SortArrowsHelper.ShowSortArrow(this.uxStocks, this.stocksSorter.Column, this.stocksSorter.Ascending);

            SortListView();
        }

        /// <summary>
        /// Enter adds the typed code and selects the text for the next entry; marking the key
        /// handled stops the text box from processing it further.
        /// </summary>
        private void uxStockName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\n' || e.KeyChar == '\r')
            {
                AddStock(this.uxStockName.Text);
                this.uxStockName.SelectAll();

                e.Handled = true;
            }
        }

        private void uxStocks_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                RemoveStocks();
            }
        }

        /// <summary>
        /// Opens the inline editor when the click lands on Unit Cost, Units or Cost (sub-items
        /// 14–16). If none contains the point, the loop ends with index 17 and nothing opens. A row
        /// with empty text in that cell, such as one never refreshed, is not edited.
        /// </summary>
        private void uxStocks_MouseClick(object sender, MouseEventArgs e)
        {
            ListViewItem item = this.uxStocks.GetItemAt(e.X, e.Y);

            if (item == null)
                return;

            Point point = new Point(e.X, e.Y);
            int subItemIndex = 14;
            Rectangle bounds = Rectangle.Empty;

            while (subItemIndex <= 16)
            {
                bounds = item.SubItems[subItemIndex].Bounds;

                if (bounds.Contains(point))
                    break;

                subItemIndex++;
            }

            if (subItemIndex <= 16)
            {
                if (item.SubItems[subItemIndex].Text == "")
                    return;

                // Cell bounds are relative to the list; the edit box belongs to the form, so they
                // are converted through screen coordinates.
                Point screenPoint = this.uxStocks.PointToScreen(bounds.Location);
                bounds.Location = this.PointToClient(screenPoint);
                // Moves the box 2 pixels left and makes it 4 pixels narrower than the cell.
                bounds.X -= 2;
                bounds.Width -= 4;

                // The row and column travel with the box, because Validating has no other way to
                // know which cell is being edited.
                this.uxEditBox.Tag = new object[] { item, subItemIndex };
                this.uxEditBox.Bounds = bounds;
                this.uxEditBox.Text = item.SubItems[subItemIndex].Text;
                this.uxEditBox.BackColor = item.SubItems[subItemIndex].BackColor;
                this.uxEditBox.Visible = true;
                this.uxEditBox.Focus();
            }
        }

        /// <summary>
        /// Applies the edit. Unit Cost accepts "-" or an empty string as 0, which clears it; Units
        /// needs an integer; Cost is divided by units, so 1700 over 2000 units gives a unit cost of
        /// 0.85. Input that fails to parse, or text equal to the cell's current text, changes
        /// nothing, and the box is hidden either way.
        /// </summary>
        private void uxEditBox_Validating(object sender, CancelEventArgs e)
        {
            // Mono validates the hidden box too when the form closes, with no edit in progress.
            if (!this.uxEditBox.Visible) return;

            object[] tag = (object[])uxEditBox.Tag;
            ListViewItem item = (ListViewItem)tag[0];
            int subItemIndex = (int)tag[1];
            string stock = item.Text;
            StockData stockData = this.stocks[stock];

            if (item.SubItems[subItemIndex].Text != this.uxEditBox.Text)
            {
                switch (subItemIndex)
                {
                    case 14: // Unit cost
                        double unitCost = 0;
                        // When TryParse fails, unitCost becomes 0, but the condition is false, so
                        // nothing is stored.
                        if (this.uxEditBox.Text == "-" || this.uxEditBox.Text == "" || Double.TryParse(this.uxEditBox.Text, out unitCost))
                        {
                            stockData.UnitCost = unitCost;

                            if (stockData.UnitCost > 0)
                            {
                                item.SubItems[14].Text = stockData.UnitCost.ToString("0.000");
                                item.SubItems[16].Text = (stockData.UnitCost * stockData.Units).ToString("0.00");
                            }
                            else
                            {
                                item.SubItems[14].Text = "-";
                                item.SubItems[16].Text = "-";
                            }

                            UpdateTitle(true);
                        }
                        break;

                    case 15: // Units
                        int units;
                        if (Int32.TryParse(this.uxEditBox.Text, out units))
                        {
                            stockData.Units = units;
                            item.SubItems[15].Text = stockData.Units.ToString();

                            if (stockData.UnitCost > 0)
                            {
                                item.SubItems[16].Text = (stockData.UnitCost * stockData.Units).ToString("0.00");
                            }
                            else
                            {
                                item.SubItems[16].Text = "-";
                            }

                            // Value is updated straight away for the new unit count, using Ref
                            // when there has been no trade, as UpdateListView does.
                            double currentPrice = stockData.Last > 0 ? stockData.Last : stockData.Ref;
                            item.SubItems[17].Text = (stockData.Units * currentPrice).ToString("0.00");

                            UpdateTitle(true);
                        }
                        break;

                    case 16: // Cost
                        double cost = 0;
                        if (this.uxEditBox.Text == "-" || this.uxEditBox.Text == "" || Double.TryParse(this.uxEditBox.Text, out cost))
                        {
                            // With zero units, no unit cost can be derived, so the cost is not
                            // stored; the title is still marked dirty.
                            if (stockData.Units > 0)
                            {
                                stockData.UnitCost = cost / stockData.Units;

                                if (cost > 0)
                                {
                                    item.SubItems[14].Text = stockData.UnitCost.ToString("0.000");
                                    item.SubItems[16].Text = cost.ToString("0.00");
                                }
                                else
                                {
                                    item.SubItems[14].Text = "-";
                                    item.SubItems[16].Text = "-";
                                }
                            }

                            UpdateTitle(true);
                        }
                        break;
                }
            }

            this.uxEditBox.Visible = false;
        }

        private void uxEditBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\n' || e.KeyChar == '\r')
            {
                // Enter commits by calling the handler directly instead of waiting for focus to
                // leave the box.
                uxEditBox_Validating(this, new CancelEventArgs(false));

                e.Handled = true;
            }
        }

        /// <summary>
        /// Reads the current server from the button text, for example "   Server 5" gives index 4,
        /// and the new one from the clicked item. It moves the check mark and resets the colour to
        /// black until the next pass recolours it. The URLs are rebuilt by GetQuotes on its next
        /// pass.
        /// </summary>
        private void uxServers_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            int lastServerIndex = Int32.Parse(this.uxServers.Text.Replace("   Server ", "")) - 1;
            string newServerText = e.ClickedItem.Text;
            this.serverIndex = Int32.Parse(newServerText.Replace("Server ", "")) - 1;

            if (this.serverIndex != lastServerIndex)
            {
                this.uxServers.Text = "   " + newServerText;
                this.uxServers.ForeColor = Color.Black;

                ToolStripMenuItem lastSelectedServer = (ToolStripMenuItem)this.uxServers.DropDownItems[lastServerIndex];
                lastSelectedServer.Checked = false;

                ToolStripMenuItem selectedServer = (ToolStripMenuItem)this.uxServers.DropDownItems[this.serverIndex];
                selectedServer.Checked = true;
            }
        }

        /// <summary>
        /// A failed load may have already cleared the stock list, so the error box is the only sign
        /// of what happened.
        /// </summary>
        private void uxOpenPortfolio_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Title = "Open Portfolio";
            openFileDialog.Filter = MainForm.fileFilter;

            if (DialogResult.OK == openFileDialog.ShowDialog(this))
            {
                string fileName = openFileDialog.FileName;

                // Success makes this the current file and clears the dirty mark, since its
                // contents are now what is shown.
                if (LoadFile(fileName))
                {
                    this.currentFile = fileName;
                    UpdateTitle(false);
                }
                else
                {
                    MessageBox.Show(this, string.Format("Error while opening {0}.", fileName), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// With no current file, or if saving fails, it falls back to Save As so the user can pick
        /// a path.
        /// </summary>
        private void uxSavePortfolio_Click(object sender, EventArgs e)
        {
            if (this.currentFile == null || !SaveFile(this.currentFile))
            {
                uxSavePortfolioAs_Click(sender, e);
            }
            else
            {
                UpdateTitle(false);
            }
        }

        private void uxSavePortfolioAs_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Title = "Save Portfolio As";
            saveFileDialog.Filter = MainForm.fileFilter;

            if (DialogResult.OK == saveFileDialog.ShowDialog(this))
            {
                string fileName = saveFileDialog.FileName;

                if (SaveFile(fileName))
                {
                    this.currentFile = fileName;
                    UpdateTitle(false);
                }
                else
                {
                    MessageBox.Show(this, string.Format("Error while saving {0}.", fileName), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void uxExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void uxResetColumns_Click(object sender, EventArgs e)
        {
            ResetColumns();
        }

        /// <summary>
        /// Fits each column to its widest cell text; ResetColumns restores the defaults.
        /// </summary>
        private void uxAutoResizeColumns_Click(object sender, EventArgs e)
        {
            this.uxStocks.BeginUpdate();
            this.uxStocks.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
            this.uxStocks.EndUpdate();
        }
        /// <summary>
        /// Copies the current settings into the dialog. The dialog also receives this form as
        /// HotKeyWindow, for any re-registration it performs. Values come back only on OK; the new
        /// refresh rate applies from the quote thread's next sleep, and the settings are saved on
        /// close.
        /// </summary>
        private void uxOptions_Click(object sender, EventArgs e)
        {
            OptionsForm optionsForm = new OptionsForm();
            optionsForm.RefreshRateInMilliseconds = this.refreshRateInMilliseconds;
            optionsForm.HotKeyWindow = this;
            optionsForm.HotKey = this.hotKey;
            optionsForm.UseHotKey = this.useHotKey;

            if (DialogResult.OK == optionsForm.ShowDialog(this))
            {
                this.refreshRateInMilliseconds = optionsForm.RefreshRateInMilliseconds;
                this.hotKey = optionsForm.HotKey;
                this.useHotKey = optionsForm.UseHotKey;
            }
        }

        private void uxAbout_Click(object sender, EventArgs e)
        {
            AboutForm aboutForm = new AboutForm();
            aboutForm.ShowDialog(this);
        }

        private void uxAutomaticCost_Click(object sender, EventArgs e)
        {
            this.IsAutomaticCost = true;
        }

        private void uxManualCost_Click(object sender, EventArgs e)
        {
            this.IsAutomaticCost = false;
        }

        /// <summary>
        /// A registered hot key toggles the window between shown and hidden; that message is not
        /// passed to the base handler.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_HOTKEY)
            {
                this.Visible = !this.Visible;
            }
            else
            {
                base.WndProc(ref m);
            }
        }

        private void uxStocks_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The queue panel always follows the first selected row.
            UpdateBuySellQueues();
        }

        private void uxAddAllStocks_Click(object sender, EventArgs e)
        {
            // The wait cursor covers the blocking page-by-page download, which runs on the UI
            // thread.
            this.Cursor = Cursors.WaitCursor;

            AddAllStocksWithNoFetchingData();

            this.Cursor = Cursors.Default;
        }
    }
}
