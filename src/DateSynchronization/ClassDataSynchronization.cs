/*
 * Keeps local OLE DB tables and a web service in step, in both directions. Upload reads each
 * requested table's rows for this user and client changed since a per-table mark. It sends them as
 * text batches through the retrying Call helper and moves the mark only after every batch is
 * accepted. Download asks the server which tables changed and skips those the caller did not
 * request. It writes the returned rows inside one transaction, then asks the server to move that
 * table's watermark. Both public methods collect messages in one returnInfo string and return true
 * only if it stays empty.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Globalization;
using System.IO;
using MELNOZO.Common;
using MELNOZO.Message;
using MELNOZO.StaticData;

namespace MELNOZO.DateSynchronization
{
    /// <summary>
    /// 数据同步：把本客户端改动的行上传到服务器，把其它客户端的改动下载到本地数据库。
    /// 各列以文本传送，DBNull 记作 ClassDSParameters.DBNullValueStr；各表的上传标记存于数据库旁的 .sync.xml 文件，
    /// 下载水位由服务器按客户端保存。出错只写入错误输出，不向外抛出异常。
    /// </summary>
    public class ClassDataSynchronization
    {
        /// <summary>
        /// Keeps whole seconds only, so a mark or uploaded time such as 10:00:00.7 is stored as
        /// 10:00:00.
        /// </summary>
        private const string localTimeFormat = "yyyy-MM-dd HH:mm:ss";
        /// <summary>
        /// ParseExact requires exactly seven fractional digits; any other shape throws, and the
        /// catch in DataSynchronizationDownload then stops all remaining tables.
        /// </summary>
        private const string serverTimeFormat = "yyyy-MM-dd HH:mm:ss.fffffff";

        /// <summary>
        /// A ref parameter lets each anonymous method hand back the server's info text, which the
        /// built-in Func delegates cannot do.
        /// </summary>
        private delegate T ServerCall<T>(ref string returnInfo);

        //上传本客户端自各表上次上传以来改动的行
        public static bool DataSynchronizationUpload(List<string> tableNameList)
        {
            string returnInfo = "";
            try
            {
                MELNOZO.WebServiceDataSynchronization.WebServiceDataSynchronization dsWS = NewService();
                // A local read error or a rejected batch only adds text and moves on to the next
                // table; a network failure that outlasts the retries throws and skips the rest.
                foreach (string tableName in tableNameList)
                {
                    UploadTable(dsWS, tableName, ref returnInfo);
                }
            }
            catch (Exception ex)
            {
                returnInfo += "错误代码：201007251100。上传数据失败：" + ex.Message + "\n";
            }
            return Report(returnInfo);
        }

        //下载服务器所说自本客户端水位以来有改动的表，写入本地后移动水位
        public static bool DataSynchronizationDownload(List<string> tableNameList)
        {
            string returnInfo = "";
            try
            {
                MELNOZO.WebServiceDataSynchronization.WebServiceDataSynchronization dsWS = NewService();
                string needTableString = "";
                // needTableString is captured by the anonymous method, so the value the service
                // writes through ref is visible here after the call.
                if (Call(delegate(ref string info) { return dsWS.GetNeedDownloadTableString(EncodeUserID(), ClassDSParameters.clientCode, ref needTableString, ref info); }, ref returnInfo))
                {
                    foreach (string tableString in needTableString.Split(new string[] { ClassDSParameters.splitChar_TableStringAndTableString }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        // Only the name and time fields are used; an entry without the separator
                        // makes parts[1] throw, which ends the whole download.
                        string[] parts = tableString.Split(new string[] { ClassDSParameters.splitChar_TableNameAndDTAndCount }, StringSplitOptions.None);
                        // Tables the server lists but the caller did not ask for are left alone,
                        // and their watermark stays where it was.
                        if (tableNameList.Contains(parts[0]))
                        {
                            DownloadTable(dsWS, parts[0], DateTime.ParseExact(parts[1], serverTimeFormat, CultureInfo.InvariantCulture), ref returnInfo);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                returnInfo += "错误代码：201007251101。下载数据失败：" + ex.Message + "\n";
            }
            return Report(returnInfo);
        }

        //按上传标记取出本客户端改动过的行（标记那一秒的行也重传，服务器不把未变的行算作改动），分批上传，全部成功后移动标记
        private static void UploadTable(MELNOZO.WebServiceDataSynchronization.WebServiceDataSynchronization dsWS, string tableName, ref string returnInfo)
        {
            // Used when the mark file or its key is missing, so the first upload starts from the
            // default time.
            DateTime mark = ClassDSParameters.defaultDSUploadTime;
            string markString = "";
            string errorMessage = "";
            if (ClassXML.Read(MarkFile(), "上传_" + tableName, ref markString, ref errorMessage))
            {
                mark = DateTime.ParseExact(markString, localTimeFormat, CultureInfo.InvariantCulture);
            }
            DataTable rows = new DataTable(tableName);
            // OLE DB binds ? placeholders by position, so the three parameters below must be added
            // in this order. Ordering by update time puts the newest change in the last row, which
            // becomes the next mark.
            OleDbDataAdapter adapter = new OleDbDataAdapter("select * from [" + tableName + "] where 用户编号=? and 客户端标识=? and 更新时间>=? order by 更新时间", new OleDbConnection(ClassSystemSetting.ConnectionString));
            adapter.SelectCommand.Parameters.AddWithValue("@UserID", ClassDSParameters.userID);
            adapter.SelectCommand.Parameters.AddWithValue("@ClientCode", ClassDSParameters.clientCode);
            adapter.SelectCommand.Parameters.AddWithValue("@Mark", mark);
            try
            {
                adapter.Fill(rows);
            }
            catch (OleDbException ex)
            {
                returnInfo += "错误代码：201007251102。读取本地表" + tableName + "失败：" + ex.Message + "\n";
                return;
            }
            // With 250 rows and a batch size of 100, start takes 0, 100 and 200, and the last
            // batch holds rows 200 to 249.
            for (int start = 0; start < rows.Rows.Count; start += ClassDSParameters.DSUploadRecordCountOneTime)
            {
                DataSet part = new DataSet();
                DataTable partTable = part.Tables.Add(tableName);
                foreach (DataColumn column in rows.Columns)
                {
                    // Every column travels as string, whatever its local type, so the server
                    // receives one uniform shape.
                    partTable.Columns.Add(column.ColumnName, typeof(string));
                }
                for (int i = start; i < Math.Min(start + ClassDSParameters.DSUploadRecordCountOneTime, rows.Rows.Count); i++)
                {
                    DataRow row = partTable.NewRow();
                    foreach (DataColumn column in rows.Columns)
                    {
                        row[column.ColumnName] = ToText(rows.Rows[i][column]);
                    }
                    partTable.Rows.Add(row);
                }
                // On a refused batch the mark is not moved, so the next upload resends the whole
                // table, including batches already accepted.
                if (!Call(delegate(ref string info) { return dsWS.UpdateToServer(EncodeUserID(), ClassDSParameters.clientCode, tableName, part, ref info); }, ref returnInfo))
                {
                    return;
                }
            }
            if (rows.Rows.Count > 0)
            {
                // With no rows the old mark stays; otherwise the last row's time is the newest
                // because of the order by.
                mark = (DateTime)rows.Rows[rows.Rows.Count - 1]["更新时间"];
                if (!File.Exists(MarkFile()))
                {
                    // Creates the file with an empty configuration root before the first mark is
                    // written.
                    File.WriteAllText(MarkFile(), "<configuration></configuration>");
                }
                if (!ClassXML.Write(MarkFile(), "上传_" + tableName, mark.ToString(localTimeFormat, CultureInfo.InvariantCulture), ref errorMessage))
                {
                    returnInfo += errorMessage;
                }
            }
        }

        //按 (用户编号, 数据编号) 把下载的行写入本地表（只写本地有的列），在一个事务中完成，然后移动水位
        private static void DownloadTable(MELNOZO.WebServiceDataSynchronization.WebServiceDataSynchronization dsWS, string tableName, DateTime untilTime, ref string returnInfo)
        {
            string serverInfo = "";
            // Server text goes into a separate string so that any message at all counts as failure
            // for this table.
            DataSet ds = Call(delegate(ref string info) { return dsWS.DownLoadFromServer(EncodeUserID(), ClassDSParameters.clientCode, tableName, untilTime, ref info); }, ref serverInfo);
            // On failure the watermark is not moved, so the same rows are requested again next
            // time.
            if (serverInfo != "" || ds == null || ds.Tables.Count == 0)
            {
                returnInfo += serverInfo;
                return;
            }
            DataTable rows = ds.Tables[0];
            OleDbConnection conn = new OleDbConnection(ClassSystemSetting.ConnectionString);
            try
            {
                conn.Open();
                List<string> columns = new List<string>();
                // The 1=0 query returns no rows, only the local schema. Columns are kept if both
                // sides have them, in local order, which fixes the order of both SQL lists and
                // their parameters.
                OleDbDataReader reader = new OleDbCommand("select * from [" + tableName + "] where 1=0", conn).ExecuteReader();
                for (int i = 0; i < reader.FieldCount; i++)
                {
                    if (rows.Columns.Contains(reader.GetName(i)))
                    {
                        columns.Add(reader.GetName(i));
                    }
                }
                reader.Close();
                // The placeholders are the column values first, then 用户编号 and 数据编号 for the where
                // clause, matching the order parameters are added below.
                OleDbCommand cmdUpdate = new OleDbCommand("update [" + tableName + "] set [" + string.Join("]=?,[", columns.ToArray()) + "]=? where 用户编号=? and 数据编号=?", conn);
                OleDbCommand cmdInsert = new OleDbCommand("insert into [" + tableName + "] ([" + string.Join("],[", columns.ToArray()) + "]) values (" + string.Join(",", columns.ConvertAll(c => "?").ToArray()) + ")", conn);
                OleDbTransaction transaction = conn.BeginTransaction();
                cmdUpdate.Transaction = transaction;
                cmdInsert.Transaction = transaction;
                foreach (DataRow row in rows.Rows)
                {
                    cmdUpdate.Parameters.Clear();
                    cmdInsert.Parameters.Clear();
                    foreach (string column in columns)
                    {
                        string text = row[column] as string;
                        // A missing value or the null marker becomes DBNull, reversing what ToText
                        // does on upload.
                        object value = (text == null || text == ClassDSParameters.DBNullValueStr) ? (object)DBNull.Value : text;
                        cmdUpdate.Parameters.AddWithValue("@" + column, value);
                        cmdInsert.Parameters.AddWithValue("@" + column, value);
                    }
                    cmdUpdate.Parameters.AddWithValue("@UserID", row["用户编号"]);
                    cmdUpdate.Parameters.AddWithValue("@DataID", row["数据编号"]);
                    // Zero rows changed means no local row has this key, so the row is inserted
                    // instead; the insert uses only the column parameters.
                    if (cmdUpdate.ExecuteNonQuery() == 0)
                    {
                        cmdInsert.ExecuteNonQuery();
                    }
                }
                // Nothing is committed until every row is written; an OleDbException returns
                // before the watermark call, so the table is downloaded again later.
                transaction.Commit();
            }
            catch (OleDbException ex)
            {
                returnInfo += "错误代码：201007251103。写入本地表" + tableName + "失败：" + ex.Message + "\n";
                return;
            }
            finally
            {
                conn.Close();
            }
            // The watermark moves only after the local commit, so rows are never marked as
            // received before they are stored.
            Call(delegate(ref string info) { return dsWS.SetDownLoadTimeByClientCode(EncodeUserID(), ClassDSParameters.clientCode, tableName, untilTime, ref info); }, ref returnInfo);
        }

        //调用服务器，网络出错时连续重试 continueTryTimesWhenError 次，仍失败则抛出；服务器报告的错误记入 returnInfo
        private static T Call<T>(ServerCall<T> call, ref string returnInfo)
        {
            // Only WebException is retried. With continueTryTimesWhenError set to 3, attempts i =
            // 0 to 3 make four calls, and the fourth failure is rethrown. Info from a failed
            // attempt is never added.
            for (int i = 0; ; i++)
            {
                string info = "";
                try
                {
                    T result = call(ref info);
                    returnInfo += info;
                    return result;
                }
                catch (System.Net.WebException)
                {
                    if (i >= ClassDSParameters.continueTryTimesWhenError)
                    {
                        throw;
                    }
                }
            }
        }

        private static MELNOZO.WebServiceDataSynchronization.WebServiceDataSynchronization NewService()
        {
            MELNOZO.WebServiceDataSynchronization.WebServiceDataSynchronization dsWS = new MELNOZO.WebServiceDataSynchronization.WebServiceDataSynchronization();
            string tmpurl = dsWS.Url;
            // SetUrl may replace the proxy's built-in address through the ref argument.
            ClassDSParameters.SetUrl(ref tmpurl);
            dsWS.Url = tmpurl;
            return dsWS;
        }

        private static string EncodeUserID()
        {
            return ClassCommon.DataEncode(ClassDSParameters.userID);
        }

        private static string ToText(object value)
        {
            // Upload text uses the invariant culture, so 1.5 is sent as "1.5" whatever the
            // machine's locale.
            if (value == DBNull.Value)
            {
                return ClassDSParameters.DBNullValueStr;
            }
            if (value is DateTime)
            {
                return ((DateTime)value).ToString(localTimeFormat, CultureInfo.InvariantCulture);
            }
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        //上传标记文件：数据库文件旁的 .sync.xml
        private static string MarkFile()
        {
            string connectionString = ClassSystemSetting.ConnectionString;
            // Takes the text after "Data Source="; for "Provider=x;Data Source=C:\db\a.mdb" the
            // file is C:\db\a.mdb.sync.xml.
            return connectionString.Substring(connectionString.IndexOf("Data Source=") + "Data Source=".Length).Trim() + ".sync.xml";
        }

        private static bool Report(string returnInfo)
        {
            if (returnInfo != "")
            {
                // Failures are reported only here, to standard error, because both public methods
                // catch their own exceptions.
                Console.Error.WriteLine(DateTime.Now.ToString(localTimeFormat) + " 数据同步：" + returnInfo.TrimEnd());
            }
            return returnInfo == "";
        }
    }
}
