// Plain stand-in for a test installation of a smart meter gateway, written for this project:
// makes CA, gateway and client certificates/keys (BouncyCastle) and a gateway data file.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using Org.BouncyCastle.Asn1;
using Org.BouncyCastle.Asn1.Pkcs;
using Org.BouncyCastle.Asn1.Sec;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.OpenSsl;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;

namespace Gateway
{
    /// <summary>The files of a test environment; Create writes them.</summary>
    public class TestEnv
    {
        public const string DefaultDeviceId = "ETST0012345678";
        public const string EvpId = "1ESY1160000001";
        public static readonly string[] Lists = { "OML", "ATL" };

        public string Dir, CaPem, CaKey, GatewayPem, GatewayKey, ClientPem, ClientKey, ClientPfx, PfxPassword,
            OtherCaPem, OtherClientPem, OtherClientKey, DataFile, DeviceId;

        private static string F(DateTime t) { return t.ToString("yyyy-MM-ddTHH:mm:sszzz", CultureInfo.InvariantCulture); }

        /// <summary>
        /// Writes into dir: ca.pem/ca.key, gateway.pem/gateway.key (CN "deviceId.SMGW", DN
        /// serialNumber dnSerial), client.pem/client.key (PKCS#8) and client.pfx, other-ca.pem,
        /// other-client.pem/.key (another CA), gateway.xml (records audit records, records/2
        /// quarter hours per TAF list, times ending now; seed fixes the values).
        /// </summary>
        public static TestEnv Create(string dir, int records = 300, int seed = 1, string deviceId = DefaultDeviceId,
            string dnSerial = "0", string pfxPassword = "test")
        {
            Directory.CreateDirectory(dir);
            TestEnv e = new TestEnv { Dir = dir, DeviceId = deviceId, PfxPassword = pfxPassword };
            SecureRandom rnd = new SecureRandom();
            string P(string n) { return Path.Combine(dir, n); }

            AsymmetricCipherKeyPair caKey = NewKey(rnd), otherCaKey = NewKey(rnd), gwKey = NewKey(rnd), clKey = NewKey(rnd), otherKey = NewKey(rnd);
            X509Name caName = Name("ObdeVik Test CA", null), otherCaName = Name("Other Test CA", null);
            X509Certificate ca = Cert(caName, caKey.Public, caName, caKey.Private, true, rnd);
            X509Certificate otherCa = Cert(otherCaName, otherCaKey.Public, otherCaName, otherCaKey.Private, true, rnd);
            X509Certificate gw = Cert(Name(deviceId + ".SMGW", dnSerial), gwKey.Public, caName, caKey.Private, false, rnd);
            X509Certificate cl = Cert(Name("ObdeVik Test Client", null), clKey.Public, caName, caKey.Private, false, rnd);
            X509Certificate other = Cert(Name("ObdeVik Other Client", null), otherKey.Public, otherCaName, otherCaKey.Private, false, rnd);

            WritePem(e.CaPem = P("ca.pem"), ca);
            WritePem(e.CaKey = P("ca.key"), caKey.Private);
            WritePem(e.OtherCaPem = P("other-ca.pem"), otherCa);
            WritePem(e.GatewayPem = P("gateway.pem"), gw);
            WritePem(e.GatewayKey = P("gateway.key"), gwKey.Private);
            WritePem(e.ClientPem = P("client.pem"), cl);
            WritePem(e.ClientKey = P("client.key"), new Pkcs8Generator(clKey.Private));
            WritePem(e.OtherClientPem = P("other-client.pem"), other);
            WritePem(e.OtherClientKey = P("other-client.key"), otherKey.Private);

            Pkcs12Store store = new Pkcs12StoreBuilder().SetCertAlgorithm(PkcsObjectIdentifiers.PbeWithShaAnd3KeyTripleDesCbc).Build();
            store.SetKeyEntry("client", new AsymmetricKeyEntry(clKey.Private), new[] { new X509CertificateEntry(cl), new X509CertificateEntry(ca) });
            using (FileStream fs = File.Create(e.ClientPfx = P("client.pfx")))
                store.Save(fs, pfxPassword.ToCharArray(), rnd);

            File.WriteAllText(e.DataFile = P("gateway.xml"), Data(deviceId, records, seed), new UTF8Encoding(false));
            return e;
        }

        private static AsymmetricCipherKeyPair NewKey(SecureRandom rnd)
        {
            ECKeyPairGenerator g = new ECKeyPairGenerator();
            g.Init(new ECKeyGenerationParameters(SecObjectIdentifiers.SecP256r1, rnd));
            return g.GenerateKeyPair();
        }

        private static X509Name Name(string cn, string serial)
        {
            List<DerObjectIdentifier> oids = new List<DerObjectIdentifier> { X509Name.C, X509Name.O, X509Name.CN };
            List<string> values = new List<string> { "DE", "ObdeVik Test", cn };
            if (serial != null) { oids.Add(X509Name.SerialNumber); values.Add(serial); }
            return new X509Name(oids, values);
        }

        private static X509Certificate Cert(X509Name subject, AsymmetricKeyParameter pub, X509Name issuer, AsymmetricKeyParameter signer, bool ca, SecureRandom rnd)
        {
            X509V3CertificateGenerator g = new X509V3CertificateGenerator();
            g.SetSerialNumber(new BigInteger(63, rnd).Add(BigInteger.One));
            g.SetIssuerDN(issuer);
            g.SetSubjectDN(subject);
            g.SetNotBefore(DateTime.UtcNow.AddDays(-1));
            g.SetNotAfter(DateTime.UtcNow.AddYears(3));
            g.SetPublicKey(pub);
            g.AddExtension(X509Extensions.BasicConstraints, true, new BasicConstraints(ca));
            g.AddExtension(X509Extensions.KeyUsage, true, new KeyUsage(ca ? KeyUsage.KeyCertSign | KeyUsage.CrlSign : KeyUsage.DigitalSignature | KeyUsage.KeyAgreement));
            return g.Generate(new Asn1SignatureFactory("SHA256WITHECDSA", signer, rnd));
        }

        private static void WritePem(string path, object o)
        {
            using (StreamWriter w = new StreamWriter(path))
                new PemWriter(w).WriteObject(o);
        }

        /// <summary>"&lt;k&gt;v&lt;/k&gt;" for each name/value pair.</summary>
        private static string X(params object[] kv)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i + 1 < kv.Length; i += 2) sb.Append("<" + kv[i] + ">" + kv[i + 1] + "</" + kv[i] + ">");
            return sb.ToString();
        }

        /// <summary>The data file (format in README.md).</summary>
        public static string Data(string deviceId, int records, int seed)
        {
            Random r = new Random(seed);
            DateTime now = DateTime.Now;
            now = now.AddTicks(-(now.Ticks % TimeSpan.TicksPerSecond));
            StringBuilder sb = new StringBuilder("<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<gateway device-id=\"" + deviceId + "\">\n <audit-log domain=\"consumer\">\n");
            string[] lmnIds = { EvpId, "1ESY1160000002", "7EBZ0000000003" }, ifaces = { "RS485", "RS485", "RF868" };
            double step = TimeSpan.FromDays(30).TotalSeconds / Math.Max(records, 1);
            for (int i = 0; i < records; i++)
            {
                DateTime t = now.AddSeconds(-(records - 1 - i) * step - r.Next(0, (int)Math.Min(step / 2, 600)));
                string lmn = lmnIds[r.Next(3)];
                int k = r.Next(100);
                // type, level, subject, user, message (numbers for the charts), description
                string[] ev =
                    k < 30 ? new[] { "System.Alive", "info", "WAN", "system", "rat=" + (r.Next(5) == 0 ? "UMTS" : "LTE") + ", rssi=" + r.Next(-95, -50) + ", ssin=" + r.Next(1, 5), "keep alive" }
                    : k < 60 ? new[] { "Meter.Push", "info", lmn, "system", "lmn-id=" + lmn + ", records=" + r.Next(1, 9) + ", bytes=" + r.Next(200, 4000), "values sent" }
                    : k < 70 ? new[] { "User.Login", "info", "SMGW", "consumer", "user=consumer, port=" + (5556 + r.Next(2)), "consumer logged in" }
                    : k < 80 ? new[] { "Time.Sync", "info", "SMGW", "system", "offset=" + r.Next(-900, 900) + ", stratum=" + r.Next(1, 4), "time synchronised" }
                    : k < 88 ? new[] { "Meter.Timeout", "warning", lmn, "system", "lmn-id=" + lmn + ", retries=" + r.Next(1, 4), "meter did not answer" }
                    : k < 93 ? new[] { "Certificate.Check", "warning", "SMGW", "system", "days=" + r.Next(10, 60), "certificate expires soon" }
                    : new[] { "Wan.Connect", "error", "WAN", "system", "code=" + r.Next(500, 504) + ", attempt=" + r.Next(1, 6), "WAN connection failed" };
                sb.Append("  <audit-record idx=\"" + (i + 1) + "\">" + X("source", "smgw", "level", ev[1], "type", ev[0], "subject", ev[2], "user", ev[3],
                    "audittime", F(t), "message", ev[4], "eventid", ev[0], "description", ev[5], "signature", Hex(r, 16)) + "</audit-record>\n");
            }
            sb.Append(" </audit-log>\n <meter evp-id=\"" + EvpId + "\">\n");
            int slots = Math.Max(records / 2, 1);
            DateTime last = now.AddTicks(-(now.Ticks % TimeSpan.FromMinutes(15).Ticks));
            long[] latest = new long[2];
            foreach (string list in Lists)
            {
                sb.Append("  <list name=\"" + list + "\">\n");
                long[] v = list == "OML" ? new long[] { 1234567, 23456 } : new long[] { 7654321, 65432 };
                for (int i = 0; i < slots; i++)
                {
                    DateTime t = last.AddMinutes(-15 * (slots - 1 - i));
                    v[0] += r.Next(50, 400);
                    v[1] += r.Next(0, 150);
                    for (int o = 0; o < 2; o++)
                        sb.Append("   <measurement-record>" + X("idx", 2 * i + 1 + o, "status", X("meter", 0, "smgw", r.Next(20) == 0 ? 4 : 0, "ptb", 0),
                            "signature", Hex(r, 16), "recording-time", F(t.AddSeconds(2)), "target-time", F(t), "measurement-entry",
                            X("obis-id", X("decimal", o == 0 ? "1-0:1.8.0*255" : "1-0:2.8.0*255"), "value", v[o], "scaler", 0, "unit", 30, "measurement-time", F(t.AddSeconds(1))))
                            + "</measurement-record>\n");
                }
                if (list == "OML") latest = v;
                sb.Append("  </list>\n");
            }
            sb.Append(" </meter>\n <lmn-sensors>\n");
            for (int i = 0; i < 3; i++)
                sb.Append("  <lmn-sensor>" + X("lmn-id", lmnIds[i], "interface", ifaces[i], "configured", "true", "connected", i == 1 ? "false" : "true",
                    "manufacturer", lmnIds[i].Substring(1, 3), "meter-type", "electricity", "last-seen", F(now.AddMinutes(-r.Next(1, i == 1 ? 3000 : 15)))) + "</lmn-sensor>\n");
            sb.Append(" </lmn-sensors>\n");
            for (int i = 0; i < 3; i++)
            {
                object[] values = { i == 0 ? latest[0] : 100000 * (i + 1) + r.Next(10000), i == 0 ? latest[1] : r.Next(10000), r.Next(0, 5000) };
                string[] obis = { "1-0:1.8.0*255", "1-0:2.8.0*255", "1-0:16.7.0*255" };
                sb.Append(" <current lmn-id=\"" + lmnIds[i] + "\">");
                for (int o = 0; o < 3; o++)
                    sb.Append("<measurement-entry>" + X("lmn-id", lmnIds[i], "obis-id", obis[o], "value", values[o], "scaler", 0, "unit", o == 2 ? 27 : 30,
                        "measurement-time", F(now)) + "</measurement-entry>");
                sb.Append("</current>\n");
            }
            // han-cls, han-con-srv, wan with the element names of the program's UCNetwork
            string[] fixedIp = { "han-cls", "HAN CLS interface", "10", "han-con-srv", "HAN consumer service interface", "20" };
            for (int i = 0; i < fixedIp.Length; i += 3)
                sb.Append(" <network-profile rev=\"3\" id=\"" + fixedIp[i] + "\">" + X("description", fixedIp[i + 1], "enable", "true", "mode", "FIXEDIP",
                    "internet-protocol-version", "IPv4", "ip4", "192.168." + fixedIp[i + 2] + ".10", "netmask", "255.255.255.0", "gateway", "192.168." + fixedIp[i + 2] + ".1")
                    + "</network-profile>\n");
            sb.Append(" <network-profile rev=\"3\" id=\"wan\">" + X("description", "WAN mobile", "enable", "true", "mode", "GPRS", "user", "gprs", "password", "gprs",
                "pin", "1234", "apn", "internet.test", "providerid", "26201", "roamingmode", "AUTO",
                "provider", X("providerid", "26201", "user", "gprs", "password", "gprs", "apn", "internet.test"), "provider", X("providerid", "26202", "apn", "web.test"),
                "allowed-provider-list", X("providerid", "26201", "providerid", "26202"),
                "alive", X("icmp", X("server", "10.0.0.1", "server", "10.0.0.2", "interval", 300))) + "</network-profile>\n</gateway>\n");
            return sb.ToString();
        }

        private static string Hex(Random r, int bytes)
        {
            byte[] b = new byte[bytes];
            r.NextBytes(b);
            return BitConverter.ToString(b).Replace("-", "");
        }
    }
}
