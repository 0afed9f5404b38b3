namespace Uploader.BLL.Models
{
    /// <summary>
    /// Outcome of one transfer. ErrorsFolderName holds the downloaded file's path, or for scanned
    /// documents the subfolder that a failed file goes to.
    /// </summary>
    public class UploadResult
    {
        public bool IsErrorOccurred { get; set; }
        public string Message { get; set; }
        public string ErrorsFolderName { get; set; }
    }

    /// <summary>
    /// Direction of a job; the upload classes leave it at UpLoad.
    /// </summary>
    public enum TransferType
    {
        UpLoad = 0,
        DownLoad
    }
}
