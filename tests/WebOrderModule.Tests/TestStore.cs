using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using WebOrderModule.Helper_Classes;
using WebOrderModule.Settings;

namespace WebOrderModule.Tests {
    /// <summary>
    /// Starts stubs/StoreServer (both web stores) on 127.0.0.1 once per run, with its data fresh, and points
    /// the program's WSI and Api2Cart addresses at it. A server left by an earlier run is stopped first.
    /// </summary>
    public static class TestStore {
        public const int Port = 18089;
        public const string WsiUser = "wsi@store.example", WsiPassword = "wsi-pass";
        public const string ApiKey = "A2C-TEST-API-KEY-0001", NorthKey = "A2C-STORE-NORTH-1111", SouthKey = "A2C-STORE-SOUTH-2222";
        static Process server;

        public static void Start() {
            if (server == null) {
                string exe = Path.Combine(TestDb.RepoRoot, "stubs", "StoreServer", "bin", "Debug", "net48", "StoreServer.exe");
                // A server left by an earlier run (the test host is killed without exit events) would keep its changes.
                Process.Start("pkill", "-f \"StoreServer.exe " + Port + "\"").WaitForExit();
                server = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + Port) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
                for (int i = 0; i < 100; i++) {
                    try { using (new TcpClient("127.0.0.1", Port)) break; } catch (SocketException) { Thread.Sleep(100); }
                }
            }
            WsiSettings.Default.WebAddress = "http://127.0.0.1:" + Port + "/ipx.asmx";
            WsiSettings.Default.Username = WsiUser;
            WsiSettings.Default.HashedPassword = WsiPassword;
            WelvoliaSettings.Default.Api2CartUrl = "http://127.0.0.1:" + Port + "/v1.0/";
        }

        /// <summary>Sends a request XML to the stand-in WSI store under the test login, as the program does; returns the reply XML.</summary>
        public static string WsiReply(string request) {
            return cWsi.DoItUsernamePwd(new WSI.AspDotNetStorefrontImportWebService(), WsiUser, WsiPassword, request);
        }
    }
}
