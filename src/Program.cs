/*
 * Starts the program: reads account, staff, client and server settings from MELNOZO.xml, builds
 * the database from MELNOZO.sql when the file is missing, loads the logged-in staff member's name,
 * system right, shop rights and system parameters into static fields, then opens the main window.
 * Start's order matters: the schema script needs UserID, both loads need the connection string,
 * and ClassDSParameters.Init and the FormMain title need LoginnedStaffName.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using MELNOZO.DateSynchronization;
using MELNOZO.Message;
using MELNOZO.StaticData;

namespace MELNOZO
{
    /// <summary>
    /// 程序入口：读取设置文件，准备数据库与登录员工的权限，然后打开主窗口
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Both stay empty until Start runs, and the name also stays empty when no valid staff row
        /// matches.
        /// </summary>
        public static string ServerAddress = "";//服务器地址
        public static string LoginnedStaffName = "";//登录员工姓名

        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            // Start must run before FormMain is built, and a missing setting throws here, before
            // any window opens.
            Start(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MELNOZO.xml"));
            ClassWaitThread.Start();
            Application.Run(new FormMain());
        }

        /// <summary>
        /// 读取设置，没有数据库文件时按 MELNOZO.sql 新建，再加载登录员工的权限与系统参数
        /// </summary>
        public static void Start(string settingFile)
        {
            string baseDir = Path.GetDirectoryName(Path.GetFullPath(settingFile));
            // The path is relative to the setting file's folder: the value data\m.db with the
            // settings in C:\app gives C:\app\data\m.db, while an absolute value is kept as is.
            string databaseFile = Path.Combine(baseDir, ReadSetting(settingFile, "数据库文件"));
            ServerAddress = ReadSetting(settingFile, "服务器地址");
            ClassLocalSetting.UserID = ReadSetting(settingFile, "用户编号");
            ClassLocalSetting.LoginnedStaffID = ReadSetting(settingFile, "员工内码");
            ClassLocalSetting.LocalMachineID = ReadSetting(settingFile, "客户端标识");

            if (!File.Exists(databaseFile))
            {
                // The schema script is read from the program folder, not from the setting file's
                // folder.
                CreateDatabase(databaseFile, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MELNOZO.sql"));
            }
            ClassSystemSetting.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + databaseFile;
            LoadStaffRight();
            ClassLocalSetting.SystemOption.Load();
            ClassDSParameters.Init(ClassLocalSetting.UserID, ClassLocalSetting.LoginnedStaffID, LoginnedStaffName, ClassLocalSetting.LocalMachineID, ServerAddress);
        }

        /// <summary>
        /// Any read failure becomes an InvalidOperationException naming the file, key and error, so
        /// Start stops at the first missing or unreadable setting.
        /// </summary>
        private static string ReadSetting(string settingFile, string keyName)
        {
            string value = "";
            string errorMessage = "";
            if (!ClassXML.Read(settingFile, keyName, ref value, ref errorMessage))
            {
                throw new InvalidOperationException(settingFile + "：" + keyName + "，" + errorMessage);
            }
            return value;
        }

        /// <summary>
        /// 按建表脚本新建数据库文件（替代原来随程序发布的 Access 数据库）
        /// </summary>
        public static void CreateDatabase(string databaseFile, string schemaFile)
        {
            SqliteConnection.CreateFile(databaseFile);
            using (SqliteConnection conn = new SqliteConnection("Data Source=" + databaseFile + ";Version=3"))
            {
                conn.Open();
                // Each occurrence of the text @用户编号 becomes the account ID before the script runs
                // as a single command text.
                using (SqliteCommand cmd = new SqliteCommand(File.ReadAllText(schemaFile).Replace("@用户编号", ClassLocalSetting.UserID), conn))
                {
                    cmd.ExecuteNonQuery();
                }
            }
        }

        //加载登录员工的系统权限和店铺权限
        private static void LoadStaffRight()
        {
            OleDbConnection conn = new OleDbConnection(ClassSystemSetting.ConnectionString);
            try
            {
                conn.Open();
                // OleDb parameters bind by position, so the AddWithValue calls must follow the
                // order of the ? marks.
                OleDbCommand cmd = new OleDbCommand("select 姓名,系统权限 from 员工 where 用户编号=? and 内码=? and 有效='是'", conn);
                cmd.Parameters.AddWithValue("@UserID", ClassLocalSetting.UserID);
                cmd.Parameters.AddWithValue("@StaffID", ClassLocalSetting.LoginnedStaffID);
                OleDbDataReader reader = cmd.ExecuteReader();
                // Only the first matching row is used; with none, the name and system right keep
                // their earlier values.
                if (reader.Read())
                {
                    LoginnedStaffName = reader.GetString(0);
                    ClassLocalSetting.LoginnedStaffSystemRight = reader.GetString(1);
                }
                reader.Close();

                DataSet rightDS = new DataSet();
                OleDbDataAdapter adapter = new OleDbDataAdapter("select * from 员工店铺权限 where 用户编号=? and 员工=? and 有效='是'", conn);
                adapter.SelectCommand.Parameters.AddWithValue("@UserID", ClassLocalSetting.UserID);
                adapter.SelectCommand.Parameters.AddWithValue("@StaffID", ClassLocalSetting.LoginnedStaffID);
                // Fill(DataSet) puts the rows in a table named Table, which is the first table
                // that ClassWarehouseRight.Authentication scans.
                adapter.Fill(rightDS);
                ClassLocalSetting.LoginnedStaffWarehouseRightDS = rightDS;
            }
            finally
            {
                conn.Close();
            }
        }
    }

    /// <summary>
    /// 主窗口：每个功能窗口一个按钮
    /// </summary>
    public class FormMain : Form
    {
        private FlowLayoutPanel panelButtons = new FlowLayoutPanel();

        public FormMain()
        {
            this.Text = "MELNOZO - " + Program.LoginnedStaffName;
            this.ClientSize = new System.Drawing.Size(360, 80);
            this.panelButtons.Dock = DockStyle.Fill;
            this.Controls.Add(this.panelButtons);
            AddButton("客户", delegate { return new MELNOZO.Customer.FormCustomer(); });
            AddButton("入库", delegate { return new MELNOZO.Entering.FormEntering(); });
            AddButton("出库", delegate { return new MELNOZO.Delivering.FormDelivering(); });
        }

        /// <summary>
        /// Each click builds a fresh form from the factory, shows it modally over the main window
        /// and disposes it when it closes, so no form state carries over between clicks.
        /// </summary>
        private void AddButton(string text, Func<Form> createForm)
        {
            Button button = new Button();
            button.Name = "button" + text;
            button.Text = text;
            button.Size = new System.Drawing.Size(100, 50);
            button.Click += delegate
            {
                using (Form form = createForm())
                {
                    form.ShowDialog(this);
                }
            };
            this.panelButtons.Controls.Add(button);
        }
    }
}
