/*
 * Checks that the upload jobs, called directly, deliver the right data to the StandIn started by
 * the Services fixture. Inputs come from Pictures or NewFile. Results are read back from the
 * StandIn's data folder through Uploaded or Store, and per-file problems from the ErrorMessage log
 * that Log finds. The tests cover picture resizing and format changes, grouping of delivery lines,
 * goods receipts in comma and tab layouts, stock counts and barcode-named scans. Comparing file
 * lengths before and after a call shows that nothing was written.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using Uploader.BLL.Models;
using Uploader.BLL.UploadFiles;
using Uploader.Properties;
using Xunit;
using static Uploader.Tests.UploadRulesTests;

namespace Uploader.Tests
{
    [Collection("Services")]
    public class UploadTests
    {
        private readonly Services services;

        public UploadTests(Services services)
        {
            this.services = services;
        }

        private string Uploaded(string op, string name)
        {
            // Uploaded files sit under uploads, then the operation name, then a folder named 1,
            // inside the StandIn's data folder.
            return Path.Combine(services.WS.DataDir, "uploads", op, "1", name);
        }

        private static string Log(string file)
        {
            // For example, shipping.txt logs to ErrorMessage/shipping.txt.txt in the same folder.
            return File.ReadAllText(Path.Combine(Path.GetDirectoryName(file), "ErrorMessage", Path.GetFileName(file) + ".txt"));
        }

        private static string Line(string date, string store, string item, string quantity, string total)
        {
            // Builds a 23-field comma line: date at index 0, store at 1, item at 4, quantity at 20
            // and total at 22, with all other fields empty. So every Line result holds 22 commas.
            string[] a = Enumerable.Repeat("", 23).ToArray();
            a[0] = date; a[1] = store; a[4] = item; a[20] = quantity; a[22] = total;
            return string.Join(",", a);
        }

        [Fact]
        public void PicturesReachTheStoreUnderTheirNameAndLargeOnesAreShrunkOrFlattened()
        {
            string dir = StandIn.NewDir("pictures");
            // A 40 by 40 image is sent as it is, as the byte comparison below checks. A 1200 by
            // 600 image comes back at 300 by 150: the width is limited to 300 and the 2:1 ratio is
            // kept.
            string small = Pictures.Noise(Path.Combine(dir, "small.jpg"), 40, 40, ImageFormat.Jpeg);
            string bigJpeg = Pictures.Noise(Path.Combine(dir, "big.jpg"), 1200, 600, ImageFormat.Jpeg);
            // The 400 by 400 PNG is not shrunk. It is stored as JPEG data under its .png name, and
            // its transparent corner is flattened to near white, with every channel above 240.
            string bigPng = Pictures.Noise(Path.Combine(dir, "big.png"), 400, 400, ImageFormat.Png, true);
            ItemsPicture items = new ItemsPicture(Login(), dir, 1, 0, "", "", 0, 1);
            foreach (string file in new[] { small, bigJpeg, bigPng })
                Assert.False(items.TransferFile(file).IsErrorOccurred);
            Assert.Equal(File.ReadAllBytes(small), File.ReadAllBytes(Uploaded("Upload_ItemPicture", "small.jpg")));
            using (Image img = Image.FromFile(Uploaded("Upload_ItemPicture", "big.jpg")))
                Assert.Equal(new Size(300, 150), img.Size);
            using (Bitmap img = new Bitmap(Uploaded("Upload_ItemPicture", "big.png")))
            {
                Assert.Equal(ImageFormat.Jpeg.Guid, img.RawFormat.Guid);
                Assert.Equal(new Size(400, 400), img.Size);
                Color corner = img.GetPixel(10, 10);
                Assert.True(corner.R > 240 && corner.G > 240 && corner.B > 240);
            }
            // DegemPicture applies the same 300-pixel width to the large JPEG.
            Assert.False(new DegemPicture(Login(), dir, 1, 0, 1).TransferFile(bigJpeg).IsErrorOccurred);
            using (Image img = Image.FromFile(Uploaded("Upload_DegemPicture", "big.jpg")))
                Assert.Equal(300, img.Width);
        }

        [Fact]
        public void DeliveryLinesAreGroupedByDateAndStoreAndWrittenOnce()
        {
            // There are six lines: four valid ones making three date-and-store groups, one line
            // too short, and one with store x. The two bad lines are logged and skipped, while the
            // upload as a whole still succeeds.
            string file = NewFile("shipping.txt", string.Join("\n",
                Line("01/02/2024", "1", "1001", "2", "11.8"), Line("01/02/2024", "1", "1002", "1", "8.5"),
                Line("01/02/2024", "2", "1001", "4", "23.6"), Line("02/02/2024", "1", "1001", "1", "5.9"),
                "01/02/2024,1,short line", Line("01/02/2024", "x", "1001", "1", "5.9")) + "\n");
            Assert.False(new ShippingDocument(Login(), "", 1).TransferFile(file).IsErrorOccurred);
            // Only rows with the two test dates count: three documents, one per date-and-store
            // pair.
            string[] docs = services.WS.Store("DeliveryDocuments.txt").Split('\n').Where(l => l.Contains("\t01/02/2024\t") || l.Contains("\t02/02/2024\t")).ToArray();
            Assert.Equal(3, docs.Length);
            // For the first date with store 1, the 3 equals the quantities 2 + 1 and 20.3 equals
            // the totals 11.8 + 8.5 of its two lines. The 5001 equals LogInC of Login.
            Assert.Equal(new[] { "01/02/2024", "1", "5001", "3", "2", "20.3" }, docs[0].Split('\t').Skip(2).Take(6));
            Assert.Contains("שורה לא תקינה", Log(file));
            Assert.Contains("מחסן שגוי", Log(file));

            // Sending the same file again must not change the stored length, so each group is
            // written only once.
            int before = services.WS.Store("DeliveryDocuments.txt").Length;
            new ShippingDocument(Login(), "", 1).TransferFile(file);
            Assert.Equal(before, services.WS.Store("DeliveryDocuments.txt").Length);

            // A line with item 9999 adds nothing to the store, and the document failure is logged.
            string unknown = NewFile("unknown.txt", Line("03/02/2024", "1", "9999", "1", "1") + "\n");
            new ShippingDocument(Login(), "", 1).TransferFile(unknown);
            Assert.Equal(before, services.WS.Store("DeliveryDocuments.txt").Length);
            Assert.Contains("נפילה בקליטת מסמך", Log(unknown));

            string noItems = NewFile("items.txt", Line("05/02/2024", "1", "1001", "1", "5.9") + "\n");
            // Only the items service is pointed at a port with no listener. The document is then
            // not written, and the writeDoc failure is logged.
            Settings.Default["CalriRio_ItemsWS_Items_Service"] = "http://127.0.0.1:" + StandIn.FreePort() + "/Items_Service.asmx";
            try
            {
                new ShippingDocument(Login(), "", 1).TransferFile(noItems);
            }
            finally
            {
                Services.PointAt(services.WS.Port);
            }
            Assert.Equal(before, services.WS.Store("DeliveryDocuments.txt").Length);
            Assert.Contains("נפילה writeDoc()", Log(noItems));

            string wrongLogin = NewFile("login.txt", Line("04/02/2024", "1", "1001", "1", "5.9") + "\n");
            // With lk 101 the StandIn answers with a wrong-login error. That error is logged, and
            // nothing is stored.
            new ShippingDocument(Login(1, 101), "", 1).TransferFile(wrongLogin);
            Assert.Equal(before, services.WS.Store("DeliveryDocuments.txt").Length);
            Assert.Contains("Wrong login or password", Log(wrongLogin));
        }

        [Fact]
        public void GoodsReceiptsAreWrittenUnderTheirOwnHeaders()
        {
            // H lines open a document and L lines add a:b:c entries to it, joined with ;.
            // Documents 7001, 7002 and 7007 are written. The X line is a wrong line type. 7003 has
            // store x and 7004 has unknown store 9. 7006 and 7008 each contain one L line with x
            // and are dropped whole, even though their other lines are valid.
            string file = NewFile("receipt.txt", "H,7001,1,15/03/2024,9001\nL,1001,5,11\nL,1002,2,11\nH,7002,2,16/03/2024,9002\nL,1001,1,12\n"
                + "X,bad line\nH,7003,x,16/03/2024,9003\nL,1002,1,14\nH,7004,9,16/03/2024,9004\nL,1001,1,13\n"
                + "H,7006,1,17/03/2024,9006\nL,1001,x,13\nL,1002,1,13\nH,7007,1,17/03/2024,9007\nL,1001,1,13\nH,7008,1,17/03/2024,9008\nL,1002,1,13\nL,1001,x,13\n");
            Assert.False(new GoodsReceipt_Documents(Login(), "", 1).TransferFile(file).IsErrorOccurred);
            // Each row is cut to its fields from index 3 on and comma-joined, to match the
            // expected strings.
            string[] rows = services.WS.Store("GoodsReceipts.txt").Split('\n').Where(l => l.Contains("\t700")).Select(l => string.Join(",", l.Split('\t').Skip(3))).ToArray();
            Assert.Contains("7001,15/03/2024,1,9001,1001:5:11;1002:2:11", rows);
            Assert.Contains("7002,16/03/2024,2,9002,1001:1:12", rows);
            Assert.Contains("7007,17/03/2024,1,9007,1001:1:13", rows);
            Assert.DoesNotContain(rows, r => r.StartsWith("7006") || r.StartsWith("7008"));
            string log = Log(file);
            // Store x must not be reported as Unknown store 0, while the unknown store 9 of 7004
            // is.
            Assert.DoesNotContain("Unknown store 0", log);
            Assert.Contains("סוג שורה שגויה", log);
            Assert.Contains("מחסן שגוי", log);
            Assert.Contains("Unknown store 9", log);

            string wrongLogin = NewFile("login.txt", "H,7005,1,15/03/2024,9005\nL,1001,5,11\n");
            new GoodsReceipt_Documents(Login(1, 102), "", 1).TransferFile(wrongLogin);
            Assert.Contains("נפילה בקליטת מסמך", Log(wrongLogin));
            Assert.Contains("Wrong login or password", Log(wrongLogin));
        }

        [Fact]
        public void TabGoodsReceiptsUpdateTheDocumentThatTheyFind()
        {
            // Two tab headers name the same document 7001 and type 270 but differ in their last
            // field. The stored update carries 5551 from the first header, and the log shows a
            // failure.
            string file = NewFile("receipt.txt", "H\t7001\t1\t15/03/2024\t270\t5551\nL\tALT-1\t3\t1\t15/03/2024\tremark\n"
                + "H\t7001\t1\t15/03/2024\t270\t4444\nL\tALT-1\t3\t1\t15/03/2024\tremark\n");
            Assert.False(new GoodsReceipt_Documents(Login(1, 1), "", 1).TransferFile(file).IsErrorOccurred);
            Assert.Contains("1\t1\tUpdate\t7001\t15/03/2024\t1\t5551\tALT-1:3:0", services.WS.Store("GoodsReceipts.txt"));
            Assert.Contains("מספר מסמך לא קיים במערכת", Log(file));
        }

        [Fact]
        public void AStockCountTakesStoreAndDateFromItsName()
        {
            // Valid lines become item:quantity pairs joined with ;, keeping decimals such as 2.5.
            // The bad line is logged after its error text and skipped, without failing the file.
            string file = NewFile("0012403151230_count.txt", "1001,5\n1002,2.5\nbad line\n");
            Assert.False(new Inventory_Counts(Login(), "", 1).TransferFile(file).IsErrorOccurred);
            // The count time stored here comes from the file name and is written month first with
            // hours and minutes.
            Assert.Contains("1\t1\t03/15/2024 12:30\t1001:5;1002:2.5", services.WS.Store("InventoryCounts.txt"));
            Assert.Contains("שורה שגויה:\nbad line", Log(file));

            // This name differs from the first by one digit. The result message itself is Unknown
            // store 9, and the same text is logged.
            string unknownStore = NewFile("0092403151230_count.txt", "1001,5\n");
            UploadResult refused = new Inventory_Counts(Login(), "", 1).TransferFile(unknownStore);
            Assert.Equal("Unknown store 9", refused.Message);
            Assert.Contains("Unknown store 9", Log(unknownStore));
        }

        [Fact]
        public void ScannedDocumentsAreStoredForTheirDocumentOrByTheirBarcode()
        {
            string dir = StandIn.NewDir("scans");
            // Scans carrying this code are stored under names ending _2024_123456, for both JPEG
            // and PDF, as checked below.
            var ean = Tuple.Create(ZXing.BarcodeFormat.EAN_13, "012345620241");
            SignDocuments sign = new SignDocuments(Login(), dir, 1);
            string plain = Pictures.Scan(Path.Combine(dir, "plain.pdf"));
            // When number, year and type are given, the file is uploaded byte for byte and named
            // type_year_number.
            Assert.Equal("OK", sign.UploadFile(plain, 7654321, 2023, 670).Message);
            Assert.Equal(File.ReadAllBytes(plain), File.ReadAllBytes(Uploaded("UploadFile_OriginalDocument", "670_2023_7654321.pdf")));

            // Without a number, the barcode supplies the year and number, while the given type
            // (270 or 670) and the input's extension complete the name.
            Assert.Equal("OK", sign.UploadFile(Pictures.Scan(Path.Combine(dir, "scan.jpg"), ean), 270).Message);
            Assert.True(File.Exists(Uploaded("UploadFile_OriginalDocument", "270_2024_123456.jpg")));
            Assert.Equal("OK", sign.UploadFile(Pictures.Scan(Path.Combine(dir, "scan.pdf"), ean), 670).Message);
            Assert.True(File.Exists(Uploaded("UploadFile_OriginalDocument", "670_2024_123456.pdf")));

            // Pages with no barcode or with two EAN-13 codes go to the Without_barcode folder. A
            // single CODE_128 code is sent to Errors instead.
            UploadResult none = sign.UploadFile(plain, 270);
            Assert.Equal(new[] { "file not contain barcode.", "Without_barcode" }, new[] { none.Message, none.ErrorsFolderName });
            UploadResult two = sign.UploadFile(Pictures.Scan(Path.Combine(dir, "two.jpg"), ean, Tuple.Create(ZXing.BarcodeFormat.EAN_13, "765432120231")), 270);
            Assert.Equal(new[] { "file contain more than one barcode.", "Without_barcode" }, new[] { two.Message, two.ErrorsFolderName });
            UploadResult other = sign.UploadFile(Pictures.Scan(Path.Combine(dir, "code128.jpg"), Tuple.Create(ZXing.BarcodeFormat.CODE_128, "1234567202415")), 270);
            Assert.Equal(new[] { "barcode not in EAN13 format.", "Errors" }, new[] { other.Message, other.ErrorsFolderName });
        }
    }
}
