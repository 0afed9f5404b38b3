/*
 * A plain property bag of login identifiers with a default constructor. Every value stays zero
 * until the caller sets it.
 */
namespace Uploader.BLL.Models
{
    /// <summary>
    /// Login context for the web services. The download classes copy Company, LkC, SwSQL, UserC and
    /// Prt_Company into the service parameters. CheckActive also sends LogInC and CalriRio_C.
    /// </summary>
    public class LkParam
    {
        #region Params

        private int _company;
        private int _prt;
        private int _lk;
        private int _swSQL;
        private int _usr;
        /// <summary>
        /// LogInC and CalriRio_C are long, unlike the int fields.
        /// </summary>
        private long _LogInC;
        private long _CalriRio_C;
        private int _SwMursheCalriRio;

        public int Company
        {
            get
            {
                return _company;
            }
            set
            {
                _company = value;
            }
        }

        /// <summary>
        /// Prt_Company is backed by _prt. The download classes copy it into BaseParams.Prt_Company.
        /// </summary>
        public int Prt_Company
        {
            get
            {
                return _prt;
            }
            set
            {
                _prt = value;
            }
        }

        /// <summary>
        /// LkC maps to BaseParams.Lk in the download classes and in CheckActive.
        /// </summary>
        public int LkC
        {
            get
            {
                return _lk;
            }
            set
            {
                _lk = value;
            }
        }

        public int SwSQL
        {
            get
            {
                return _swSQL;
            }
            set
            {
                _swSQL = value;
            }
        }

        /// <summary>
        /// UserC maps to BaseParams.UserCounter in its callers.
        /// </summary>
        public int UserC
        {
            get
            {
                return _usr;
            }
            set
            {
                _usr = value;
            }
        }

        public long LogInC
        {
            get
            {
                return _LogInC;
            }
            set
            {
                _LogInC = value;
            }
        }

        public long CalriRio_C
        {
            get
            {
                return _CalriRio_C;
            }
            set
            {
                _CalriRio_C = value;
            }
        }

        /// <summary>
        /// SwMursheCalriRio is not copied into BaseParams by any caller shown here.
        /// </summary>
        public int SwMursheCalriRio
        {
            get
            {
                return _SwMursheCalriRio;
            }
            set
            {
                _SwMursheCalriRio = value;
            }
        }



        #endregion


        public LkParam()
        { }

    }
}
