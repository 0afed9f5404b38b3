/*
 * Uploads one picture file to a service. The extension is first checked against an image list, the
 * file may then be shrunk or flattened onto white, and its bytes are sent with the original file
 * name and a request for the PicPage size. Resizing applies only when PicturesSwResize is 1 and
 * the file is at least 250000 bytes. It writes a new file with _small added to its name beside the
 * original, which is left in place. Exceptions are wrapped and then turned into an error result,
 * with a clearer message when the server rejects the request length.
 */
using System;
using System.IO;
using System.Linq;
using System.Drawing;
using System.Drawing.Imaging;
using Uploader.BLL.Models;

namespace Uploader.BLL.UploadFiles
{
    public class DegemPicture : Uploader
    {
        DegemPictureWS.BaseParams prm;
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

        int _PicturesSize;
        public int PicturesSize
        {
            get { return _PicturesSize; }
            set { _PicturesSize = value; }
        }
        int _PicturesSwResize;
        /// <summary>
        /// Only the value 1 turns resizing on; any other value sends the file as it is.
        /// </summary>
        public int PicturesSwResize
        {
            get { return _PicturesSwResize; }
            set { _PicturesSwResize = value; }
        }

        public DegemPicture(LkParam prm, string _folderName, int _interval, int _PicturesSize,int _PicturesSwResize)
            : base(prm, _folderName, _interval)
        {
            PicturesSize = _PicturesSize;
            PicturesSwResize = _PicturesSwResize;
         
        }

        public override UploadResult TransferFile(string filePath)
        {
            try
            { 
            try
            {

                // Only these extensions are accepted, in any case. Each is compared whole, so a
                // file with no extension or a part of one is refused.
                string FileTypes = ".jpg,.jpeg,.bmp,.gif,.png";
                string fileExt = System.IO.Path.GetExtension(filePath);
                // Path.GetExtension includes the dot, matching the list entries; for example,
                // photo.JPG gives .JPG, which matches once both sides are upper-cased.
                if (!FileTypes.ToUpper().Split(',').Contains(fileExt.ToUpper()))
                    return new UploadResult()
                    {
                        IsErrorOccurred = true,
                        Message = "סוג קובץ לא נתמך"
                    };

                // The name is taken before any resize, so the service receives the original name
                // even when the bytes come from the _small file.
                string fileName = Path.GetFileName(filePath);

                DegemPictureWS.FileUploader_Degem ws = new DegemPictureWS.FileUploader_Degem();
                ws.Timeout = 200000;
                prm = new DegemPictureWS.BaseParams()
                {
                    Company = LkPrm.Company,
                    Lk = LkPrm.LkC,
                    SwSQL = LkPrm.SwSQL,
                    UserCounter = LkPrm.UserC,
                    Prt_Company = LkPrm.Prt_Company
                };

                // The request always asks for the PicPage size.
                DegemPictureWS.DegemPictureRequest DegemPictureRequest = new DegemPictureWS.DegemPictureRequest()
                {
                    Prm = prm,
                   Size= DegemPictureWS.eSize.PicPage
                };
                FileInfo fileInfo = new FileInfo(filePath);

                if (PicturesSwResize == 1)
                {
                    // 250000 bytes is the threshold: smaller files are sent unchanged even when
                    // resizing is on.
                    if (fileInfo.Length >= 250000)
                    {
                        // EndsWith is called case-insensitively, so photo.JPEG takes this branch,
                        // and every other accepted type goes to the else branch.
                        if (filePath.EndsWith(".jpg", true, null) || filePath.EndsWith(".jpeg", true, null))
                        {
                            using (System.Drawing.Image img1 = System.Drawing.Image.FromFile(filePath))
                            {
                                double ratio = .25;

                                // Width is cut to a quarter and height keeps the aspect ratio. For
                                // example, 4000 by 3000 gives a width of Convert.ToInt32(1000.0) =
                                // 1000 and a height of 1000 * 3000 / 4000 = 750; the height uses
                                // integer division, so it rounds down.
                                using (System.Drawing.Image thumbnail = img1.GetThumbnailImage(Convert.ToInt32(img1.Width * ratio),
                                  Convert.ToInt32(img1.Width * ratio) * img1.Height / img1.Width,
                                  null, IntPtr.Zero))
                                {
                                    // The thumbnail is saved under a new name in the same folder
                                    // (a.jpg becomes a_small.jpg), and fileInfo is refreshed so
                                    // the later read uses the new length.
                                    filePath = Path.Combine(Path.GetDirectoryName(filePath), Path.GetFileNameWithoutExtension(filePath) + "_small" + Path.GetExtension(filePath));
                                    thumbnail.Save(filePath, ImageFormat.Jpeg);
                                    fileInfo = new FileInfo(filePath);
                                }
                            }
                        }

                        else
                        {
                            // Other formats are not scaled: the image is redrawn at full size over
                            // white, which fills any transparent areas, and saved as JPEG.
                            using (Image originalImage = System.Drawing.Image.FromFile(filePath))
                            {
                                // Create a blank bitmap with same resolution
                                using (Bitmap imageWithWhiteBackground = new Bitmap(originalImage.Width, originalImage.Height))
                                {
                                    imageWithWhiteBackground.SetResolution(originalImage.HorizontalResolution, originalImage.VerticalResolution);
                                    using (Graphics g = Graphics.FromImage(imageWithWhiteBackground))
                                    {
                                        // Fill it with white
                                        g.Clear(Color.White);
                                        // Draw the original image over the blank bitmap
                                        g.DrawImageUnscaled(originalImage, 0, 0);
                                    }

                                    // The extension is kept, so pic.png becomes pic_small.png even
                                    // though its content is written in JPEG format.
                                    filePath = Path.Combine(Path.GetDirectoryName(filePath), Path.GetFileNameWithoutExtension(filePath) + "_small" + Path.GetExtension(filePath));
                                    imageWithWhiteBackground.Save(filePath, ImageFormat.Jpeg);
                                    fileInfo = new FileInfo(filePath);
                                }
                            }
                        }

                    }

                }

                // numBytes comes from fileInfo, which points at the _small file if one was written
                // above.
                long numBytes = fileInfo.Length;
                // The file is opened for Read with ReadWrite sharing, so another process may have
                // it open at the same time, and a read-only file is sent too. The cast to int
                // limits a single read to files under 2 GB.
                FileStream fStream = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                byte[] data;
                using (BinaryReader br = new BinaryReader(fStream))
                {
                    // BinaryReader closes fStream when it is disposed at the end of this block.
                    data = br.ReadBytes((int)numBytes);
                }
                // Success is read from r.Sucsess and the message from r.MsgError, whatever the
                // outcome.
                DegemPictureWS.DegemPictureResponse r = ws.Upload_DegemPicture(data, fileName, DegemPictureRequest);
                return new UploadResult()
                {
                    IsErrorOccurred = !r.Sucsess,
                    Message = r.MsgError,

                };
            }

            catch (Exception ex)
            {
                string LineBreak = "<br>";
                // Every failure inside the inner try is wrapped in a CustomException, so the outer
                // catch can turn it into a result. Company and Lk come from LkPrm, which is set
                // even when the failure happens before prm is assigned.
                throw new CustomException(" Err in Uploader.DegemPicture"+ LineBreak + " Company:" + LkPrm.Company + LineBreak +
                           " Lk:" + LkPrm.LkC + LineBreak, ex);
            }
            }
            catch (CustomException ex)
            {
                // The inner exception is the original failure. When its message contains "Maximum
                // request length exceeded", the result states the 2.5 MB limit instead of the
                // generic text.
                string errorMessage = "Upload Error";
                if (ex.InnerException != null && ex.InnerException.Message.Contains("Maximum request length exceeded"))
                    errorMessage = "Image exceeds maximum file size of 2.5 MB";

                return new UploadResult()
                {
                    IsErrorOccurred = true,
                    Message = errorMessage
                };        
            }
        }

    }
}
