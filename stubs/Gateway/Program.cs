// Plain stand-in for a smart meter gateway, command line, written for this project (see README.md).
using System;
using System.Collections.Generic;
using System.Threading;

namespace Gateway
{
    public static class Program
    {
        private const string Usage =
            "usage: mono Gateway.exe --data FILE --cert PEM --key PEM [--ca PEM --listen 127.0.0.1:PORT]\n" +
            "                        [--digest-listen 127.0.0.1:PORT --user U --password P] [--cipher NAME]\n" +
            "       mono Gateway.exe --make-env DIR [--records N] [--seed S] [--device-id ID] [--dn-serial S] [--pfx-password P]";

        public static int Main(string[] args)
        {
            Dictionary<string, string> a = new Dictionary<string, string>();
            for (int i = 0; i < args.Length; i++)
            {
                if (!args[i].StartsWith("--") || i + 1 >= args.Length) { Console.Error.WriteLine(Usage); return 2; }
                a[args[i].Substring(2)] = args[++i];
            }
            string Get(string k, string d = null) { return a.TryGetValue(k, out string v) ? v : d; }
            try
            {
                if (Get("make-env") != null)
                {
                    TestEnv e = TestEnv.Create(Get("make-env"), int.Parse(Get("records", "300")), int.Parse(Get("seed", "1")),
                        Get("device-id", TestEnv.DefaultDeviceId), Get("dn-serial", "0"), Get("pfx-password", "test"));
                    Console.WriteLine("test environment written to " + e.Dir + " (device id " + e.DeviceId + ", meter " + TestEnv.EvpId + ")");
                    return 0;
                }
                GatewayServer gw = new GatewayServer(new GatewayOptions
                {
                    DataFile = Get("data"), CertFile = Get("cert"), KeyFile = Get("key"), CaFile = Get("ca"),
                    Listen = Get("listen"), DigestListen = Get("digest-listen"), User = Get("user"), Password = Get("password", ""),
                    Cipher = Get("cipher", new GatewayOptions().Cipher),
                    Log = line => Console.WriteLine(line),
                });
                if ((Get("data") == null || Get("cert") == null || Get("key") == null)) { Console.Error.WriteLine(Usage); return 2; }
                gw.Start();
                Console.WriteLine("gateway " + gw.Realm + " listening" + (gw.CertEndPoint != null ? " cert " + gw.CertEndPoint : "")
                    + (gw.DigestEndPoint != null ? " digest " + gw.DigestEndPoint : "") + " (Ctrl+C ends)");
                ManualResetEvent stop = new ManualResetEvent(false);
                Console.CancelKeyPress += (s, ev) => { ev.Cancel = true; stop.Set(); };
                stop.WaitOne();
                gw.Stop();
                return 0;
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("gateway: " + ex.Message);
                return 1;
            }
        }
    }
}
