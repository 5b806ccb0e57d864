// Plain stand-in for the certificate side of the OpenSSL TLS wrapper (PEM files, cipher names,
// chain check, peer certificate), written for this project on BouncyCastle.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Org.BouncyCastle.Asn1;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.OpenSsl;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.Tls;
using Org.BouncyCastle.Tls.Crypto;
using Org.BouncyCastle.Tls.Crypto.Impl.BC;
using BcCert = Org.BouncyCastle.X509.X509Certificate;

namespace OpenSSL
{
    /// <summary>
    /// The certificate a peer presented. A peer that sent none gives an empty one whose getters
    /// return "".
    /// </summary>
    public class X509Cert
    {
        private readonly BcCert cert;

        internal X509Cert(BcCert _cert) { cert = _cert; }

        private string Dn(DerObjectIdentifier oid)
        {
            if (cert == null) return "";
            IList<string> values = cert.SubjectDN.GetValueList(oid);
            return values.Count > 0 ? values[0] : "";
        }

        public string GetDN_CommonName() { return Dn(X509Name.CN); }

        /// <summary>The serialNumber attribute of the subject DN (not the certificate serial).</summary>
        public string GetDN_SerialNumber() { return Dn(X509Name.SerialNumber); }

        /// <summary>One line with the subject, or with details several lines and the PEM text.</summary>
        public string ToString(bool details)
        {
            if (cert == null) return "(no certificate)";
            if (!details) return cert.SubjectDN.ToString();
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("Subject: " + cert.SubjectDN);
            sb.AppendLine("Issuer: " + cert.IssuerDN);
            sb.AppendLine("Serial: " + cert.SerialNumber.ToString(16));
            sb.AppendLine("Valid: " + cert.NotBefore.ToString("u") + " - " + cert.NotAfter.ToString("u"));
            sb.AppendLine("Signature: " + cert.SigAlgName);
            StringWriter sw = new StringWriter();
            new PemWriter(sw).WriteObject(cert);
            sb.Append(sw.ToString());
            return sb.ToString();
        }

        public override string ToString() { return ToString(false); }
    }

    /// <summary>
    /// What Init/InitPemFile read: cipher suites, own chain and key, trusted CAs. Shared by
    /// client and server.
    /// </summary>
    internal class TlsSetup
    {
        internal int[] Suites;
        internal List<BcCert> Chain = new List<BcCert>();
        internal AsymmetricKeyParameter Key;
        internal List<BcCert> Roots = new List<BcCert>();
        internal List<BcCert> Subs = new List<BcCert>();

        private static readonly Dictionary<string, int> Names = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase)
        {
            { "ECDHE-ECDSA-AES256-SHA384", CipherSuite.TLS_ECDHE_ECDSA_WITH_AES_256_CBC_SHA384 },
            { "ECDHE-ECDSA-AES128-SHA256", CipherSuite.TLS_ECDHE_ECDSA_WITH_AES_128_CBC_SHA256 },
            { "ECDHE-ECDSA-AES256-GCM-SHA384", CipherSuite.TLS_ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 },
            { "ECDHE-ECDSA-AES128-GCM-SHA256", CipherSuite.TLS_ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 },
            { "ECDHE-ECDSA-AES256-SHA", CipherSuite.TLS_ECDHE_ECDSA_WITH_AES_256_CBC_SHA },
            { "ECDHE-ECDSA-AES128-SHA", CipherSuite.TLS_ECDHE_ECDSA_WITH_AES_128_CBC_SHA },
        };

        /// <summary>
        /// An OpenSSL-style list ("A:B") of the names above; unknown names are skipped, and when
        /// none is known the ECDHE-ECDSA AES suites are offered.
        /// </summary>
        internal static int[] ParseCiphers(string cipher)
        {
            List<int> l = new List<int>();
            foreach (string n in (cipher ?? "").Split(new[] { ':', ',', ' ' }, StringSplitOptions.RemoveEmptyEntries))
                if (Names.TryGetValue(n, out int s) && !l.Contains(s)) l.Add(s);
            if (l.Count == 0)
                l.AddRange(new[] { CipherSuite.TLS_ECDHE_ECDSA_WITH_AES_256_GCM_SHA384, CipherSuite.TLS_ECDHE_ECDSA_WITH_AES_128_GCM_SHA256,
                    CipherSuite.TLS_ECDHE_ECDSA_WITH_AES_256_CBC_SHA384, CipherSuite.TLS_ECDHE_ECDSA_WITH_AES_128_CBC_SHA256 });
            return l.ToArray();
        }

        /// <summary>Reads the files; empty paths are skipped. Throws when a given file is unusable.</summary>
        internal static TlsSetup Load(string cipher, string cert, string key, string subCA, string rootCA)
        {
            TlsSetup s = new TlsSetup();
            s.Suites = ParseCiphers(cipher);
            s.Chain = ReadPem(cert).OfType<BcCert>().ToList();
            if (!string.IsNullOrEmpty(cert) && s.Chain.Count == 0) throw new IOException("no certificate in " + cert);
            if (!string.IsNullOrEmpty(key))
            {
                foreach (object o in ReadPem(key))
                {
                    if (o is AsymmetricCipherKeyPair kp) s.Key = kp.Private;
                    else if (o is AsymmetricKeyParameter k && k.IsPrivate) s.Key = k;
                }
                if (s.Key == null) throw new IOException("no private key in " + key);
            }
            s.Roots = ReadPem(rootCA).OfType<BcCert>().ToList();
            s.Subs = ReadPem(subCA).OfType<BcCert>().ToList();
            return s;
        }

        private static List<object> ReadPem(string path)
        {
            List<object> l = new List<object>();
            if (string.IsNullOrEmpty(path)) return l;
            using (StreamReader r = new StreamReader(path))
            {
                PemReader pr = new PemReader(r);
                object o;
                while ((o = pr.ReadObject()) != null) l.Add(o);
            }
            return l;
        }

        internal bool HasCredentials { get { return Chain.Count > 0 && Key != null; } }

        internal Certificate TlsChain(TlsCrypto crypto)
        {
            return new Certificate(Chain.Select(c => crypto.CreateCertificate(c.GetEncoded())).ToArray());
        }

        /// <summary>
        /// Signer for the own key with a signature algorithm the peer offered (SHA-256 preferred);
        /// null when there is none.
        /// </summary>
        internal TlsCredentialedSigner Signer(TlsContext context, IList<SignatureAndHashAlgorithm> offered)
        {
            if (!HasCredentials) return null;
            short sig = Key is ECPrivateKeyParameters ? SignatureAlgorithm.ecdsa : SignatureAlgorithm.rsa;
            SignatureAndHashAlgorithm pick = null;
            if (offered == null)
                pick = new SignatureAndHashAlgorithm(HashAlgorithm.sha1, sig);
            else
                foreach (SignatureAndHashAlgorithm a in offered)
                    if (a.Signature == sig && (pick == null || a.Hash == HashAlgorithm.sha256)) pick = a;
            if (pick == null) return null;
            BcTlsCrypto crypto = (BcTlsCrypto)context.Crypto;
            return new BcDefaultTlsCredentialedSigner(new TlsCryptoParameters(context), crypto, Key, TlsChain(crypto), pick);
        }

        /// <summary>
        /// Without root CAs anything goes. Otherwise the peer's first certificate must be within
        /// its validity period and lead, by signatures, through sub CAs (from the file or sent by
        /// the peer) to a root CA. Throws a fatal alert when not.
        /// </summary>
        internal void Verify(Certificate peer)
        {
            if (Roots.Count == 0) return;
            if (peer == null || peer.IsEmpty) throw new TlsFatalAlert(AlertDescription.handshake_failure, "peer sent no certificate");
            List<BcCert> sent = peer.GetCertificateList().Select(c => ToBc(c)).ToList();
            List<BcCert> pool = new List<BcCert>(Subs);
            pool.AddRange(sent.Skip(1));
            BcCert cur = sent[0];
            for (int depth = 0; depth < 8 && cur.IsValidNow; depth++)
            {
                if (Roots.Any(r => r.IsValidNow && Issued(r, cur))) return;
                cur = pool.FirstOrDefault(p => !p.Equals(cur) && Issued(p, cur));
                if (cur == null) break;
            }
            throw new TlsFatalAlert(AlertDescription.bad_certificate, "peer certificate not issued by the trusted CA");
        }

        private static bool Issued(BcCert issuer, BcCert c)
        {
            if (!issuer.SubjectDN.Equivalent(c.IssuerDN)) return false;
            try { c.Verify(issuer.GetPublicKey()); return true; }
            catch (Exception) { return false; }
        }

        internal static BcCert ToBc(TlsCertificate c) { return new BcCert(c.GetEncoded()); }

        internal static X509Cert First(Certificate chain)
        {
            return new X509Cert(chain == null || chain.IsEmpty ? null : ToBc(chain.GetCertificateAt(0)));
        }
    }
}
