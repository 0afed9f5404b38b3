// Stand-in for Dynamsoft .NET TWAIN (not served by any registry). It holds only the members that
// the uploader calls: an image is loaded from a file (the first page of a PDF is rasterized with
// Debian's pdftoppm) and its barcodes are read by ZXing.Net.
namespace Dynamsoft.Barcode
{
    public enum BarcodeFormat
    {
        All = 0,
        CODE_39,
        CODE_93,
        CODE_128,
        CODABAR,
        ITF,
        EAN_13,
        EAN_8,
        UPC_E,
        QR_CODE,
        PDF_417,
        DATA_MATRIX
    }
}

namespace Dynamsoft.DotNet.TWAIN.Barcode
{
    public class Result
    {
        public string BarcodeText { get; set; }
        public Dynamsoft.Barcode.BarcodeFormat BarcodeFormat { get; set; }
    }
}

namespace Dynamsoft.DotNet.TWAIN
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using Dynamsoft.DotNet.TWAIN.Barcode;

    public class DynamicDotNetTwain
    {
        private readonly List<Bitmap> images = new List<Bitmap>();

        public string ErrorString { get; private set; } = "";

        /// <summary>
        /// Adds the image in fileName to the buffer; a PDF adds its first page.
        /// </summary>
        public bool LoadImage(string fileName)
        {
            try
            {
                if (Path.GetExtension(fileName).Equals(".pdf", StringComparison.OrdinalIgnoreCase))
                {
                    string prefix = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
                    ProcessStartInfo psi = new ProcessStartInfo("pdftoppm", "-png -r 200 -f 1 -l 1 -singlefile \"" + fileName + "\" \"" + prefix + "\"")
                    {
                        UseShellExecute = false,
                        RedirectStandardError = true
                    };
                    using (Process p = Process.Start(psi))
                    {
                        ErrorString = p.StandardError.ReadToEnd();
                        p.WaitForExit();
                        if (p.ExitCode != 0)
                            return false;
                    }
                    images.Add(LoadCopy(prefix + ".png"));
                    File.Delete(prefix + ".png");
                }
                else
                {
                    images.Add(LoadCopy(fileName));
                }
                ErrorString = "";
                return true;
            }
            catch (Exception ex)
            {
                ErrorString = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Reads every barcode on the buffered image at sImageIndex.
        /// </summary>
        public Result[] ReadBarcode(short sImageIndex, Dynamsoft.Barcode.BarcodeFormat format)
        {
            ZXing.BarcodeReader reader = new ZXing.BarcodeReader { AutoRotate = true };
            reader.Options.TryHarder = true;
            // Without UPC-A, an EAN-13 that starts with 0 stays EAN-13.
            reader.Options.PossibleFormats = new List<ZXing.BarcodeFormat>
            {
                ZXing.BarcodeFormat.EAN_13, ZXing.BarcodeFormat.EAN_8, ZXing.BarcodeFormat.UPC_E, ZXing.BarcodeFormat.CODE_39, ZXing.BarcodeFormat.CODE_93,
                ZXing.BarcodeFormat.CODE_128, ZXing.BarcodeFormat.CODABAR, ZXing.BarcodeFormat.ITF, ZXing.BarcodeFormat.QR_CODE,
                ZXing.BarcodeFormat.PDF_417, ZXing.BarcodeFormat.DATA_MATRIX
            };
            ZXing.Result[] found = reader.DecodeMultiple(images[sImageIndex]) ?? new ZXing.Result[0];
            List<Result> results = new List<Result>();
            foreach (ZXing.Result r in found)
            {
                Dynamsoft.Barcode.BarcodeFormat f;
                if (!Enum.TryParse(r.BarcodeFormat.ToString(), out f))
                    continue;
                if (format == Dynamsoft.Barcode.BarcodeFormat.All || format == f)
                    results.Add(new Result { BarcodeText = r.Text, BarcodeFormat = f });
            }
            return results.ToArray();
        }

        public void RemoveAllImages()
        {
            foreach (Bitmap b in images)
                b.Dispose();
            images.Clear();
        }

        // The bitmap is copied so that the file is not kept open.
        private static Bitmap LoadCopy(string fileName)
        {
            using (Bitmap b = new Bitmap(fileName))
                return new Bitmap(b);
        }
    }
}
