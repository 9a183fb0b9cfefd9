using System;
using System.Data;
using System.IO;
using System.Net;
using System.Net.Sockets;
using MELNOZO.Message;
using Xunit;

namespace MELNOZO.Tests
{
    /// <summary>
    /// 测试辅助：随程序发布的服务器地址（bash stubs/start 启动的替代服务器），和一个没有服务在听的本机端口
    /// </summary>
    internal static class Servers
    {
        /// <summary>
        /// Reads the server address from the settings file beside the test assembly. The prefix
        /// check keeps these tests on a loopback server only.
        /// </summary>
        public static string Shipped()
        {
            string value = "";
            string error = "";
            Assert.True(ClassXML.Read(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MELNOZO.xml"), "服务器地址", ref value, ref error), error);
            Assert.StartsWith("127.0.0.1:", value);
            return value;
        }

        public static string Dead()
        {
            // Port 0 makes the system pick a free port. Stopping the listener at once leaves a
            // loopback address with nothing listening on it.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return "127.0.0.1:" + port;
        }
    }

    public class MessageTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own account. Messages
        /// from other tests and runs stay out of the conversation, which lets Rows[0] be the
        /// message just sent.
        /// </summary>
        private readonly string account = "M" + Guid.NewGuid().ToString("N");
        private string error = "";

        private ClassMessage As(string name)
        {
            return new ClassMessage(Servers.Shipped(), account, name);
        }

        [Fact]
        public void StaffSendsToKF_AppearsInConversation()
        {
            ClassMessage a = As("员工甲");
            Assert.True(a.SendMessageToKF(a.generateMessageID(), "小李", "请开通帐户", ref error), error);
            DataSet ds = new DataSet();
            Assert.True(a.GetAllMessageWithKF("小李", DateTime.Today, ref ds, ref error), error);
            Assert.Equal("请开通帐户", ds.Tables[0].Rows[0]["留言内容"]);
        }

        [Fact]
        public void KFSendsToStaff_UnreadUntilFetched()
        {
            ClassMessage kf = As("小李");
            ClassMessage a = As("员工甲");
            Assert.True(kf.SendMessageToStaff(kf.generateMessageID(), "员工甲", "已开通", ref error), error);
            Assert.True(a.ExistUnReadMessage(ref error));
            DataSet ds = new DataSet();
            Assert.True(a.GetUnReadKFMessage("小李", ref ds, ref error), error);
            Assert.Equal("已开通", ds.Tables[0].Rows[0]["留言内容"]);
            // Fetching the unread message marks it read, so the flag clears and no error is
            // reported.
            Assert.False(a.ExistUnReadMessage(ref error));
            Assert.Equal("", error);
        }

        [Fact]
        public void StaffToStaff_TypeConversationAndUnread()
        {
            ClassMessage a = As("员工甲");
            ClassMessage b = As("员工乙");
            Assert.True(b.SendMessageToStaff(b.generateMessageID(), "员工甲", "盘点", ref error), error);
            string type = "";
            int interval = 0;
            DataSet ds = new DataSet();
            Assert.True(a.GetUnreadMessageType(ref type, ref ds, ref interval, ref error), error);
            Assert.Equal("员工", type);
            Assert.True(a.GetAllMessageWithStaff("员工乙", DateTime.Today, ref ds, ref error), error);
            Assert.Equal("盘点", ds.Tables[0].Rows[0]["留言内容"]);
            ds = new DataSet();
            Assert.True(a.GetUnReadStaffMessage("员工乙", ref ds, ref error), error);
            Assert.Equal(1, ds.Tables[0].Rows.Count);
            // Fetching the unread staff message marks it read, so the unread type becomes empty.
            Assert.True(a.GetUnreadMessageType(ref type, ref ds, ref interval, ref error), error);
            Assert.Equal("", type);
        }

        [Fact]
        public void RefreshKFAndStaffState_ListsRecentCallers()
        {
            // These calls only make 小李 and 员工乙 show up as recent callers. Their results are not
            // checked.
            As("小李").ExistUnReadMessage(ref error);
            As("员工乙").ExistUnReadMessage(ref error);
            DataSet kfs = new DataSet();
            DataSet staff = new DataSet();
            int interval = 0;
            Assert.True(As("员工甲").RefreshKFAndStaffState(ref kfs, ref staff, ref interval, ref error), error);
            Assert.Equal("小李", kfs.Tables[0].Rows[0]["姓名"]);
            Assert.Equal("员工乙", staff.Tables[0].Rows[0]["姓名"]);
            // A total of two shows that the caller 员工甲 itself is in neither list.
            Assert.Equal(2, kfs.Tables[0].Rows.Count + staff.Tables[0].Rows.Count);
        }

        [Fact]
        public void Unreachable_EveryCallFails()
        {
            ClassMessage a = new ClassMessage(Servers.Dead(), account, "员工甲");
            DataSet ds = new DataSet();
            string type = "";
            int interval = 0;
            // There is one slot per call, nine calls and nine slots, so each failure's message is
            // checked on its own.
            string[] errors = new string[9];
            Assert.False(a.ExistUnReadMessage(ref errors[0]));
            Assert.False(a.SendMessageToKF("1", "小李", "x", ref errors[1]));
            Assert.False(a.SendMessageToStaff("2", "员工乙", "x", ref errors[2]));
            Assert.False(a.GetAllMessageWithKF("小李", DateTime.Today, ref ds, ref errors[3]));
            Assert.False(a.GetAllMessageWithStaff("员工乙", DateTime.Today, ref ds, ref errors[4]));
            Assert.False(a.GetUnreadMessageType(ref type, ref ds, ref interval, ref errors[5]));
            Assert.False(a.RefreshKFAndStaffState(ref ds, ref ds, ref interval, ref errors[6]));
            Assert.False(a.GetUnReadKFMessage("小李", ref ds, ref errors[7]));
            Assert.False(a.GetUnReadStaffMessage("员工乙", ref ds, ref errors[8]));
            for (int i = 0; i < errors.Length; i++)
            {
                //两个发送方法只报告异常信息，没有错误代码
                Assert.Contains(i == 1 || i == 2 ? "" : "错误代码", errors[i]);
                Assert.NotEmpty(errors[i]);
            }
        }
    }
}
