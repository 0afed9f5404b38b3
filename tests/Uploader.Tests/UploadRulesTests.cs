using System.IO;
using Uploader.BLL.Models;
using Uploader.BLL.UploadFiles;
using Uploader.BLL.UploadFiles.Catalog;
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

        public static LkParam Login(int company = 1, int lk = 100)
        {
            return new LkParam { Company = company, LkC = lk, SwSQL = 0, UserC = 1, LogInC = 5001 };
        }

        public static string NewFile(string name, string text)
        {
            string file = Path.Combine(StandIn.NewDir("in"), name);
            File.WriteAllText(file, text);
            return file;
        }

        [Fact]
        public void PicturesOfAnUnsupportedTypeAreRefused()
        {
            string file = NewFile("item.jpeg", "not sent");
            UploadResult items = new ItemsPicture(Login(), "", 1, 0, "", "", 0, 1).TransferFile(file);
            UploadResult degem = new DegemPicture(Login(), "", 1, 0, 1).TransferFile(file);
            Assert.True(items.IsErrorOccurred);
            Assert.Equal("סוג קובץ לא נתמך", items.Message);
            Assert.True(degem.IsErrorOccurred);
            Assert.Equal("סוג קובץ לא נתמך", degem.Message);
        }

        [Fact]
        public void ScannedDocumentsOfAnotherTypeOrOfFourMegabytesAreRefused()
        {
            SignDocuments sign = new SignDocuments(Login(), "", 1);
            Assert.Equal("The file type not supported", sign.UploadFile(NewFile("scan.png", "x"), 1, 2024, 270).Message);
            string big = NewFile("scan.pdf", "");
            File.WriteAllBytes(big, new byte[4000000]);
            UploadResult res = sign.UploadFile(big, 1, 2024, 270);
            Assert.True(res.IsErrorOccurred);
            Assert.Equal("The file selected exceeds the size limit for uploads.", res.Message);
        }

        [Fact]
        public void AStockCountWhoseNameHasNoStoreAndDateIsLoggedAndNotSent()
        {
            string file = NewFile("count_of_main_store.txt", "1001,5\n");
            int before = services.WS.Store("InventoryCounts.txt").Length;
            UploadResult res = new Inventory_Counts(Login(), "", 1).TransferFile(file);
            Assert.False(res.IsErrorOccurred);
            string log = File.ReadAllText(Path.Combine(Path.GetDirectoryName(file), "ErrorMessage", "count_of_main_store.txt.txt"));
            Assert.Contains("שם קובץ לא תקין", log);
            Assert.Equal(before, services.WS.Store("InventoryCounts.txt").Length);
        }

        [Fact]
        public void ADownloadWhoseServiceIsUnreachableGivesUploadErrorAndMailsTheReport()
        {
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
            StandIn.WaitFor(() => services.Mail.Contains("Error in Uploader"), 10);
            Assert.Contains("Err in Uploader.DownloadStoreFile", services.Mail);
        }
    }
}
