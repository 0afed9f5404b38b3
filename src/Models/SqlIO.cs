/*
 * Wraps SQL Server access for one ODBC name. The constructor asks a COM component to build two
 * connection strings, one for the given source and one for "Max2000_BackOffice". Each query method
 * opens the main connection, runs one adapter or command, and closes the connection in finally, so
 * no main connection stays open between calls. GetTable, GetDataSet, GetRow(string, ref DataRow)
 * and GetDataXML catch errors and report them through writeErr, which logs via another COM
 * component and sends mail. The remaining query methods let exceptions propagate. Util provides
 * the late-bound COM call and exception formatting.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Microsoft.Win32;
using System.Data.OleDb;
using System.Text;


namespace Uploader.BLL.Models
{
    public class SqlIO : IDisposable
    {
        /// <summary>
        /// Conn serves every query method. ConnBo uses the back-office string and is opened only by
        /// OpenConnErr.
        /// </summary>
        private SqlConnection Conn = new SqlConnection();
        private SqlConnection ConnBo = new SqlConnection();

        private SqlDataAdapter Adpt;
        private SqlCommand Cmd;
        private DataTable Dt;

        private bool _disposed; //The dispose() method has been called

        private string ConnStr;
        private string ConnStrBo;
        private string sPreviousURL = null;

        //for write err
        private string Odbc;



        public SqlIO()
        {
            _disposed = false; //The dispose() method has not been called for this instance yet.        
        }


        /// <summary>
        /// Passing each built string through SqlConnectionStringBuilder normalizes it, and throws
        /// if the string is not a valid connection string.
        /// </summary>
        public SqlIO(string Odbc, int SwSQL = 0) : this()
        {
            SqlConnectionStringBuilder ConnectionString = null;
            string ret = "";
            ret = CreateConnectionString(Odbc, SwSQL);
            ConnectionString = new SqlConnectionStringBuilder(ret);
            ConnStr = ConnectionString.ToString();

            ConnectionString = null;
            ret = CreateConnectionString("Max2000_BackOffice", 0);
            ConnectionString = new SqlConnectionStringBuilder(ret);
            ConnStrBo = ConnectionString.ToString();

            this.Odbc = Odbc;

        }


        /// <summary>
        /// SwSQL 0 is sent as an empty string, and 3 is sent as "3". The other four arguments are
        /// fixed.
        /// </summary>
        private string CreateConnectionString(string Odbc, int SwSQL)
        {
            string bSwSQL = SwSQL.ToString();

            if (SwSQL == 0)
                bSwSQL = "";

            object[] arglist = { Odbc, bSwSQL, "", "", "1", "1" }; 
            // RunComObject returns null on any COM failure, and ToString on that null throws, so
            // the constructor fails.
            string ConnStr = Util.RunComObject("Build_ConnString.Main", "bConnString", arglist).ToString(); 
           
            return ConnStr;

        }


        /// <summary>
        /// The connection string is assigned only while the connection is closed, because it cannot
        /// change on an open connection.
        /// </summary>
        public void OpenConn()
        {
            if (Conn.State == System.Data.ConnectionState.Closed)
            {
                Conn.ConnectionString = ConnStr;
                Conn.Open();
            }
        }

        public void OpenConnErr()
        {
            if (ConnBo.State == System.Data.ConnectionState.Closed)
            {
                ConnBo.ConnectionString = ConnStrBo;
                ConnBo.Open();
            }
        }


        /// <summary>
        /// Only Conn is closed here. ConnBo, once opened, stays open until Dispose.
        /// </summary>
        public void CloseConn()
        {
            if (Conn.State == System.Data.ConnectionState.Open)
                Conn.Close();
        }


        public String getConnStr() { return "ConnStr=" + ConnStr + Environment.NewLine + "ConnStrBo=" + ConnStrBo; }



        #region Get Data
        //boolean
        public bool GetTable(string StrSql, ref DataTable Dt)
        {
            // Dt is replaced with a new table before the query runs, so on failure the caller gets
            // an empty or partly filled table and false instead of an exception.
            bool Res = true;
            Dt = new DataTable();
            try
            {
                OpenConn();
                Adpt = new SqlDataAdapter(StrSql, Conn);
                Adpt.Fill(Dt);
            }

            catch (Exception ex)
            {
                writeErr(ex, "function - SqlIO.GetTable() " + Environment.NewLine + StrSql);
                Res = false;
            }

            finally
            {
                CloseConn();
            }

            return Res;
        }

        public bool GetDataSet(string StrSql, ref DataSet Ds, string NmTbl, string NmRec)
        {
            bool Res = true;
            // The DataSet is named NmTbl and the query result is filled into a table named NmRec.
            Ds = new DataSet(NmTbl);
            try
            {
                OpenConn();
                Adpt = new SqlDataAdapter(StrSql, Conn);
                Adpt.Fill(Ds, NmRec);
            }

            catch (Exception ex)
            {
                writeErr(ex, "function - SqlIO.GetTable() " + Environment.NewLine + StrSql);
                Res = false;
            }

            finally
            {
                CloseConn();
            }

            return Res;
        }

        public bool GetRow(string StrSql, ref DataRow Dr)
        {
            // Dr starts as a blank, detached row of an empty table. When the query returns no
            // rows, Rows[0] throws, the method returns false, and Dr stays blank.
            bool Res = true;
            Dt = new DataTable();
            Dr = Dt.NewRow();
            try
            {
                OpenConn();
                Adpt = new SqlDataAdapter(StrSql, Conn);
                Adpt.Fill(Dt);
                Dr = Dt.Rows[0];
            }

            catch (Exception ex)
            {
                writeErr(ex, " function - SqlIO.GetRow() " + Environment.NewLine + StrSql);
                Res = false;
            }

            finally
            {
                CloseConn();
            }
            return Res;
        }

        /// <summary>
        /// This overload has no catch, so SQL errors and an empty result both reach the caller
        /// after the connection closes, and Res is always true. arg[i] binds to "@" + argNm[i]. A
        /// null value or the text "null" in any case becomes DBNull, and everything else is sent as
        /// its ToString text.
        /// </summary>
        public bool GetRow(string StrSql, ref DataRow Dr, object[] arg, string[] argNm)
        {
            bool Res = true;

            Dt = new DataTable();
            Dr = Dt.NewRow();
            try
            {
                OpenConn();
                Adpt = new SqlDataAdapter(StrSql, Conn);

                int I = 0;
                foreach (string Nm in argNm)
                {
                    if ((arg[I] == null) || (arg[I].ToString().ToLower() == "null"))
                        Adpt.SelectCommand.Parameters.AddWithValue("@" + Nm, DBNull.Value);
                    else
                        Adpt.SelectCommand.Parameters.AddWithValue("@" + Nm, arg[I].ToString());
                    I += 1;
                }


                Adpt.Fill(Dt);
                Dr = Dt.Rows[0];
            }
            finally
            {
                CloseConn();
            }

            return Res;
        }

        public string GetDataXML(string sql, int NumOfRecords)
        {
            // The caller always gets "<root>…</root>". The root is empty when no rows come back or
            // when GetTable fails, since GetTable logs the error itself and leaves an empty table.
            string DataXML = "";

            DataTable ret = null; //The out value of the function
            try
            {

                sql = sql.Trim();
                // TOP is added only to a plain SELECT that has no " TOP " in the first ten
                // characters and no " DISTINCT " right after SELECT. For example, "SELECT a FROM
                // t" with NumOfRecords 5 becomes " select top 5 a FROM t", because Substring(6)
                // drops "SELECT". "SELECT TOP 3 …" is left unchanged because " TOP " is at index
                // 6.
                if (((sql.ToUpper().IndexOf("SELECT") == 0) &&//Check is it select statment
                    (sql.ToUpper().IndexOf(" TOP ") > 9 || sql.ToUpper().IndexOf(" TOP ") == -1) //Check top num
                    && (sql.ToUpper().IndexOf(" DISTINCT ") != 6))
                    && NumOfRecords > 0)
                    sql = " select top " + NumOfRecords.ToString() + sql.Substring(6, sql.Length - 6);


                // The query runs inside execute('...'), so any single quote in sql must already be
                // doubled. Reads use read uncommitted. The server splits a long XML result over
                // several rows, so all rows are read and joined.
                sql = "execute(' Set transaction isolation level read uncommitted " + sql + " FOR XML RAW')";


                GetTable(sql, ref ret);
                foreach (DataRow Row in ret.Rows)
                    DataXML += Row[0].ToString();
            }

            catch (Exception Err)
            {
                writeErr(Err, $" function - SqlIO.GetDataXML() {Environment.NewLine}{ sql}{Environment.NewLine} NumOfRecords={NumOfRecords}");
            }


            return $"<root>{DataXML}</root>";
        }


        //boolean
        public bool GetField(string StrSql, ref object Obj)
        {
            // No catch: errors reach the caller. Obj is null when there is no row, and
            // DBNull.Value when the first column is NULL.
            bool Res = true;
            try
            {
                OpenConn();
                Cmd = new SqlCommand(StrSql, Conn);
                Obj = Cmd.ExecuteScalar();
            }
            finally
            {
                CloseConn();
            }

            return Res;
        }

        //boolean
        public bool GetField(string StrSql, ref object Obj, object[] arg, string[] argNm)
        {
            bool Res = true;

            try
            {
                OpenConn();
                Cmd = new SqlCommand(StrSql, Conn);
                int I = 0;
                foreach (string Nm in argNm)
                {
                    if ((arg[I] == null) || (arg[I].ToString().ToLower() == "null"))
                        Cmd.Parameters.AddWithValue("@" + Nm, DBNull.Value);
                    else
                        Cmd.Parameters.AddWithValue("@" + Nm, arg[I].ToString());
                    I += 1;
                }

                Obj = Cmd.ExecuteScalar();
            }
            finally
            {
                CloseConn();
            }

            return Res;
        }
        /// <summary>
        /// Convert.ToInt32 turns a null result (no rows) into 0. A NULL value throws
        /// InvalidCastException.
        /// </summary>
        public int GetField(string StrSql)
        {
            int Res = -1;

            try
            {
                OpenConn();
                Cmd = new SqlCommand(StrSql, Conn);
                Res = Convert.ToInt32(Cmd.ExecuteScalar());
            }
            finally
            {
                CloseConn();
            }
            return Res;
        }

        /// <summary>
        /// Both no row and a NULL value end up as an empty string.
        /// </summary>
        public string GetField_str(string StrSql)
        {
            string Res = string.Empty;
            try
            {
                OpenConn();
                Cmd = new SqlCommand(StrSql, Conn);
                object TempRes = Cmd.ExecuteScalar();
                if (TempRes != null)
                    Res = TempRes.ToString();
                else
                    Res = "";
            }
            finally
            {
                CloseConn();
            }
            return Res;
        }

        #endregion

        #region Execute
        //boolean
        public bool Execute(string StrSql)
        {
            // Only this overload raises the timeout from the 30-second default to 120 seconds.
            // Failures come back as exceptions, since Res is never set false.
            bool Res = true;
            try
            {
                OpenConn();
                Cmd = new SqlCommand(StrSql, Conn);
                Cmd.CommandTimeout = 120;
                Cmd.ExecuteNonQuery();
            }
            finally
            {
                CloseConn();
            }

            return Res;
        }

        //Boolean
        public bool Execute(string StrSql, object[] arg, string[] argNm)
        {
            // Parameters bind the same way as in GetRow with arguments. The null rule applies, so
            // a real value spelled "null" is stored as NULL.
            bool Res = true;

            try
            {
                OpenConn();
                Cmd = new SqlCommand(StrSql, Conn);
                int I = 0;
                foreach (string Nm in argNm)
                {
                    if ((arg[I] == null) || (arg[I].ToString().ToLower() == "null"))
                        Cmd.Parameters.AddWithValue("@" + Nm, DBNull.Value);
                    else
                        Cmd.Parameters.AddWithValue("@" + Nm, arg[I].ToString());
                    I += 1;
                }

                Cmd.ExecuteNonQuery();
            }
            finally
            {
                CloseConn();
            }
            return Res;
        }

        public int ExecuteRes(string StrSql)
        {
            int Res = 0;
            try
            {
                OpenConn();
                Cmd = new SqlCommand(StrSql, Conn);
                // Returns the number of rows affected, or -1 for statements that report no count.
                Res = Cmd.ExecuteNonQuery();
            }
            finally
            {
                CloseConn();
            }

            return Res;
        }

    #endregion
    #region Error

        /// <summary>
        /// NotifyFuncError is called on an exception made with the parameterless constructor, so
        /// building the text sends no mail of its own. Single quotes are doubled before the text
        /// goes to the COM error writer, and the same doubled text is mailed.
        /// </summary>
        public  void writeErr(Exception ex, string errMsg)
        {

            try
            {
                
                CustomException CS = new CustomException();
                errMsg = CS.NotifyFuncError(ex) + Environment.NewLine + errMsg + Environment.NewLine;
                errMsg = errMsg.Replace("'", "''");

                object[] argList = { Odbc, errMsg, 0, 0, " NET-> UploadEDI" };
                object objOut = Util.RunComObject("Docs_Err.Main", "Write_Err", argList);

                
                Mail objMail = new Mail();
                objMail.SendtEmail(" NET-> UploadEDI", errMsg);               
            }
            catch (Exception) { }  //The catch is to prevent from recursuve mode

        }

        #endregion

        #region Dispose

        /// <summary>
        /// When called from the finalizer, disposing is false and the managed connections, adapter
        /// and command are left alone. _disposed makes further calls no-ops.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    try
                    {
                        if (Conn != null)
                        {
                            Conn.Dispose();
                        }
                        if (ConnBo != null)
                        {
                            ConnBo.Dispose();
                        }
                        if (Adpt != null)
                        {
                            Adpt.Dispose();
                        }
                        if (Cmd != null)
                        {
                            Cmd.Dispose();
                        }
                    }
                    catch { };
                }

                _disposed = true;

                // Take yourself off the Finalization queue to prevent finalization code for this object from executing a second time.
                GC.SuppressFinalize(this);
            }

        }


        public void Dispose()
        {
            Dispose(true);
        }

        ~SqlIO()
        {
            Dispose(false);
        }

        /// <summary>
        /// Uses its own connection built from ConnStr, separate from Conn and disposed by using.
        /// The (int) cast throws unless the scalar is a boxed int, so a NULL result, a missing row
        /// or a bigint is printed to the console and gives -1.
        /// </summary>
        public int GetScalar(string StrSql)
        {
            int ret = -1;
            using (SqlConnection conn = new SqlConnection(ConnStr))
            {
                SqlCommand comm = new SqlCommand(StrSql, conn);
                try
                {
                    conn.Open();
                    ret = (int)comm.ExecuteScalar();
                }
                catch (Exception e)
                {
                    Console.WriteLine(e.Message);
                }
            }
            return ret;
        }


        #endregion
    }



    /// <summary>
    /// RunComObject resolves the ProgID, creates the object and invokes FunctionName by late
    /// binding. Any failure along the way, including an unknown ProgID, returns null instead of
    /// throwing.
    /// </summary>
    class Util
    {
        // Function to run Com Object
        public static object RunComObject(string ProgID, string FunctionName, object[] FunctionParams)
        {
            System.Type objType;
            object objInsance;
            object objReturn;
            try
            {
                objType = System.Type.GetTypeFromProgID(ProgID);
                objInsance = System.Activator.CreateInstance(objType);
                objReturn = objType.InvokeMember(FunctionName, System.Reflection.BindingFlags.InvokeMethod, null, objInsance, FunctionParams);
            }
            catch (Exception)
            {
                objReturn = null;
            }
            return objReturn;
        }


        //inner exception for inner exceptions
        public static string getExceptionString(Exception e)
        {

            return getExceptionString(e, true);
        }

        /// <summary>
        /// Walks the InnerException chain from the outermost exception inward, one formatted block
        /// per exception.
        /// </summary>
        public static string getExceptionString(Exception e, bool isHtmlFormat)
        {
            StringBuilder retVal = new StringBuilder();

            for (Exception ex = e; ex != null; ex = ex.InnerException)
            {
                retVal.AppendLine(Exception2String(ex, isHtmlFormat));
            }
            return retVal.ToString();
        }

        private static string Exception2String(Exception e, bool HTMLFormat)
        {
            // HTML output uses "<br />" and bold labels. Plain output uses "\n\r" with no tags.
            // Each field is skipped when it is empty or null.
            string newLine = HTMLFormat ? "<br />" : "\n\r";
            string BoldTag = string.Empty;
            string NotBoldTag = string.Empty;
            StringBuilder retVal = new StringBuilder();

            if (HTMLFormat)
            {
                BoldTag = "<b>";
                NotBoldTag = "</b>";
            }

            if (!string.IsNullOrEmpty(e.Message))
                retVal.AppendFormat("{0}Message:{1} {2}{3}", BoldTag, NotBoldTag, e.Message, newLine);

            if (!string.IsNullOrEmpty(e.Source))
                retVal.AppendFormat("{0}Source:{1} {2}{3}", BoldTag, NotBoldTag, e.Source, newLine);

            if (!string.IsNullOrEmpty(e.StackTrace))
                retVal.AppendFormat("{0}Stack Trace:{1} {2}{3}", BoldTag, NotBoldTag, e.StackTrace, newLine);

            if (!string.IsNullOrEmpty(e.HelpLink))
                retVal.AppendFormat("{0}Help Link:{1} {2}{3}", BoldTag, NotBoldTag, e.HelpLink, newLine);

            if (e.TargetSite != null)
                retVal.AppendFormat("{0}Method:{1} {2}{3}", BoldTag, NotBoldTag, e.TargetSite.ToString(), newLine);

            return retVal.ToString();
        }




    }
}
