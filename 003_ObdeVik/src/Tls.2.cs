using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using OpenSSL;

namespace ObdeVik {

  public abstract class Tls { 
    private FDebugger fdebug;
    private Form parent;
    private Timer TimerTLSTimeout;
    private Timer TimerSeconds;
    public TlsServer tlsServer;
    public bool SaveLogToFile {
      get { return fdebug.MenuSaveLogToFile.Checked; }
      set { fdebug.MenuSaveLogToFile.Checked = value; }
    }

    private bool AuthDone;

    public abstract void OnUpdateTimeout(bool _isTimerRunning, int _startValue);

    public abstract void OnResponse();

    public abstract void OnConnectionFeedback(string info);

    public virtual void OnRequest() { }

    public virtual void OnError(string error) { }

    public string InCode { get; set; }

    public string InHeader { get; set; }

    public string InContent { get; set; }

    public byte[] InByteContent { get; set; }

    public byte[] InByteContentDecoded { get; set; }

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

    public string GetEnvelopeIn() {
      return (IsServerMode ? EnvelopeServerIn : EnvelopeIn);
    }

    public string GetEnvelopeOut() {
      return (IsServerMode ? EnvelopeServerOut : EnvelopeOut);
    }

    public string GetLastReqId() { 
      // Takes the text after "Request-ID: " up to the end of that line; null when no header has
      // been stored yet.
      return (InHeader == null) ? null : InHeader.SubstringFrom("Request-ID: ", true).SubstringTo(Environment.NewLine, true); 
    }

    private string m_lastRequest;
    private string m_lastContent;
    private string m_lastDeviceId;

    public string ASSEMBLY_NAME {
      get { return System.Reflection.Assembly.GetExecutingAssembly().GetName().Name; }
    }

    public bool Connected {
      get { return (tlsServer == null) ? false : tlsServer.IsConnected; }
    }

    public string DeviceId { get; set; }

    public string Address { get; set; }

    public string User { get; set; }

    public string Pass { get; set; }

    public string AuthValue { get; set; }

    public int Timeout {
      get {
        return TimerTLSTimeout.Interval;
      }
      set {
        // Values below one second are ignored and the previous interval stays.
        if (value >= 1000) {
          TimerTLSTimeout.Interval = value;
        }
      }
    }

    public bool IsServerMode { get; set; }

    public bool IsTimeout { get; set; }

    public bool SuppressMessageCode501 { get; set; }

    public bool SuppressAllErrorMessage { get; set; }

    public bool DoHtmlCoding { get; set; }

    public int ChunkSize { get; set; }

    public int ChunkedDelay { get; set; }

    public long MessagesSND { get; private set; }

    public long MessagesRCV { get; private set; }

    public long MessageContentLenSND { get; private set; }

    public long MessageContentLenRCV { get; private set; }

    public DialogResult Log(string text, MessageBoxIcon severity= MessageBoxIcon.None, bool justInfoText=false) {
      
      // Suppression forces Information, so no message box ever opens.
      if (SuppressAllErrorMessage) {
        severity = MessageBoxIcon.Information;
      }
      else if (severity == MessageBoxIcon.None) {
        // With no severity given, success codes or no code yield Information and anything else
        // yields Warning, which opens a message box.
        severity = (string.IsNullOrEmpty(InCode) == true || InCode=="200" || InCode=="201" || InCode == "202" || InCode == "204") ? MessageBoxIcon.Information : MessageBoxIcon.Warning;
        if (InCode == "501" && SuppressMessageCode501) {
          severity = MessageBoxIcon.Information;
        }
      }

      if (justInfoText) {
        fdebug.Add(text, "", "", "");
      }
      else {
        fdebug.Add(text, InCode, InHeader, InContent);
      }

      if (severity == MessageBoxIcon.Warning || severity == MessageBoxIcon.Error) {
          // Returns the button the user pressed; every other case reports OK without asking.
          return MessageBox.Show(text, severity.ToString(), MessageBoxButtons.OKCancel, severity);
      }

      return DialogResult.OK;
    }

    public void AddToFile(string text) {
      fdebug.AddToFile(text);
    }

    public void ShowLog() {
      fdebug.ShowLog();
    }

    public string GetLog() {
      return fdebug.GetLog();
    }

    public void ClearLog() {
      fdebug.ClearLog();
    }

    public Dictionary<int, Dictionary<string, string>> GetLogAsDictionary() {
      return fdebug.DGV.ToDictionary(false,true);
    }

    public int GetLogDebugEntryCount() {
      return fdebug.DGV.Rows.Count;
    }

    public Tls(Form _parent) {
      parent = _parent;
      fdebug = new FDebugger();
      fdebug.StartPosition = FormStartPosition.CenterParent;

      tlsServer = new TlsServer(parent, true);
      tlsServer.OnConnectHdl += ClientOnConnect;
      tlsServer.OnCloseHdl += ClientOnClose;
      tlsServer.OnAuthenticateHdl += ClientOnAuthenticate;
      tlsServer.OnSendHdl += ClientOnSend;
      tlsServer.OnReceiveHdl += ClientOnReceive;
      tlsServer.OnErrorHdl += ClientOnError;
      tlsServer.OnInfoHdl += OnInfo;
      tlsServer.httpTier.OnHttpRequest += OnHttpRequest;
      tlsServer.httpTier.OnHttpResponse += OnHttpResponse;
      tlsServer.httpTier.OnByteResponse += OnByteResponse;
      tlsServer.httpTier.OnHttpError += OnHttpError;

      TimerTLSTimeout = new System.Windows.Forms.Timer();
      TimerTLSTimeout.Interval = 60 * 1000;
      TimerTLSTimeout.Tick += OnTimeout_Tick;

      TimerSeconds = new System.Windows.Forms.Timer();
      TimerSeconds.Interval = 1000;
      TimerSeconds.Tick += OnTimerSeconds_Tick;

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
    /// After this tlsServer is null; DoConnect, DoDisconnect and ClearStats then do nothing, and
    /// sends fail the connection check.
    /// </summary>
    public void Deinit() {
      DoDisconnect();
      StopTLSTimer();
      tlsServer.StopServer();
      tlsServer = null;
    }

    /// <summary>
    /// Fires once per second while waiting; the start value 0 tells the handler to count down its
    /// own display.
    /// </summary>
    private void OnTimerSeconds_Tick(System.Object sender, System.EventArgs e) {
      OnUpdateTimeout(true, 0);
      TimerSeconds.Start();
    }

    /// <summary>
    /// Stopping resets IsTimeout to false, so it is set only after the stop.
    /// </summary>
    private void OnTimeout_Tick(System.Object sender, System.EventArgs e) {
      StopTLSTimer();
      IsTimeout = true;
      OnConnectionFeedback("Timeout occured!");
    }

    private void StartTLSTimer() {
      IsTimeout = false;
      // The start value is given in whole seconds, e.g. 60000 ms shows 60.
      OnUpdateTimeout(true, TimerTLSTimeout.Interval / 1000);
      TimerTLSTimeout.Start();
      TimerSeconds.Start();
    }

    public void StopTLSTimer() {
      IsTimeout = false;
      OnUpdateTimeout(false, 0);
      TimerSeconds.Stop();
      TimerTLSTimeout.Stop();
    }

    public void ClearStats() {
      MessagesSND = 0;
      MessagesRCV = 0;
      MessageContentLenSND = 0;
      MessageContentLenRCV = 0;
      InByteContent = null;
      InByteContentDecoded = null;
      if (tlsServer != null) {
        tlsServer.ClearStats();
      }
    }

    public void DoConnect() {
      if (tlsServer == null) {
        return;
      }
      StartTLSTimer();
      if (this.IsServerMode) {
        tlsServer.StartServer( Address);
      }
      else {
        tlsServer.Connect(Address);
      }
    }

    public void DoDisconnect() {
      if (tlsServer == null) {
        return;
      }
      tlsServer.Disconnect();
      if (this.IsServerMode) {
        tlsServer.StopServer();
      }
    }

    public void DoSendRequest(string req, string content, string deviceId = null) {

      if (CheckConnected() == false) {
        return;
      }

      m_lastRequest = req;
      m_lastContent = content;
      m_lastDeviceId = deviceId;

      StringBuilder sb = new StringBuilder();
      sb.Append(req + " ");
      sb.Append("HTTP/1.1" + "\r\n");
      sb.Append("Transport-Version: " + HttpTier.GetTransportVersion() + "\r\n");
      sb.Append("Request-ID: " + System.Guid.NewGuid().ToString() + "\r\n");
      sb.Append("Accept: " + "application/hgp;encap=gzip,xml,cms" + "\r\n");
      sb.Append("Device-ID: " + (deviceId ?? DeviceId) + "\r\n");
      sb.Append("Authorization: " + AuthValue + "\r\n");

      if (string.IsNullOrEmpty(content) == false) {
        // "FILE:" content is replaced by the file text read as Windows-1252, which keeps one
        // character per byte.
        if (content.StartsWith("FILE:")) {
          sb.Append("Content-Type: application/update" + "\r\n");
          content = FileIO.ReadAsString1252(content.Substring(5)); 
        } else {
          sb.Append("Content-Type: application/hgp;encap=xml" + "\r\n");
          if (DoHtmlCoding && content.StartsWith("<?xml")) {
            content = content.HtmlEncode();
          }
        }
        // The length is taken after file reading or HTML encoding, so it matches the text actually
        // sent.
        sb.Append("Content-Length: " + content.Length + "\r\n");
      }
      sb.Append("\r\n");

      // The outgoing header and content go into the In properties so that Log entries made while
      // sending show them; InCode is cleared so Log uses Information severity.
      InCode = null;
      InHeader = sb.ToString();
      InContent = content;
      if (content != null) {
          sb.Append(content);
      }

      StartTLSTimer();
      MessagesSND++;
      MessageContentLenSND = (content == null) ? 0 : content.Length;
      // The send buffer is cleared before every new message so earlier bytes are not counted with
      // it.
      tlsServer.SNDBuffer = new byte[0];
      tlsServer.Send(sb.ToString());
    }

    List<string> GetChunks(string _content, string transferEncoding) {
      List<string> chunks = null;
      // Content must not be null when chunked is requested.
      string _c = _content;
      // Returns null when not chunked or ChunkSize is 0 or less; callers then send the whole
      // content after the header.
      if (transferEncoding == "chunked" && ChunkSize > 0) {
        // Example: 3200 characters with ChunkSize 1500 give two full chunks "5dc" plus a final
        // chunk "c8" of 200, then the "0" terminator.
        int iChunks = _c.Length / ChunkSize;
        chunks = new List<string>();
        for (int i = 0; i < iChunks; i++) {
          string pre = _c.Substring(0, ChunkSize);
          _c = _c.Substring(ChunkSize);
          pre = pre.Length.AsHex() + "\r\n" + pre + "\r\n";
          chunks.Add(pre);
        }
        if (_c.Length > 0) {
          string pre = _c;
          pre = pre.Length.AsHex() + "\r\n" + pre + "\r\n";
          chunks.Add(pre);
        }
        chunks.Add("0" + "\r\n" + "\r\n");
      }
      return chunks;
    }

    public void SendRequest(string req, string accept=null, string deviceId=null, string authorization = null, string content = null, string contentType = null, string contentEncoding = null, string contentDisposition = null, string transferEncoding = null) {

      if (CheckConnected() == false) {
        return ;
      }

      m_lastRequest = req;
      m_lastContent = content;
      m_lastDeviceId = deviceId;

      List<string> chunks = GetChunks(content, transferEncoding);
      InCode = null;
      InHeader = CreateHeader(req: req, deviceId: deviceId, accept: accept, authorization: authorization, content: content, contentType: contentType, contentEncoding: contentEncoding, contentDisposition: contentDisposition, transferEncoding: transferEncoding);
      InContent = content;
      string sndBuffer = InHeader;
      // Only the first chunk goes out with the header; the rest follow from SendChunks.
      if (chunks.IsNullOrEmpty() == false) { 
        sndBuffer += chunks[0];
      }
      else if (string.IsNullOrEmpty(content) == false) {
        sndBuffer += content;
      }

      StartTLSTimer();
      MessagesSND++;
      MessageContentLenSND = (content == null) ? 0 : content.Length;
      tlsServer.SNDBuffer = new byte[0];
      tlsServer.Send(sndBuffer);
      SendChunks(chunks);
    }

    public void SendResponse(string reqId, string code, string deviceId = null, string content = null, string contentType = null, string contentEncoding = null, string contentDisposition = null, string transferEncoding = null) {

      if (CheckConnected() == false) {
        return;
      }

      List<string> chunks = GetChunks(content, transferEncoding);
      OutCode = code;
      OutHeader = CreateHeader(reqId: reqId, code: code, deviceId: deviceId, content: content, contentType: contentType, contentEncoding: contentEncoding, contentDisposition: contentDisposition, transferEncoding: transferEncoding);
      OutContent = content;
      string sndBuffer = OutHeader;
      if (chunks.IsNullOrEmpty() == false) {
        sndBuffer += chunks[0];
      }
      else if (string.IsNullOrEmpty(content) == false) {
        sndBuffer += content;
      }

      MessagesSND++;
      MessageContentLenSND = (content == null) ? 0 : content.Length;
      tlsServer.SNDBuffer = new byte[0];
      tlsServer.Send(sndBuffer);
      SendChunks(chunks);
    }

    /// <summary>
    /// Runs without being awaited, so the caller returns before later chunks are sent; ChunkedDelay
    /// spaces them out and DoEvents keeps the form responsive. The null check covers Deinit
    /// clearing tlsServer between chunks.
    /// </summary>
    async void SendChunks(List<string> l) {
      if (l.IsNullOrEmpty() == false) {
        // Starts at 1 because chunk 0 was already sent together with the header.
        for (int i=1; i<l.Count; i++) {
          if (this.ChunkedDelay > 0) {
            await Task.Delay(this.ChunkedDelay);
          }
          if (tlsServer!=null) {
            tlsServer.Send(l[i]);
          }
          System.Windows.Forms.Application.DoEvents();
        }
      }
    }

    public string CreateHeader(string req=null, string reqId=null, string code = null, string deviceId=null, string accept=null, string authorization = null, string content = null, string contentType=null, string contentEncoding = null, string contentDisposition = null, string transferEncoding = null) {
      StringBuilder sb = new StringBuilder();
      sb.Append(req.IsNullOrEmpty()==true ? "" : req + " ");
      sb.Append("HTTP/1.1");
      // For a request code is empty, so only a line break follows "HTTP/1.1"; for a response the
      // status code and its meaning are added.
      sb.AppendLine(code.IsNullOrEmpty() == true ? "" : " " + code + " " + HttpTier.GetCodeMeaning(code));
      sb.AppendLine("Transport-Version: " + HttpTier.GetTransportVersion());
      sb.AppendLine("Request-ID: " + (reqId.IsNullOrEmpty() == true ? System.Guid.NewGuid().ToString() : reqId));
      sb.AppendLine("User-Agent: " + ASSEMBLY_NAME);
      if (string.IsNullOrEmpty(accept) == false) {
        sb.AppendLine("Accept: " + accept);
      }
      sb.AppendLine("Device-ID: " + (deviceId ?? DeviceId));
      if (string.IsNullOrEmpty(authorization) == false) {
        sb.AppendLine("Authorization: " + authorization);
      }
      if (string.IsNullOrEmpty(content) == false) {
        if (string.IsNullOrEmpty(contentEncoding) == false) {
          sb.AppendLine("Content-Encoding: " + contentEncoding);
        }
        sb.AppendLine("Content-Type: " + (contentType ?? "application/hgp;encap=xml"));
        if (string.IsNullOrEmpty(contentDisposition) == false) {
          sb.AppendLine("Content-Disposition: attachment; filename=\"" + contentDisposition + "\"");
        }
        if (string.IsNullOrEmpty(transferEncoding) == false) {
          sb.AppendLine("Transfer-Encoding: " + transferEncoding);
        }
        else {
          // Content-Length is the character count, which matches the byte count only for
          // single-byte encodings.
          sb.AppendLine("Content-Length: " + content.Length);
        }
      }
      // AppendLine in the status line always ends the header with a line break, so this adds the
      // blank line that separates header from body.
      if (sb.ToString().EndsWith("\r\n\r\n") == false) {
        sb.Append(Environment.NewLine);
      }
      return sb.ToString();
    }

    public bool CheckConnected() {
      if (Connected == false) {
        OnConnectionFeedback("Can't send, TLS not connected!");
      }
      return Connected;
    }

    private void ClientOnConnect(TlsClient client) {
      StopTLSTimer();
      if (this.IsServerMode == false) {
        OnConnectionFeedback("OpenSSL TlsClient localAdr " + client.LocalAddr + " is connected to remoteAdr " + client.RemoteAddr);
      }
    }

    private void ClientOnClose() {
      StopTLSTimer();
      DeviceId = "";
      // Only disconnects when still connected, so the close event does not repeat the disconnect.
      if (Connected) {
        DoDisconnect();
      }
      OnConnectionFeedback("client closed connection");
    }

    private void ClientOnAuthenticate(TlsClient client, string clientCert, bool succuess) {
      if (succuess) {
        // The device id is the peer certificate's common name with ".SMGW" removed.
        DeviceId = client.PeerCertificate.GetDN_CommonName().Replace(".SMGW", ""); 
        if (IsServerMode) {
          OnConnectionFeedback("client localAdr " + client.LocalAddr + " authenticated to " + client.PeerCertificate.GetDN_CommonName() + " " + client.RemoteAddr);
        }
      }
      else {
        OnConnectionFeedback("client localAdr " + client.LocalAddr + " not authenticated to " + client.RemoteAddr);
      }
    }

    private void ClientOnSend(byte[] rawData) {
      Log("SEND: " + rawData.AsString(tlsServer.Encoding));
    }

    private void ClientOnReceive(byte[] rawData) {
      Log("RV:" + rawData.AsString(tlsServer.Encoding));
      // Any received data ends the wait, even before a full HTTP message has arrived.
      StopTLSTimer();
    }

    private void ClientOnError(string _data) {
      OnConnectionFeedback(_data);
    }

    private void OnInfo(string _info) {
      Log(_info, MessageBoxIcon.Information);
    }

    public string CheckTransformChunkedContent(string _content) {
      string content = _content;
      // Any header text containing "chunked" switches to chunk decoding; InHeader must already
      // hold the current message's header.
      if (InHeader.Contains("chunked")) {
        List<string> l = new List<string>();
        int chunklen = 0;
        do {
          // Skips the line break that closes the previous chunk's data before reading the next hex
          // size line.
          if (content.StartsWith("\r\n")) {
            content = content.Substring(2);
          }
          string s = content.SubstringTo("\r\n", true);
          chunklen = s.HexStringToInt32();
          content = content.Substring(s.Length + 2);
          // A chunk is taken only when more text follows it than its declared size, so a final
          // chunk without its trailing line break ends decoding and is dropped; the remaining text
          // is discarded, as only collected chunks are joined.
          if (chunklen > 0 && content.Length > chunklen) {
            string c = content.Substring(0, chunklen);
            l.Add(c);
            content = content.Substring(chunklen);
          }
          else { 
            chunklen = 0;
          }
        }
        while (chunklen > 0);
        content = l.AsString("");
      }
      return content;
    }

    private byte[] CheckTransformCodedContent(string content, Dictionary<string, string> headers) {
      byte[] b = null;
      var ct = headers.GetValue("Content-Type");
      if (ct != null) {
        if (ct.Contains("gzip")) {
          try { 
            b = ExtString.AsBytes(content, tlsServer.Encoding).InflateGzip();
          }
          catch (Exception e) {
            Log(e.Message);
            b = null;
          }
        }
        else if (ct.Contains("base64")) {
          b = content.Base64ToBytes();
        }
        else {
          b = ExtString.AsBytes(content, tlsServer.Encoding);
        }
      }
      else {
        b = ExtString.AsBytes(content, tlsServer.Encoding);
      }
      return b;
    }

    private void OnHttpRequest(HttpRequest request) {

      if (request == null) {
        return;
      }

      InCode = null;
      InHeader = request.GetHeader(); 

      InContent = CheckTransformChunkedContent(request.content);
      // The raw bytes keep the content as received, chunk framing included, while InContent is the
      // de-chunked text.
      InByteContent = ExtString.AsBytes(request.content, tlsServer.Encoding);
      InByteContentDecoded = CheckTransformCodedContent(InContent, request.headers);

      LastRequest = request;

      Log("RECV req:" + "\n" + request.ToString());

      MessagesRCV++;
      MessageContentLenRCV = (InContent == null) ? 0 : InContent.Length;

      OnRequest();
      tlsServer.RCVBuffer = new byte[0];
    }

    private void OnByteResponse(byte[] bData) {
    }

    private void OnHttpResponse(HttpResponse response) {

      string errors = "";
      // Validation problems are only logged; the response is still processed.
      response.Validate(tlsServer, "", ref errors);
      if(string.IsNullOrEmpty(errors)==false) {
        Log("client Error validate HTTP response " + errors + response.content, MessageBoxIcon.Warning);
      }

      InCode = response.code; 
      InHeader = response.GetHeader();
      InContent = CheckTransformChunkedContent(response.content);
      InByteContent = ExtString.AsBytes(response.content, tlsServer.Encoding);
      InByteContentDecoded = CheckTransformCodedContent(InContent, response.headers);
      LastResponse = response;

      // InContent must not be null here, as StartsWith is called on it.
      if (this.DoHtmlCoding && InContent.StartsWith("<?xml")) {
        InContent = InContent.HtmlDecode();
      }

      Log("RECV resp:" + "\n" + response.ToString());

      // A 401 triggers exactly one retry with digest credentials; AuthDone blocks a second retry
      // if the server answers 401 again, and is reset by any other response so the next 401 may
      // retry once more.
      if (InCode == "401" && AuthDone == false) {
        AuthDone = true;
        // The dialog only opens when both user and password are empty; if it is cancelled, the
        // digest response is still built with the empty values.
        if (string.IsNullOrEmpty(User) && string.IsNullOrEmpty(Pass)) {
          using (FormCredentials dlg = new FormCredentials()) {
            if (DialogResult.OK == dlg.ShowDialog()) { 
              User = dlg.User; 
              Pass = dlg.Password;
             }
          }
        }
        Authentication httpAuth = new Authentication(InHeader);
        httpAuth.CreateResponseAuthHeader(m_lastRequest, User, Pass);
        AuthValue = httpAuth.ResponseAuthValue;
        // The retry resends the stored request through DoSendRequest, not SendRequest, so custom
        // headers, encodings and chunking of the first call are not repeated.
        DoSendRequest(m_lastRequest, m_lastContent, m_lastDeviceId);
      }
      else {
        // The counters, OnResponse and buffer reset run only for the final response, not for the
        // 401 that started a retry.
        AuthDone = false;
        MessagesRCV++;
        MessageContentLenRCV = (InContent == null) ? 0 : InContent.Length;

        OnResponse();
        tlsServer.RCVBuffer = new byte[0];
      }
    }

    private void OnHttpError(string error) {
      OnError(error);
    }
  }
}
