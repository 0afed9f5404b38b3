/*
 * End-to-end tests that launch Uploader.exe under mono as a separate process. Each test instance
 * builds its own run folder with the program files, a copy of the sample config rewritten to its
 * ports, the sample in folder and empty out folders. Each instance also owns a private StandIn, so
 * the shared one in Services stays untouched; only the SMTP port comes from the fixture. A test
 * starts the program with a login argument, watches its combined output until a job name appears
 * often enough, kills it, and then checks the folders and the StandIn data.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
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
        /// <summary>
        /// xUnit creates a new instance for every test, so each test gets fresh sample data and its
        /// own port.
        /// </summary>
        private readonly StandIn ws = new StandIn();
        private readonly string run = StandIn.NewDir("run");

        public StartTests(Services services)
        {
            this.services = services;
            // run/app holds the program, run/in the sample inputs and run/out the targets. Output
            // paths such as out/Orders are relative to run, the working directory set in Start.
            string app = Directory.CreateDirectory(Path.Combine(run, "app")).FullName;
            foreach (string file in new[] { "Uploader.exe", "DynamicDotNetTWAIN.dll", "zxing.dll" })
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file), Path.Combine(app, file));
            string cfg = File.ReadAllText(Path.Combine(StandIn.Root, "stubs", "WebServices", "sample", "Uploader.exe.config"));
            // Swaps the sample config's fixed web-service address and SMTP port for this run's
            // ports. The >8025< pattern only matches an element whose whole value is 8025.
            File.WriteAllText(Path.Combine(app, "Uploader.exe.config"), cfg.Replace("127.0.0.1:8085", "127.0.0.1:" + ws.Port).Replace(">8025<", ">" + services.SmtpPort + "<"));
            StandIn.Copy(Path.Combine(StandIn.Root, "stubs", "WebServices", "sample", "in"), Path.Combine(run, "in"));
            foreach (string folder in new[] { "Customers", "Suppliers", "Orders", "PurchaseOrders", "InternalOrders", "Items", "ItemTrees", "Documents", "Misc", "Catalog", "Segment" })
                Directory.CreateDirectory(Path.Combine(run, "out", folder));
        }

        private Process Start(string logIn, StringBuilder output)
        {
            // The working directory is run, so app/Uploader.exe and the relative in and out
            // folders resolve inside this test's folder.
            return StandIn.Start("mono", "app/Uploader.exe 100 0 1 " + logIn + " 1", output, run);
        }

        private static string Text(StringBuilder output)
        {
            lock (output) return output.ToString();
        }

        /// <summary>
        /// Starts the program with the active login and stops it once its output names the job
        /// the given number of times; returns the output.
        /// </summary>
        private string StartUntil(string job, int times)
        {
            StringBuilder output = new StringBuilder();
            Process p = Start("5001", output);
            try
            {
                // Splitting on job gives one more part than there are occurrences, so the check
                // passes once job appears at least times times. For example, SignDocuments with 3
                // waits for a third mention, for up to 90 seconds.
                StandIn.WaitFor(() => Text(output).Split(new[] { job }, StringSplitOptions.None).Length > times, 90);
            }
            finally
            {
                // Killing in finally means a timeout or exception never leaves the program
                // running. WaitForExit makes sure it has ended before the output and folders are
                // read.
                p.Kill();
                p.WaitForExit();
            }
            return Text(output);
        }

        [Fact]
        public void AnActiveLoginRunsTheJobsOfTheStoredConfig()
        {
            string text = StartUntil("SignDocuments", 3);
            Assert.Contains("DownloadSalesInvoiceFile out/Segment: OK", text);
            Assert.Contains("DownLoadOrderFiles out/Orders: OK", text);
            // Counted the same way, parts minus one is the number of ": OK" lines, which must be
            // exactly 45.
            Assert.Equal(45, text.Split(new[] { ": OK" }, StringSplitOptions.None).Length - 1);
            Assert.Contains("SignDocuments in/SignedShippingDocs/blank.pdf: Error file not contain barcode.", text);
            Assert.True(File.Exists(Path.Combine(run, "out", "Catalog", "t_stores.txt")));
            Assert.True(File.Exists(Path.Combine(run, "out", "PresenceHours", "PresenceHours.txt")));
            Assert.Equal(5, Directory.GetFiles(Path.Combine(run, "out", "Documents")).Length);
            // The Substring skips the run path, a separator, "in" and another separator (4
            // characters), leaving paths relative to in. ErrorMessage logs are left out of the
            // comparison.
            string[] moved = Directory.GetFiles(Path.Combine(run, "in"), "*", SearchOption.AllDirectories)
                .Where(f => !f.Contains("ErrorMessage")).Select(f => f.Substring(run.Length + 4)).OrderBy(f => f).ToArray();
            Assert.Equal(new[] { "DegemPicture/Backup/1002.jpg", "GoodsReceipt/Backup/receipt.txt", "Inventory_Counts/Backup/0012403151230_count.txt",
                "ItemsPicture/Backup/1001.png", "OriginalDocuments/Backup/scan.jpg", "ShippingDocuments/Backup/shipping.txt",
                "SignedShippingDocs/Backup/scan.pdf", "SignedShippingDocs/Without_barcode/blank.pdf" }, moved);
            Assert.True(File.Exists(Path.Combine(ws.DataDir, "uploads", "UploadFile_OriginalDocument", "1", "670_2024_1000001.pdf")));
            Assert.Contains("\t1\t15/03/2024\t2\t5002\t", File.ReadAllText(Path.Combine(ws.DataDir, "DeliveryDocuments.txt")));
        }

        [Fact]
        public void ALoginThatIsNotActiveStopsTheStart()
        {
            StringBuilder output = new StringBuilder();
            Process p = Start("5002", output);
            // The first wait is bounded to 60 seconds. The parameterless WaitForExit after it also
            // waits for the redirected output to drain, so Text sees every line.
            Assert.True(p.WaitForExit(60000));
            p.WaitForExit();
            Assert.Equal(1, p.ExitCode);
            Assert.Contains("The login is not active.", Text(output));
            // No file anywhere under out shows that the program stopped before any job wrote.
            Assert.Empty(Directory.GetFiles(Path.Combine(run, "out"), "*", SearchOption.AllDirectories));
        }

        /// <summary>
        /// Starts the program, stops it once the five document downloads, the last of the numbered
        /// ones, are done, and returns the numbered files with their text.
        /// </summary>
        private Dictionary<string, string> StartUntilTheDocumentsAreDown()
        {
            StartUntil("DownloadDocumentsFile", 5);
            // Only these five folders are collected, keyed by full path.
            return new[] { "Orders", "PurchaseOrders", "InternalOrders", "Items", "Documents" }
                .SelectMany(folder => Directory.GetFiles(Path.Combine(run, "out", folder))).ToDictionary(file => file, File.ReadAllText);
        }

        [Fact]
        public void ASecondStartContinuesEveryFileCounter()
        {
            // Both starts share one run folder and one StandIn, so the second start sees
            // everything the first one left.
            Dictionary<string, string> first = StartUntilTheDocumentsAreDown();
            Dictionary<string, string> second = StartUntilTheDocumentsAreDown();
            Assert.Equal(9, first.Count);
            Assert.DoesNotContain("", first.Values);
            // The second start doubles the nine files to 18 and leaves every file from the first
            // start with its text unchanged, so numbering carries on instead of overwriting.
            Assert.Equal(18, second.Count);
            foreach (var file in first)
                Assert.Equal(file.Value, second[file.Key]);
        }

        public void Dispose()
        {
            // Only the private StandIn is stopped; the run folder stays in temp.
            ws.Dispose();
        }
    }
}
