/*
 * Base for transfer steps. It keeps the login parameters, target folder, interval, direction and
 * last-run time, and each subclass implements TransferFile.
 */
using System;
using Uploader.BLL.Models;

namespace Uploader.BLL.UploadFiles
{
    public abstract class Uploader
    {
        #region Params/Props

        public LkParam LkPrm;

        private TransferType _actionType;
        public TransferType actionType
        {
            get
            {
                return _actionType;
            }
            set
            {
                _actionType = value;
            }
        }

        private string _folderName;
        public string folder
        {
            get
            {
                return _folderName;
            }
            set
            {
                _folderName = value;
            }
        }

        private int _Interval;
        public int Interval
        {
            get
            {
                return _Interval;
            }
            set
            {
                _Interval = value;
            }
        }

        private DateTime _LastRunDate;
        public DateTime LastRunDate
        {
            get
            {
                return _LastRunDate;
            }
            set
            {
                _LastRunDate = value;
            }
        }

        #endregion

        /// <summary>
        /// Interval defaults to 1 when omitted. actionType is left at its default here, and
        /// subclasses set it in their constructors.
        /// </summary>
        public Uploader(LkParam prm, string _folderName, int _interval = 1)
        {
            this.LkPrm = prm;
            this.folder = _folderName;
            this.Interval = _interval;
        }

        /// <summary>
        /// Implementations receive a folder path and report success or failure through
        /// UploadResult; the shown ones return a failure result instead of throwing.
        /// </summary>
        public abstract UploadResult TransferFile(string filePath);



    }
}
