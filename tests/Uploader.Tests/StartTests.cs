using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using Xunit;

namespace Uploader.Tests
{
    /// <summary>
    /// Runs mono Uploader.exe as the README does, against its own stand-in over the sample store
    /// and with the sample config file pointed at it.
    /// </summary>
    [Collection("Services")]
    public class StartTests : IDisposable
    {
        private readonly Services services;
        private readonly StandIn ws = new StandIn();
        private readonly string run = StandIn.NewDir("run");

        public StartTests(Services services)
        {
            this.services = services;
            string app = Directory.CreateDirectory(Path.Combine(run, "app")).FullName;
            foreach (string file in new[] { "Uploader.exe", "DynamicDotNetTWAIN.dll", "zxing.dll" })
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file), Path.Combine(app, file));
            string cfg = File.ReadAllText(Path.Combine(StandIn.Root, "stubs", "WebServices", "sample", "Uploader.exe.config"));
            File.WriteAllText(Path.Combine(app, "Uploader.exe.config"), cfg.Replace("127.0.0.1:8085", "127.0.0.1:" + ws.Port).Replace(">8025<", ">" + services.SmtpPort + "<"));
            foreach (string folder in new[] { "Customers", "Suppliers", "Orders", "PurchaseOrders", "InternalOrders", "Items", "ItemTrees", "Documents", "Misc", "Catalog", "Segment" })
                Directory.CreateDirectory(Path.Combine(run, "out", folder));
        }

        private Process Start(string logIn, StringBuilder output)
        {
            Process p = new Process { StartInfo = new ProcessStartInfo("mono", "app/Uploader.exe 100 0 1 " + logIn + " 1") { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true, WorkingDirectory = run } };
            p.OutputDataReceived += (s, e) => { lock (output) output.AppendLine(e.Data); };
            p.ErrorDataReceived += (s, e) => { lock (output) output.AppendLine(e.Data); };
            p.Start();
            p.BeginOutputReadLine();
            p.BeginErrorReadLine();
            return p;
        }

        private static string Text(StringBuilder output)
        {
            lock (output) return output.ToString();
        }

        [Fact]
        public void AnActiveLoginRunsTheJobsOfTheStoredConfig()
        {
            StringBuilder output = new StringBuilder();
            Process p = Start("5001", output);
            try
            {
                StandIn.WaitFor(() => Text(output).Contains("CopyCatalog"), 60);
            }
            finally
            {
                p.Kill();
            }
            string text = Text(output);
            Assert.DoesNotContain("Error", text);
            Assert.Contains("DownloadSalesInvoiceFile out/Segment: OK", text);
            Assert.Contains("DownLoadOrderFiles out/Orders: OK", text);
            Assert.Equal(38, text.Split(new[] { ": OK" }, StringSplitOptions.None).Length - 1);
            Assert.True(File.Exists(Path.Combine(run, "out", "Catalog", "t_stores.txt")));
            Assert.True(File.Exists(Path.Combine(run, "out", "PresenceHours", "PresenceHours.txt")));
            Assert.Equal(5, Directory.GetFiles(Path.Combine(run, "out", "Documents")).Length);
        }

        [Fact]
        public void ALoginThatIsNotActiveStopsTheStart()
        {
            StringBuilder output = new StringBuilder();
            Process p = Start("5002", output);
            Assert.True(p.WaitForExit(60000));
            p.WaitForExit();
            Assert.Equal(1, p.ExitCode);
            Assert.Contains("The login is not active.", Text(output));
            Assert.Empty(Directory.GetFiles(Path.Combine(run, "out"), "*", SearchOption.AllDirectories));
        }

        public void Dispose()
        {
            ws.Dispose();
        }
    }
}
