/*
 * Reads companies through the LoginWS login service and maps each row of the first table it
 * returns to a Company model, parsing C and Prt_Company as integers and taking Name from the Nm
 * column.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace Uploader.BLL.Repository
{
    public class Company
    {        
        public Company()
        {
        }
        /// <summary>
        /// LkC and SwSQL go unchanged to selectCompany. A table with no rows gives an empty list.
        /// </summary>
        public IEnumerable<Uploader.BLL.Models.Company> GetCompany(int LkC, int SwSQL)
        {
            try
            {
                Uploader.LoginWS.Login ws = new Uploader.LoginWS.Login();
                DataTable dt = ws.selectCompany(LkC, SwSQL).Tables[0];
                List<Uploader.BLL.Models.Company> list = new List<Uploader.BLL.Models.Company>();
                foreach (DataRow dr in dt.Rows)
                {
                    list.Add(new Uploader.BLL.Models.Company
                    {
                        C = int.Parse(dr["C"].ToString()),
                        Name = dr["Nm"].ToString(),
                        Prt_Company = int.Parse(dr["Prt_Company"].ToString())
                    });
                }



                return list;
            }
            catch (Exception ex)
            {
                // Any failure, including a bad number in C or Prt_Company, is mailed and returns
                // null, not an empty list.
                new Uploader.BLL.Models.CustomException(" Err in Uploader.Company GetCompany()" + "<br>" + " Lk:" + LkC + "<br>", ex);
                return null;
            }

        }

    }
}
