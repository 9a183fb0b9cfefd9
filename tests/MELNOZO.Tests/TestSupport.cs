/*
 * Provides shared test helpers built on the program's static state, which is why test
 * parallelization is disabled assembly-wide. TestDb writes a setting file into a new temp
 * directory and boots the program through Program.Start, leaving the static connection and login
 * state pointing at that database. It then runs SQL through Mono.Data.Sqlite on the file named in
 * the program's connection string. Ui polls the open Windows Forms every 20 ms on the UI thread.
 * It records and dismisses message boxes, hands other modal dialogs to a callback, and offers
 * reflection access to private members.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MELNOZO.StaticData;
using Mono.Data.Sqlite;
using Xunit;

// 窗口测试共用同一个界面线程的消息循环与静态设置，不能并行
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MELNOZO.Tests
{
    /// <summary>
    /// 测试辅助：按 MELNOZO.sql 新建数据库并走程序自己的启动（Program.Start）
    /// </summary>
    public static class TestDb
    {
        /// <summary>
        /// Each call uses a new directory. The static login flags are cleared before Start so a
        /// previous test's state cannot carry over. The returned directory lets callers find the
        /// setting and database files.
        /// </summary>
        public static string Fresh(string userID = "10001", string clientID = "client1")
        {
            string dir = Path.Combine(Path.GetTempPath(), "melnozo-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string settingFile = Path.Combine(dir, "MELNOZO.xml");
            File.WriteAllText(settingFile,
                "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<configuration>\n" +
                "  <add key=\"数据库文件\" value=\"MELNOZO.db\" />\n" +
                "  <add key=\"服务器地址\" value=\"127.0.0.1:8092\" />\n" +
                "  <add key=\"用户编号\" value=\"" + userID + "\" />\n" +
                "  <add key=\"员工内码\" value=\"我的员工\" />\n" +
                "  <add key=\"客户端标识\" value=\"" + clientID + "\" />\n" +
                "</configuration>\n");
            ClassLocalSetting.USBKeyFound = false;
            ClassLocalSetting.Authorize_NetworkLoginned = false;
            ClassLocalSetting.Authorize_PastDue = false;
            Program.Start(settingFile);
            return dir;
        }

        /// <summary>
        /// 直接读写测试数据库（测试程序集里 System.Data 的 OleDb 与程序的替代品同名，故用 SQLite），参数为 ?
        /// </summary>
        public static object Scalar(string sql, params object[] values)
        {
            // The path is everything after "Data Source=", which is 12 characters, through the end
            // of the connection string.
            string file = ClassSystemSetting.ConnectionString.Substring(ClassSystemSetting.ConnectionString.IndexOf("Data Source=") + 12);
            using (SqliteConnection conn = new SqliteConnection("Data Source=" + file + ";Version=3"))
            {
                conn.Open();
                SqliteCommand cmd = new SqliteCommand(sql, conn);
                foreach (object value in values)
                {
                    // Parameters bind positionally to each ?. A DateTime is sent as "yyyy-MM-dd
                    // HH:mm:ss" text, and other values pass through unchanged.
                    cmd.Parameters.Add(new SqliteParameter { Value = value is DateTime ? ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss") : value });
                }
                // A new connection is opened per call. The result is the first column of the first
                // row, or null when no row comes back.
                return cmd.ExecuteScalar();
            }
        }

        public static void Exec(string sql, params object[] values)
        {
            Scalar(sql, values);
        }

        /// <summary>
        /// action 期间数据库拒绝 when 所说的写入（触发器），如磁盘已满
        /// </summary>
        public static void Refusing(string when, Action action)
        {
            // The fixed trigger name allows one such trigger at a time. The when argument supplies
            // the timing clause, and raise(abort) fails the matching statement. The finally block
            // drops the trigger even if the action throws.
            Exec("create trigger 拒绝 " + when + " begin select raise(abort, '磁盘已满'); end");
            try
            {
                action();
            }
            finally
            {
                Exec("drop trigger 拒绝");
            }
        }
    }

    /// <summary>
    /// 测试辅助：关闭弹出的消息框并记下其文字（是/否的询问按 Answer 回答），
    /// 其它模式对话框交给 OnDialog 处理；并可读写窗口的私有控件、调用私有方法。
    /// 须在操作窗口的同一线程上创建。
    /// </summary>
    public sealed class Ui : IDisposable
    {
        /// <summary>
        /// Text of each message box, in the order the boxes were seen.
        /// </summary>
        public readonly List<string> Messages = new List<string>();
        /// <summary>
        /// Used for any message box whose buttons are not OK alone.
        /// </summary>
        public DialogResult Answer = DialogResult.Yes;
        public Action<Form> OnDialog;
        /// <summary>
        /// A Windows Forms timer ticks on the thread that runs the message loop, hence the
        /// same-thread requirement.
        /// </summary>
        private readonly Timer timer = new Timer();
        private readonly HashSet<Form> handled = new HashSet<Form>();

        public Ui()
        {
            timer.Interval = 20;
            timer.Tick += delegate { HandleOpenForms(); };
            timer.Start();
        }

        private void HandleOpenForms()
        {
            // The list is copied because closing forms changes OpenForms during the loop.
            foreach (Form form in Application.OpenForms.OfType<Form>().ToList())
            {
                // The message box is matched by type name, and its text and buttons are read from
                // private fields. Setting DialogResult closes the modal box.
                if (form.GetType().Name == "MessageBoxForm")
                {
                    Messages.Add((string)Field(form, "msgbox_text"));
                    MessageBoxButtons buttons = (MessageBoxButtons)Field(form, "msgbox_buttons");
                    form.DialogResult = buttons == MessageBoxButtons.OK ? DialogResult.OK : Answer;
                }
                else if (form.Modal && OnDialog != null && handled.Add(form))
                {
                    OnDialog(form);
                }
            }
        }

        public string LastMessage
        {
            get { return Messages.Count == 0 ? "" : Messages[Messages.Count - 1]; }
        }

        public static object Field(object target, string name)
        {
            // Only instance fields are searched, public or private. A wrong name makes GetField
            // return null and GetValue throw.
            return target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(target);
        }

        public static T Get<T>(object form, string name)
        {
            return (T)Field(form, name);
        }

        public static object Call(object target, string method, params object[] args)
        {
            // A wrong method name makes GetMethod return null and Invoke throw.
            return target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(target, args);
        }

        /// <summary>
        /// 像用户一样点击按钮（按钮须可见、可用）
        /// </summary>
        public static void Click(object form, string button)
        {
            Button b = Get<Button>(form, button);
            Assert.True(b.Visible && b.Enabled, button + " 不可点击");
            b.PerformClick();
            // Processes the messages the click queued before the test checks results.
            Application.DoEvents();
        }

        public void Dispose()
        {
            timer.Stop();
            // Disposes every form still open so none leaks into the next test.
            foreach (Form form in Application.OpenForms.OfType<Form>().ToList())
            {
                form.Dispose();
            }
            // 窗体留下的字体、图片在此处终结：终结线程与界面线程同时调用 libgdiplus 会使测试进程崩溃
            GC.Collect();
            GC.WaitForPendingFinalizers();
            // Clears the static USB key flag that forms or tests may have set.
            ClassLocalSetting.USBKeyFound = false;
        }
    }
}
