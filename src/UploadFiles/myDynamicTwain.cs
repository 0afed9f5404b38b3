using Dynamsoft.DotNet.TWAIN;
using Dynamsoft.DotNet.TWAIN.Barcode;

namespace Uploader.BLL.UploadFiles
{
    /// <summary>
    /// Reads the barcodes of a scanned file through Dynamic .NET TWAIN.
    /// </summary>
    class myDynamicTwain : DynamicDotNetTwain
    {
        /// <summary>
        /// Counts the barcodes on the file's first page and keeps the text and format of the first.
        /// </summary>
        public DetectBarcodeResult DetectBarcode_v6(string filePath)
        {
            DetectBarcodeResult res = new DetectBarcodeResult();
            RemoveAllImages();
            if (!LoadImage(filePath))
            {
                res.IsErrorOccurred = true;
                res.Message = ErrorString;
                return res;
            }
            Result[] results = ReadBarcode(0, Dynamsoft.Barcode.BarcodeFormat.All);
            res.totalBarcode = results.Length;
            if (results.Length > 0)
            {
                res.BarcodeResult = results[0];
                res.BarcodeText = results[0].BarcodeText;
                res.BarcodeFormat = results[0].BarcodeFormat;
            }
            RemoveAllImages();
            return res;
        }
    }
}
