<%@ WebService Language="C#" Class="WebServiceKF" %>
// 替代品（replacement）：留言服务器 WebServiceKF 的替代，原服务器无法获得。
// 留言存于本目录的 SQLite 文件 WebServiceKF.db（运行时生成，git 忽略）：发送人、接收人、时间、已读标志；
// 按未读取出的留言随即标为已读。在线名单取最近来访者，客服名单、在线分钟数与轮询间隔见 web.config。
// 帐户按 ClassCommon.DataEncode 的规则（UTF-8 的 Base64）解码。
using System;
using System.Configuration;
using System.Data;
using System.Globalization;
using System.Text;
using System.Web.Services;
using Mono.Data.Sqlite;

[WebService(Namespace = "http://tempuri.org/")]
public class WebServiceKF : WebService
{
    private static readonly object dbLock = new object();

    [WebMethod]
    public bool UserExistUnReadMessage(string userID, string staffName, ref string ErrorMessage)
    {
        DataTable table = Query(userID, staffName, ref ErrorMessage, "select 消息编号 from 留言 where 帐户=@a and 接收人=@s and 已读='否'");
        return table != null && table.Rows.Count > 0;
    }

    [WebMethod]
    public bool UserSendMessageToKF(string userID, string staffName, string messageID, string toKFName, string message, ref string ErrorMessage)
    {
        if (!IsKF(toKFName))
        {
            ErrorMessage += "没有名为“" + toKFName + "”的客服。";
            return false;
        }
        return Query(userID, staffName, ref ErrorMessage, "insert into 留言 values (@a, @p0, @s, @p1, @p2, @p3, '否')", messageID, toKFName, message, Now()) != null;
    }

    [WebMethod]
    public bool UserSendMessageToStaff(string userID, string staffName, string messageID, string toStaffName, string message, ref string ErrorMessage)
    {
        return Query(userID, staffName, ref ErrorMessage, "insert into 留言 values (@a, @p0, @s, @p1, @p2, @p3, '否')", messageID, toStaffName, message, Now()) != null;
    }

    [WebMethod]
    public DataSet UserGetAllMessageWithKF(string userID, string staffName, DateTime startDate, string KFName, ref string ErrorMessage)
    {
        return Conversation(userID, staffName, startDate, KFName, ref ErrorMessage);
    }

    [WebMethod]
    public DataSet UserGetAllMessageWithStaff(string userID, string staffName, DateTime startDate, string otherStaffName, ref string ErrorMessage)
    {
        return Conversation(userID, staffName, startDate, otherStaffName, ref ErrorMessage);
    }

    //未读留言的种类：客服、员工，都有时以逗号分隔，没有时为空
    [WebMethod]
    public bool UserGetUnreadMessageType(string userID, string staffName, ref string messageType, ref int newInterval, ref string ErrorMessage)
    {
        DataTable table = Query(userID, staffName, ref ErrorMessage, "select distinct 发送人 from 留言 where 帐户=@a and 接收人=@s and 已读='否'");
        bool fromKF = false;
        bool fromStaff = false;
        foreach (DataRow row in (table ?? new DataTable()).Rows)
        {
            fromKF |= IsKF((string)row[0]);
            fromStaff |= !IsKF((string)row[0]);
        }
        messageType = (fromKF ? "客服" : "") + (fromKF && fromStaff ? "," : "") + (fromStaff ? "员工" : "");
        newInterval = int.Parse(Setting("轮询间隔秒数"));
        return table != null;
    }

    //最近来访的客服与员工（不含自己）
    [WebMethod]
    public bool RefreshKFAndStaffState(string userID, string staffName, ref DataSet KFDS, ref DataSet StaffDS, ref int newInterval, ref string ErrorMessage)
    {
        DataTable table = Query(userID, staffName, ref ErrorMessage, "select 姓名, 最后访问时间 from 在线 where 帐户=@a and 姓名<>@s and 最后访问时间>=@p0 order by 姓名",
            DateTime.Now.AddMinutes(-int.Parse(Setting("在线分钟数"))).ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture));
        if (table == null)
        {
            return false;
        }
        KFDS = new DataSet();
        StaffDS = new DataSet();
        KFDS.Tables.Add(table.Clone());
        StaffDS.Tables.Add(table.Clone());
        KFDS.Tables[0].TableName = "客服";
        StaffDS.Tables[0].TableName = "员工";
        foreach (DataRow row in table.Rows)
        {
            (IsKF((string)row[0]) ? KFDS : StaffDS).Tables[0].ImportRow(row);
        }
        newInterval = int.Parse(Setting("轮询间隔秒数"));
        return true;
    }

    [WebMethod]
    public DataSet UserGetUnReadKFMessage(string userID, string staffName, string KFName, ref string ErrorMessage)
    {
        return Unread(userID, staffName, KFName, ref ErrorMessage);
    }

    [WebMethod]
    public DataSet UserGetUnReadStaffMessage(string userID, string staffName, string otherStaffName, ref string ErrorMessage)
    {
        return Unread(userID, staffName, otherStaffName, ref ErrorMessage);
    }

    //双方自起始日期以来的留言
    private DataSet Conversation(string userID, string staffName, DateTime startDate, string otherName, ref string ErrorMessage)
    {
        return Result(Query(userID, staffName, ref ErrorMessage,
            "select * from 留言 where 帐户=@a and 发送时间>=@p0 and ((发送人=@s and 接收人=@p1) or (发送人=@p1 and 接收人=@s)) order by 发送时间",
            startDate.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture), otherName));
    }

    //对方发来的未读留言，取出后标为已读
    private DataSet Unread(string userID, string staffName, string otherName, ref string ErrorMessage)
    {
        return Result(Query(userID, staffName, ref ErrorMessage,
            "select * from 留言 where 帐户=@a and 发送人=@p0 and 接收人=@s and 已读='否' order by 发送时间;" +
            " update 留言 set 已读='是' where 帐户=@a and 发送人=@p0 and 接收人=@s and 已读='否'", otherName));
    }

    private static DataSet Result(DataTable table)
    {
        DataSet ds = new DataSet();
        if (table != null)
        {
            table.TableName = "留言";
            ds.Tables.Add(table);
        }
        return ds;
    }

    //解码帐户，记下来访者，再执行语句（@a 帐户，@s 来访者，@p0… 其余参数）；出错时返回 null 并写入 ErrorMessage
    private DataTable Query(string userID, string staffName, ref string ErrorMessage, string sql, params string[] values)
    {
        ErrorMessage = ErrorMessage ?? "";
        try
        {
            string account = Encoding.UTF8.GetString(Convert.FromBase64String(userID ?? ""));
            if (account == "" || string.IsNullOrEmpty(staffName))
            {
                ErrorMessage += "帐户或员工为空。";
                return null;
            }
            lock (dbLock)
            {
                using (SqliteConnection conn = new SqliteConnection("Data Source=" + Server.MapPath("WebServiceKF.db") + ";Version=3"))
                {
                    conn.Open();
                    SqliteCommand cmd = new SqliteCommand("create table if not exists 留言 (帐户 text, 消息编号 text, 发送人 text, 接收人 text, 留言内容 text, 发送时间 datetime, 已读 text, primary key (帐户, 发送人, 消息编号));" +
                        "create table if not exists 在线 (帐户 text, 姓名 text, 最后访问时间 datetime, primary key (帐户, 姓名));" +
                        "insert or replace into 在线 values (@a, @s, @now)", conn);
                    cmd.Parameters.AddWithValue("@a", account);
                    cmd.Parameters.AddWithValue("@s", staffName);
                    cmd.Parameters.AddWithValue("@now", Now());
                    cmd.ExecuteNonQuery();
                    for (int i = 0; i < values.Length; i++)
                    {
                        cmd.Parameters.AddWithValue("@p" + i, values[i]);
                    }
                    string[] statements = sql.Split(';');
                    cmd.CommandText = statements[0];
                    DataTable table = new DataTable();
                    new SqliteDataAdapter(cmd).Fill(table);
                    for (int i = 1; i < statements.Length; i++)
                    {
                        cmd.CommandText = statements[i];
                        cmd.ExecuteNonQuery();
                    }
                    return table;
                }
            }
        }
        catch (Exception ex)
        {
            ErrorMessage += "留言服务器出错：" + ex.Message;
            return null;
        }
    }

    private static string Now()
    {
        return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
    }

    private static bool IsKF(string name)
    {
        return Array.IndexOf(Setting("客服名单").Split(','), name) >= 0;
    }

    private static string Setting(string key)
    {
        return ConfigurationManager.AppSettings[key];
    }
}
