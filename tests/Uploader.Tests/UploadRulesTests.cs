/*
 * Checks how single job classes from the program refuse bad input or report failures. The jobs are
 * called directly in the test process against the shared Services fixture. Login builds the login
 * parameters the jobs take, and NewFile writes each input file into its own temp folder, so its
 * ErrorMessage log sits next to it. The tests that break web-service settings restore them with
 * PointAt in finally, because Settings.Default is shared with every test in the collection.
 */
using System.IO;
using Uploader.BLL.Models;
using Uploader.BLL.UploadFiles;
using Uploader.BLL.UploadFiles.Catalog;
using Uploader.Properties;
using Xunit;

namespace Uploader.Tests
{
    [Collection("Services")]
    public class UploadRulesTests
    {
        private readonly Services services;

        public UploadRulesTests(Services services)
        {
            this.services = services;
        }

        /// <summary>
        /// By default this is company 1, lk 100 and login 5001. Other tests pass a different lk,
        /// for example 101, and expect a wrong-login answer from the StandIn.
        /// </summary>
        public static LkParam Login(int company = 1, int lk = 100)
        {
            return new LkParam { Company = company, LkC = lk, SwSQL = 0, UserC = 1, LogInC = 5001 };
        }

        public static string NewFile(string name, string text)
        {
            // A new folder per file keeps the logs and moved files of different tests apart.
            string file = Path.Combine(StandIn.NewDir("in"), name);
            File.WriteAllText(file, text);
            return file;
        }

        [Fact]
        public void PicturesOfAnUnsupportedTypeAreRefused()
        {
            // Refusal depends on the extension alone. The .tif, extensionless and .jp names fail,
            // while the same kind of plain-text content saved as .jpeg is accepted by both
            // classes.
            foreach (string name in new[] { "item.tif", "item", "item.jp" })
            {
                string file = NewFile(name, "not sent");
                UploadResult items = new ItemsPicture(Login(), "", 1, 0, "", "", 0, 1).TransferFile(file);
                UploadResult degem = new DegemPicture(Login(), "", 1, 0, 1).TransferFile(file);
                Assert.True(items.IsErrorOccurred, name);
                Assert.Equal("סוג קובץ לא נתמך", items.Message);
                Assert.True(degem.IsErrorOccurred, name);
                Assert.Equal("סוג קובץ לא נתמך", degem.Message);
            }
            string jpeg = NewFile("item.jpeg", "sent");
            Assert.False(new ItemsPicture(Login(), "", 1, 0, "", "", 0, 1).TransferFile(jpeg).IsErrorOccurred);
            Assert.False(new DegemPicture(Login(), "", 1, 0, 1).TransferFile(jpeg).IsErrorOccurred);
        }

        [Fact]
        public void ScannedDocumentsOfAnotherTypeOrOfFourMegabytesAreRefused()
        {
            SignDocuments sign = new SignDocuments(Login(), "", 1);
            foreach (string name in new[] { "scan.png", "scan", "scan.pd" })
                Assert.Equal("The file type not supported", sign.UploadFile(NewFile(name, "x"), 1, 2024, 270).Message);
            string big = NewFile("scan.pdf", "");
            // 4,000,000 zero bytes is already refused, which is less than 4 MiB (4,194,304). So
            // the limit is at or below 4,000,000 bytes.
            File.WriteAllBytes(big, new byte[4000000]);
            UploadResult res = sign.UploadFile(big, 1, 2024, 270);
            Assert.True(res.IsErrorOccurred);
            Assert.Equal("The file selected exceeds the size limit for uploads.", res.Message);
        }

        [Fact]
        public void AStockCountWhoseNameHasNoStoreAndDateIsLoggedAndNotSent()
        {
            string file = NewFile("count_of_main_store.txt", "1001,5\n");
            // Comparing lengths before and after shows that nothing reached the StandIn's
            // InventoryCounts.txt.
            int before = services.WS.Store("InventoryCounts.txt").Length;
            UploadResult res = new Inventory_Counts(Login(), "", 1).TransferFile(file);
            Assert.True(res.IsErrorOccurred);
            // The log takes the input name plus .txt, in an ErrorMessage folder next to the input.
            string log = File.ReadAllText(Path.Combine(Path.GetDirectoryName(file), "ErrorMessage", "count_of_main_store.txt.txt"));
            Assert.Contains("שם קובץ לא תקין", log);
            Assert.Equal(before, services.WS.Store("InventoryCounts.txt").Length);

            // A name too short for a store and date fails; the log is closed, so the next try
            // opens it again.
            string shortName = NewFile("short.txt", "1001,5\n");
            new Inventory_Counts(Login(), "", 1).TransferFile(shortName);
            Assert.True(new Inventory_Counts(Login(), "", 1).TransferFile(shortName).IsErrorOccurred);
        }

        [Fact]
        public void ADownloadWhoseServiceIsUnreachableGivesUploadErrorAndMailsTheReport()
        {
            // A fresh free port has no listener, so every web-service connect fails.
            Services.PointAt(StandIn.FreePort());
            try
            {
                UploadResult res = new DownloadStoreFile(Login(), "", 1).TransferFile(StandIn.NewDir("out"));
                Assert.True(res.IsErrorOccurred);
                Assert.Equal("Upload Error", res.Message);
            }
            finally
            {
                Services.PointAt(services.WS.Port);
            }
            // The report mail can arrive after TransferFile returns, so the SMTP output is polled
            // for up to 10 seconds before the assert.
            StandIn.WaitFor(() => services.Mail.Contains("Err in Uploader.DownloadStoreFile"), 10);
            Assert.Contains("Err in Uploader.DownloadStoreFile", services.Mail);
        }

        [Fact]
        public void AJobWhoseServiceCannotBeBuiltGivesAnErrorResult()
        {
            // The text no address is not a URI, so creating each client fails. TransferFile must
            // turn that into an error result instead of throwing.
            foreach (string setting in new[] { "CalriRio_SochenWS_Sochen_Service", "CalriRio_LkMoadonWS_LkMoadon_Service", "CalriRio_DegemPictureWS_FileUploader_Degem" })
                Settings.Default[setting] = "no address";
            try
            {
                string dir = StandIn.NewDir("out");
                Assert.True(new DownloadShochen(Login(), dir, 1).TransferFile(dir).IsErrorOccurred);
                Assert.True(new DowmloadLkMoadonFile(Login(), dir, 1).TransferFile(dir).IsErrorOccurred);
                Assert.True(new DegemPicture(Login(), "", 1, 0, 1).TransferFile(NewFile("1002.jpg", "x")).IsErrorOccurred);
            }
            finally
            {
                // PointAt rebuilds every prefixed setting from its default, which also undoes the
                // three values set above.
                Services.PointAt(services.WS.Port);
            }
        }
    }
}
