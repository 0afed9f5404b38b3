/*
 * Starts the outside processes the tests talk to and points the program's settings at them.
 * StandIn copies the sample data into a new temp folder, runs WebServices.exe under mono on a free
 * loopback port, and waits until that port accepts a connection. Services, the xUnit collection
 * fixture, adds an aiosmtpd server that prints received mail into a buffer, then rewrites the mail
 * settings and every prefixed web-service setting. Both classes kill their processes in Dispose.
 * The static helpers for starting processes, polling, free ports, temp folders and copying are
 * shared with the test classes.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Uploader.Properties;
using Xunit;

namespace Uploader.Tests
{
    /// <summary>
    /// A running web-services stand-in on 127.0.0.1 over a fresh copy of the sample store.
    /// </summary>
    public sealed class StandIn : IDisposable
    {
        /// <summary>
        /// Root is the nearest ancestor of the test binary folder that contains a stubs folder. The
        /// sample data and config are read from under it.
        /// </summary>
        public static readonly string Root = FindRoot();
        /// <summary>
        /// Field initializers run before the constructor body, so Port and DataDir are already set
        /// when the copy and process start use them.
        /// </summary>
        public readonly int Port = FreePort();
        public readonly string DataDir = NewDir("store");
        private readonly Process process;

        public StandIn()
        {
            Copy(Path.Combine(Root, "stubs", "WebServices", "sample", "data"), DataDir);
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WebServices.exe");
            // Start always reads the redirected output, which keeps the child from blocking on
            // full pipes, even though this builder is not kept.
            process = Start("mono", "\"" + exe + "\" " + Port + " \"" + DataDir + "\"", new StringBuilder());
            // The constructor returns once a TCP connect succeeds or after 30 seconds. A timeout
            // raises nothing, so a dead server only shows up in later calls.
            WaitForListener(Port);
        }

        public string Url(string service)
        {
            return "http://127.0.0.1:" + Port + "/" + service;
        }

        public string Store(string name)
        {
            string file = Path.Combine(DataDir, name);
            // A file that does not exist reads as empty, so a length taken before the first write
            // is 0.
            return File.Exists(file) ? File.ReadAllText(file) : "";
        }

        public void Dispose()
        {
            // Kill throws if the process has already exited. Swallowing that lets Dispose run
            // again without failing.
            try { process.Kill(); } catch { }
        }

        public static Process Start(string file, string args, StringBuilder output, string workingDirectory = "")
        {
            Process p = new Process { StartInfo = new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true, WorkingDirectory = workingDirectory } };
            // The handlers run on pool threads, so they lock the builder. Mail and Text take the
            // same lock to read it. Lines from stdout and stderr interleave in the order they
            // arrive.
            p.OutputDataReceived += (s, e) => { lock (output) output.AppendLine(e.Data); };
            p.ErrorDataReceived += (s, e) => { lock (output) output.AppendLine(e.Data); };
            p.Start();
            p.BeginOutputReadLine();
            p.BeginErrorReadLine();
            return p;
        }

        public static void WaitFor(Func<bool> done, int seconds = 30)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            // Polls every 100 ms and returns quietly on timeout; callers assert afterwards.
            while (!done() && DateTime.Now < end)
                Thread.Sleep(100);
        }

        public static void WaitForListener(int port)
        {
            WaitFor(() => { try { new TcpClient("127.0.0.1", port).Close(); return true; } catch { return false; } });
        }

        public static int FreePort()
        {
            // Port 0 lets the OS pick an unused loopback port. The listener is stopped before
            // returning, so the port is free for the caller, and tests also use it as a port that
            // has no listener.
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        public static string NewDir(string name)
        {
            // Every call makes a new folder under the temp folder's uploader-tests folder. Its
            // name is name, a dash and the first 8 hex characters of a new GUID.
            string dir = Path.Combine(Path.GetTempPath(), "uploader-tests", name + "-" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Directory.CreateDirectory(dir);
            return dir;
        }

        public static void Copy(string from, string to)
        {
            // Directories are created first so that every copied file has its target folder.
            // Target paths come from replacing from with to in each path.
            foreach (string d in Directory.GetDirectories(from, "*", SearchOption.AllDirectories))
                Directory.CreateDirectory(d.Replace(from, to));
            foreach (string f in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
                File.Copy(f, f.Replace(from, to), true);
        }

        private static string FindRoot()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            // Moves up one folder at a time. If no ancestor has stubs, GetDirectoryName eventually
            // gives null and Path.Combine throws.
            while (!Directory.Exists(Path.Combine(dir, "stubs")))
                dir = Path.GetDirectoryName(dir);
            return dir;
        }
    }

    /// <summary>
    /// The stand-in and an SMTP server (Debian's aiosmtpd) for all tests, with the program's
    /// settings pointed at them.
    /// </summary>
    public sealed class Services : IDisposable
    {
        public readonly StandIn WS = new StandIn();
        public readonly int SmtpPort = StandIn.FreePort();
        private readonly StringBuilder mail = new StringBuilder();
        private readonly Process smtp;

        public Services()
        {
            // -u keeps Python unbuffered so that mail reaches the buffer promptly. The Debugging
            // handler prints each received message to stdout.
            smtp = StandIn.Start("/usr/bin/python3", "-u -m aiosmtpd -n -l 127.0.0.1:" + SmtpPort + " -c aiosmtpd.handlers.Debugging", mail);
            StandIn.WaitForListener(SmtpPort);
            // Settings.Default is shared across the whole process, so these values hold for every
            // test in the collection.
            Settings.Default["MailServer"] = "127.0.0.1";
            Settings.Default["MailPort"] = SmtpPort;
            PointAt(WS.Port);
        }

        /// <summary>
        /// Points every web-service setting at port on 127.0.0.1.
        /// </summary>
        public static void PointAt(int port)
        {
            foreach (SettingsProperty p in Settings.Default.Properties)
                if (p.Name.StartsWith("CalriRio_"))
                    Settings.Default[p.Name] = "http://127.0.0.1:" + port + "/" + Path.GetFileName(new Uri((string)p.DefaultValue).AbsolutePath);
        }

        public string Mail
        {
            get { lock (mail) return mail.ToString(); }
        }

        public void Dispose()
        {
            // The web services are stopped before the SMTP process.
            WS.Dispose();
            try { smtp.Kill(); } catch { }
        }
    }

    /// <summary>
    /// Binds the name used by [Collection("Services")] to one shared Services instance. xUnit does
    /// not run classes of one collection in parallel, so their changes to the global settings do
    /// not overlap.
    /// </summary>
    [CollectionDefinition("Services")]
    public class ServicesCollection : ICollectionFixture<Services>
    {
    }
}
