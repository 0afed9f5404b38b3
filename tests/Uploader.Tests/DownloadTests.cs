/*
 * xUnit tests that run the download jobs against the shared "Services" fixture and check the files
 * they write, the settings each login stores and the errors they report. Most tests call Download,
 * which runs TransferFile, fails the test on an error result and returns the text of the written
 * file. Logins come from UploadRulesTests.Login and folders from StandIn.NewDir. Each test that
 * stores settings uses its own second Login argument, because the settings file is keyed by both
 * arguments (see "1_341.xml") and numbering counters carried over from another test would change
 * the expected file names.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Uploader.BLL.Models;
using Uploader.BLL.Repository;
using Uploader.BLL.UploadFiles;
using Uploader.BLL.UploadFiles.Catalog;
using Uploader.BLL.UploadFiles.CatalogSegment;
using Xunit;
using static Uploader.Tests.UploadRulesTests;

namespace Uploader.Tests
{
    [Collection("Services")]
    public class DownloadTests
    {
        private readonly Services services;
        /// <summary>
        /// Day, month and four-digit year, the date part of generated names such as "0310" + Today
        /// + "01.CSV".
        /// </summary>
        private static readonly string Today = DateTime.Now.ToString("ddMMyyyy");

        public DownloadTests(Services services)
        {
            this.services = services;
        }

        /// <summary>
        /// On success the result's ErrorsFolderName holds the path of the file the job wrote, so
        /// reading it returns the exported text. The assert message names the job type, so a
        /// failure in the long job list below shows which job broke.
        /// </summary>
        private static string Download(Uploader.BLL.UploadFiles.Uploader job, string folder)
        {
            UploadResult res = job.TransferFile(folder);
            Assert.False(res.IsErrorOccurred, job.GetType().Name + ": " + res.Message);
            return File.ReadAllText(res.ErrorsFolderName);
        }

        [Fact]
        public void SettingsAreSavedAndLoadedBackAndAnEmptyStoreGivesSwEmpty()
        {
            config saved = new config { DownLoadOrderFolderName = "out/Orders", OrderFileNumbering = "7", DownLoadOrderInterval = 5 };
            saved.clsDownloadCatalog.chkDep = true;
            saved.clsCopyCatalogPrm.FromCompany = 2;
            Assert.True(config.SaveToXML(saved, Login(1, 300)));
            config loaded = config.LoadFromXML(Login(1, 300));
            // A login that was saved loads with SwEmpty 0, while a login with nothing stored (301)
            // gives 1.
            Assert.Equal(0, loaded.SwEmpty);
            Assert.Equal("out/Orders", loaded.DownLoadOrderFolderName);
            Assert.Equal("7", loaded.OrderFileNumbering);
            Assert.Equal(5, loaded.DownLoadOrderInterval);
            Assert.True(loaded.clsDownloadCatalog.chkDep);
            Assert.Equal(2, loaded.clsCopyCatalogPrm.FromCompany);
            Assert.Equal(1, config.LoadFromXML(Login(1, 301)).SwEmpty);
        }

        [Fact]
        public void SettingsThatCannotBeLoadedGiveNullAndAreNotSavedOver()
        {
            // Saving for login 9/340 must report false.
            Assert.False(config.SaveToXML(new config(), Login(9, 340)));
            // Settings live under DataDir in params/<first>_<second>.xml, so this is the file
            // Login(1, 341) reads.
            string stored = Path.Combine(services.WS.DataDir, "params", "1_341.xml");
            // Cut-off XML that cannot be parsed.
            File.WriteAllText(stored, "<config><DownLoadOrderFolderName>out");
            Assert.Null(config.LoadFromXML(Login(1, 341)));
            // A broken file for one login does not stop saving for another.
            Assert.True(config.SaveToXML(new config(), Login(1, 342)));
            string dir = StandIn.NewDir("unread");
            // A job whose settings cannot be loaded ends with an error instead of running on
            // defaults.
            Assert.True(new DownLoadOrderFiles(Login(1, 341), dir, 1, "616").TransferFile(dir).IsErrorOccurred);
            // The broken file is still byte for byte the same, so the failed job did not write
            // settings back over it.
            Assert.Equal("<config><DownLoadOrderFolderName>out", File.ReadAllText(stored));
        }

        [Fact]
        public async Task AnExportThatTheServiceDoesNotMarkGivesAnError()
        {
            // Tab-separated rows for company 9 are appended to the service's data tables.
            File.AppendAllText(Path.Combine(services.WS.DataDir, "tables", "GetOrder_File.txt"), "9\t616\t1\torder of 9\n");
            File.AppendAllText(Path.Combine(services.WS.DataDir, "tables", "GetReceipt_Document_File.txt"), "9\t270\t1\t5\t01/03/2024\n");
            File.AppendAllText(Path.Combine(services.WS.DataDir, "tables", "GetSalesInvoice_File.txt"), "9\tB9\tH\theader of 9\n9\tB9\tL\tline of 9\n");
            string dir = StandIn.NewDir("unmarked");
            Assert.True(new DownLoadOrderFiles(Login(9, 350), dir, 1, "616").TransferFile(dir).IsErrorOccurred);
            Assert.True(new DownloadDocumentsFile(Login(9, 350), dir, 1, 270).TransferFile(dir).IsErrorOccurred);
            string invoices = StandIn.NewDir("unmarked");
            // The invoice job runs on its own task with a 30 second limit. If the service never
            // marks the batch as taken, the job would keep fetching the same batch, and this check
            // turns that loop into a test failure instead of a hang.
            var run = Task.Run(() => new DownloadSalesInvoiceFile(Login(9, 350), invoices, 1).TransferFile(invoices));
            Assert.True(await Task.WhenAny(run, Task.Delay(30000)) == run, "the batch is fetched again and again");
            Assert.True((await run).IsErrorOccurred);
            // The first batch still leaves two files in the folder before the error is reported.
            Assert.Equal(2, Directory.GetFiles(invoices).Length);
        }

        [Fact]
        public void TheLoginListsItsCompaniesAndOnlyAnActiveLoginPasses()
        {
            // GetCompany(100, 0) must return exactly one company, company 1.
            Uploader.BLL.Models.Company company = Assert.Single(new Uploader.BLL.Repository.Company().GetCompany(100, 0));
            Assert.Equal(1, company.C);
            Assert.Equal("Sample Company", company.Name);
            Assert.True(new CheckActive().performActive(Login()));
            LkParam inactive = Login();
            // Setting LogInC to 5002 is enough to make performActive reject the login.
            inactive.LogInC = 5002;
            Assert.False(new CheckActive().performActive(inactive));
        }

        [Fact]
        public void EachCatalogAndListDownloadWritesItsFile()
        {
            string dir = StandIn.NewDir("catalog");
            LkParam p = Login();
            // Each job maps to a piece of text its file must contain.
            var jobs = new Dictionary<Uploader.BLL.UploadFiles.Uploader, string>
            {
                { new DownloadStoreFile(p, dir, 1), "Main store" }, { new DownloadDepFile(p, dir, 1), "Dairy" },
                { new DownloadGroupItemsFile(p, dir, 1), "Drinks" }, { new DownloadGroupDepFile(p, dir, 1), "10" },
                { new DownloadModelItemsFile(p, dir, 1), "Buyer one" }, { new DownloadSalesFile(p, dir, 1), "15/03/2024" },
                { new DownloadBalanceFile(p, dir, 1), "40" }, { new DownloadStock_movements(p, dir, 1), "-2" },
                { new DownloadGrpTtFile(p, dir, 1), "Group tt" }, { new DownloadGimorFile(p, dir, 1), "Gimor" },
                { new DownloadGodelFile(p, dir, 1), "Godel" }, { new DownloadShonotFile(p, dir, 1), "Shonot" },
                { new DownloadNosafFile(p, dir, 1), "Nosaf" }, { new DownloadPairingStores(p, dir, 1), "101" },
                { new DownloadPrtSpkFile(p, dir, 1, 30), "7001" }, { new DownloadCardGroupsFile(p, dir, 1), "Card group" },
                { new DownloadItemGroupsFile(p, dir, 1), "Dairy segment" }, { new DownloadItemTreesFile(p, dir, 1, 30), "2001" },
                { new DownloadShochen(p, dir, 1), "Agent one" }, { new DowmloadLkMoadonFile(p, dir, 1), "Member one" },
                { new Service_Calls(p, dir, 1), "Call one" },
                { new DownloadPresenceHoursFile(p, Path.Combine(dir, "new"), 1, DateTime.Today, DateTime.Today), "8.5" },
            };
            // DownloadPresenceHoursFile was built with the "new" subfolder, so it must also be
            // handed that folder.
            foreach (var job in jobs)
                Assert.Contains(job.Value, Download(job.Key, job.Key is DownloadPresenceHoursFile ? Path.Combine(dir, "new") : dir));
            // 22 jobs and 22 files across all subfolders, so each job writes exactly one file.
            Assert.Equal(22, Directory.GetFiles(dir, "*", SearchOption.AllDirectories).Length);
        }

        [Fact]
        public void CustomerAndSupplierListsGetTheirNames()
        {
            string dir = StandIn.NewDir("idx");
            Assert.Contains("Customer one", Download(new DownloadIdxFile(Login(), dir, 1, DownloadIdxFile.IdxType.Customer), dir));
            Assert.Contains("Supplier one", Download(new DownloadIdxFile(Login(), dir, 1, DownloadIdxFile.IdxType.Supplier), dir));
            // A supplier list with Struct2 writes t_vendors.txt next to customers.csv and
            // suppliers.csv.
            Download(new DownloadIdxFile(Login(), dir, 1, DownloadIdxFile.IdxType.Supplier, global::Uploader.IdxWS.FileStruct.Struct2), dir);
            Assert.Equal(new[] { "customers.csv", "suppliers.csv", "t_vendors.txt" }, Directory.GetFiles(dir).Select(Path.GetFileName).OrderBy(n => n));
        }

        [Fact]
        public void ItemFilesGetTheNameOfTheirStructureAndStruct1IsNumberedInTheConfig()
        {
            string dir = StandIn.NewDir("items");
            LkParam p = Login(1, 310);
            // The first two default-structure runs get numbered names ending 01 and 02, and the
            // next three runs write the fixed names Prtfile.txt, sg_items.txt and t_items.txt.
            Assert.Contains("Milk 1L", Download(new DownloadItemsFile(p, dir, 1, 30, 30), dir));
            Download(new DownloadItemsFile(p, dir, 1, 30, 30), dir);
            Download(new DownloadItemsFile(p, dir, 1, 30, 30, global::Uploader.ItemsWS.FileStruct.Struct2), dir);
            Download(new DownloadItemsFile(p, dir, 1, 30, 30, global::Uploader.ItemsWS.FileStruct.Struct3), dir);
            Download(new DownloadItemsFile(Login(1, 2738), dir, 1, 30, 30, global::Uploader.ItemsWS.FileStruct.Struct2), dir);
            // Ordinal order puts the capitalised names "DPrtfile..." and "Prtfile.txt" before the
            // lowercase ones.
            Assert.Equal(new[] { "DPrtfile0310" + Today + "01.CSV", "DPrtfile0310" + Today + "02.CSV", "Prtfile.txt", "sg_items.txt", "t_items.txt" },
                Directory.GetFiles(dir).Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal));
            // After two numbered files the stored counter holds "3", the number the next file
            // would take.
            Assert.Equal("3", config.LoadFromXML(p).ItemsFileNumbering);
        }

        [Fact]
        public void OrdersAreNumberedAndASecondRunExportsNothingNew()
        {
            string dir = StandIn.NewDir("orders");
            LkParam p = Login(1, 320);
            foreach (string type in new[] { "616", "216", "416" })
            {
                // Each order type gets its own subfolder, so the two expected names below can be
                // checked per type.
                string sub = Directory.CreateDirectory(Path.Combine(dir, type)).FullName;
                Assert.Contains("order", Download(new DownLoadOrderFiles(p, sub, 1, type), sub));
                // The second run finds no new orders and writes an empty file, which still uses up
                // number 02.
                Assert.Equal("", Download(new DownLoadOrderFiles(p, sub, 1, type), sub).Trim());
                Assert.Equal(new[] { "0320" + Today + "01.ORD", "0320" + Today + "02.ORD" }, Directory.GetFiles(sub).Select(Path.GetFileName).OrderBy(n => n));
            }
            config stored = config.LoadFromXML(p);
            // Each order type keeps its own counter in the settings, and all three end at "3"
            // after two runs.
            Assert.Equal(new[] { "3", "3", "3" }, new[] { stored.OrderFileNumbering, stored.PurchaseOrderFileNumbering, stored.InternalOrderFileNumbering });
        }

        [Fact]
        public void DocumentsAreNumberedPerTypeAndASecondRunExportsNothingNew()
        {
            string dir = StandIn.NewDir("documents");
            LkParam p = Login(1, 321);
            foreach (int type in new[] { 270, 271, 670, 671, 651 })
            {
                // Every document type shares one folder, and its type number is the first part of
                // the file name, e.g. 270 + "0321" + Today + "02.data".
                Assert.Contains("/03/2024", Download(new DownloadDocumentsFile(p, dir, 1, type), dir));
                Assert.Equal("", Download(new DownloadDocumentsFile(p, dir, 1, type), dir).Trim());
                Assert.True(File.Exists(Path.Combine(dir, type + "0321" + Today + "02.data")));
            }
            // The 651 counter reaches "3" after its two runs.
            Assert.Equal("3", config.LoadFromXML(p).File651Numbering);
        }

        [Fact]
        public void SalesInvoicesComeInBatchesUntilNoneIsLeft()
        {
            string dir = StandIn.NewDir("invoices");
            // Batches are fetched until the service has none left, and the run then reports "OK".
            Assert.Equal("OK", new DownloadSalesInvoiceFile(Login(), dir, 1).TransferFile(dir).Message);
            string[] files = Directory.GetFiles(dir).Select(Path.GetFileName).ToArray();
            Assert.Equal(4, files.Length);
            // One lines file per batch, with the batch number as the suffix, so "_2" holds the
            // second batch.
            Assert.Contains("invoice 2 line", File.ReadAllText(Path.Combine(dir, files.Single(f => f.StartsWith("sg_invoice_lines") && f.EndsWith("_2.txt")))));
            // A second run finds nothing new and adds no files, leaving 4.
            Assert.Equal("OK", new DownloadSalesInvoiceFile(Login(), dir, 1).TransferFile(dir).Message);
            Assert.Equal(4, Directory.GetFiles(dir).Length);
        }

        [Fact]
        public void CopyCatalogCopiesTheItemsOfTheSourceCompany()
        {
            config cfg = new config();
            cfg.clsCopyCatalogPrm.FromCompany = 2;
            // CopyCatalog reads the source company from the stored settings, so FromCompany must
            // be saved before the job runs.
            config.SaveToXML(cfg, Login(1, 330));
            // Copying writes no file, so an empty folder is passed.
            Assert.False(new CopyCatalog(Login(1, 330), "", 1).TransferFile("").IsErrorOccurred);
            string dir = StandIn.NewDir("copy");
            // Items copied from company 2 now come out in login 330's item file.
            Assert.Contains("Coffee", Download(new DownloadItemsFile(Login(1, 330), dir, 1, 30, 30, global::Uploader.ItemsWS.FileStruct.Struct2), dir));
        }

        [Fact]
        public void AServiceThatFindsNothingGivesItsErrorMessageBack()
        {
            UploadResult res = new DownloadStoreFile(Login(2, 200), StandIn.NewDir("none"), 1).TransferFile(StandIn.NewDir("none"));
            Assert.True(res.IsErrorOccurred);
            // The service's own message is passed through unchanged as the result message.
            Assert.Equal("No rows for this company in GetStores_File", res.Message);
        }
    }
}
