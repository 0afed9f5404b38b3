// Stand-in for the company's back-office SOAP web services, which can't be had here. It is a plain
// console program: WebServices.exe <port> <data folder>. It listens on 127.0.0.1, dispatches by the
// operation named in the SOAPAction, reads the parameters from the request by element name and
// answers in the shape that the uploader's proxies read. Every answer is computed from the request
// and from the store, plain tab-separated text files in the data folder (see README.md):
//   companies.txt   Lk, C, Nm, Prt_Company          logins.txt  Lk, LogInC, Active (1 or 0)
//   srvs_lines.txt  Company, Lk, Nm, LogIn_Kod, LogIn_Password
//   tables/<operation>.txt  Company, then the row (the kind or document type first where the call
//                   carries one; orders and documents: DocType, C, Reference, Date, ...)
// What the writes receive is kept in the data folder too; GET /files/<name> serves data/files.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml;

namespace WebServices
{
    static class Program
    {
        const string NS = "http://ws.ralsadex.co.il/Ralsadex_WebServices/";
        static string Data;
        static string BaseUrl;
        static readonly object Lock = new object();
        static readonly Encoding Utf8 = new UTF8Encoding(false);

        static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("Usage: WebServices.exe <port> <data folder>");
                return 2;
            }
            Data = Path.GetFullPath(args[1]);
            BaseUrl = "http://127.0.0.1:" + args[0] + "/";
            Directory.CreateDirectory(Path.Combine(Data, "files"));
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(BaseUrl);
            listener.Start();
            Console.WriteLine("Listening on " + BaseUrl + " with the store in " + Data);
            while (true)
            {
                HttpListenerContext ctx = listener.GetContext();
                try
                {
                    lock (Lock)
                        Handle(ctx);
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine(ex);
                }
            }
        }

        static void Handle(HttpListenerContext ctx)
        {
            string path = ctx.Request.Url.AbsolutePath;
            if (ctx.Request.HttpMethod == "GET" && path.StartsWith("/files/"))
            {
                string file = Path.Combine(Data, "files", Path.GetFileName(Uri.UnescapeDataString(path)));
                if (File.Exists(file))
                    Send(ctx, 200, "text/plain; charset=utf-8", File.ReadAllBytes(file));
                else
                    Send(ctx, 404, "text/plain", Encoding.UTF8.GetBytes("not found"));
                return;
            }
            string action = (ctx.Request.Headers["SOAPAction"] ?? "").Trim('"');
            string op = action.Substring(action.LastIndexOf('/') + 1);
            string service = Path.GetFileNameWithoutExtension(path);
            XmlDocument req = new XmlDocument();
            using (StreamReader r = new StreamReader(ctx.Request.InputStream, Encoding.UTF8))
                req.LoadXml(r.ReadToEnd());
            XmlElement call = (XmlElement)req.SelectSingleNode("//*[local-name()='Body']/*");
            Console.WriteLine(service + " " + op);
            StringBuilder sb = new StringBuilder();
            using (XmlWriter w = XmlWriter.Create(sb, new XmlWriterSettings { OmitXmlDeclaration = true }))
            {
                w.WriteStartElement("soap", "Envelope", "http://schemas.xmlsoap.org/soap/envelope/");
                w.WriteStartElement("soap", "Body", "http://schemas.xmlsoap.org/soap/envelope/");
                try
                {
                    w.WriteStartElement(op + "Response", NS);
                    Answer(w, service, op, call);
                    w.WriteEndElement();
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine(ex);
                    sb.Clear();
                    Send(ctx, 500, "text/xml; charset=utf-8", Encoding.UTF8.GetBytes(
                        "<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body><soap:Fault><faultcode>soap:Server</faultcode><faultstring>"
                        + System.Security.SecurityElement.Escape(ex.Message) + "</faultstring></soap:Fault></soap:Body></soap:Envelope>"));
                    return;
                }
                w.WriteEndElement();
                w.WriteEndElement();
            }
            Send(ctx, 200, "text/xml; charset=utf-8", Encoding.UTF8.GetBytes(sb.ToString()));
        }

        static void Send(HttpListenerContext ctx, int status, string type, byte[] body)
        {
            ctx.Response.StatusCode = status;
            ctx.Response.ContentType = type;
            ctx.Response.ContentLength64 = body.Length;
            ctx.Response.OutputStream.Write(body, 0, body.Length);
            ctx.Response.Close();
        }

        // ---- reading the request ----

        static string T(XmlNode node, string path)
        {
            foreach (string name in path.Split('/'))
            {
                node = node == null ? null : node.ChildNodes.OfType<XmlElement>().FirstOrDefault(e => e.LocalName == name);
            }
            return node == null ? "" : node.InnerText;
        }

        static XmlElement E(XmlNode node, string name)
        {
            return node.ChildNodes.OfType<XmlElement>().FirstOrDefault(e => e.LocalName == name);
        }

        static string Company(XmlElement call)
        {
            XmlElement prm = E(call, "prm") ?? E(E(call, "Request") ?? call, "Prm");
            return prm == null ? "" : T(prm, "Company");
        }

        // ---- the store ----

        static string StorePath(string name)
        {
            return Path.Combine(Data, name);
        }

        static List<string[]> Rows(string name)
        {
            string file = StorePath(name);
            if (!File.Exists(file))
                return new List<string[]>();
            return File.ReadAllLines(file, Encoding.UTF8).Where(l => l.Trim() != "" && !l.StartsWith("#")).Select(l => l.Split('\t')).ToList();
        }

        static void Append(string name, params object[] fields)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(StorePath(name)));
            File.AppendAllText(StorePath(name), string.Join("\t", fields.Select(f => Convert.ToString(f, CultureInfo.InvariantCulture))) + "\n", Utf8);
        }

        static string Table(string op)
        {
            return Path.Combine("tables", op + ".txt");
        }

        static List<string[]> CompanyRows(string op, string company)
        {
            return Rows(Table(op)).Where(r => r[0] == company).ToList();
        }

        static string WriteFile(string name, IEnumerable<string[]> rows, int skip)
        {
            string file = Guid.NewGuid().ToString("N").Substring(0, 8) + "_" + Path.GetFileName(name);
            File.WriteAllLines(Path.Combine(Data, "files", file), rows.Select(r => string.Join("\t", r.Skip(skip))), Utf8);
            return BaseUrl + "files/" + file;
        }

        static string Exported(string key)
        {
            string[] row = Rows("exported.txt").LastOrDefault(r => r[0] == key);
            return row == null ? "" : row[1];
        }

        // Digits of a date in year, month, day order; dmy tells whether the text is day first.
        static string DateKey(string date, bool dmy)
        {
            string[] p = date.Split(new[] { '/', '.', '-', ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (p.Length < 3)
                return date;
            return p[2].PadLeft(4, '0') + (dmy ? p[1] : p[0]).PadLeft(2, '0') + (dmy ? p[0] : p[1]).PadLeft(2, '0');
        }

        static string[] Login(string name, string id, string password)
        {
            return Rows("srvs_lines.txt").FirstOrDefault(r => r[2] == name && r[3] == id && r[4] == password);
        }

        static bool StoreExists(string company, string store)
        {
            return CompanyRows("GetStores_File", company).Any(r => r[1] == store);
        }

        static bool CompanyExists(string company)
        {
            return Rows("companies.txt").Any(r => r[1] == company);
        }

        // ---- the answers ----

        static void Result(XmlWriter w, string op, params object[] members)
        {
            w.WriteStartElement(op + "Result", NS);
            Members(w, members);
            w.WriteEndElement();
        }

        static void Members(XmlWriter w, object[] members)
        {
            for (int i = 0; i + 1 < members.Length; i += 2)
            {
                if (members[i + 1] == null)
                    continue;
                object v = members[i + 1];
                w.WriteElementString((string)members[i], NS, v is bool ? ((bool)v ? "true" : "false") : Convert.ToString(v, CultureInfo.InvariantCulture));
            }
        }

        static void Value(XmlWriter w, string op, object value)
        {
            Members(w, new[] { op + "Result", value });
        }

        static void FileResult(XmlWriter w, string op, List<string[]> rows, string name, int skip, params object[] more)
        {
            if (rows.Count == 0)
            {
                Result(w, op, new object[] { "IsSucces", false, "ErrorMessage", "No rows for this company in " + op }.Concat(more).ToArray());
                return;
            }
            Result(w, op, new object[] { "IsSucces", true, "FilePathToDownload", WriteFile(name, rows, skip) }.Concat(more).ToArray());
        }

        static void Answer(XmlWriter w, string service, string op, XmlElement call)
        {
            string company = Company(call);
            switch (op)
            {
                case "selectCompany":
                    {
                        DataSet ds = new DataSet("NewDataSet");
                        DataTable dt = ds.Tables.Add("Table");
                        dt.Columns.Add("C");
                        dt.Columns.Add("Nm");
                        dt.Columns.Add("Prt_Company");
                        foreach (string[] r in Rows("companies.txt").Where(r => r[0] == T(call, "LkC")))
                            dt.Rows.Add(r[1], r[2], r[3]);
                        w.WriteStartElement("selectCompanyResult", NS);
                        ds.WriteXmlSchema(w);
                        ds.WriteXml(w, XmlWriteMode.DiffGram);
                        w.WriteEndElement();
                        return;
                    }
                case "CheckLogin":
                    {
                        bool active = Rows("logins.txt").Any(r => r[0] == T(call, "prm/Lk") && r[1] == T(call, "prm/LogInC") && r[2] == "1");
                        Value(w, op, active ? "OK;" + T(call, "prm/LogInC") : "Err;login " + T(call, "prm/LogInC") + " is not active");
                        return;
                    }
                case "GetUploader_Param":
                    {
                        string file = StorePath(Path.Combine("params", company + "_" + T(call, "prm/Lk") + ".xml"));
                        Value(w, op, File.Exists(file) ? File.ReadAllText(file, Encoding.UTF8) : "");
                        return;
                    }
                case "SetUploader_Param":
                    {
                        // Settings are kept only for a company that the store lists.
                        bool listed = CompanyExists(company);
                        Directory.CreateDirectory(StorePath("params"));
                        if (listed)
                            File.WriteAllText(StorePath(Path.Combine("params", company + "_" + T(call, "prm/Lk") + ".xml")), T(call, "XmlParam"), Utf8);
                        Value(w, op, listed);
                        return;
                    }
                case "GetSrvs_LinesByNm":
                    {
                        string[] r = Rows("srvs_lines.txt").FirstOrDefault(x => x[0] == T(call, "Company") && x[1] == T(call, "Lk") && x[2] == T(call, "Nm"));
                        Result(w, op, "LogIn_Kod", r == null ? "" : r[3], "LogIn_Password", r == null ? "" : r[4]);
                        return;
                    }
                case "GetIdx_File":
                    {
                        string kind = T(call, "Gprm/IdxType");
                        FileResult(w, op, CompanyRows(op, company).Where(r => r[1] == (kind == "" ? "Customers" : kind)).ToList(), op + ".txt", 2);
                        return;
                    }
                case "GetOrder_File":
                case "GetReceipt_Document_File":
                    {
                        string docType = T(call, "DocType");
                        List<string[]> all = CompanyRows(op, company).Where(r => r[1] == docType).ToList();
                        long done;
                        long.TryParse(Exported(service + "|" + company + "|" + docType), out done);
                        List<string[]> rows = all.Where(r => long.Parse(r[2]) > done).ToList();
                        if (all.Count == 0)
                            FileResult(w, op, all, "", 2);
                        else
                            Result(w, op, "IsSucces", true, "FilePathToDownload", WriteFile(T(call, "prm/FilePath"), rows, 2),
                                "MaxC", rows.Count == 0 ? "0" : rows.Max(r => long.Parse(r[2])).ToString());
                        return;
                    }
                case "SetExpInvoice":
                    // Rows are marked only for a company that the store lists.
                    if (!CompanyExists(company))
                    {
                        Value(w, op, false);
                        return;
                    }
                    if (service == "Sales_Invoice_Service")
                        Append("exported.txt", service + "|" + company + "|" + T(call, "ExportListData"), "1");
                    else
                    {
                        // Marks the rows up to MaxC; a lower MaxC ("0": nothing new) leaves the mark.
                        string key = service + "|" + company + "|" + T(call, "DocType");
                        long before, max;
                        long.TryParse(Exported(key), out before);
                        if (long.TryParse(T(call, "MaxC"), out max) && max > before)
                            Append("exported.txt", key, max);
                    }
                    Value(w, op, true);
                    return;
                case "GetSalesInvoice_File":
                    {
                        List<string[]> all = CompanyRows(op, company);
                        string batch = all.Select(r => r[1]).Distinct().FirstOrDefault(b => Exported(service + "|" + company + "|" + b) == "");
                        if (all.Count == 0 || batch == null)
                        {
                            FileResult(w, op, all, "", 3, "ExportListData", "");
                            return;
                        }
                        string headers = WriteFile("headers.txt", all.Where(r => r[1] == batch && r[2] == "H"), 3);
                        string lines = WriteFile("lines.txt", all.Where(r => r[1] == batch && r[2] == "L"), 3);
                        Result(w, op, "IsSucces", true, "FilePathToDownload", headers + "^" + lines, "ExportListData", batch);
                        return;
                    }
                case "chkExistDoc":
                    {
                        string[] doc = CompanyRows("GetReceipt_Document_File", company).FirstOrDefault(r => r[1] == T(call, "DocType")
                            && r[3] == T(call, "Reference") && DateKey(r[4], true) == DateKey(T(call, "DateDoc"), true));
                        Value(w, op, doc == null ? "0^0" : doc[2] + "^" + doc[3]);
                        return;
                    }
                case "ChkItemsExist":
                    {
                        HashSet<string> items = new HashSet<string>(CompanyRows("GetItems_File", company).Select(r => r[1]));
                        Value(w, op, call.SelectNodes(".//*[local-name()='ID']").Cast<XmlNode>().All(n => items.Contains(n.InnerText.Trim())));
                        return;
                    }
                case "CopyCatalog":
                    {
                        string from = T(call, "prmCopy/FromCompany");
                        List<string[]> source = CompanyRows("GetItems_File", from);
                        HashSet<string> have = new HashSet<string>(CompanyRows("GetItems_File", company).Select(r => r[1]));
                        foreach (string[] r in source.Where(r => !have.Contains(r[1])))
                            Append(Table("GetItems_File"), new object[] { company }.Concat(r.Skip(1)).ToArray());
                        Result(w, op, "IsSucces", source.Count > 0, "ErrorMessage", source.Count > 0 ? null : "Company " + from + " has no items");
                        return;
                    }
                case "setShipping":
                    {
                        string store = T(call, "StoreID");
                        string date = DateKey(T(call, "yrMonth"), false);
                        string[] storeRow = CompanyRows("GetStores_File", company).FirstOrDefault(r => r[1] == store);
                        string[] doc = Rows("DeliveryDocuments.txt").LastOrDefault(r => r[1] == company && r[3] == store && DateKey(r[2], true) == date);
                        Result(w, op, "DocNumber", doc == null ? "0" : doc[0], "CustomerID", storeRow == null ? "0" : storeRow[2],
                            "quantity", doc == null ? "0" : doc[5], "Amountlines", doc == null ? "0" : doc[6], "Total", doc == null ? "0" : doc[7], "TotalWithoutVat", doc == null ? "0" : doc[7]);
                        return;
                    }
                case "Write_DeliveryDocument":
                case "Write_GoodsReceipts":
                    WriteDocument(w, op, call);
                    return;
                case "Write_Inventory_Count":
                    {
                        XmlElement doc = E(call, "DocumentDetails");
                        string store = T(doc, "StoreID");
                        string error = !CompanyExists(company) ? "Unknown company " + company : !StoreExists(company, store) ? "Unknown store " + store : null;
                        if (error == null)
                            Append("InventoryCounts.txt", company, store, T(doc, "CountDate"), Lines(doc, "lstItems", "Item", "quantity"));
                        Result(w, op, "IsSucces", error == null, "ErrorMessage", error);
                        return;
                    }
                case "Upload_ItemPicture":
                case "Upload_DegemPicture":
                case "UploadFile_OriginalDocument":
                    {
                        string error = CompanyExists(company) ? null : "Unknown company " + company;
                        if (error == null)
                        {
                            string name = op == "UploadFile_OriginalDocument"
                                ? T(call, "DocType") + "_" + T(call, "DocYear") + "_" + T(call, "DocNumber") + T(call, "FileExtention")
                                : Path.GetFileName(T(call, "fileName"));
                            string folder = StorePath(Path.Combine("uploads", op, company));
                            Directory.CreateDirectory(folder);
                            File.WriteAllBytes(Path.Combine(folder, name), Convert.FromBase64String(T(call, "data")));
                        }
                        if (op == "UploadFile_OriginalDocument")
                            Value(w, op, error ?? "OK");
                        else
                            Result(w, op, "Sucsess", error == null, "MsgError", error ?? "OK");
                        return;
                    }
            }
            if (!op.Contains("_File"))
                throw new InvalidOperationException("Unknown operation " + op);
            FileResult(w, op, CompanyRows(op, company), string.IsNullOrEmpty(T(call, "prm/FilePath")) ? op + ".txt" : T(call, "prm/FilePath"), 1);
        }

        static string Lines(XmlElement doc, string array, params string[] fields)
        {
            XmlElement items = E(doc, array);
            if (items == null)
                return "";
            return string.Join(";", items.ChildNodes.OfType<XmlElement>().Select(i => string.Join(":", fields.Select(f => T(i, f)))));
        }

        // Checks the login against srvs_lines.txt and keeps the document; the answer carries it
        // back with its DocNumber, or with an ErrorMessage.
        static void WriteDocument(XmlWriter w, string op, XmlElement call)
        {
            bool delivery = op == "Write_DeliveryDocument";
            string file = delivery ? "DeliveryDocuments.txt" : "GoodsReceipts.txt";
            XmlElement doc = E(call, "DocumentDetails");
            string[] login = Login(delivery ? "Write_DeliveryDocument" : "Write_GoodsReceipt", T(call, "LoginID"), T(call, "LoginPassword"));
            string company = login == null ? "" : login[0];
            string store = T(doc, "StoreID");
            string error = login == null ? "Wrong login or password" : !StoreExists(company, store) ? "Unknown store " + store : null;
            bool ok = error == null;
            if (ok)
            {
                long number;
                if (!(T(doc, "Mode") == "Update" && long.TryParse(T(doc, "DocNumber"), out number) && number > 0))
                    number = Rows(file).Select(r => long.Parse(r[0])).DefaultIfEmpty(0).Max() + 1;
                SetChild(doc, "DocNumber", number.ToString());
                if (delivery)
                {
                    XmlNodeList items = doc.SelectNodes("*[local-name()='Items']/*");
                    double quantity = items.Cast<XmlNode>().Sum(i => double.Parse(T(i, "Quantity"), CultureInfo.InvariantCulture));
                    double total = items.Cast<XmlNode>().Sum(i => double.Parse(T(i, "TotalSum"), CultureInfo.InvariantCulture));
                    Append(file, number, company, T(doc, "DateDoc"), store, T(doc, "CustomerID"), quantity, items.Count, total, Lines(doc, "Items", "ID", "Quantity", "Price"));
                }
                else
                    Append(file, number, company, T(doc, "Mode"), T(doc, "SupplierID"), T(doc, "DateDoc"), store, T(doc, "Reference"), Lines(doc, "Items", "AlternateID", "Quantity", "BaseReference"));
            }
            else
                SetChild(doc, "ErrorMessage", error);
            Value(w, op, ok);
            w.WriteStartElement("DocumentDetails", NS);
            foreach (XmlNode n in doc.ChildNodes)
                n.WriteTo(w);
            w.WriteEndElement();
        }

        static void SetChild(XmlElement doc, string name, string value)
        {
            XmlElement e = E(doc, name);
            if (e == null)
                e = (XmlElement)doc.AppendChild(doc.OwnerDocument.CreateElement(name, NS));
            e.InnerText = value;
        }
    }
}
