/*
 * Reads five numeric arguments naming a login, builds one list of scheduled jobs from the stored
 * settings of each company that login can reach, then loops forever starting every job whose
 * interval has run out. Each list entry pairs a job instance that only holds the schedule
 * (interval, last run, folder, transfer type) with a factory that builds a fresh instance for the
 * actual transfer. Run sends a download job's folder to the transfer once, and sends an upload job
 * each file of its folder, then moves the file into a subfolder. Print writes one console line per
 * transfer.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using Uploader.BLL.Models;
using Uploader.BLL.Repository;
using Uploader.BLL.UploadFiles;
using Uploader.BLL.UploadFiles.Catalog;
using Uploader.BLL.UploadFiles.CatalogSegment;
using Job = Uploader.BLL.UploadFiles.Uploader;

namespace WIN_Uploader
{
    /// <summary>
    /// The start: Uploader.exe LkC SwSQL UserC LogInC CalriRio_C. For every company of the login it
    /// builds the jobs that the stored config sets, then runs each job whenever its interval
    /// (minutes) has passed since its last run, through a new instance built by the same call, so
    /// that it reads the counters that the jobs before it saved in the stored config.
    /// </summary>
    static class Program
    {
        static int Main(string[] args)
        {
            // Exit code 2 means wrong usage; code 1 means the companies could not be read or a
            // login was found inactive.
            if (args.Length < 5)
            {
                Console.WriteLine("Usage: Uploader.exe LkC SwSQL UserC LogInC CalriRio_C");
                return 2;
            }
            // UTF-8 without a byte order mark, so the first console line starts with no stray
            // bytes.
            Console.OutputEncoding = new UTF8Encoding(false);
            // A non-numeric argument makes Parse throw, which ends the program. Company and
            // Prt_Company stay unset here; they are filled per company below.
            LkParam login = new LkParam { LkC = int.Parse(args[0]), SwSQL = int.Parse(args[1]), UserC = int.Parse(args[2]), LogInC = long.Parse(args[3]), CalriRio_C = long.Parse(args[4]) };
            IEnumerable<Uploader.BLL.Models.Company> companies = new Uploader.BLL.Repository.Company().GetCompany(login.LkC, login.SwSQL);
            if (companies == null)
            {
                Console.WriteLine("The companies of the login could not be read.");
                return 1;
            }
            var jobs = new List<KeyValuePair<Job, Func<Func<string, UploadResult>>>>();
            foreach (Uploader.BLL.Models.Company c in companies)
            {
                // Each company gets its own LkParam, a copy of the login plus that company's C and
                // Prt_Company, and every job of that company keeps it.
                LkParam prm = new LkParam { Company = c.C, Prt_Company = c.Prt_Company, LkC = login.LkC, SwSQL = login.SwSQL, UserC = login.UserC, LogInC = login.LogInC, CalriRio_C = login.CalriRio_C };
                // An inactive result ends the whole program with code 1, including jobs already
                // built for earlier companies.
                if (!new CheckActive().performActive(prm))
                {
                    Console.WriteLine("The login is not active.");
                    return 1;
                }
                config cfg = config.LoadFromXML(prm);
                // Settings that cannot be read skip only this company; the others still get their
                // jobs.
                if (cfg == null)
                {
                    Console.WriteLine("The settings of company " + c.C + " could not be read.");
                    continue;
                }
                AddJobs(jobs, prm, cfg);
            }
            // The loop never ends, so Main returns only through the early exits above.
            while (true)
            {
                foreach (var job in jobs)
                {
                    // A job is due once its interval in minutes has passed since LastRunDate. For
                    // example, with Interval 15 and a last run at 10:00, it is skipped until
                    // 10:15. Because of the 30-second sleep, it then starts between 10:15:00 and
                    // about 10:15:30.
                    if (DateTime.Now < job.Key.LastRunDate.AddMinutes(job.Key.Interval))
                        continue;
                    // The stamp is set before the transfer, so the interval counts from the start
                    // of a run, and a long run does not push back the next start.
                    job.Key.LastRunDate = DateTime.Now;
                    // Invoking job.Value() builds a new instance for the transfer, while job.Key
                    // stays in the list only to keep the schedule.
                    Run(job.Key, job.Value());
                }
                Thread.Sleep(30000);
            }
        }

        /// <summary>
        /// Adds the jobs of one company; an empty folder name leaves its job out.
        /// </summary>
        static void AddJobs(List<KeyValuePair<Job, Func<Func<string, UploadResult>>>> jobs, LkParam prm, config cfg)
        {
            Action<string, Func<string, Job>> add = (folder, make) =>
            {
                if (string.IsNullOrEmpty(folder))
                    return;
                // make runs once here, to build the scheduling instance, and again on every run
                // through the stored factory.
                jobs.Add(new KeyValuePair<Job, Func<Func<string, UploadResult>>>(make(folder), () => make(folder).TransferFile));
            };
            // days and nmLength are read once per company and shared by the items, item trees and
            // PrtSpk jobs.
            int days = cfg.clsRange_Data_Classes.clsItemsFileRange.NumDaysLastUpdate;
            int nmLength = cfg.clsRange_Data_Classes.clsItemsFileRange.PrtNmLength;
            add(cfg.DownLoadSuppliersFolderName, f => new DownloadIdxFile(prm, f, cfg.DownLoaSuppliersInterval, DownloadIdxFile.IdxType.Supplier));
            add(cfg.DownLoadCustomersFolderName, f => new DownloadIdxFile(prm, f, cfg.DownLoaCustomersInterval, DownloadIdxFile.IdxType.Customer));
            add(cfg.DownLoadOrderFolderName, f => new DownLoadOrderFiles(prm, f, cfg.DownLoadOrderInterval, "616"));
            add(cfg.DownLoadPurchaseOrderFolderName, f => new DownLoadOrderFiles(prm, f, cfg.DownLoadPurchaseOrderInterval, "216"));
            add(cfg.DownLoadInternalOrderFolderName, f => new DownLoadOrderFiles(prm, f, cfg.DownLoadInternalOrderInterval, "416"));
            add(cfg.DownLoadItemsFolderName, f => new DownloadItemsFile(prm, f, cfg.DownLoadItemsInterval, days, nmLength));
            add(cfg.DownLoadItemTreesFolderName, f => new DownloadItemTreesFile(prm, f, cfg.DownLoadItemTreesInterval, days));
            add(cfg.DownLoadDocuments270FolderName, f => new DownloadDocumentsFile(prm, f, cfg.DownLoadDocuments270Interval, 270));
            add(cfg.DownLoadDocuments271FolderName, f => new DownloadDocumentsFile(prm, f, cfg.DownLoadDocuments271Interval, 271));
            add(cfg.DownLoadDocuments670FolderName, f => new DownloadDocumentsFile(prm, f, cfg.DownLoadDocuments670Interval, 670));
            add(cfg.DownLoadDocuments671FolderName, f => new DownloadDocumentsFile(prm, f, cfg.DownLoadDocuments671Interval, 671));
            add(cfg.DownLoadDocuments651FolderName, f => new DownloadDocumentsFile(prm, f, cfg.DownLoadDocuments651Interval, 651));
            add(cfg.DownLoadService_CallsFolderName, f => new Service_Calls(prm, f, cfg.DownLoadService_CallsInterval));
            add(cfg.DownLoadSochenFolderName, f => new DownloadShochen(prm, f, cfg.DownLoadSochenInterval));
            add(cfg.DownLoadLkMoadonFolderName, f => new DowmloadLkMoadonFile(prm, f, cfg.DownLoadLkMoadonInterval));
            // One Prm_NotSave is shared by every instance of this job, and its dateM and dateA are
            // read each time make runs.
            Prm_NotSave dates = new Prm_NotSave();
            add(cfg.DownloadPresenceHoursFolderName, f => new DownloadPresenceHoursFile(prm, f, cfg.DownloadPresenceHoursInterval, dates.dateM, dates.dateA));

            config.DownloadCatalog cat = cfg.clsDownloadCatalog;
            string catFolder = cfg.DownloadCatalogFolderName;
            int catInterval = cfg.DownloadCatalogInterval;
            // Every catalog job uses the same folder and interval, but each one keeps its own
            // LastRunDate. An empty catalog folder makes add leave all of them out.
            if (cat != null)
            {
                if (cat.chkStore) add(catFolder, f => new DownloadStoreFile(prm, f, catInterval));
                if (cat.chkSuppliers) add(catFolder, f => new DownloadIdxFile(prm, f, catInterval, DownloadIdxFile.IdxType.Supplier, global::Uploader.IdxWS.FileStruct.Struct2));
                if (cat.chkDep) add(catFolder, f => new DownloadDepFile(prm, f, catInterval));
                if (cat.chkGrp) add(catFolder, f => new DownloadGroupItemsFile(prm, f, catInterval));
                if (cat.chkItems) add(catFolder, f => new DownloadItemsFile(prm, f, catInterval, days, nmLength, global::Uploader.ItemsWS.FileStruct.Struct2));
                if (cat.chkGrpDep) add(catFolder, f => new DownloadGroupDepFile(prm, f, catInterval));
                if (cat.chkModel) add(catFolder, f => new DownloadModelItemsFile(prm, f, catInterval));
                if (cat.chkSales) add(catFolder, f => new DownloadSalesFile(prm, f, catInterval));
                if (cat.chkBalance) add(catFolder, f => new DownloadBalanceFile(prm, f, catInterval));
                if (cat.chkStock_movements) add(catFolder, f => new DownloadStock_movements(prm, f, catInterval));
                if (cat.chkGrpTt) add(catFolder, f => new DownloadGrpTtFile(prm, f, catInterval));
                if (cat.chkGimor) add(catFolder, f => new DownloadGimorFile(prm, f, catInterval));
                if (cat.chkGodel) add(catFolder, f => new DownloadGodelFile(prm, f, catInterval));
                if (cat.chkShonot) add(catFolder, f => new DownloadShonotFile(prm, f, catInterval));
                if (cat.chkNosaf) add(catFolder, f => new DownloadNosafFile(prm, f, catInterval));
                if (cat.chkPairingStores) add(catFolder, f => new DownloadPairingStores(prm, f, catInterval));
                if (cat.chkCardGroups) add(catFolder, f => new DownloadCardGroupsFile(prm, f, catInterval));
                if (cat.chkItemGroups) add(catFolder, f => new DownloadItemGroupsFile(prm, f, catInterval));
                // DownloadItemsFile can appear up to four times for a company (plain, Struct2, and
                // Struct3 from both catalog and segment). Each copy is a separate job with its own
                // schedule.
                if (cat.chkItemsSegment) add(catFolder, f => new DownloadItemsFile(prm, f, catInterval, days, nmLength, global::Uploader.ItemsWS.FileStruct.Struct3));
                if (cat.chkPrtSpk) add(catFolder, f => new DownloadPrtSpkFile(prm, f, catInterval, days));
            }
            config.DownloadCatalogSegment seg = cfg.clsDownloadCatalogSegment;
            string segFolder = cfg.DownloadCatalogSegmentFolderName;
            int segInterval = cfg.DownloadCatalogSegmentInterval;
            if (seg != null)
            {
                if (seg.chkCardGroups) add(segFolder, f => new DownloadCardGroupsFile(prm, f, segInterval));
                if (seg.chkItemGroups) add(segFolder, f => new DownloadItemGroupsFile(prm, f, segInterval));
                if (seg.chkItemsSegment) add(segFolder, f => new DownloadItemsFile(prm, f, segInterval, days, nmLength, global::Uploader.ItemsWS.FileStruct.Struct3));
                if (seg.chkSalesInvoice) add(segFolder, f => new DownloadSalesInvoiceFile(prm, f, segInterval));
            }
            // CopyCatalog bypasses add because add would drop its empty folder name. With that
            // empty folder, Run calls the transfer once with "" whatever the job's transfer type.
            if (cfg.clsCopyCatalogPrm != null && cfg.clsCopyCatalogPrm.FromCompany != 0)
            {
                Func<Job> copy = () => new CopyCatalog(prm, "", cfg.CopyCatalogInterval);
                jobs.Add(new KeyValuePair<Job, Func<Func<string, UploadResult>>>(copy(), () => copy().TransferFile));
            }

            add(cfg.ItemsPictureFolderName, f => new ItemsPicture(prm, f, cfg.ItemsPictureInterval, cfg.UploadItemsPicturesBy, cfg.UploadItemsPicturesPrefix, cfg.UploadItemsPicturesPostfix, cfg.UploadItemsPicturesSize, cfg.UploadItemsPicturesSwResize));
            // The model picture job reuses ItemsPictureInterval and the item picture size and
            // resize settings.
            add(cfg.DegemPictureFolderName, f => new DegemPicture(prm, f, cfg.ItemsPictureInterval, cfg.UploadItemsPicturesSize, cfg.UploadItemsPicturesSwResize));
            add(cfg.ShippingDocumentsFolderName, f => new ShippingDocument(prm, f, cfg.ShippingDocumentsInterval));
            add(cfg.GoodsReceiptFolderName, f => new GoodsReceipt_Documents(prm, f, cfg.GoodsReceiptInterval));
            add(cfg.Inventory_CountsFolderName, f => new Inventory_Counts(prm, f, cfg.Inventory_CountsInterval));
            // Each tuple holds a folder, an interval and the document type passed to UploadFile:
            // 270 for original documents and 670 for signed shipping documents.
            foreach (var signed in new[] { Tuple.Create(cfg.OriginalDocumentsFolderName, cfg.OriginalDocumentsInterval, 270), Tuple.Create(cfg.SignedShippingDocsFolderName, cfg.SignedShippingDocsInterval, 670) })
            {
                if (string.IsNullOrEmpty(signed.Item1))
                    continue;
                // The foreach variable is fresh on each pass, so each closure keeps its own tuple.
                Func<SignDocuments> sign = () => new SignDocuments(prm, signed.Item1, signed.Item2);
                // Signed documents run through UploadFile with the tuple's document type rather
                // than through TransferFile. Each run builds one new SignDocuments and uses it for
                // every file in the folder.
                jobs.Add(new KeyValuePair<Job, Func<Func<string, UploadResult>>>(sign(), () => { SignDocuments run = sign(); return file => run.UploadFile(file, signed.Item3); }));
            }
        }

        /// <summary>
        /// A download gets its folder. An upload gets each file of its folder, which then moves to
        /// Backup, or for a scanned document that failed to the subfolder that the result names.
        /// </summary>
        static void Run(Job job, Func<string, UploadResult> transfer)
        {
            // An empty folder takes this branch even for an upload job, so the transfer is called
            // once with "".
            if (job.actionType == TransferType.DownLoad || string.IsNullOrEmpty(job.folder))
            {
                Print(job, job.folder, transfer(job.folder));
                return;
            }
            // A missing upload folder is skipped without printing anything.
            if (!Directory.Exists(job.folder))
                return;
            // GetFiles returns only the top level, so files already moved into Backup or an error
            // subfolder are not sent again.
            foreach (string file in Directory.GetFiles(job.folder))
            {
                UploadResult res = transfer(file);
                Print(job, file, res);
                // Deletes a file's smaller sibling after the transfer, for example scan_small.jpg
                // next to scan.jpg.
                string small = Path.Combine(job.folder, Path.GetFileNameWithoutExtension(file) + "_small" + Path.GetExtension(file));
                if (File.Exists(small))
                    File.Delete(small);
                // Only a failed SignDocuments upload that names an errors folder goes there. Every
                // other file goes to Backup, including failures of other jobs.
                string sub = job is SignDocuments && res.IsErrorOccurred && !string.IsNullOrEmpty(res.ErrorsFolderName) ? res.ErrorsFolderName : "Backup";
                string target = Path.Combine(job.folder, sub);
                Utils.CheckDirectory(target);
                target = Path.Combine(target, Path.GetFileName(file));
                // File.Move throws when the destination exists, so an earlier copy of the same
                // name is removed first.
                if (File.Exists(target))
                    File.Delete(target);
                File.Move(file, target);
            }
        }

        static void Print(Job job, string target, UploadResult res)
        {
            // In this custom format "/" is replaced by the current culture's date separator. The
            // line shows the job's class name, the file or folder, OK or Error, and the result's
            // message.
            Console.WriteLine(DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + " " + job.GetType().Name + " " + target + ": " + (res.IsErrorOccurred ? "Error " : "OK ") + res.Message);
        }
    }
}
