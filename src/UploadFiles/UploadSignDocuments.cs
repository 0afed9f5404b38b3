/*
 * Uploads PDF or JPG documents to a file upload web service, attaching each to a document
 * identified by number, year and type. DetectBarcodeResult carries the outcome of a barcode scan
 * of a file. SignDocuments offers two UploadFile overloads. One takes the document number and year
 * directly, checks the file type and size and sends the bytes. The other reads a single EAN-13
 * barcode from the file, derives the number and year from its digits and then calls the first.
 * TransferFile is not supported, so callers must use UploadFile. Failures come back as results,
 * never as exceptions.
 */
using System;
using System.IO;
using System.Linq;
using Uploader.BLL.Models;
using Uploader.localhost;
using Dynamsoft.DotNet.TWAIN;

namespace Uploader.BLL.UploadFiles
{
    /// <summary>
    /// Filled by myDynamicTwain.DetectBarcode_v6. This code reads only totalBarcode, BarcodeFormat
    /// and BarcodeText from it.
    /// </summary>
    class DetectBarcodeResult
    {
        public string BarcodeText;
        private bool _IsErrorOccurred;

        public bool IsErrorOccurred
        {
            get { return _IsErrorOccurred; }
            set { _IsErrorOccurred = value; }
        }
        private string _Message;

        public string Message
        {
            get { return _Message; }
            set { _Message = value; }
        }
        private int _totalBarcode;

        public int totalBarcode
        {
            get { return _totalBarcode; }
            set { _totalBarcode = value; }
        }
        private Dynamsoft.DotNet.TWAIN.Barcode.Result _BarcodeResult;

        public Dynamsoft.DotNet.TWAIN.Barcode.Result BarcodeResult
        {
            get { return _BarcodeResult; }
            set { _BarcodeResult = value; }
        }
        private Dynamsoft.Barcode.BarcodeFormat _BarcodeFormat;

        public Dynamsoft.Barcode.BarcodeFormat BarcodeFormat
        {
            get { return _BarcodeFormat; }
            set { _BarcodeFormat = value; }
        }
    }

    class SignDocuments : Uploader
    {
        public SignDocuments(LkParam prm, string _folderName, int _interval)
                : base(prm, _folderName, _interval)
        {


        }

        /// <summary>
        /// Sends the file as the original document for the given number, year and type. Every
        /// exception is caught and reported as "Upload Error", and the exception's message is
        /// discarded.
        /// </summary>
        public UploadResult UploadFile(string filePath, int DocNumber, int DocYear, int DocType)
        {
            try
            {

                #region prepare File
                string FileTypes = ".pdf,.jpg";
                string FileExtention = Path.GetExtension(filePath);
                // Case-sensitive test of the whole extension, so ".PDF" or ".JPG", a part of an
                // extension or none is rejected.
                if (!FileTypes.Split(',').Contains(FileExtention))
                {
                    return new UploadResult { IsErrorOccurred = true, Message = "The file type not supported" };
                }

                string fileName = Path.GetFileName(filePath);

                localhost.FileUploader ws = new FileUploader();
                // Timeout is in milliseconds, 100 seconds here.
                ws.Timeout = 100000;
                // Only four parameters are set here; Prt_Company is left at its default.
                localhost.BaseParams prm = new localhost.BaseParams
                {
                    Company = LkPrm.Company,
                    Lk = LkPrm.LkC,
                    SwSQL = LkPrm.SwSQL,
                    UserCounter = LkPrm.UserC
                };

                FileInfo fileInfo = new FileInfo(filePath);

                long numBytes = fileInfo.Length;
                // The integer division happens before the conversion, so whole megabytes are
                // compared. 3999999 bytes gives 3 and is allowed; 4000000 gives 4 and is rejected.
                double sizeInMG = Convert.ToDouble(fileInfo.Length / 1000000);


                if (sizeInMG < 4)
                {
                    using (FileStream fStream = new FileStream(filePath, FileMode.Open, FileAccess.Read))
                    {
                        byte[] data;
                        using (BinaryReader br = new BinaryReader(fStream))
                        {
                            data = br.ReadBytes((Int32)numBytes);
                        }
                        // The extension, not the file name, is sent along with the bytes.
                        string res = ws.UploadFile_OriginalDocument(data, FileExtention, DocNumber, DocYear, DocType, prm);
                        // Any reply other than exactly "OK" is treated as an error and used as the
                        // message.
                        if (res != "OK") return new UploadResult { IsErrorOccurred = true, Message = res };
                    }
                    return new UploadResult { IsErrorOccurred = false, Message = "OK" };
                }
                else
                {
                    return new UploadResult { IsErrorOccurred = true, Message = "The file selected exceeds the size limit for uploads." };
                }
                #endregion
            }
            catch (Exception ex)
            {
                #region Err
                return new UploadResult { IsErrorOccurred = true, Message = "Upload Error" };
                #endregion

            }


        }

        /// <summary>
        /// Derives the document number and year from a barcode in the file and then uploads it.
        /// Results without a barcode use ErrorsFolderName "Without_barcode", and all other failures
        /// use "Errors".
        /// </summary>
        public UploadResult UploadFile(string filePath, int DocType)
        {
            #region Get BarCode from file
            try
            {
                #region straitforward
                myDynamicTwain dynamicTwain = new myDynamicTwain();
                int Docnumber, Docyear;
                DetectBarcodeResult dbRes;

                dbRes = dynamicTwain.DetectBarcode_v6(filePath);

                // Files with no barcode and files with several barcodes share the
                // "Without_barcode" folder name.
                if (dbRes.totalBarcode == 0)
                {
                    return new UploadResult { IsErrorOccurred = true, Message = "file not contain barcode.", ErrorsFolderName = "Without_barcode" };
                }
                else if (dbRes.totalBarcode > 1)
                {
                    return new UploadResult { IsErrorOccurred = true, Message = "file contain more than one barcode.", ErrorsFolderName = "Without_barcode" };
                }
                else if (dbRes.BarcodeFormat != Dynamsoft.Barcode.BarcodeFormat.EAN_13 || dbRes.BarcodeText.Length != 13)
                {
                    return new UploadResult { IsErrorOccurred = true, Message = "barcode not in EAN13 format.", ErrorsFolderName = "Errors" };
                }
                else
                {
                    // Digits 1–7 give the number, 8–11 the year, and 12–13 are not used. For
                    // "0012345000712" this gives number 12345 and year 7.
                    Docnumber = int.Parse(dbRes.BarcodeText.Substring(0, 7));
                    Docyear = int.Parse(dbRes.BarcodeText.Substring(7, 4));
                }
                // The other overload catches its own exceptions, so failures arrive here as
                // results.
                UploadResult up = UploadFile(filePath, Docnumber, Docyear, DocType);
                if (up.IsErrorOccurred)
                {
                    // The result is rebuilt so that it carries the "Errors" folder name, which the
                    // other overload never sets.
                    return new UploadResult { IsErrorOccurred = true, Message = up.Message, ErrorsFolderName = "Errors" };
                }
                else
                {
                    return up;
                }
                #endregion
            }
            catch (Exception ex)
            {
                #region Err
                return new UploadResult { IsErrorOccurred = true, Message = "Upload Error", ErrorsFolderName = "Errors" };
                #endregion

            }
            #endregion
        }

        /// <summary>
        /// Always throws, so this class cannot be driven through TransferFile.
        /// </summary>
        public override UploadResult TransferFile(string filePath)
        {
            throw new NotSupportedException();
        }
    }
}
