/*
 * Asks the ActiveLogin web service whether the login described by an LkParam is still active,
 * copying its identifiers into BaseParams.
 */
using System;
using System.Linq;
using Uploader.BLL.Models;
using Uploader.ActiveLoginWS;




namespace Uploader.BLL.Repository
{
    public class CheckActive
    {
        public CheckActive()
        {
        }

        public bool performActive(LkParam prm)
        {
            string res = "";
            ActiveLogin al = new ActiveLogin();
            al.Timeout = 150000;//2.5 minutes
            BaseParams basePrm = new BaseParams()
            {
                Company = prm.Company,
                Lk = prm.LkC,
                SwSQL = prm.SwSQL,
                UserCounter = prm.UserC,
                Prt_Company =  prm.Prt_Company,
                CalriRio_C = prm.CalriRio_C,
                LogInC = prm.LogInC,
            };
            res = al.CheckLogin(basePrm, "CheckLogin");

            // A response containing "Err;" anywhere counts as inactive. Service exceptions,
            // including the 150-second timeout, reach the caller.
            if (res.Contains("Err;"))
                return false;

            return true;
            
        }

    }
}
