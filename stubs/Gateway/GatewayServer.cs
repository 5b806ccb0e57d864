// Plain stand-in for the HAN side of a smart meter gateway, written for this project: TLS ports
// (client certificate, or HTTP digest), HTTP framing, answers from GatewayData.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using OpenSSL;

namespace Gateway
{
    public class GatewayOptions
    {
        public string DataFile, CertFile, KeyFile;
        /// <summary>CA that must have issued the client certificate on the Listen port.</summary>
        public string CaFile;
        /// <summary>"127.0.0.1:port" of the certificate port (port 0: any free one), or null.</summary>
        public string Listen;
        /// <summary>"127.0.0.1:port" of the digest port, or null.</summary>
        public string DigestListen;
        public string User, Password;
        public string Cipher = "ECDHE-ECDSA-AES256-SHA384:ECDHE-ECDSA-AES128-SHA256:ECDHE-ECDSA-AES256-GCM-SHA384:ECDHE-ECDSA-AES128-GCM-SHA256";
        /// <summary>Gets one line per request (and per failed handshake); may be null.</summary>
        public Action<string> Log;
    }

    /// <summary>
    /// The gateway: Start binds the ports (loopback only) and serves on background threads until
    /// Stop. Each connection handles its requests in order on its read thread.
    /// </summary>
    public class GatewayServer
    {
        private const string Envelope = "<hgp xmlns=\"urn:schema-smgw:hgp-3-0\">";
        private static readonly Encoding Wire = Encoding.GetEncoding(28591);

        private readonly GatewayOptions opt;
        private TlsServer certServer, digestServer;
        private readonly HashSet<string> nonces = new HashSet<string>();
        private readonly string opaque = Guid.NewGuid().ToString("N");

        public GatewayData Data { get; private set; }
        public string Realm { get { return Data.DeviceId + ".SMGW"; } }
        /// <summary>Bound addresses after Start (null for a port not configured).</summary>
        public IPEndPoint CertEndPoint { get; private set; }
        public IPEndPoint DigestEndPoint { get; private set; }
        /// <summary>Milliseconds to wait before each answer (0: none); tests use it for timeouts.</summary>
        public int Delay { get; set; }

        public GatewayServer(GatewayOptions options) { opt = options; }

        public void Start()
        {
            if (opt.Listen == null && opt.DigestListen == null) throw new ArgumentException("nothing to listen on");
            if (opt.Listen != null && string.IsNullOrEmpty(opt.CaFile)) throw new ArgumentException("the certificate port needs a CA file");
            if (opt.DigestListen != null && string.IsNullOrEmpty(opt.User)) throw new ArgumentException("the digest port needs a user");
            Data = new GatewayData(opt.DataFile);
            try
            {
                if (opt.Listen != null) CertEndPoint = (certServer = Open(opt.Listen, opt.CaFile, false)).LocalAddr;
                if (opt.DigestListen != null) DigestEndPoint = (digestServer = Open(opt.DigestListen, "", true)).LocalAddr;
            }
            catch (Exception) { Stop(); throw; }
        }

        public void Stop()
        {
            certServer?.Stop();
            digestServer?.Stop();
        }

        private TlsServer Open(string addr, string ca, bool digest)
        {
            int i = addr.LastIndexOf(':');
            if (i < 1 || !IPAddress.TryParse(addr.Substring(0, i).Trim('[', ']'), out IPAddress ip) || !IPAddress.IsLoopback(ip))
                throw new ArgumentException("only loopback addresses (ip:port) are allowed: " + addr);
            TlsServer s = new TlsServer();
            if (s.Init(opt.Cipher, opt.CertFile, opt.KeyFile, "", ca) != 1)
                throw new ArgumentException("cannot read certificate/key " + opt.CertFile + " / " + opt.KeyFile);
            s.OnAccept += c => new Connection(this, c, digest);
            s.OnHandshakeFailed += (remote, reason) => Log((digest ? "digest " : "cert ") + remote + " handshake failed: " + reason);
            s.Start(addr);
            return s;
        }

        private void Log(string line) { opt.Log?.Invoke(DateTime.Now.ToString("HH:mm:ss ") + line); }

        /// <summary>Collects the bytes of one connection and answers each complete request.</summary>
        private class Connection
        {
            private readonly GatewayServer gw;
            private readonly bool digest;
            private string buffer = "";

            public Connection(GatewayServer _gw, TlsClient client, bool _digest)
            {
                gw = _gw;
                digest = _digest;
                client.OnRead += OnRead;
                client.BeginRead();
            }

            private void OnRead(TlsClient client, byte[] data)
            {
                buffer += Wire.GetString(data);
                try
                {
                    while (TryTake(out string head, out string body))
                    {
                        if (gw.Delay > 0) System.Threading.Thread.Sleep(gw.Delay);
                        client.Write(Wire.GetBytes(gw.Handle(client, digest, head, body)));
                    }
                }
                catch (Exception e)
                {
                    gw.Log("error: " + e.Message);
                    client.Write(Wire.GetBytes(gw.Response(400, null, null, null)));
                    buffer = "";
                }
                client.BeginRead();
            }

            /// <summary>Takes one complete request (header and Content-Length body) off the buffer.</summary>
            private bool TryTake(out string head, out string body)
            {
                head = body = null;
                int end = buffer.IndexOf("\r\n\r\n", StringComparison.Ordinal);
                if (end < 0) return false;
                head = buffer.Substring(0, end);
                int pos = end + 4;
                string cl = Header(head, "Content-Length");
                int len = cl == "" ? 0 : int.Parse(cl, CultureInfo.InvariantCulture);
                if (buffer.Length < pos + len) return false;
                body = buffer.Substring(pos, len);
                pos += len;
                buffer = buffer.Substring(pos);
                return true;
            }
        }

        /// <summary>The value of a header line ("" when missing).</summary>
        private static string Header(string head, string name)
        {
            foreach (string line in head.Split(new[] { "\r\n" }, StringSplitOptions.None).Skip(1))
            {
                int i = line.IndexOf(':');
                if (i > 0 && string.Equals(line.Substring(0, i).Trim(), name, StringComparison.OrdinalIgnoreCase))
                    return line.Substring(i + 1).Trim();
            }
            return "";
        }

        /// <summary>Answers one request: "METHOD /COMMAND/id[?query] HTTP/1.1".</summary>
        private string Handle(TlsClient client, bool digest, string head, string body)
        {
            string first = head.Split(new[] { "\r\n" }, StringSplitOptions.None)[0];
            string[] parts = first.Split(' ');
            string reqId = Header(head, "Request-ID");
            string who = (digest ? "digest " : "cert ") + client.RemoteAddr + " " + first;
            if (parts.Length != 3 || !parts[1].StartsWith("/") || !parts[2].StartsWith("HTTP/"))
            {
                Log(who + " -> 400");
                return Response(400, reqId, null, null);
            }
            string method = parts[0], target = parts[1];
            if (digest && !Authorized(method, target, Header(head, "Authorization")))
            {
                string nonce = Guid.NewGuid().ToString("N");
                lock (nonces)
                {
                    if (nonces.Count > 10000) nonces.Clear();
                    nonces.Add(nonce);
                }
                Log(who + " -> 401");
                return Response(401, reqId, null, "WWW-Authenticate: Digest realm=\"" + Realm + "\", qop=\"auth\", nonce=\"" + nonce + "\", opaque=\"" + opaque + "\"\r\n");
            }
            int qm = target.IndexOf('?');
            string path = qm < 0 ? target : target.Substring(0, qm);
            Dictionary<string, string> q = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            if (qm >= 0)
                foreach (string p in target.Substring(qm + 1).Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    int eq = p.IndexOf('=');
                    if (eq < 0) q["value"] = Uri.UnescapeDataString(p);
                    else q[p.Substring(0, eq)] = Uri.UnescapeDataString(p.Substring(eq + 1));
                }
            string[] seg = path.Split('/');
            string command = seg.Length > 1 ? seg[1].ToUpperInvariant() : "";
            string id = seg.Length > 2 ? Uri.UnescapeDataString(seg[2]) : "";
            Answer a = Data.Query(command, id, q, body);
            Log(who + " -> " + a.Code + (a.Code == 200 ? " (" + a.Elements.Count + " elements)" : ""));
            string content = a.Code == 200 && command != "SETNETWORKPROFILE"
                ? "<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n" + Envelope + string.Concat(a.Elements) + "</hgp>"
                : null;
            return Response(a.Code, reqId, content, null);
        }

        private string Response(int code, string reqId, string content, string extra)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("HTTP/1.1 " + code + " " + Reason(code) + "\r\n");
            sb.Append("Transport-Version: 1\r\n");
            if (!string.IsNullOrEmpty(reqId)) sb.Append("Request-ID: " + reqId + "\r\n");
            if (Data != null) sb.Append("Device-ID: " + Data.DeviceId + "\r\n");
            if (extra != null) sb.Append(extra);
            if (content != null) sb.Append("Content-Type: application/hgp;encap=xml\r\n");
            sb.Append("Content-Length: " + Wire.GetByteCount(content ?? "") + "\r\n\r\n");
            sb.Append(content);
            return sb.ToString();
        }

        private static string Reason(int code)
        {
            switch (code)
            {
                case 200: return "OK";
                case 400: return "Bad Request";
                case 401: return "Unauthorized";
                case 404: return "Not found";
                case 501: return "Not Implemented";
                default: return "Fault";
            }
        }

        /// <summary>RFC 2617 digest, MD5, qop=auth, for the target of this request and a nonce we issued.</summary>
        private bool Authorized(string method, string target, string auth)
        {
            if (!auth.StartsWith("Digest ", StringComparison.OrdinalIgnoreCase)) return false;
            Dictionary<string, string> p = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (string part in SplitParams(auth.Substring(7)))
            {
                int eq = part.IndexOf('=');
                if (eq > 0) p[part.Substring(0, eq).Trim()] = part.Substring(eq + 1).Trim().Trim('"');
            }
            string Get(string k) { return p.TryGetValue(k, out string v) ? v : ""; }
            bool known;
            lock (nonces) known = nonces.Contains(Get("nonce"));
            if (!known || Get("username") != opt.User || Get("realm") != Realm || Get("qop") != "auth" || Get("uri") != target)
                return false;
            string ha1 = Md5(opt.User + ":" + Realm + ":" + opt.Password);
            string ha2 = Md5(method + ":" + target);
            string expect = Md5(ha1 + ":" + Get("nonce") + ":" + Get("nc") + ":" + Get("cnonce") + ":auth:" + ha2);
            return string.Equals(expect, Get("response"), StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>Splits at commas outside quotes.</summary>
        private static IEnumerable<string> SplitParams(string s)
        {
            bool quoted = false;
            int start = 0;
            for (int i = 0; i <= s.Length; i++)
            {
                if (i == s.Length || (s[i] == ',' && !quoted))
                {
                    yield return s.Substring(start, i - start);
                    start = i + 1;
                }
                else if (s[i] == '"') quoted = !quoted;
            }
        }

        private static string Md5(string s)
        {
            using (MD5 md5 = MD5.Create())
                return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(s)).Select(b => b.ToString("x2")));
        }
    }
}
