/*
 * Uploads one item picture to a pictures web service, optionally making a lighter copy first. The
 * constructor stores the upload options: By, Prefix, Postfix, the target size and a resize switch.
 * TransferFile checks the extension and builds the request. When resizing is on and the file
 * passes a size threshold, it writes a "_small" copy beside the original and uploads that copy's
 * bytes under the original file name. Every exception is wrapped in CustomException and caught
 * again to make an error result, with a dedicated message when the server reports the request as
 * too long.
 */
using System;
using System.IO;
using System.Linq;
using Uploader.BLL.Models;
using System.Drawing;
using System.Drawing.Imaging;

namespace Uploader.BLL.UploadFiles
{
    public class ItemsPicture : Uploader
    {
        ItemsPictureWS.BaseParams prm;

        string _Prefix;
        public string Prefix
        {
            get { return _Prefix; }
            set { _Prefix = value; }
        }

        string _Postfix;
        public string Postfix
        {
            get { return _Postfix; }
            set { _Postfix = value; }
        }

        /// <summary>
        /// Cast to ItemsPictureWS.eUploadBy without a range check, so any int is passed on.
        /// </summary>
        int _By;
        public int By
        {
            get { return _By; }
            set { _By = value; }
        }

        /// <summary>
        /// Cast to ItemsPictureWS.eSize; it is both sent to the service and used to choose the
        /// resize threshold.
        /// </summary>
        int _PicturesSize;
        public int PicturesSize
        {
            get { return _PicturesSize; }
            set { _PicturesSize = value; }
        }

        /// <summary>
        /// Resizing is attempted only when this equals 1.
        /// </summary>
        int _PicturesSwResize;
        public int PicturesSwResize
        {
            get { return _PicturesSwResize; }
            set { _PicturesSwResize = value; }
        }

        public ItemsPicture(LkParam prm, string _folderName, int _interval, int _By, string _Prefix, string _Postfix, int _PicturesSize, int _PicturesSwResize)
            : base(prm, _folderName, _interval)
        {
            Prefix = _Prefix;
            Postfix = _Postfix;
            By = _By;

            PicturesSize = _PicturesSize;
            PicturesSwResize = _PicturesSwResize;
        }

        public override UploadResult TransferFile(string filePath)
        {
            try
            {
                #region prepare File
                try
                {
                    // Each extension is compared whole, so one like ".p" or ".jp", or none, is
                    // refused.
                    string FileTypes = ".jpg,.jpeg,.bmp,.gif,.png";
                    string FileExtention = Path.GetExtension(filePath);
                    // Both sides are upper-cased, so ".JPG" and ".Png" are accepted.
                    if (!FileTypes.ToUpper().Split(',').Contains(FileExtention.ToUpper()))
                    {
                        // Returned without calling the service.
                        return new UploadResult { IsErrorOccurred = true, Message = "סוג קובץ לא נתמך" };
                    }

                    // Taken before any resize, so the service always receives the original file
                    // name even when the "_small" copy's bytes are sent.
                    string fileName = Path.GetFileName(filePath);

                    ItemsPictureWS.FileUploader ws = new ItemsPictureWS.FileUploader();
                    ws.Timeout = 200000;
                    prm = new ItemsPictureWS.BaseParams
                    {
                        Company = LkPrm.Company,
                        Lk = LkPrm.LkC,
                        SwSQL = LkPrm.SwSQL,
                        UserCounter = LkPrm.UserC,
                        Prt_Company = LkPrm.Prt_Company
                    };


                    // Unchecked enum cast of PicturesSize.
                    ItemsPictureWS.eSize eSize = (ItemsPictureWS.eSize)PicturesSize;
                    ItemsPictureWS.ItemPictureRequest wsPar = new ItemsPictureWS.ItemPictureRequest
                    {
                        Prm = prm,
                        UploadBy = (ItemsPictureWS.eUploadBy)By,
                        Postfix = Postfix,
                        Prefix = Prefix,
                        Size = eSize
                    };

                    FileInfo fileInfo = new FileInfo(filePath);

                    if (PicturesSwResize == 1)
                    {
                        // Big and All resize from 250000 bytes, Small from 50000, and any other
                        // size never does. A 300000-byte Big file is resized, a 100000-byte Big
                        // file is not, and a 100000-byte Small file is.
                        if ((eSize == ItemsPictureWS.eSize.Big && fileInfo.Length >= 250000) ||
                            (eSize == ItemsPictureWS.eSize.Small && fileInfo.Length >= 50000) ||
                            (eSize == ItemsPictureWS.eSize.All && fileInfo.Length >= 250000))
                        {
                            // The true argument makes the test ignore case, so ".JPG" matches.
                            if (filePath.EndsWith(".jpg", true, null)
                                || filePath.EndsWith(".jpeg", true, null)
                               )
                            {
                                using (Image img = Image.FromFile(filePath))
                                {
                                    double percent = 0.25;

                                    // The width is scaled to a quarter and the height keeps the
                                    // ratio by integer division. A 2000×1500 image gives width 500
                                    // and height 500*1500/2000 = 375.
                                    Image img2 = img.GetThumbnailImage(Convert.ToInt32(img.Width * percent), Convert.ToInt32(img.Width * percent) * img.Height / img.Width, null, IntPtr.Zero);
                                    using (img2)
                                    {
                                        // For example "a.jpg" becomes "a_small.jpg" in the same
                                        // folder. filePath now points at the copy for the rest of
                                        // the method.
                                        filePath = Path.Combine(Path.GetDirectoryName(filePath), Path.GetFileNameWithoutExtension(filePath) + "_small" + Path.GetExtension(filePath));
                                        img2.Save(filePath, System.Drawing.Imaging.ImageFormat.Jpeg);
                                        // Refreshed so the length read below matches the copy, not
                                        // the original.
                                        fileInfo = new FileInfo(filePath);
                                        
                                    }
                                }
                            }
                            else
                            {
                                // Other formats keep their dimensions and are only flattened onto
                                // a white background. The result is saved as JPEG data under the
                                // original extension, so "a.png" becomes "a_small.png" holding
                                // JPEG bytes.
                                using (Image bitmap = Image.FromFile(filePath))
                                {
                                    using (Bitmap bmp = new Bitmap(bitmap.Width, bitmap.Height))
                                    {
                                        // Matching the resolution makes DrawImageUnscaled fill the
                                        // new bitmap at the same pixel size.
                                        bmp.SetResolution(bitmap.HorizontalResolution, bitmap.VerticalResolution);

                                        using (Graphics g = Graphics.FromImage(bmp))
                                        {
                                            g.Clear(Color.White);
                                            g.DrawImageUnscaled(bitmap, 0, 0);
                                        }

                                        filePath = Path.Combine(Path.GetDirectoryName(filePath), Path.GetFileNameWithoutExtension(filePath) + "_small" + Path.GetExtension(filePath));
                                        bmp.Save(filePath, ImageFormat.Jpeg);
                                        fileInfo = new FileInfo(filePath);
                                    }
                                }
                            }
                        }
                    }

                    // The whole file is read into a single array of this length.
                    long numBytes = fileInfo.Length;
                    // FileShare.ReadWrite lets the file be opened even while another process has
                    // it open for writing.
                    using (FileStream fStream = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    {
                        byte[] data;
                        using (BinaryReader br = new BinaryReader(fStream))
                        {
                            data = br.ReadBytes((Int32)numBytes);
                        }

                        ItemsPictureWS.ItemPictureResponse res = ws.Upload_ItemPicture(data, fileName, wsPar);
                        // MsgError is passed through whether or not the upload succeeded.
                        return new UploadResult { IsErrorOccurred = !res.Sucsess, Message = res.MsgError };
                    }
                }
                catch (Exception ex)
                {
                    string brk = "<br>";
                    throw new CustomException(" Err in Uploader.ItemsPicture" + brk
                                                  + " Company:" + LkPrm.Company + brk
                                                  + " Lk:" + LkPrm.LkC + brk
                                                     , ex
                                              );
                }
                #endregion

            }
            catch (CustomException cex)
            {
                string UpMes = "Upload Error";
                // The server's request-length error is matched by its text. The size in the
                // returned message is fixed text, not read from any setting.
                if (cex.InnerException != null && cex.InnerException.Message.Contains("Maximum request length exceeded"))
                    UpMes = "Image exceeds maximum file size of 2.5 MB";
                return new UploadResult { IsErrorOccurred = true, Message = UpMes };
            }

        }

    }
}
