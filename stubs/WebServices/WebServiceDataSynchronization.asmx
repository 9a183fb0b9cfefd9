<%@ WebService Language="C#" Class="WebServiceDataSynchronization" %>
// 替代品（replacement）：数据同步服务器 WebServiceDataSynchronization 的替代，原服务器无法获得。
// 存储是本目录的 SQLite 文件 WebServiceDataSynchronization.db（运行时生成，git 忽略）：上传的行按帐户、表和
// (用户编号, 数据编号) 保存（各列以文本保存），每行记下本服务器的变更时间与上传它的客户端；每个客户端每张表
// 一个下载水位。内容未变的行重传时不算变更；更新时间早于已存行的行不替换它（保留较新的行）。
// 在线检查就是帐户的授权检查：本替代服务器总是回答“未连接”（isConnected=false，isSameUser=false，返回 true），
// 所以客户端的 ClassLocalSetting.Authorize_NetworkLoginned 保持为 false。
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text;
using System.Web.Services;
using Mono.Data.Sqlite;

[WebService(Namespace = "http://tempuri.org/")]
public class WebServiceDataSynchronization : WebService
{
    private const string timeFormat = "yyyy-MM-dd HH:mm:ss.fffffff";
    //行内列名与值、列与列之间的分隔符（XML 中不能出现这两个字符，所以不会与数据混淆）
    private const char nameValueSplit = '\u001F';
    private const char columnSplit = '\u001E';
    private static readonly object dbLock = new object();

    [WebMethod]
    public bool CheckValid_StaffOnlineStatus(string encodeUserID, string passCode, string passName, string clientCode, ref bool isSameUser, ref bool isConnected, ref string returnInfo)
    {
        isSameUser = false;
        isConnected = false;
        return true;
    }

    [WebMethod]
    public DateTime GetServerCurrentDateTime()
    {
        return DateTime.Now;
    }

    //保存一批行；与已存内容相同的行不改变更时间，更新时间早于已存行的行不保存
    [WebMethod]
    public bool UpdateToServer(string encodeUserID, string clientCode, string tableName, DataSet ds, ref string returnInfo)
    {
        return Run(encodeUserID, ref returnInfo, delegate(SqliteCommand cmd, string account)
        {
            cmd.Parameters.AddWithValue("@t", tableName);
            cmd.Parameters.AddWithValue("@c", clientCode);
            cmd.Parameters.AddWithValue("@time", DateTime.Now.Ticks);
            SqliteParameter id = cmd.Parameters.AddWithValue("@id", "");
            SqliteParameter data = cmd.Parameters.AddWithValue("@data", "");
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                if ((string)row["用户编号"] != account)
                {
                    throw new InvalidOperationException("行的用户编号与帐户不符。");
                }
                List<string> cells = new List<string>();
                foreach (DataColumn column in ds.Tables[0].Columns)
                {
                    cells.Add(column.ColumnName + nameValueSplit + row[column]);
                }
                id.Value = row["数据编号"];
                data.Value = string.Join(columnSplit.ToString(), cells.ToArray());
                cmd.CommandText = "select 数据 from 行 where 帐户=@a and 表名=@t and 数据编号=@id";
                string stored = cmd.ExecuteScalar() as string;
                //更新时间为 yyyy-MM-dd HH:mm:ss 文本，可按字符比较
                if (!data.Value.Equals(stored) && string.CompareOrdinal(Convert.ToString(row["更新时间"]), UpdateTime(stored)) >= 0)
                {
                    cmd.CommandText = "insert or replace into 行 values (@a, @t, @id, @data, @time, @c)";
                    cmd.ExecuteNonQuery();
                }
            }
            return true;
        });
    }

    //自本客户端的水位以来，别的客户端改动过的表：表名^最后变更时间^行数，表与表之间以 | 分隔
    [WebMethod]
    public bool GetNeedDownloadTableString(string encodeUserID, string clientCode, ref string needTableString, ref string returnInfo)
    {
        string tables = "";
        bool result = Run(encodeUserID, ref returnInfo, delegate(SqliteCommand cmd, string account)
        {
            cmd.CommandText = "select 表名, max(变更时间), count(*) from 行 where 帐户=@a and 客户端标识<>@c and 变更时间>" +
                "coalesce((select 时间 from 水位 where 水位.帐户=行.帐户 and 水位.客户端标识=@c and 水位.表名=行.表名), 0) group by 表名";
            cmd.Parameters.AddWithValue("@c", clientCode);
            using (SqliteDataReader reader = cmd.ExecuteReader())
            {
                while (reader.Read())
                {
                    tables += (tables == "" ? "" : "|") + reader.GetString(0) + "^" + new DateTime(reader.GetInt64(1)).ToString(timeFormat, CultureInfo.InvariantCulture) + "^" + reader.GetInt64(2);
                }
            }
            return true;
        });
        needTableString = tables;
        return result;
    }

    //自本客户端的水位起至 untilTime，别的客户端改动过的行（各列为文本）
    [WebMethod]
    public DataSet DownLoadFromServer(string encodeUserID, string clientCode, string tableName, DateTime untilTime, ref string returnInfo)
    {
        DataTable table = new DataTable(tableName);
        Run(encodeUserID, ref returnInfo, delegate(SqliteCommand cmd, string account)
        {
            cmd.CommandText = "select 数据 from 行 where 帐户=@a and 表名=@t and 客户端标识<>@c and 变更时间<=@until and 变更时间>" +
                "coalesce((select 时间 from 水位 where 帐户=@a and 客户端标识=@c and 表名=@t), 0)";
            cmd.Parameters.AddWithValue("@t", tableName);
            cmd.Parameters.AddWithValue("@c", clientCode);
            cmd.Parameters.AddWithValue("@until", untilTime.Ticks);
            using (SqliteDataReader reader = cmd.ExecuteReader())
            {
                while (reader.Read())
                {
                    DataRow row = table.NewRow();
                    foreach (string cell in reader.GetString(0).Split(columnSplit))
                    {
                        string[] nameValue = cell.Split(nameValueSplit);
                        if (!table.Columns.Contains(nameValue[0]))
                        {
                            table.Columns.Add(nameValue[0]);
                        }
                        row[nameValue[0]] = nameValue[1];
                    }
                    table.Rows.Add(row);
                }
            }
            return true;
        });
        DataSet ds = new DataSet();
        ds.Tables.Add(table);
        return ds;
    }

    [WebMethod]
    public bool SetDownLoadTimeByClientCode(string encodeUserID, string clientCode, string tableName, DateTime downloadTime, ref string returnInfo)
    {
        return Run(encodeUserID, ref returnInfo, delegate(SqliteCommand cmd, string account)
        {
            cmd.CommandText = "insert or replace into 水位 values (@a, @c, @t, @time)";
            cmd.Parameters.AddWithValue("@c", clientCode);
            cmd.Parameters.AddWithValue("@t", tableName);
            cmd.Parameters.AddWithValue("@time", downloadTime.Ticks);
            return cmd.ExecuteNonQuery() == 1;
        });
    }

    //已存行的更新时间，没有已存行时为空
    private static string UpdateTime(string data)
    {
        foreach (string cell in (data ?? "").Split(columnSplit))
        {
            if (cell.StartsWith("更新时间" + nameValueSplit))
            {
                return cell.Substring(5);
            }
        }
        return "";
    }

    private delegate bool Work(SqliteCommand cmd, string account);

    //解码帐户，在一个事务中做事；出错时返回 false 并写入 returnInfo
    private bool Run(string encodeUserID, ref string returnInfo, Work work)
    {
        returnInfo = returnInfo ?? "";
        try
        {
            string account = Encoding.UTF8.GetString(Convert.FromBase64String(encodeUserID ?? ""));
            if (account == "")
            {
                returnInfo += "帐户为空。";
                return false;
            }
            lock (dbLock)
            {
                using (SqliteConnection conn = new SqliteConnection("Data Source=" + Server.MapPath("WebServiceDataSynchronization.db") + ";Version=3"))
                {
                    conn.Open();
                    SqliteTransaction transaction = conn.BeginTransaction();
                    SqliteCommand cmd = new SqliteCommand("create table if not exists 行 (帐户 text, 表名 text, 数据编号 text, 数据 text, 变更时间 integer, 客户端标识 text, primary key (帐户, 表名, 数据编号));" +
                        "create table if not exists 水位 (帐户 text, 客户端标识 text, 表名 text, 时间 integer, primary key (帐户, 客户端标识, 表名))", conn, transaction);
                    cmd.ExecuteNonQuery();
                    cmd.Parameters.AddWithValue("@a", account);
                    bool result = work(cmd, account);
                    transaction.Commit();
                    return result;
                }
            }
        }
        catch (Exception ex)
        {
            returnInfo += "同步服务器出错：" + ex.Message;
            return false;
        }
    }
}
