using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;

namespace CellSelect.Tests
{
    /// <summary>
    /// Starts stubs/webstub/server.py once on localhost:8765 (the SetEnv.dat URLs) and points the
    /// HTTP proxy at it, as the README's start command does.
    /// </summary>
    static class WebStub
    {
        static Process _server;

        public static void EnsureStarted()
        {
            Environment.SetEnvironmentVariable("http_proxy", "http://localhost:8765");
            if (_server != null || isListening())
                return;
            var dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "stubs", "webstub", "server.py")))
                dir = Path.GetDirectoryName(dir);
            // Its log goes to /dev/null: a pipe read by this process would keep the test host alive.
            _server = Process.Start(new ProcessStartInfo("sh", "-c 'exec python3 \"$0\" 8765 > /dev/null 2>&1' " + Path.Combine(dir, "stubs", "webstub", "server.py"))
            {
                UseShellExecute = false,
            });
            AppDomain.CurrentDomain.ProcessExit += (s, e) => _server.Kill();
            for (int i = 0; i < 50 && !isListening(); i++)
                Thread.Sleep(100);
        }

        static bool isListening()
        {
            try
            {
                using (new TcpClient("localhost", 8765))
                    return true;
            }
            catch (SocketException)
            {
                return false;
            }
        }
    }
}
