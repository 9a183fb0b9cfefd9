/*
 * Unit checks for the shared static helpers. They cover right-code authentication, reading and
 * writing keys in an XML settings file, sharing a grid's width among its columns, bill serial
 * increment, field validation messages, Chinese initials, URL host replacement and data ID
 * uniqueness. Each fact calls the helpers directly and asserts the return value or the text filled
 * into error through ref.
 */
using System.IO;
using System.Windows.Forms;
using MELNOZO.Common;
using MELNOZO.Message;
using MELNOZO.StaticData;
using Xunit;

namespace MELNOZO.Tests
{
    /// <summary>
    /// 公共规则：权限、设置文件、表格列宽、ClassCommon 的校验与编号
    /// </summary>
    public class CommonTests
    {
        [Fact]
        public void SystemRight_AdministratorHasAll_OthersOnlyTheirCodes()
        {
            // 管理员 is accepted outright; a code list is accepted only when it covers
            // SYSTEM_CUSTOMER_ADD, which the single code 005001 does not.
            Assert.True(ClassSystemRight.Authentication("管理员", ClassSystemRight.SYSTEM_CUSTOMER_ADD));
            Assert.True(ClassSystemRight.Authentication("005001,005002", ClassSystemRight.SYSTEM_CUSTOMER_ADD));
            Assert.False(ClassSystemRight.Authentication("005001", ClassSystemRight.SYSTEM_CUSTOMER_ADD));
        }

        [Fact]
        public void XmlSetting_ReadMissingAndWrittenKeys()
        {
            // A temp file gives each run its own settings file; here the add elements sit directly
            // under the root, without appSettings.
            string file = Path.GetTempFileName();
            File.WriteAllText(file, "<configuration><add key=\"用户编号\" value=\"10001\" /></configuration>");
            string value = "";
            string error = "";
            Assert.True(ClassXML.Read(file, "用户编号", ref value, ref error));
            Assert.Equal("10001", value);
            // A missing key returns false and leaves the fixed text 该关键字不存在。 in error.
            Assert.False(ClassXML.Read(file, "没有", ref value, ref error));
            Assert.Equal("该关键字不存在。", error);

            error = "";
            // AddNode creates the key, Write then overwrites its value; the bool overloads of
            // Write and Read must round-trip the flag as true.
            Assert.True(ClassXML.AddNode(file, "新键", "一", ref error));
            Assert.True(ClassXML.Write(file, "新键", "二", ref error));
            Assert.True(ClassXML.Write(file, "开关", true, ref error));
            bool flag = false;
            Assert.True(ClassXML.Read(file, "新键", ref value, ref error));
            Assert.Equal("二", value);
            Assert.True(ClassXML.Read(file, "开关", ref flag, ref error));
            Assert.True(flag);
        }

        [Fact]
        public void XmlSetting_SkipsCommentsMatchesWholeKeys_AWriteThatCannotSaveFails()
        {
            string file = Path.GetTempFileName();
            // The comment node comes before the first add, and 服务器地址2 comes before 服务器地址 inside
            // appSettings, so a reader that stopped at the comment or matched keys by prefix would
            // fail the checks below.
            string xml = "<configuration><!-- 帐户 --><add key=\"用户编号\" value=\"10001\" />"
                + "<appSettings><add key=\"服务器地址2\" value=\"备用\" /><add key=\"服务器地址\" value=\"主\" /></appSettings></configuration>";
            File.WriteAllText(file, xml);
            string value = "";
            string error = "";
            Assert.True(ClassXML.Read(file, "用户编号", ref value, ref error), error);
            // The overload with the leading bool must find the same key as the plain Read.
            Assert.True(ClassXML.Read(file, true, "用户编号", ref value, ref error), error);
            Assert.Equal("10001", value);
            // Expects 主 from the whole-key match, not 备用 from the earlier 服务器地址2 entry.
            Assert.True(ClassXML.GetAppConfigSetting(file, "服务器地址", ref value, ref error), error);
            Assert.Equal("主", value);

            foreach (bool isLoad in new[] { false, true })
            {
                // Both Write overloads are tried, each starting from the same rewritten file.
                File.WriteAllText(file, xml);
                using (new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.Read))//别的程序正读着设置文件，不让写
                {
                    // With the file held open under FileShare.Read the save cannot complete, and
                    // Write must report it by returning false.
                    Assert.False(isLoad ? ClassXML.Write(file, true, "用户编号", "10002", ref error) : ClassXML.Write(file, "用户编号", "10002", ref error));
                }
            }
        }

        [Fact]
        public void ResizeDataGridView_SharesTheGridWidthAmongColumns()
        {
            DataGridView grid = new DataGridView();
            // 416 wide with no row headers; the assertions expect the two columns to share 416 -
            // 18 = 398, split as 201 and 197.
            grid.Width = 416;
            grid.RowHeadersVisible = false;
            grid.Columns.Add("a", "a");
            grid.Columns.Add("b", "b");
            grid.Columns[0].Width = 100;
            grid.Columns[1].Width = 100;
            ClassInterface.ResizeDataGridView(ref grid);
            Assert.Equal(416 - 18, grid.Columns[0].Width + grid.Columns[1].Width);
            Assert.Equal(201, grid.Columns[0].Width);
        }

        [Fact]
        public void Common_BillSerialKeepsItsWidth()
        {
            // The increment keeps the zero-padded width: 001 becomes 002 and 099 becomes 100.
            Assert.Equal("002", ClassCommon.GetNewMaxID("001"));
            Assert.Equal("100", ClassCommon.GetNewMaxID("099"));
        }

        [Fact]
        public void Common_ValidStringNamesTheField()
        {
            string error = "";
            Assert.True(ClassCommon.ValidString("张三", 0, 50, "客户名称", ref error));
            // A minimum length of 1 rejects the empty string, and the message must name the field.
            Assert.False(ClassCommon.ValidString("", 1, 50, "客户手机", ref error));
            Assert.Contains("客户手机", error);
            // 201 characters against a limit of 200: the error must name both the field and the
            // limit.
            Assert.False(ClassCommon.ValidString(new string('x', 201), 0, 200, "备注", ref error));
            Assert.Contains("备注", error);
            Assert.Contains("200", error);
        }

        [Fact]
        public void Common_NumbersPinyinAndUrls()
        {
            Assert.True(ClassCommon.IsValidNumber("12.5"));
            Assert.False(ClassCommon.IsValidNumber(""));
            Assert.False(ClassCommon.IsValidNumber("abc"));
            // One capital letter per Chinese character, with digits kept as they are: 我的店铺1 gives
            // WDDP1.
            Assert.Equal("ZS", ClassCommon.ChineseCap("张三"));
            Assert.Equal("WDDP1", ClassCommon.ChineseCap("我的店铺1"));

            string url = "http://203.0.113.10/WebServiceKF.asmx";
            // Only the host part is swapped, and scheme and path are kept; ClassData.SetUrl with
            // an empty host must leave the URL unchanged.
            ClassCommon.SetUrl(ref url, "127.0.0.1:8092");
            Assert.Equal("http://127.0.0.1:8092/WebServiceKF.asmx", url);
            ClassData.SetUrl(ref url, "");
            Assert.Equal("http://127.0.0.1:8092/WebServiceKF.asmx", url);
        }

        [Fact]
        public void Common_NewDataIDIsUniqueInALoop()
        {
            System.Collections.Generic.HashSet<string> ids = new System.Collections.Generic.HashSet<string>();
            // 1000 IDs generated back to back; HashSet.Add returns false on any repeat, which
            // fails the assertion.
            for (int i = 0; i < 1000; i++)
            {
                Assert.True(ids.Add(ClassCommon.NewDataID()));
            }
        }
    }
}
