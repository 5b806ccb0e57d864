// Plain stand-in for the listening class (TlsServer) of the OpenSSL TLS wrapper, written for this
// project: accepts TCP connections and runs the TLS 1.2 server handshake on BouncyCastle.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.Tls;
using Org.BouncyCastle.Tls.Crypto.Impl.BC;

namespace OpenSSL
{
    /// <summary>
    /// Listens on "ip:port"; each accepted connection gets its handshake on its own background
    /// thread and is then raised as OnConnect and OnAccept (in that order, on that thread). With
    /// a rootCA the client must present a certificate issued by it; without one a certificate is
    /// asked for but anything (or nothing) is accepted.
    /// </summary>
    public class TlsServer
    {
        public delegate void AcceptEventHandler(TlsClient client);
        public delegate void ConnectEventHandler(TlsClient client);
        public delegate void HandshakeFailedEventHandler(string remote, string reason);

        public event AcceptEventHandler OnAccept;
        public event ConnectEventHandler OnConnect;
        /// <summary>Raised on the connection's thread when a handshake fails.</summary>
        public event HandshakeFailedEventHandler OnHandshakeFailed;

        private TlsSetup setup;
        private TcpListener listener;
        private readonly List<TlsClient> clients = new List<TlsClient>();

        /// <summary>The bound address while listening (the real port when 0 was given).</summary>
        public IPEndPoint LocalAddr { get; private set; }

        /// <summary>Returns 1 when certificate and key could be read, 0 otherwise.</summary>
        public int Init(string cipher, string cert, string key, string subCA, string rootCA)
        {
            try
            {
                setup = TlsSetup.Load(cipher, cert, key, subCA, rootCA);
                return setup.HasCredentials ? 1 : 0;
            }
            catch (Exception) { setup = null; return 0; }
        }

        /// <summary>Binds at once (throws when that fails), then accepts on a background thread.</summary>
        public void Start(string addr)
        {
            if (setup == null) throw new InvalidOperationException("TlsServer.Init did not succeed");
            Stop();
            TcpListener l = new TcpListener(TlsClient.ParseAddr(addr));
            l.Start();
            listener = l;
            LocalAddr = (IPEndPoint)l.LocalEndpoint;
            Thread t = new Thread(() => AcceptLoop(l)) { IsBackground = true, Name = "TlsServer accept" };
            t.Start();
        }

        /// <summary>Stops listening and closes the connections it accepted.</summary>
        public void Stop()
        {
            TcpListener l = listener;
            listener = null;
            try { l?.Stop(); } catch (Exception) { }
            TlsClient[] open;
            lock (clients) { open = clients.ToArray(); clients.Clear(); }
            foreach (TlsClient c in open) c.Close();
        }

        private void AcceptLoop(TcpListener l)
        {
            while (true)
            {
                TcpClient tcp;
                try { tcp = l.AcceptTcpClient(); }
                catch (Exception) { return; }
                Thread t = new Thread(() => Handshake(tcp)) { IsBackground = true, Name = "TlsServer connection" };
                t.Start();
            }
        }

        private void Handshake(TcpClient tcp)
        {
            TlsClient client = new TlsClient();
            string remote = tcp.Client.RemoteEndPoint.ToString();
            try
            {
                tcp.ReceiveTimeout = 15000;
                TlsServerProtocol p = new TlsServerProtocol(tcp.GetStream());
                p.Accept(new Peer(setup, client));
                tcp.ReceiveTimeout = 0;
                client.Attach(p, tcp);
            }
            catch (Exception e)
            {
                try { tcp.Close(); } catch (Exception) { }
                OnHandshakeFailed?.Invoke(remote, e.Message);
                return;
            }
            lock (clients) clients.Add(client);
            client.OnClose += c => { lock (clients) clients.Remove(c); };
            try
            {
                OnConnect?.Invoke(client);
                OnAccept?.Invoke(client);
            }
            catch (Exception) { }
        }

        /// <summary>The BouncyCastle server side: own chain, certificate request, client check.</summary>
        private class Peer : DefaultTlsServer
        {
            private readonly TlsSetup setup;
            private readonly TlsClient client;

            internal Peer(TlsSetup _setup, TlsClient _client) : base(new BcTlsCrypto(new SecureRandom()))
            {
                setup = _setup;
                client = _client;
            }

            protected override int[] GetSupportedCipherSuites()
            {
                return TlsUtilities.GetSupportedCipherSuites(Crypto, setup.Suites);
            }

            protected override ProtocolVersion[] GetSupportedVersions() { return ProtocolVersion.TLSv12.Only(); }

            protected override TlsCredentialedSigner GetECDsaSignerCredentials()
            {
                return setup.Signer(m_context, m_context.SecurityParameters.ClientSigAlgs);
            }

            public override CertificateRequest GetCertificateRequest()
            {
                short[] types = { ClientCertificateType.ecdsa_sign, ClientCertificateType.rsa_sign };
                return new CertificateRequest(types, TlsUtilities.GetDefaultSupportedSignatureAlgorithms(m_context), null);
            }

            public override void NotifyClientCertificate(Certificate clientCertificate)
            {
                setup.Verify(clientCertificate);
                client.SetPeer(clientCertificate);
            }
        }
    }
}
