/*
 * Runs the program's upload and download sync between two simulated clients, A and B, that share
 * one fresh account id. Each client gets its own database directory, created on first use and
 * switched to by restarting the program with that directory's setting file. Program.Start rewrites
 * global static settings, so every step after a Use call acts on the client chosen last, and the
 * order of Use calls decides where edits and syncs land. One cycle is an upload followed by a
 * download. Other tests cover the background wait thread, the clock-correction thread, and an
 * unreachable server.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using MELNOZO.Common;
using MELNOZO.DateSynchronization;
using MELNOZO.StaticData;
using Xunit;
using SyncService = MELNOZO.WebServiceDataSynchronization.WebServiceDataSynchronization;

namespace MELNOZO.Tests
{
    //每个测试一个新帐户；客户端 A、B 各有自己的数据库，按各自的设置文件启动程序来切换
    [Collection("Database")]
    public class SyncTests
    {
        /// <summary>
        /// xUnit builds a new instance per test, so each test gets its own "S"-prefixed account and
        /// cannot see another test's server rows.
        /// </summary>
        private readonly string account = "S" + Guid.NewGuid().ToString("N");
        /// <summary>
        /// Maps a client name to its database directory and is filled on that client's first Use.
        /// </summary>
        private readonly Dictionary<string, string> clients = new Dictionary<string, string>();

        /// <summary>
        /// Creates the client's database only once per test, so switching back to A reuses A's
        /// earlier data. Every call restarts the program, and the assert checks that the setting
        /// file's server address took effect.
        /// </summary>
        private void Use(string client)
        {
            if (!clients.ContainsKey(client))
            {
                clients[client] = TestDb.Fresh(account, client);
            }
            Program.Start(Path.Combine(clients[client], "MELNOZO.xml"));
            Assert.Equal("127.0.0.1:8092", ClassDSParameters.serverAddress);
        }

        private bool Upload()
        {
            return ClassDataSynchronization.DataSynchronizationUpload(ClassDSParameters.GetUploadTableNameList());
        }

        private bool Download()
        {
            return ClassDataSynchronization.DataSynchronizationDownload(ClassDSParameters.GetDownloadTableNameList());
        }

        //客户 张三，入库单 RK1 及两行明细
        private void SaveCustomerAndEntering()
        {
            // One timestamp is shared by the header and detail rows. The client id comes from the
            // settings of the currently selected client, so this must run after Use.
            DateTime now = DateTime.Now;
            string client = ClassLocalSetting.LocalMachineID;
            TestDb.Exec("insert into 客户 (用户编号, 数据编号, 更新时间, 客户端标识, 内码, 客户, 手机电话) values (?, ?, ?, ?, 'K1', '张三', '138')", account, ClassCommon.NewDataID(), now, client);
            TestDb.Exec("insert into 入库单 (用户编号, 数据编号, 更新时间, 客户端标识, 单据内码, 单据编号, 单据时间, 商品总价) values (?, ?, ?, ?, 'RK1', 'RK001', ?, 30)", account, ClassCommon.NewDataID(), now, client, now);
            // With i=1 the line is quantity 1 and amount 10, and with i=2 it is quantity 2 and
            // amount 20, so the amounts sum to 30, matching 商品总价 and the later sum assert.
            for (int i = 1; i <= 2; i++)
            {
                TestDb.Exec("insert into 入库单详情 (用户编号, 数据编号, 更新时间, 客户端标识, 单据内码, 序号, 商品, 单价, 数量, 金额) values (?, ?, ?, ?, 'RK1', ?, '商品', 10, ?, ?)", account, ClassCommon.NewDataID(), now, client, i, i, 10 * i);
            }
        }

        //服务器上别的客户端改动、而该客户端尚未下载的表及行数，形如“客户^时间^1|…”
        private string ServerNews(string client)
        {
            // Both values are filled through ref. On failure, info becomes the assert message.
            string need = "";
            string info = "";
            SyncService service = new SyncService();
            // The URL is built from whatever server address the last Use loaded.
            service.Url = "http://" + ClassDSParameters.serverAddress + "/WebServiceDataSynchronization.asmx";
            Assert.True(service.GetNeedDownloadTableString(ClassCommon.DataEncode(account), client, ref need, ref info), info);
            return need;
        }

        //同步循环的一轮：先上传，后下载
        private void Cycle()
        {
            // Upload comes first, so local edits reach the server before this client pulls other
            // clients' rows.
            Assert.True(Upload());
            Assert.True(Download());
        }

        [Fact]
        public void EachEditReachesTheOtherClientAfterOneCycleEach_AnOlderCopyNeverReplacesANewerOne()
        {
            Use("A");
            SaveCustomerAndEntering();
            Cycle();
            Use("B");
            Cycle();
            Assert.Equal("138", TestDb.Scalar("select 手机电话 from 客户 where 内码='K1'"));
            Assert.Equal(30m, Convert.ToDecimal(TestDb.Scalar("select sum(金额) from 入库单详情 where 单据内码='RK1'")));
            // An empty answer means the server holds nothing B has not yet downloaded.
            Assert.Equal("", ServerNews("B"));

            //B 改手机；A 这一轮重传的旧行不覆盖它，A 下载到 B 的修改
            TestDb.Exec("update 客户 set 手机电话='139', 更新时间=?, 客户端标识='B' where 内码='K1'", DateTime.Now.AddSeconds(1));
            // B's edit is stamped one second ahead, so it is strictly newer than A's copy. In A's
            // next cycle, A's re-upload of the older row must not replace it, and A then downloads
            // 139.
            Cycle();
            Use("A");
            Cycle();
            Assert.Equal("139", TestDb.Scalar("select 手机电话 from 客户 where 内码='K1'"));

            //A 删除；B 这一轮重传的旧行不覆盖它，B 下载到删除
            TestDb.Exec("update 客户 set 有效='否', 更新时间=?, 客户端标识='A' where 内码='K1'", DateTime.Now.AddSeconds(2));
            // The delete is a soft one (有效='否') stamped two seconds ahead. B's re-upload of its
            // older row must neither undo it nor change the phone, which stays 139.
            Cycle();
            Use("B");
            Cycle();
            Assert.Equal("否", TestDb.Scalar("select 有效 from 客户 where 内码='K1'"));
            Assert.Equal("139", TestDb.Scalar("select 手机电话 from 客户 where 内码='K1'"));
        }

        [Fact]
        public void WaitThreadCycle_LeavesNotAuthorised()
        {
            // Polls up to 100 × 100 ms, or 10 s, for the thread to clear the force-logout flag. It
            // then waits 500 ms more so that pass can finish before Stop.
            Use("A");
            ClassLocalSetting.Authorize_ForceLogout = true;
            ClassWaitThread.Start();
            for (int i = 0; i < 100 && ClassLocalSetting.Authorize_ForceLogout; i++)
            {
                Thread.Sleep(100);
            }
            Thread.Sleep(500);
            ClassWaitThread.Stop();
            Assert.False(ClassLocalSetting.Authorize_ForceLogout);
            Assert.False(ClassLocalSetting.Authorize_NetworkLoginned);
        }

        // 修改本机时间失败（这里没有 Windows 的 SetSystemTime）时，校时线程结束而不是每秒重试
        [Fact]
        public void ClockCorrection_EndsWhenTheClockCannotBeSet()
        {
            Use("A");
            // Reflection is needed because the method is non-public static. Running it on its own
            // thread lets a hang show up as a Join timeout instead of blocking the test.
            MethodInfo setTime = typeof(ClassWaitThread).GetMethod("SetLocalSystemTime", BindingFlags.NonPublic | BindingFlags.Static);
            Thread thread = new Thread(() => setTime.Invoke(null, null));
            // The finally block restores this static flag before waiting, since static state would
            // otherwise carry into later tests.
            ClassLocalSetting.Authorize_NetworkLoginned = true;//网络帐户已通过检查
            try
            {
                thread.Start();
                Assert.True(thread.Join(20000));
            }
            finally
            {
                ClassLocalSetting.Authorize_NetworkLoginned = false;
                thread.Join();
            }
        }

        [Fact]
        public void Unreachable_ReturnsQuietly_LocalDataUnchanged()
        {
            Use("A");
            SaveCustomerAndEntering();
            // Re-initialises the sync parameters with the address from Servers.Dead(), so both
            // calls must return false.
            ClassDSParameters.Init("A", Servers.Dead());
            // Concatenates id, validity, update time and client id for every customer row, so any
            // change to these columns changes the string.
            string snapshot = "select group_concat(数据编号 || 有效 || 更新时间 || 客户端标识) from 客户";
            object before = TestDb.Scalar(snapshot);
            Assert.False(Upload());
            Assert.False(Download());
            Assert.Equal(before, TestDb.Scalar(snapshot));
            // A failed run must not leave a sync state file next to the database.
            Assert.False(File.Exists(Path.Combine(clients["A"], "MELNOZO.db.sync.xml")));
        }
    }
}
