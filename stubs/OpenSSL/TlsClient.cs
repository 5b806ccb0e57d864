// Plain stand-in for the connection class (TlsClient) of the OpenSSL TLS wrapper, written for
// this project: one TLS 1.2 connection on BouncyCastle, as client or as accepted by TlsServer.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.Tls;
using Org.BouncyCastle.Tls.Crypto.Impl.BC;

namespace OpenSSL
{
    /// <summary>
    /// One TLS connection. Reads are one at a time: BeginRead starts one on the connection's
    /// read thread, and OnRead or OnClose is raised on that thread. OnClose comes once, when the peer closes or
    /// a read or write fails; not after the owner's Close.
    /// </summary>
    public class TlsClient
    {
        public delegate void ReadEventHandler(TlsClient client, byte[] data);
        public delegate void CloseEventHandler(TlsClient client);

        public event ReadEventHandler OnRead;
        public event CloseEventHandler OnClose;

        private TlsSetup setup;
        private TcpClient tcp;
        private TlsProtocol protocol;
        private readonly object writeLock = new object();
        private int reading;
        private Thread reader;
        private readonly AutoResetEvent readWanted = new AutoResetEvent(false);
        private int closeRaised;
        private volatile bool closed;

        public IPEndPoint LocalAddr { get; private set; }
        public IPEndPoint RemoteAddr { get; private set; }
        public X509Cert PeerCertificate { get; private set; } = new X509Cert(null);
        /// <summary>Why the last Connect failed, "" after a success.</summary>
        public string LastError { get; private set; } = "";

        public TlsClient() { }

        /// <summary>
        /// Keeps cipher list, own certificate/key (sent when the server asks for one) and CA files
        /// (when rootCA is given the server's certificate must verify against it). Returns 1, or
        /// 0 when a file cannot be read.
        /// </summary>
        public int InitPemFile(string cipher, string certFile, string keyFile, string subCA, string rootCA)
        {
            try { setup = TlsSetup.Load(cipher, certFile, keyFile, subCA, rootCA); return 1; }
            catch (Exception e) { LastError = e.Message; setup = TlsSetup.Load(cipher, null, null, null, null); return 0; }
        }

        /// <summary>
        /// Connects to "ip:port" and runs the handshake (blocking, at most 15 s each). Returns 1
        /// on success, 0 otherwise (LastError tells why).
        /// </summary>
        public int Connect(string addr)
        {
            if (setup == null) setup = TlsSetup.Load(null, null, null, null, null);
            try
            {
                IPEndPoint ep = ParseAddr(addr);
                tcp = new TcpClient(ep.AddressFamily);
                if (!tcp.ConnectAsync(ep.Address, ep.Port).Wait(15000)) throw new IOException("connect timeout");
                tcp.ReceiveTimeout = 15000;
                TlsClientProtocol p = new TlsClientProtocol(tcp.GetStream());
                Peer peer = new Peer(setup, this);
                p.Connect(peer);
                tcp.ReceiveTimeout = 0;
                Attach(p, tcp);
                LastError = "";
                return 1;
            }
            catch (Exception e)
            {
                LastError = e.GetBaseException().Message;
                try { tcp?.Close(); } catch (Exception) { }
                closed = true;
                return 0;
            }
        }

        /// <summary>Used by TlsServer for an accepted connection after its handshake.</summary>
        internal void Attach(TlsProtocol p, TcpClient t)
        {
            protocol = p;
            tcp = t;
            LocalAddr = (IPEndPoint)t.Client.LocalEndPoint;
            RemoteAddr = (IPEndPoint)t.Client.RemoteEndPoint;
        }

        internal void SetPeer(Certificate chain) { PeerCertificate = TlsSetup.First(chain); }

        internal static IPEndPoint ParseAddr(string addr)
        {
            int i = (addr ?? "").LastIndexOf(':');
            if (i < 1) throw new ArgumentException("address must be ip:port: " + addr);
            return new IPEndPoint(IPAddress.Parse(addr.Substring(0, i).Trim('[', ']')), int.Parse(addr.Substring(i + 1)));
        }

        public void Write(byte[] data)
        {
            if (closed || protocol == null || data == null) return;
            try
            {
                lock (writeLock) protocol.Stream.Write(data, 0, data.Length);
            }
            catch (Exception) { Shutdown(); }
        }

        /// <summary>Starts one read unless one is pending; the result comes as OnRead or OnClose.</summary>
        public void BeginRead()
        {
            if (protocol == null) return;
            if (closed) { RaiseClose(); return; }
            if (Interlocked.Exchange(ref reading, 1) == 1) return;
            lock (readWanted)
            {
                if (reader == null)
                {
                    reader = new Thread(ReadLoop) { IsBackground = true, Name = "TlsClient read" };
                    reader.Start();
                }
            }
            readWanted.Set();
        }

        /// <summary>The connection's read thread: one read per BeginRead.</summary>
        private void ReadLoop()
        {
            byte[] buf = new byte[16384];
            while (true)
            {
                readWanted.WaitOne();
                if (closed) return;
                int n;
                try { n = protocol.Stream.Read(buf, 0, buf.Length); }
                catch (Exception) { n = 0; }
                Interlocked.Exchange(ref reading, 0);
                if (n <= 0) { Shutdown(); RaiseClose(); return; }
                byte[] data = new byte[n];
                Array.Copy(buf, data, n);
                // A throwing handler ends reading but must not take the process down.
                try { OnRead?.Invoke(this, data); } catch (Exception) { }
            }
        }

        /// <summary>The owner closes the connection: no OnClose follows.</summary>
        public void Close()
        {
            Interlocked.Exchange(ref closeRaised, 1);
            Shutdown();
        }

        private void Shutdown()
        {
            if (closed) return;
            closed = true;
            try { protocol?.Close(); } catch (Exception) { }
            try { tcp?.Close(); } catch (Exception) { }
            readWanted.Set();
            if (Volatile.Read(ref reading) == 0 && protocol != null) RaiseClose();
        }

        private void RaiseClose()
        {
            if (Interlocked.Exchange(ref closeRaised, 1) == 0)
                try { OnClose?.Invoke(this); } catch (Exception) { }
        }

        public override string ToString()
        {
            return "TlsClient " + LocalAddr + " -> " + RemoteAddr + ", peer " + PeerCertificate.ToString(false) + (closed ? ", closed" : "");
        }

        /// <summary>The BouncyCastle client side: offers the suites, answers a certificate request.</summary>
        private class Peer : DefaultTlsClient
        {
            private readonly TlsSetup setup;
            private readonly TlsClient owner;

            internal Peer(TlsSetup _setup, TlsClient _owner) : base(new BcTlsCrypto(new SecureRandom()))
            {
                setup = _setup;
                owner = _owner;
            }

            protected override int[] GetSupportedCipherSuites()
            {
                return TlsUtilities.GetSupportedCipherSuites(Crypto, setup.Suites);
            }

            protected override ProtocolVersion[] GetSupportedVersions() { return ProtocolVersion.TLSv12.Only(); }

            public override TlsAuthentication GetAuthentication() { return new Auth(this); }

            private class Auth : TlsAuthentication
            {
                private readonly Peer peer;
                internal Auth(Peer _peer) { peer = _peer; }

                public void NotifyServerCertificate(TlsServerCertificate serverCertificate)
                {
                    peer.setup.Verify(serverCertificate.Certificate);
                    peer.owner.SetPeer(serverCertificate.Certificate);
                }

                public TlsCredentials GetClientCredentials(CertificateRequest certificateRequest)
                {
                    return peer.setup.Signer(peer.m_context, certificateRequest.SupportedSignatureAlgorithms);
                }
            }
        }
    }
}
