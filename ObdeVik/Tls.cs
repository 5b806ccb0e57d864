/*
 * Runs an OpenSSL TLS endpoint that either listens for a peer or dials out to one, and carries an
 * HTTP/1.1-style request and response exchange over it. TlsServer owns the OpenSSL server and the
 * single current connection. It counts and buffers the bytes it sends and receives, and posts
 * every event it raises to the parent form through BeginInvoke. Tls subscribes to those events and
 * to the HttpTier that TlsServer creates. It builds headers, splits bodies into chunks, runs a
 * timeout watchdog and logs traffic to a debug form. After a 401 it resends the request once with
 * an Authorization value. Incoming bytes travel from OnRead into HttpTier.RawInBytes, then to
 * OnHttpRequest or OnHttpResponse, and finally to the abstract OnRequest or OnResponse.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using OpenSSL;
using System.Threading.Tasks;

namespace ObdeVik
{
    /// <summary>
    /// Keeps at most one live connection in tlsClient. An accepted server connection and a
    /// successful outbound Connect both go through OnConnect and then OnAccept, so they are set up
    /// the same way.
    /// </summary>
    public class TlsServer
    {
        /// <summary>
        /// Every handler of these delegates is raised through parent.BeginInvoke, so it runs later
        /// on the form's UI thread, not on the OpenSSL callback thread.
        /// </summary>
        public delegate void ClientConnectDelegate(OpenSSL.TlsClient client);
        public delegate void ClientAuthenticateDelegate(OpenSSL.TlsClient client, string clientCert, bool success);
        public delegate void ClientCloseDelegate();
        public delegate void SendDelegate(byte[] rawData);
        public delegate void ReceiveDelegate(byte[] rawData);
        public delegate void ErrorDelegate(string _data);
        public delegate void InfoDelegate(string _info);

        public event ClientConnectDelegate OnConnectHdl;
        public event ClientAuthenticateDelegate OnAuthenticateHdl;
        public event ClientCloseDelegate OnCloseHdl;
        public event SendDelegate OnSendHdl;
        public event ReceiveDelegate OnReceiveHdl;
        public event ErrorDelegate OnErrorHdl;
        public event InfoDelegate OnInfoHdl;

        /// <summary>
        /// Used only as the target of BeginInvoke. BeginInvoke needs the form's window handle to
        /// exist before any event is raised.
        /// </summary>
        Form parent;
        OpenSSL.TlsServer tlsServer;
        /// <summary>
        /// The current connection. OnAccept sets it and OnClose clears it. Writes happen only while
        /// it is non-null.
        /// </summary>
        OpenSSL.TlsClient tlsClient;
        /// <summary>
        /// Non-null only when the constructor flag asks for it. OnRead feeds every received block
        /// into it.
        /// </summary>
        public HttpTier httpTier;

        /// <summary>
        /// RootCA and SubCA are used only as a pair. If either is empty, StartServer and Connect
        /// overwrite both with empty strings before initialising OpenSSL.
        /// </summary>
        public string RootCA { get; set; }
        public string SubCA { get; set; }
        public string Cert { get; set; }
        public string Key { get; set; }
        public string Cipher { get; set; }
        public string DeviceId { get; set; }
        public string EncCert { get; set; }
        public string EncKey { get; set; }
        public string SigCert { get; set; }

        /// <summary>
        /// Set true in OnAccept and false on close, on Disconnect and on any read failure. Send and
        /// SendBytes do nothing while it is false.
        /// </summary>
        public bool IsConnected;
        /// <summary>
        /// True when the peer certificate's serial-number DN field is anything other than "0".
        /// </summary>
        public bool IsWorkCertificate;
        public long TotalBytesReceived { get; private set; }
        public long TotalBytesSend { get; private set; }
        /// <summary>
        /// Converts strings to bytes for sending and passes received bytes into HttpTier. The
        /// constructor sets code page 1252, a single-byte encoding, so each character becomes
        /// exactly one byte.
        /// </summary>
        public System.Text.Encoding Encoding;

        /// <summary>
        /// Hold only the most recent single block written or read, not the whole message.
        /// </summary>
        public byte[] LastSND { get; private set; }
        public byte[] LastRCV { get; private set; }

        /// <summary>
        /// Grow by appending every block sent or received. Tls replaces them with empty arrays at
        /// each message boundary, so they hold one message's bytes.
        /// </summary>
        public byte[] RCVBuffer { get; set; }
        public byte[] SNDBuffer { get; set; }

        /// <summary>
        /// Wires the OpenSSL server's accept and connect callbacks to the private handlers. It
        /// creates an HttpTier only when _httpTier is true; Tls depends on that tier existing.
        /// </summary>
        public TlsServer(Form _parent, bool _httpTier)
        {
            parent = _parent;

            Cert = null;
            Key = null;
            // OpenSSL cipher-suite name used for both server and client initialisation unless the
            // caller changes Cipher.
            Cipher = "ECDHE-ECDSA-AES256-SHA384";
            DeviceId = null;
            EncCert = null;
            EncKey = null;
            SigCert = null;
            Encoding = System.Text.Encoding.GetEncoding(1252);
            IsConnected = false;
            IsWorkCertificate = false;
            TotalBytesSend = 0;
            TotalBytesReceived = 0;

            tlsServer = new OpenSSL.TlsServer();
            tlsServer.OnAccept += new OpenSSL.TlsServer.AcceptEventHandler(OnAccept);
            tlsServer.OnConnect += new OpenSSL.TlsServer.ConnectEventHandler(OnConnect);
            tlsClient = null;
            httpTier = null;
            if (_httpTier)
                httpTier = new HttpTier(_parent);
        }
        ~TlsServer()
        {
        }
        /// <summary>
        /// Sets the buffers to empty arrays rather than null, so the next append starts from zero
        /// length.
        /// </summary>
        public void ClearStats()
        {
            TotalBytesReceived = 0;
            TotalBytesSend = 0;
            LastSND = null;
            LastRCV = null;
            RCVBuffer = new byte[0];
            SNDBuffer = new byte[0];
        }
        #region "TLS-Methods"

        /// <summary>
        /// Initialises OpenSSL with the current certificate settings and treats a return value of 1
        /// as success. On success it resets the HTTP tier, reports info and starts listening on
        /// _listenAddr. On any other value it stops the server and posts an error.
        /// </summary>
        public void StartServer(string _listenAddr)
        {
            int res;
            if (!string.IsNullOrEmpty(SubCA) && !string.IsNullOrEmpty(RootCA))
            {
                res = tlsServer.Init(Cipher, Cert, Key, SubCA, RootCA);
            }
            else
            {
                SubCA = "";
                RootCA = "";
                res = tlsServer.Init(Cipher, Cert, Key, SubCA, RootCA);
            }
            if (res == 1)
            {
                if (httpTier != null)
                    httpTier.Reset();
                // The info message is posted asynchronously, so the UI may show it only after
                // Start has already returned.
                if (OnInfoHdl != null)
                    parent.BeginInvoke(new MethodInvoker(delegate()
                    {
                        OnInfoHdl("OpenSSL TlsServer start listen to Adr " + _listenAddr);
                    }));
                tlsServer.Start(_listenAddr);
            }
            else
            {
                tlsServer.Stop();
                if (OnErrorHdl != null)
                    parent.BeginInvoke(new MethodInvoker(delegate()
                    {
                        OnErrorHdl("TLS Server: Init Error");
                    }));
            }
        }
        public void StopServer()
        {
            tlsServer.Stop();
        }
        /// <summary>
        /// Builds a new OpenSSL client for each attempt and returns true only when its Connect
        /// returns 1. A client that fails to connect is discarded and never stored in tlsClient.
        /// </summary>
        public bool Connect(string addr)
        {
            OpenSSL.TlsClient newTlsClient = new OpenSSL.TlsClient();
            if (!string.IsNullOrEmpty(SubCA) && !string.IsNullOrEmpty(RootCA))
            {
                newTlsClient.InitPemFile(Cipher, Cert, Key, SubCA, RootCA);
            }
            else
            {
                SubCA = "";
                RootCA = "";
                newTlsClient.InitPemFile(Cipher, Cert, Key, SubCA, RootCA);
            }
            if (OnInfoHdl != null)
                parent.BeginInvoke(new MethodInvoker(delegate()
                {
                    OnInfoHdl("OpenSSL TlsClient trying to connect to Adr " + addr);
                }));
            if (newTlsClient.Connect(addr) == 1)
            {
                // OnConnect runs first so the close handler is attached before OnAccept starts
                // reading and publishes the connection.
                OnConnect(newTlsClient);
                OnAccept(newTlsClient);
                return true;
            }
            else
            {
                if (OnInfoHdl != null)
                    parent.BeginInvoke(new MethodInvoker(delegate()
                    {
                        OnInfoHdl("OpenSSL TlsClient connection response != 1");
                    }));
            }
            return false;
        }
        /// <summary>
        /// Clears IsConnected before closing so sends stop at once. tlsClient itself is cleared in
        /// OnClose, not here.
        /// </summary>
        public void Disconnect()
        {
            IsConnected = false;
            if (tlsClient != null)
                tlsClient.Close();
        }
        #endregion

        #region "TLS-Server-EventHandling"
        /// <summary>
        /// Attaches the close handler to each new connection. The try/catch swallows any exception
        /// from posting the connect notification.
        /// </summary>
        private void OnConnect(OpenSSL.TlsClient client)
        {
            client.OnClose += new OpenSSL.TlsClient.CloseEventHandler(OnClose);
            try
            {
                if (OnConnectHdl != null)
                    parent.BeginInvoke(new MethodInvoker(delegate()
                        {
                            OnConnectHdl(client);
                        }));
            }
            catch { }
        }
        /// <summary>
        /// Publishes the connection and starts the read loop. It takes DeviceId from the peer
        /// certificate's common name with every ".SMGW" removed, so "meter1.SMGW" becomes "meter1".
        /// The authenticate event is always raised with success set to true. If posting it throws,
        /// IsConnected is reset to false while tlsClient stays set.
        /// </summary>
        private void OnAccept(OpenSSL.TlsClient client)
        {
            IsConnected = true;
            tlsClient = client;
            client.OnRead += new OpenSSL.TlsClient.ReadEventHandler(OnRead);
            client.BeginRead();
            DeviceId = client.PeerCertificate.GetDN_CommonName().Replace(".SMGW","");
            IsWorkCertificate = (client.PeerCertificate.GetDN_SerialNumber() != "0");
            try
            {
                if (OnAuthenticateHdl != null)
                    parent.BeginInvoke(new MethodInvoker(delegate()
                        {
                            OnAuthenticateHdl(client, client.ToString(), true);
                        }));
            }
            catch
            {
                IsConnected = false;
            }
        }
        /// <summary>
        /// Marks the connection as gone before posting the close event, so any code that checks
        /// IsConnected afterwards already sees false. The read and close handlers are detached in
        /// the same branch that posts OnCloseHdl.
        /// </summary>
        private void OnClose(OpenSSL.TlsClient client)
        {
            IsConnected = false;
            tlsClient = null;
            try
            {
                if (OnCloseHdl != null)
                {
                    parent.BeginInvoke(new MethodInvoker(delegate()
                        {
                            OnCloseHdl();
                        }));
                    client.OnRead -= new OpenSSL.TlsClient.ReadEventHandler(OnRead);
                    client.OnClose -= new OpenSSL.TlsClient.CloseEventHandler(OnClose);
                }
            }
            catch
            {
                IsConnected = false;
            }
        }

        /// <summary>
        /// Does nothing when not connected. The send notification is posted before the write and is
        /// posted even if tlsClient is null. Counters and buffers are updated only when a write
        /// actually happens.
        /// </summary>
        public void SendBytes(byte[] bData)
        {
            if (!IsConnected)
                return;
            if (OnSendHdl != null)
                parent.BeginInvoke(new MethodInvoker(delegate()
                    {
                        OnSendHdl(bData);
                    }));
            if (tlsClient != null)
            {
                TotalBytesSend += bData.Length;
                LastSND = bData;
                SNDBuffer = ExtBytes.AppendBytes(SNDBuffer, bData);
                tlsClient.Write(bData);
            }
        }
        /// <summary>
        /// Same path as SendBytes after converting the text with Encoding. With code page 1252 the
        /// byte count equals sData.Length.
        /// </summary>
        public void Send(string sData)
        {
            if (!IsConnected)
                return;
            byte[] bData = ExtString.AsBytes(sData, Encoding);
            if (OnSendHdl != null)
                parent.BeginInvoke(new MethodInvoker(delegate()
                    {
                        OnSendHdl(bData);
                    }));
            if (tlsClient != null)
            {
                TotalBytesSend += bData.Length;
                LastSND = bData;
                SNDBuffer = ExtBytes.AppendBytes(SNDBuffer, bData);
                tlsClient.Write(bData);
            }
        }
        /// <summary>
        /// Handles one completed read. It updates the totals and buffers, posts the raw block to
        /// the UI, passes it to HttpTier and then calls BeginRead again, so only one read is
        /// pending at a time.
        /// </summary>
        private void OnRead(OpenSSL.TlsClient client, byte[] bData)
        {
            try
            {
                TotalBytesReceived += bData.Length;
                LastRCV = bData;
                RCVBuffer = ExtBytes.AppendBytes(RCVBuffer, bData);
                if (OnReceiveHdl != null)
                    parent.BeginInvoke(new MethodInvoker(delegate()
                        {
                            OnReceiveHdl(bData);
                        }));
                if (httpTier != null)
                    httpTier.RawInBytes(bData, Encoding);
                // Re-arming comes last, so an exception in any earlier step skips it. The read
                // loop then ends and IsConnected becomes false.
                client.BeginRead();
            }
            catch
            {
                IsConnected = false;
            }
        }
        #endregion
    }

    /// <summary>
    /// Subclasses must implement OnUpdateTimeout, OnResponse and OnConnectionFeedback. OnRequest
    /// and OnError are optional hooks that do nothing by default.
    /// </summary>
    public abstract class Tls
    {
        /// <summary>
        /// Debug log window. It also owns the menu item whose check state backs SaveLogToFile.
        /// </summary>
        FDebugger fdebug;
        Form parent;
        /// <summary>
        /// Both are Windows Forms timers, so their ticks run on the UI thread. TimerTLSTimeout is
        /// the watchdog for a connect or a request; TimerSeconds drives the one-second countdown
        /// display.
        /// </summary>
        Timer TimerTLSTimeout;
        Timer TimerSeconds;

        public TlsServer tlsServer;

        /// <summary>
        /// Limits the 401 handling to a single resend. It is set on the first 401 and cleared by
        /// any other response.
        /// </summary>
        bool AuthDone = false;
        /// <summary>
        /// Saved by both send methods so a 401 can resend the same request line, body and device
        /// id.
        /// </summary>
        string m_lastRequest;
        string m_lastContent;
        string m_lastDeviceId;

        /// <summary>
        /// Called with (true, seconds) when the watchdog starts, (true, 0) on each one-second tick
        /// and (false, 0) when it stops.
        /// </summary>
        public abstract void OnUpdateTimeout(bool _isTimerRunning, int _startValue);
        public abstract void OnResponse();
        public abstract void OnConnectionFeedback(string info);

        public virtual void OnRequest(){}
        public virtual void OnError(string error){}

        public bool SaveLogToFile
        {
            get { return fdebug.MenuSaveLogToFile.Checked; }
            set { fdebug.MenuSaveLogToFile.Checked = value; }
        }

        /// <summary>
        /// The In* members are written by outgoing requests as well as by received messages. After
        /// DoSendRequest or SendRequest they hold the sent request until a response or request
        /// arrives and replaces them.
        /// </summary>
        public string InCode{ get; set;}
        public string InHeader{ get; set;}
        public string InContent{ get; set;}
        public byte[] InByteContent { get; set;}
        public byte[] InByteContentDecoded { get; set;}
        public HttpRequest LastRequest { get; set; }
        public HttpResponse LastResponse { get; set; }
        public string OutCode { get; set; }
        public string OutHeader { get; set; }
        public string OutContent { get; set; }

        public string Namespace { get; set; }
        public string EnvelopeIn { get; set; }
        public string EnvelopeOut { get; set; }
        public string EnvelopeServerIn { get; set; }
        public string EnvelopeServerOut { get; set; }

        /// <summary>
        /// Chooses the server-side envelope when IsServerMode is set and the client-side one
        /// otherwise.
        /// </summary>
        public string GetEnvelopeIn()
        {
            return IsServerMode ? EnvelopeServerIn : EnvelopeIn;
        }
        public string GetEnvelopeOut()
        {
            return IsServerMode ? EnvelopeServerOut : EnvelopeOut;
        }

        /// <summary>
        /// Returns the text after "Request-ID: " up to the next Environment.NewLine in InHeader.
        /// For "Request-ID: abc\r\nAccept: x" it gives "abc". Right after a send this is the
        /// outgoing request's id.
        /// </summary>
        public string GetLastReqId()
        {
            if (InHeader == null)
                return null;
            return ExtString.SubstringTo(ExtString.SubstringFrom(InHeader, "Request-ID: ", true), Environment.NewLine, true);
        }

        /// <summary>
        /// Sent as the User-Agent value in every header built by CreateHeader.
        /// </summary>
        public string ASSEMBLY_NAME
        {
            get
            {
                return System.Reflection.Assembly.GetExecutingAssembly().GetName().Name;
            }
        }

        /// <summary>
        /// False once Deinit has set tlsServer to null.
        /// </summary>
        public bool Connected
        {
            get
            {
                return tlsServer == null ? false : tlsServer.IsConnected;
            }
        }
        public string DeviceId { get; set; }
        public string Address { get; set; }
        public string User { get; set; }
        public string Pass { get; set; }
        public string AuthValue { get; set; }
        /// <summary>
        /// The setter ignores values below 1000 ms. Setting 500 leaves the default 60000 in place,
        /// so the watchdog never runs shorter than one second.
        /// </summary>
        public int Timeout
        {
            get { return TimerTLSTimeout.Interval; }
            set
            {
                if (value >= 1000)
                    TimerTLSTimeout.Interval = value;
            }
        }

        public bool IsServerMode { get; set; }
        public bool IsTimeout { get; set; }
        public bool SuppressMessageCode501 { get; set; }
        public bool SuppressAllErrorMessage { get; set; }

        public bool DoHtmlCoding { get; set; }
        /// <summary>
        /// Characters per chunk; the constructor default is 1500. A value of zero or less turns
        /// chunking off in GetChunks even when chunked transfer is requested.
        /// </summary>
        public int ChunkSize { get; set; }
        /// <summary>
        /// Milliseconds to wait before each chunk after the first. Zero sends all chunks without
        /// waiting.
        /// </summary>
        public int ChunkedDelay { get; set; }

        public long MessagesSND { get; private set; }
        public long MessagesRCV { get; private set; }
        public long MessageContentLenSND { get; private set; }
        public long MessageContentLenRCV { get; private set; }

        #region "Log"

        /// <summary>
        /// When SuppressAllErrorMessage is set, every entry is forced to Information. Otherwise a
        /// None severity is derived from InCode: empty, 200, 201, 202 or 204 give Information,
        /// anything else gives Warning, and 501 gives Information when SuppressMessageCode501 is
        /// set. For example, None with InCode "404" becomes Warning. Only Warning and Error open an
        /// OK/Cancel message box and return its result; every other case returns OK without
        /// prompting.
        /// </summary>
        public DialogResult Log(string text, MessageBoxIcon severity = MessageBoxIcon.None, bool justInfoText = false)
        {
            if (SuppressAllErrorMessage)
                severity = MessageBoxIcon.Information;
            else if (severity == MessageBoxIcon.None)
            {
                severity = (string.IsNullOrEmpty(InCode) || (InCode == "200") || (InCode == "201") || (InCode == "202") || (InCode == "204")) ? MessageBoxIcon.Information : MessageBoxIcon.Warning;
                if ((InCode == "501") && (SuppressMessageCode501))
                {
                    severity = MessageBoxIcon.Information;
                }
            }

            // Info-only entries leave out the current code, header and content columns.
            if (justInfoText)
                fdebug.Add(text, "", "", "");
            else
                fdebug.Add(text, InCode, InHeader, InContent);

            if ((severity == MessageBoxIcon.Error) || (severity == MessageBoxIcon.Warning))
                return MessageBox.Show(text, severity.ToString(), MessageBoxButtons.OKCancel, severity);

            return DialogResult.OK;
        }
        public void AddToFile(string text)
        {
            fdebug.AddToFile(text);
        }
        public void ShowLog()
        {
            fdebug.ShowLog();
        }
        public string GetLog()
        {
            return fdebug.GetLog();
        }
        public void ClearLog()
        {
            fdebug.ClearLog();
        }
        public Dictionary<int, Dictionary<string, string>> GetLogAsDictionary()
        {
            return fdebug.DGV.ToDictionary(false, true);
        }
        public int GetLogDebugEntryCount()
        {
            return fdebug.DGV.Rows.Count;
        }
        #endregion

        #region "Init/Watchdog"

        /// <summary>
        /// Creates TlsServer with its HTTP tier enabled, which the httpTier subscriptions below
        /// require. The timers are created here but not started.
        /// </summary>
        public Tls(Form _parent)
        {
            parent = _parent;
            fdebug = new FDebugger();
            fdebug.StartPosition = FormStartPosition.CenterParent;
            tlsServer = new TlsServer(parent, true);
            tlsServer.OnConnectHdl += new TlsServer.ClientConnectDelegate(ClientOnConnect);
            tlsServer.OnCloseHdl += new TlsServer.ClientCloseDelegate(ClientOnClose);
            tlsServer.OnAuthenticateHdl += new TlsServer.ClientAuthenticateDelegate(ClientOnAuthenticate);
            tlsServer.OnSendHdl += new TlsServer.SendDelegate(ClientOnSend);
            tlsServer.OnReceiveHdl += new TlsServer.ReceiveDelegate(ClientOnReceive);
            tlsServer.OnErrorHdl += new TlsServer.ErrorDelegate(ClientOnError);
            tlsServer.OnInfoHdl += new TlsServer.InfoDelegate(OnInfo);
            tlsServer.httpTier.OnHttpRequest += new HttpTier.HttpRequestDelegate(OnHttpRequest);
            tlsServer.httpTier.OnHttpResponse += new HttpTier.HttpResponseDelegate(OnHttpResponse);
            tlsServer.httpTier.OnByteResponse += new HttpTier.ByteResponseDelegate(OnByteResponse);
            tlsServer.httpTier.OnHttpError += new HttpTier.HttpErrorDelegate(OnHttpError);
            TimerTLSTimeout = new Timer();
            TimerTLSTimeout.Interval = 60 * 1000; //ms
            TimerTLSTimeout.Tick += new EventHandler(OnTimeout_Tick);
            TimerSeconds = new Timer();
            TimerSeconds.Interval = 1 * 1000; //ms
            TimerSeconds.Tick += new EventHandler(OnTimerSeconds_Tick);
            MessagesSND = 0;
            MessagesRCV = 0;
            SuppressMessageCode501 = false;
            IsServerMode = false;
            IsTimeout = false;
            AuthDone = false;
            DoHtmlCoding = false;
            ChunkSize = 1500;
            DeviceId = "";
            Address = "";
            AuthValue = "";
        }

        /// <summary>
        /// Disconnects, stops the watchdog, stops listening and then drops tlsServer. After this,
        /// Connected is false and DoConnect and DoDisconnect return immediately.
        /// </summary>
        public void Deinit()
        {
            DoDisconnect();
            StopTLSTimer();
            tlsServer.StopServer();
            tlsServer = null;
        }

        /// <summary>
        /// Reports a one-second tick with a value of 0 and keeps the seconds timer running.
        /// </summary>
        private void OnTimerSeconds_Tick(object sender, EventArgs e)
        {
            OnUpdateTimeout(true, 0);
            TimerSeconds.Start();
        }
        /// <summary>
        /// Fires once for each watchdog start. StopTLSTimer runs first because it resets IsTimeout
        /// to false; setting IsTimeout afterwards keeps the true value.
        /// </summary>
        private void OnTimeout_Tick(object sender, EventArgs e)
        {
            StopTLSTimer();
            IsTimeout = true;
            OnConnectionFeedback("Timeout occured!");
        }

        /// <summary>
        /// Passes the interval in whole seconds to the display, so the default 60000 ms shows 60.
        /// </summary>
        private void StartTLSTimer()
        {
            IsTimeout = false;
            OnUpdateTimeout(true, (TimerTLSTimeout.Interval/1000));
            TimerTLSTimeout.Start();
            TimerSeconds.Start();
        }
        public void StopTLSTimer()
        {
            IsTimeout = false;
            OnUpdateTimeout(false,0);
            TimerSeconds.Stop();
            TimerTLSTimeout.Stop();
        }
        /// <summary>
        /// Resets this object's message statistics, then clears TlsServer's byte counters and
        /// buffers when a server exists.
        /// </summary>
        public void ClearStats()
        {
            MessagesSND = 0;
            MessagesRCV = 0;
            MessageContentLenSND = 0;
            MessageContentLenRCV = 0;
            InByteContent = null;
            InByteContentDecoded = null;
            if (tlsServer != null)
                tlsServer.ClearStats();
        }
        #endregion

        #region "Send-Receive"
        /// <summary>
        /// Starts the watchdog before connecting. ClientOnConnect, ClientOnReceive or the timeout
        /// tick stops it. In server mode it listens on Address; otherwise it dials Address and
        /// ignores Connect's result.
        /// </summary>
        public void DoConnect()
        {
            if (tlsServer == null)
                return;
            StartTLSTimer();
            if (IsServerMode)
            {
                tlsServer.StartServer(Address);
                return;
            }
            tlsServer.Connect(Address);
        }
        public void DoDisconnect()
        {
            if (tlsServer == null)
                return;
            tlsServer.Disconnect();
            if (IsServerMode)
            {
                tlsServer.StopServer();
            }
        }
        /// <summary>
        /// Builds a raw HTTP/1.1 request with CRLF line ends and a fresh GUID Request-ID. The
        /// Authorization line is always written, even when AuthValue is empty. Content beginning
        /// with "FILE:" is treated as a path: "FILE:update.bin" reads update.bin and sends it as
        /// application/update.
        /// </summary>
        public void DoSendRequest(string req, string content, string deviceId = null)
        {
            if (!CheckConnected())
                return;
            m_lastRequest = req;
            m_lastContent = content;
            m_lastDeviceId = deviceId;
            StringBuilder _msg = new StringBuilder();
            _msg.Append(req + " ");
            _msg.Append("HTTP/1.1\r\n");
            _msg.Append("Transport-Version: " + HttpTier.GetTransportVersion().ToString() + "\r\n");
            _msg.Append("Request-ID: " + Guid.NewGuid().ToString() + "\r\n");
            _msg.Append("Accept: application/hgp;encap=gzip,xml,cms\r\n");
            _msg.Append("Device-ID: " + (deviceId == null ? DeviceId : deviceId) + "\r\n");
            _msg.Append("Authorization: " + AuthValue + "\r\n");
            if (!string.IsNullOrEmpty(content))
            {
                if (content.StartsWith("FILE:"))
                {
                    _msg.Append("Content-Type: application/update\r\n");
                    content = FileIO.ReadAsString1252(content.Substring(5));
                }
                else
                {
                    _msg.Append("Content-Type: application/hgp;encap=xml\r\n");
                    if(DoHtmlCoding&&content.StartsWith("<?xml"))
                        content = ExtString.HtmlEncode(content);
                }
                // Content-Length counts characters. Under TlsServer's 1252 encoding that equals
                // the number of bytes sent.
                _msg.Append("Content-Length: " + content.Length.ToString() + "\r\n");
            }
            // The empty line ends the header. InHeader is captured here, before the body is
            // appended, so it holds the header only.
            _msg.Append("\r\n");
            InCode = null;
            InHeader = _msg.ToString();
            InContent = content;
            if (!string.IsNullOrEmpty(content))
            {
                _msg.Append(content);
            }
            StartTLSTimer();
            MessagesSND++;
            MessageContentLenSND = (content == null) ? 0 : content.Length;
            // Emptied so SNDBuffer collects only the bytes of this message.
            tlsServer.SNDBuffer = new Byte[0];
            tlsServer.Send(_msg.ToString());
        }
        /// <summary>
        /// Returns null unless transferEncoding is exactly "chunked" and ChunkSize is positive.
        /// Each chunk is formatted as its length through ExtInt.AsHex, CRLF, the data and CRLF, and
        /// the list ends with "0\r\n\r\n". With 3200 characters and ChunkSize 1500 there are two
        /// full chunks, one of 200 and the terminator, four entries in all.
        /// </summary>
        private List<string> GetChunks(string _content, string transferEncoding)
        {
            List<string> l = null;
            string _rest = _content;
            if (transferEncoding == "chunked" && ChunkSize > 0)
            {
                int count = (_rest.Length / ChunkSize);
                l = new List<string>();
                for (int i = 0; i < count; i++)
                {
                    string _chunk = _rest.Substring(0, ChunkSize);
                    _rest = _rest.Substring(ChunkSize);
                    _chunk = ExtInt.AsHex(_chunk.Length) + "\r\n" + _chunk + "\r\n";
                    l.Add(_chunk);
                }
                if (_rest.Length > 0)
                {
                    string _chunk = _rest;
                    _chunk = ExtInt.AsHex(_chunk.Length) + "\r\n" + _chunk + "\r\n";
                    l.Add(_chunk);
                }
                l.Add("0\r\n\r\n");
            }
            return l;
        }
        /// <summary>
        /// Builds the header with CreateHeader and writes it together with the first chunk, or with
        /// the whole body when not chunked. The remaining chunks go out through SendChunks. It
        /// starts the watchdog to wait for the reply.
        /// </summary>
        public void SendRequest(
            string req,
            string accept = null,
            string deviceId = null,
            string authorization = null,
            string content = null,
            string contentType = null,
            string contentEncoding = null,
            string contentDisposition = null,
            string transferEncoding = null)
        {
            if (!CheckConnected())
                return;
            m_lastRequest = req;
            m_lastContent = content;
            m_lastDeviceId = deviceId;
            List<string> l = GetChunks(content, transferEncoding);
            InCode = null;
            // When chunked, CreateHeader writes Transfer-Encoding instead of Content-Length.
            InHeader = CreateHeader(req, null, null, deviceId, accept, authorization, content, contentType, contentEncoding, contentDisposition, transferEncoding);
            InContent = content;
            string s = InHeader;
            if (!l.IsNullOrEmpty())
            {
                s += l[0];
            }
            else if (!string.IsNullOrEmpty(content))
            {
                s += content;
            }
            StartTLSTimer();
            MessagesSND++;
            MessageContentLenSND = (content == null) ? 0 : content.Length;
            tlsServer.SNDBuffer = new Byte[0];
            tlsServer.Send(s);
            SendChunks(l);
        }

        /// <summary>
        /// Works like SendRequest but writes a status line and reuses the caller's request id. It
        /// records the message in the Out* members and starts no watchdog.
        /// </summary>
        public void SendResponse(
            string reqId,
            string code,
            string deviceId = null,
            string content = null, 
            string contentType = null, 
            string contentEncoding = null,
            string contentDisposition = null, 
            string transferEncoding = null)
        {
            if (!CheckConnected())
                return;
            List<string> l = GetChunks(content, transferEncoding);
            OutCode = code;
            OutHeader = CreateHeader(null, reqId, code, deviceId, null, null, content, contentType, contentEncoding, contentDisposition, transferEncoding);
            OutContent = content;
            string s = OutHeader;
            if (!l.IsNullOrEmpty())
            {
                s += l[0];
            }
            else if (!string.IsNullOrEmpty(content))
            {
                s += content;
            }
            MessagesSND++;
            MessageContentLenSND = (content == null) ? 0 : content.Length;
            tlsServer.SNDBuffer = new Byte[0];
            tlsServer.Send(s);
            SendChunks(l);
        }
        /// <summary>
        /// Sends chunks from index 1 on, since the caller has already sent index 0 with the header.
        /// Because the method is async void, the caller continues at the first awaited delay and
        /// later chunks go out afterwards. tlsServer is checked on every pass because Deinit may
        /// clear it between chunks. DoEvents keeps the form responsive between writes.
        /// </summary>
        private async void SendChunks(List<string> l)
        {
            if (!l.IsNullOrEmpty())
            {
                for (int i = 1; i < l.Count; i++)
                {
                    if (ChunkedDelay > 0)
                        await Task.Delay(ChunkedDelay);
                    if (tlsServer != null)
                        tlsServer.Send(l[i]);
                    Application.DoEvents();
                }
            }
        }
        /// <summary>
        /// Builds the start line and headers with AppendLine. A request gives "POST /x HTTP/1.1"
        /// and a response gives "HTTP/1.1 200 " followed by HttpTier's meaning for the code. A new
        /// GUID is used when no reqId is given. Content headers appear only when content is
        /// non-empty.
        /// </summary>
        public string CreateHeader(
            string req = null,
            string reqId = null,
            string code = null,
            string deviceId = null,
            string accept = null,
            string authorization = null,
            string content = null, 
            string contentType = null, 
            string contentEncoding = null, 
            string contentDisposition = null, 
            string transferEncoding = null)
        {

            StringBuilder _msg = new StringBuilder();
            _msg.Append((req.IsNullOrEmpty() ? "" : req + " "));
            _msg.Append("HTTP/1.1");
            _msg.AppendLine((code.IsNullOrEmpty() ? "" : " "+code+" "+HttpTier.GetCodeMeaning(code)));
            _msg.AppendLine("Transport-Version: " + HttpTier.GetTransportVersion().ToString());
            _msg.AppendLine("Request-ID: " + (reqId.IsNullOrEmpty()? Guid.NewGuid().ToString() : reqId));
            _msg.AppendLine("User-Agent: " + ASSEMBLY_NAME);
            if(!string.IsNullOrEmpty(accept))
                _msg.AppendLine("Accept: " + accept);
            _msg.AppendLine("Device-ID: " + (deviceId == null ? DeviceId : deviceId));
            if(!string.IsNullOrEmpty(authorization))
                _msg.AppendLine("Authorization: " + authorization);
            if (!string.IsNullOrEmpty(content))
            {
                if (!string.IsNullOrEmpty(contentEncoding))
                {
                    _msg.AppendLine("Content-Encoding: " + contentEncoding);
                }
                _msg.AppendLine("Content-Type: " + (contentType ?? "application/hgp;encap=xml"));
                if (!string.IsNullOrEmpty(contentDisposition))
                {
                    _msg.AppendLine("Content-Disposition: attachment; filename=\"" + contentDisposition + "\"");
                }
                if (!string.IsNullOrEmpty(transferEncoding))
                {
                    _msg.AppendLine("Transfer-Encoding: " + transferEncoding);
                }
                else
                {
                    _msg.AppendLine("Content-Length: " + content.Length.ToString());
                }
            }
            // Every header line already ends in a newline, so one more newline produces the blank
            // line that ends the header, unless the text already ends with one.
            if (!_msg.ToString().EndsWith("\r\n\r\n"))
                _msg.Append(Environment.NewLine);
            return _msg.ToString();
        }
        #endregion

        #region "TlsServer-Callbacks"
        /// <summary>
        /// Reports feedback and returns false when there is no live connection.
        /// </summary>
        public bool CheckConnected()
        {
            if (!Connected)
            {
                OnConnectionFeedback("Can't send, TLS not connected!");
            }
            return Connected;
        }
        /// <summary>
        /// A completed connection ends the connect watchdog. The feedback message is shown only in
        /// client mode.
        /// </summary>
        private void ClientOnConnect(OpenSSL.TlsClient client)
        {
            StopTLSTimer();
            if(!IsServerMode)
                OnConnectionFeedback("OpenSSL TlsClient localAdr "+client.LocalAddr.ToString()+" is connected to remoteAdr " + client.RemoteAddr.ToString());
        }
        /// <summary>
        /// Clears the peer's DeviceId whenever the connection closes.
        /// </summary>
        private void ClientOnClose()
        {
            StopTLSTimer();
            DeviceId = "";
            if (Connected)
                DoDisconnect();
            OnConnectionFeedback("client closed connection");
        }
        /// <summary>
        /// Takes DeviceId from the peer certificate's common name in the same way as
        /// TlsServer.OnAccept. Feedback on success is shown only in server mode.
        /// </summary>
        private void ClientOnAuthenticate(OpenSSL.TlsClient client, string clientCert, bool success)
        {
            if (success)
            {
                DeviceId = client.PeerCertificate.GetDN_CommonName().Replace(".SMGW","");
                if (IsServerMode)
                    OnConnectionFeedback("client localAdr " + client.LocalAddr.ToString() + " authenticated to " + client.PeerCertificate.GetDN_CommonName() + " " + client.RemoteAddr.ToString());
            }
            else
            {
                OnConnectionFeedback("client localAdr " + client.LocalAddr.ToString() + " not authenticated to " + client.RemoteAddr.ToString());
            }
        }
        private void ClientOnSend(byte[] rawData)
        {
            // Log derives the severity from InCode as it stands when this posted handler runs.
            Log("SEND: " + rawData.AsString(tlsServer.Encoding));
        }
        private void ClientOnReceive(byte[] rawData)
        {
            // Any received block stops the watchdog, even when it holds only part of a message.
            Log("RV:" + rawData.AsString(tlsServer.Encoding));
            StopTLSTimer();
        }
        private void ClientOnError(string _data)
        {
            OnConnectionFeedback(_data);
        }
        private void OnInfo(string _info)
        {
            Log(_info, MessageBoxIcon.Information);
        }
        #endregion

        #region "HttpTier-Callbacks"
        /// <summary>
        /// Decodes a chunked body when InHeader contains "chunked" anywhere; other content is
        /// returned unchanged. For "5\r\nhello\r\n0\r\n\r\n" it reads size 5, takes "hello", then
        /// reads size 0 and stops, giving "hello". A chunk is taken only when more characters
        /// remain than its size, so its trailing CRLF must already be present. If not, decoding
        /// stops there.
        /// </summary>
        public string CheckTransformChunkedContent(string _content)
        {
            string res = _content;
            if (InHeader.Contains("chunked"))
            {
                List<string> l = new List<string>();
                int size = 0;
                do
                {
                    // Remove trailing CRLF
                    if (res.StartsWith("\r\n"))
                        res = res.Substring(2);
                    // Get Size (Hex-String)
                    string _hexStr = ExtString.SubstringTo(res, "\r\n");
                    size = ExtString.HexStringToInt32(_hexStr);
                    // Remove Size-Line
                    res = res.Substring(_hexStr.Length + 2);
                    if (size > 0 && res.Length > size)
                    {
                        // Get Chunk
                        string _chunk = res.Substring(0, size);
                        // Store Chunk
                        l.Add(_chunk);
                        // Update Rest
                        res = res.Substring(size); //skip chunk
                    }
                    else
                        size = 0;
                }
                while (size > 0);
                res = l.AsString("");
            }
            return res;
        }
        /// <summary>
        /// Chooses the decoding from the Content-Type header, not Content-Encoding. "gzip" means
        /// the text is converted to bytes and inflated, and on failure the message is logged and
        /// null returned. "base64" means the text is base64-decoded. Anything else, or no header,
        /// gives the plain bytes.
        /// </summary>
        private byte[] CheckTransformCodedContent(string content, Dictionary<string, string> headers)
        {
            byte[] res;
            string transformation = headers.GetValue("Content-Type");
            if (transformation != null)
            {
                if (transformation.Contains("gzip"))
                {
                    try
                    {
                        res = ExtString.AsBytes(content, tlsServer.Encoding).InflateGzip();
                    }
                    catch (Exception e)
                    {
                        Log(e.Message);
                        res = null;
                    }
                }
                else if (transformation.Contains("base64"))
                {
                    res = content.Base64ToBytes();
                }
                else
                {
                    res = ExtString.AsBytes(content, tlsServer.Encoding);
                }
            }
            else
            {
                res = ExtString.AsBytes(content, tlsServer.Encoding);
            }
            return res;
        }
        /// <summary>
        /// InHeader is set before the chunk decoding because CheckTransformChunkedContent reads it
        /// to detect chunking. InByteContent holds the undecoded body and InByteContentDecoded is
        /// built from the de-chunked text. OnRequest runs before RCVBuffer is cleared, so a
        /// subclass can still read the received bytes.
        /// </summary>
        private void OnHttpRequest(HttpRequest request)
        {
            if (request == null)
                return;
            InCode = null;
            InHeader = request.GetHeader();
            InContent = CheckTransformChunkedContent(request.content);
            InByteContent = ExtString.AsBytes(request.content, tlsServer.Encoding);
            InByteContentDecoded = CheckTransformCodedContent(InContent, request.headers);
            LastRequest = request;
            Log("RECV req:\n" + request.ToString());
            MessagesRCV++;
            MessageContentLenRCV = (InContent == null) ? 0 : InContent.Length;
            OnRequest();
            tlsServer.RCVBuffer = new Byte[0];
        }
        private void OnByteResponse(byte[] bData)
        {
        }
        /// <summary>
        /// Validation problems are only logged, and processing continues. The first 401 in a row is
        /// handled here and not passed to OnResponse or counted. A second consecutive 401 resets
        /// AuthDone and is delivered like any other response.
        /// </summary>
        private void OnHttpResponse(HttpResponse response)
        {
            string error = "";
            response.Validate(tlsServer, "", ref error);
            if (!string.IsNullOrEmpty(error))
            {
                Log("client Error validate HTTP response " + error + response.content, MessageBoxIcon.Warning);
            }
            InCode = response.code;
            InHeader = response.GetHeader();
            InContent = CheckTransformChunkedContent(response.content);
            InByteContent = ExtString.AsBytes(response.content, tlsServer.Encoding);
            InByteContentDecoded = CheckTransformCodedContent(InContent, response.headers);
            LastResponse = response;
            // Reverses the HTML encoding that DoSendRequest applies to outgoing XML when
            // DoHtmlCoding is set.
            if (DoHtmlCoding && InContent.StartsWith("<?xml"))
                InContent = ExtString.HtmlDecode(InContent);
            Log("RECV resp:\n" + response.ToString());
            if ((InCode == "401") && (!AuthDone))
            {
                AuthDone = true;
                // The credentials dialog opens only when both User and Pass are empty. If it is
                // cancelled, the resend still goes ahead with the empty values.
                if (string.IsNullOrEmpty(User) && string.IsNullOrEmpty(Pass))
                {
                    using (FormCredentials fcred = new FormCredentials())
                    {
                        if (DialogResult.OK == fcred.ShowDialog())
                        {
                            this.User = fcred.User;
                            this.Pass = fcred.Password;
                        }
                    }
                }
                // The Authentication object is built from the 401's header. The retry always goes
                // through DoSendRequest, so it carries that method's fixed header set, whichever
                // method sent the original request.
                Authentication auth = new Authentication(this.InHeader);
                auth.CreateResponseAuthHeader(m_lastRequest, User, Pass);
                this.AuthValue = auth.ResponseAuthValue;
                DoSendRequest(m_lastRequest, m_lastContent, m_lastDeviceId);
            }
            else
            {
                AuthDone = false;
                MessagesRCV++;
                MessageContentLenRCV = (InContent == null) ? 0 : InContent.Length;
                OnResponse();
                // Cleared after OnResponse so the subclass still sees the bytes of the response it
                // is handling.
                tlsServer.RCVBuffer = new Byte[0];
            }
        }
        /// <summary>
        /// Forwards HttpTier errors to the overridable OnError, which does nothing by default.
        /// </summary>
        private void OnHttpError(string error)
        {
            OnError(error);
        }
        #endregion
    }
}
