/*
 * Drives FormCustomer end to end against a fresh test database. Helpers insert rows into 客户, 出库单
 * and 出库单详情; then the form is shown, its controls are found by name and set or clicked as a user
 * would, and the grid, status label, message texts and table rows are checked. Showing the form
 * starts a BackgroundWorker that fills the sales statistics, so Idle pumps messages until it is
 * done before a grid is read. Most facts set ClassLocalSetting.USBKeyFound first.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using MELNOZO.Common;
using MELNOZO.Customer;
using MELNOZO.Merchandise;
using MELNOZO.Staff;
using MELNOZO.StaticData;
using Xunit;

namespace MELNOZO.Tests
{
    /// <summary>
    /// 客户资料窗口（FormCustomer）的各项工作，在新数据库上像用户一样操作
    /// </summary>
    public class CustomerTests
    {
        /// <summary>
        /// Inserts one customer with sex 男, 帐期 30 and salesman 我的员工; id serves as both 数据编号 and 内码,
        /// and name fills 客户, which the list shows under 名称.
        /// </summary>
        private static void Customer(string id, string name, string phone, string region = "", int year = 1990, int month = 5, int day = 10, string memo = "", string allowDebt = "否")
        {
            TestDb.Exec("insert into 客户 (用户编号,数据编号,内码,客户,拼音码,手机电话,性别,地区,出生年份,出生月份,出生日期,备注,是否允许欠款,帐期,业务员) values (?,?,?,?,'',?,'男',?,?,?,?,?,?,30,'我的员工')",
                ClassLocalSetting.UserID, id, id, name, phone, region, year, month, day, memo, allowDebt);
        }

        // 销售出库单及一行明细（商品 m1 可乐 × 2）
        private static void Bill(string id, DateTime time, string customer, decimal total, decimal paid, string shop = "我的店铺", string staff = "我的员工", string product = "m1")
        {
            // 单据编号 is XS plus the id, so bill b1 is found as XSb1 by the bill-number filter.
            TestDb.Exec("insert into 出库单 (用户编号,数据编号,单据内码,单据编号,单据时间,店铺,出库分类,客户,商品总价,初次付款金额,经手人) values (?,?,?,?,?,?,'销售出库',?,?,?,?)",
                ClassLocalSetting.UserID, id, id, "XS" + id, time, shop, customer, total, paid, staff);
            // The quantity 2 is what the sale history later shows as 数量：2.
            TestDb.Exec("insert into 出库单详情 (用户编号,数据编号,单据内码,单据编号,商品,数量) values (?,?,?,?,?,2)", ClassLocalSetting.UserID, id, id, "XS" + id, product);
        }

        /// <summary>
        /// Shows the form and waits for the statistics worker, so the grid holds final figures when
        /// Open returns.
        /// </summary>
        private static FormCustomer Open(FormCustomer f)
        {
            f.Show();
            Idle(f);
            return f;
        }

        // 等统计线程做完（有时限）
        private static void Idle(Form f)
        {
            BackgroundWorker worker = Ui.Get<BackgroundWorker>(f, "backgroundWorker");
            // The 20-second cap keeps a stuck worker from hanging the test; DoEvents is needed
            // because the worker's completion is delivered through the UI thread's message loop.
            DateTime end = DateTime.Now.AddSeconds(20);
            do
            {
                Application.DoEvents();
                Thread.Sleep(10);
            } while (worker.IsBusy && DateTime.Now < end);
            // One more pump after the loop handles anything posted just as the worker finished.
            Application.DoEvents();
        }

        private static DataGridView List(Form f) => Ui.Get<DataGridView>(f, "dataGridViewCustomerShowList");
        private static void Set(Form f, string box, string text) => Ui.Get<Control>(f, box).Text = text;
        private static void Tab(Form f, string page) => Ui.Get<TabControl>(f, "tabControlMain").SelectedTab = Ui.Get<TabPage>(f, page);

        /// <summary>
        /// Returns the first row whose 名称 cell equals name, or null when none matches, which Add
        /// uses with NotNull to prove a row exists.
        /// </summary>
        private static DataGridViewRow Row(Form f, string name)
        {
            foreach (DataGridViewRow row in List(f).Rows)
            {
                if (Convert.ToString(row.Cells["名称"].Value) == name)
                {
                    return row;
                }
            }
            return null;
        }

        // 用户在列表中点选一位客户
        private static void Pick(Form f, string name) => List(f).CurrentCell = Row(f, name).Cells["名称"];

        /// <summary>
        /// Joins the 名称 of every row in grid order, each followed by a semicolon, so expected
        /// strings such as 散客;张三;李四; also fix the order.
        /// </summary>
        private static string Names(Form f)
        {
            string names = "";
            foreach (DataGridViewRow row in List(f).Rows)
            {
                names += row.Cells["名称"].Value + ";";
            }
            return names;
        }

        /// <summary>
        /// Waits on the worker after the click as Open does, so the list is read only once it is
        /// idle.
        /// </summary>
        private static void Search(Form f)
        {
            Ui.Click(f, "buttonSearch");
            Idle(f);
        }

        [Fact]
        public void Open_ListsCustomersWithSaleStatistics()
        {
            TestDb.Fresh();
            ClassLocalSetting.USBKeyFound = true;
            Customer("c1", "张三", "13900000001");
            Customer("c2", "李四", "13900000002", allowDebt: "是");
            // 张三 has two bills: 200 with 50 paid and 100 fully paid. That gives count 2, total
            // 300, average 150 and debt 150, and the debt sits on a January 2024 bill, so all 150
            // is overdue.
            Bill("b1", new DateTime(2024, 1, 2, 10, 0, 0), "c1", 200, 50);
            Bill("b2", new DateTime(2024, 3, 1, 10, 0, 0), "c1", 100, 100);
            // 李四's bill is dated now with nothing paid, so 100 is owed.
            Bill("b3", DateTime.Now, "c2", 100, 0);
            using (Ui ui = new Ui())
            {
                FormCustomer f = Open(new FormCustomer());
                DataGridViewRow row = Row(f, "张三");
                // 消费次数 holds a string while the money columns hold decimals, so the expected
                // values differ in type.
                Assert.Equal("2", row.Cells["消费次数"].Value);
                Assert.Equal(new DateTime(2024, 1, 2, 10, 0, 0), row.Cells["初次消费日期"].Value);
                Assert.Equal(300m, row.Cells["消费总额"].Value);
                Assert.Equal(150m, row.Cells["单均消费额"].Value);
                Assert.Equal(150m, row.Cells["欠款总额"].Value);
                Assert.Equal(150m, row.Cells["过期欠款"].Value);
                // 允许欠款 30 天，今天的欠款未过期
                Assert.Equal(100m, Row(f, "李四").Cells["欠款总额"].Value);
                Assert.Equal(0m, Row(f, "李四").Cells["过期欠款"].Value);
                // Three customers, counting the built-in 散客; sales are 200 + 100 + 100 = 400.
                Assert.Equal("共计 3 位客户 | 消费金额合计 400.00元", Ui.Get<ToolStripStatusLabel>(f, "toolStripStatusLabelSummary").Text);
                Assert.Empty(ui.Messages);
            }
        }

        [Fact]
        public void Open_WithoutLicenceShowsTheMessageAndCloses()
        {
            TestDb.Fresh();
            using (Ui ui = new Ui())
            {
                FormCustomer f = Open(new FormCustomer());
                // USBKeyFound is not set in this fact, and opening shows this network-failure text
                // and leaves the form hidden.
                Assert.Equal("网络连接失败，请检查网络设置，连通网络后重新打开本功能。", ui.LastMessage);
                Assert.False(f.Visible);
            }
        }

        [Fact]
        public void Add_WritesTheCustomer_RefusesDuplicateOrEmptyPhone()
        {
            TestDb.Fresh();
            ClassLocalSetting.USBKeyFound = true;
            using (Ui ui = new Ui())
            {
                FormCustomer f = Open(new FormCustomer());
                // Add, then fill every field. The stored row must carry pinyin LS derived from 李四,
                // the chosen date pieces, 是 for allowing debt, 帐期 30 although the form never set
                // it, and the staff inner ID.
                Ui.Click(f, "buttonAdd");
                Set(f, "textBoxName", "李四");
                Set(f, "textBoxPhone", "13900000002");
                Ui.Get<ComboBox>(f, "comboBoxSex").SelectedItem = "女";
                Ui.Get<ComboBox>(f, "comboBoxYear").SelectedItem = "1985";
                Ui.Get<ComboBox>(f, "comboBoxMonth").SelectedItem = "2";
                Ui.Get<ComboBox>(f, "comboBoxDay").SelectedItem = "28";
                Set(f, "textBoxRegion", "杭州");
                Set(f, "textBoxMemo", "老客户");
                Ui.Get<CheckBox>(f, "checkBoxAllowArrearage").Checked = true;
                Ui.Get<UserControlStaff>(f, "userControlStaff1").StaffInnerID = "我的员工";
                Ui.Click(f, "buttonSave");
                Idle(f);
                Assert.Equal("客户信息保存成功。", ui.LastMessage);
                // Columns are joined with | in SQL so one scalar compares the whole record; only
                // the row with 有效='是' is read.
                Assert.Equal("LS|13900000002|女|1985-2-28|杭州|老客户|是|30|我的员工", TestDb.Scalar(
                    "select 拼音码||'|'||手机电话||'|'||性别||'|'||出生年份||'-'||出生月份||'-'||出生日期||'|'||地区||'|'||备注||'|'||是否允许欠款||'|'||帐期||'|'||业务员 from 客户 where 客户='李四' and 有效='是'"));
                Assert.NotNull(Row(f, "李四"));

                // A second add reusing 李四's phone is refused; clearing the phone then gives its
                // own refusal, and neither attempt writes a 王五 row.
                Ui.Click(f, "buttonAdd");
                Set(f, "textBoxName", "王五");
                Set(f, "textBoxPhone", "13900000002");
                Ui.Click(f, "buttonSave");
                Assert.Equal("您输入的客户手机已经存在。", ui.LastMessage);
                Set(f, "textBoxPhone", "");
                Ui.Click(f, "buttonSave");
                Assert.Equal("客户手机不能为空，请输入客户手机。", ui.LastMessage);
                Assert.Equal(0L, TestDb.Scalar("select count(*) from 客户 where 客户='王五'"));
            }
        }

        [Fact]
        public void View_ShowsTheCustomerAndItsSaleHistory()
        {
            TestDb.Fresh();
            ClassLocalSetting.USBKeyFound = true;
            TestDb.Exec("insert into 商品 (用户编号,数据编号,内码,商品) values (?,'m1','m1','可乐')", ClassLocalSetting.UserID);
            Customer("c1", "张三", "13900000001", "杭州", month: 1, day: 31);
            Customer("c2", "李四", "13900000002", month: 2);
            Bill("b1", new DateTime(2024, 1, 2, 10, 0, 0), "c1", 200, 200);
            using (Ui ui = new Ui())
            {
                FormCustomer f = Open(new FormCustomer());
                // 先看二月生日的客户（日期列表去掉 30、31），再看 1 月 31 日生日的客户
                Pick(f, "李四");
                // The order matters: viewing the February customer first shortens the day list,
                // and the later January 31 view must still select 31.
                Ui.Click(f, "buttonViewCustomer");
                // The test returns to tabPageList before picking the next customer.
                Tab(f, "tabPageList");
                Pick(f, "张三");
                Ui.Click(f, "buttonViewCustomer");
                Assert.Equal("张三|13900000001|杭州|1990|1|31", string.Join("|", Ui.Get<TextBox>(f, "textBoxName").Text, Ui.Get<TextBox>(f, "textBoxPhone").Text,
                    Ui.Get<TextBox>(f, "textBoxRegion").Text, Ui.Get<ComboBox>(f, "comboBoxYear").Text, Ui.Get<ComboBox>(f, "comboBoxMonth").Text, Ui.Get<ComboBox>(f, "comboBoxDay").Text));
                DataGridView history = Ui.Get<DataGridView>(f, "dataGridViewSaleHistory");
                Assert.Equal(1, history.Rows.Count);
                Assert.Equal(200m, history["消费金额", 0].Value);
                // 消费项目 is filled in after the row appears, so the test pumps for up to 10 seconds
                // until the text starts with 商品.
                DateTime end = DateTime.Now.AddSeconds(10);
                while (!Convert.ToString(history["消费项目", 0].Value).StartsWith("商品") && DateTime.Now < end)
                {
                    Application.DoEvents();
                }
                // Each item reads 商品：name 数量：quantity followed by a space.
                Assert.Equal("商品：可乐 数量：2 ", history["消费项目", 0].Value);
            }
        }

        [Fact]
        public void ModifyAndDelete_ButNeverTheWalkInCustomer()
        {
            TestDb.Fresh();
            ClassLocalSetting.USBKeyFound = true;
            Customer("c1", "张三", "13900000001");
            using (Ui ui = new Ui())
            {
                FormCustomer f = Open(new FormCustomer());
                Pick(f, "张三");
                // The change of name must also recompute the pinyin code, giving ZSF for 张三丰.
                Ui.Click(f, "buttonModify");
                Set(f, "textBoxName", "张三丰");
                Set(f, "textBoxRegion", "北京");
                Ui.Click(f, "buttonSave");
                Idle(f);
                Assert.Equal("客户信息保存成功。", ui.LastMessage);
                Assert.Equal("张三丰|北京|ZSF", TestDb.Scalar("select 客户||'|'||地区||'|'||拼音码 from 客户 where 内码='c1'"));

                Pick(f, "张三丰");
                // Delete shows the confirmation and then sets 有效 to 否 rather than removing the
                // row; afterwards only 散客 is listed.
                Ui.Click(f, "buttonDelete");
                Assert.Equal("您确定要删除客户“[13900000001]张三丰”的信息吗？", ui.LastMessage);
                Assert.Equal("否", TestDb.Scalar("select 有效 from 客户 where 内码='c1'"));
                Assert.Equal("散客;", Names(f));

                // 散客 can be neither modified nor deleted, and its row stays valid.
                Pick(f, "散客");
                Ui.Click(f, "buttonModify");
                Assert.Equal("不能修改“散客”。", ui.LastMessage);
                Ui.Click(f, "buttonDelete");
                Assert.Equal("不能删除“散客”。", ui.LastMessage);
                Assert.Equal("是", TestDb.Scalar("select 有效 from 客户 where 内码='散客'"));
            }
        }

        [Fact]
        public void Search_ByKeywordAndByFilter_ThenShowAll()
        {
            TestDb.Fresh();
            ClassLocalSetting.USBKeyFound = true;
            Customer("c1", "张三", "13900000001", "杭州", memo: "VIP会员");
            Customer("c2", "李四", "13900000002", "上海");
            Bill("b1", DateTime.Now, "c1", 200, 200);
            using (Ui ui = new Ui())
            {
                // 打开后统计线程还在运行时就查找
                FormCustomer f = new FormCustomer();
                // Shown without Open, so the first search may run while the statistics worker is
                // still busy.
                f.Show();
                // 关键字在备注中：语句中的五个 @keyword 是同一个参数
                Tab(f, "tabPageSearch");
                Set(f, "textBoxKeyword", "VIP");
                Search(f);
                // The keyword search result is shown on tabPageList, which is selected again.
                Assert.Equal("张三;", Names(f));
                Assert.Equal("tabPageList", Ui.Get<TabControl>(f, "tabControlMain").SelectedTab.Name);

                Tab(f, "tabPageSearch");
                // radioButtonFind2 switches to the condition search; only the checked region
                // condition applies.
                Ui.Get<RadioButton>(f, "radioButtonFind2").Checked = true;
                Ui.Get<CheckBox>(f, "checkBoxRegion_Search").Checked = true;
                Set(f, "textBoxRegion_Search", "上海");
                Search(f);
                Assert.Equal("李四;", Names(f));

                Tab(f, "tabPageSearch");
                // A region with no customers gives 没有符合条件的客户。; the list contents are not checked
                // for this case.
                Set(f, "textBoxRegion_Search", "广州");
                Search(f);
                Assert.Equal("没有符合条件的客户。", ui.LastMessage);

                // 全部：重新列出全部客户并重新统计
                Tab(f, "tabPageList");
                // After 全部 the list is back in the order 散客, 张三, 李四, and 张三's total is counted
                // again as 200.
                Ui.Click(f, "buttonShowAll");
                Idle(f);
                Assert.Equal("散客;张三;李四;", Names(f));
                Assert.Equal(200m, Row(f, "张三").Cells["消费总额"].Value);
            }
        }

        [Fact]
        public void FilterSearch_EachConditionNarrowsTheList()
        {
            TestDb.Fresh();
            ClassLocalSetting.USBKeyFound = true;
            TestDb.Exec("insert into 商品 (用户编号,数据编号,内码,商品) values (?,'m1','m1','可乐'),(?,'m2','m2','雪碧')", ClassLocalSetting.UserID, ClassLocalSetting.UserID);
            TestDb.Exec("insert into 店铺 (用户编号,数据编号,内码,店铺) values (?,'s2','s2','二店')", ClassLocalSetting.UserID);
            TestDb.Exec("insert into 员工 (用户编号,数据编号,内码,姓名) values (?,'e2','e2','小王')", ClassLocalSetting.UserID);
            // 张三 is 30, born in May, with a bill today at 我的店铺 by 我的员工 for m1 worth 200. 李四 is 60,
            // born in December, with a bill from two years ago at 二店 by 小王 for m2 worth 50. Each
            // condition below is built so that 张三 matches and 李四 does not.
            Customer("c1", "张三", "13900000001", year: DateTime.Now.Year - 30, month: 5);
            Customer("c2", "李四", "13900000002", year: DateTime.Now.Year - 60, month: 12);
            Bill("b1", DateTime.Now, "c1", 200, 200);
            Bill("b2", DateTime.Now.AddYears(-2), "c2", 50, 50, "s2", "e2", "m2");
            // Examples: the sale-date box with its default dates must drop the two-year-old bill;
            // ages 20 to 40 keep 30 and drop 60; birth month up to 7 keeps May and drops December;
            // money ranges 100–300 and 100–1000 keep 200 and drop 50.
            Action<FormCustomer>[] conditions =
            {
                f => Ui.Get<CheckBox>(f, "checkBoxSaleDate").Checked = true,
                f => { Ui.Get<CheckBox>(f, "checkBoxMerchandise").Checked = true; Ui.Get<UserControlMerchandise>(f, "userControlMerchandise_Search").MerchandiseInnerID = "m1"; },
                f => { Ui.Get<CheckBox>(f, "checkBoxWarehouse").Checked = true; Ui.Get<ComboBox>(f, "comboBoxWarehouse_Search").SelectedValue = "我的店铺"; },
                f => { Ui.Get<CheckBox>(f, "checkBoxStaff").Checked = true; Ui.Get<UserControlStaff>(f, "userControlStaff").StaffInnerID = "我的员工"; },
                f => { Ui.Get<CheckBox>(f, "checkBoxBillID").Checked = true; Set(f, "textBoxBillID_Search", "XSb1"); },
                f => { Ui.Get<CheckBox>(f, "checkBoxBillMoney").Checked = true; Set(f, "textBoxBillMoneyFrom_Search", "100"); Set(f, "textBoxBillMoneyTo_Search", "300"); },
                f => { Ui.Get<CheckBox>(f, "checkBoxTotalMoney").Checked = true; Set(f, "textBoxTotalMoneyFrom_Search", "100"); Set(f, "textBoxTotalMoneyTo_Search", "1000"); },
                f => { Ui.Get<CheckBox>(f, "checkBoxAge_Search").Checked = true; Ui.Get<NumericUpDown>(f, "numericUpDownAgeFrom").Value = 20; Ui.Get<NumericUpDown>(f, "numericUpDownAgeTo").Value = 40; },
                f => { Ui.Get<CheckBox>(f, "checkBoxBirthDay_Search").Checked = true; Ui.Get<ComboBox>(f, "comboBoxBirthMonthTo_Search").SelectedItem = "7"; },
            };
            using (Ui ui = new Ui())
            {
                // Each condition gets a new form, so checkboxes set by an earlier condition cannot
                // carry over; the form is disposed after its check.
                foreach (Action<FormCustomer> condition in conditions)
                {
                    FormCustomer f = Open(new FormCustomer());
                    Tab(f, "tabPageSearch");
                    Ui.Get<RadioButton>(f, "radioButtonFind2").Checked = true;
                    condition(f);
                    Search(f);
                    Assert.Equal("张三;", Names(f));
                    f.Dispose();
                }
                // No condition may produce any message.
                Assert.Empty(ui.Messages);
            }
        }

        [Fact]
        public void SelectMode_ReturnsTheCurrentCustomerThroughTag()
        {
            TestDb.Fresh();
            Customer("c1", "张三", "13900000001");
            using (Ui ui = new Ui())
            {
                // Select mode is opened with 选择. After 全部, picking a row and clicking buttonQuit
                // must put a ClassCustomer for that row in Tag and hide the form.
                FormCustomer f = Open(new FormCustomer("选择"));
                Ui.Click(f, "buttonShowAll");
                Idle(f);
                Pick(f, "张三");
                Ui.Click(f, "buttonQuit");
                ClassCustomer customer = (ClassCustomer)f.Tag;
                Assert.Equal("c1|张三", customer.ID + "|" + customer.Name);
                Assert.False(f.Visible);
                Assert.Empty(ui.Messages);
            }
        }

        [Fact]
        public void Close_WithUnsavedChangesAsksFirst()
        {
            TestDb.Fresh();
            ClassLocalSetting.USBKeyFound = true;
            using (Ui ui = new Ui())
            {
                FormCustomer f = Open(new FormCustomer());
                Ui.Click(f, "buttonAdd");
                Set(f, "textBoxName", "赵六");
                Set(f, "textBoxPhone", "13900000006");
                // Cancel on the save prompt keeps the form open; No then closes it without saving,
                // so 赵六 never reaches the table.
                ui.Answer = DialogResult.Cancel;
                f.Close();
                // DoEvents lets the close finish before Visible is checked.
                Application.DoEvents();
                Assert.Equal("是否保存对客户“赵六”的修改？", ui.LastMessage);
                Assert.True(f.Visible);
                ui.Answer = DialogResult.No;
                f.Close();
                Application.DoEvents();
                Assert.False(f.Visible);
                Assert.Equal(0L, TestDb.Scalar("select count(*) from 客户 where 客户='赵六'"));
            }
        }
    }
}
