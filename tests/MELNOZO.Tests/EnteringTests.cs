/*
 * Drives the stock-in bill window and its payment dialog against a freshly created database,
 * setting controls and clicking buttons the way a user would, then checking the grids, message
 * boxes and table rows that result. Each test first resets the database with TestDb.Fresh, seeds
 * its rows through the small insert helpers, then opens the form inside a Ui scope that records
 * shown messages and can answer or drive dialogs. Most tests must open the form through Open so
 * the key flag is set before Show, and must select a tab or focus the bill number box in the order
 * a user would, because the form reacts to those events.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MELNOZO.Common;
using MELNOZO.Entering;
using MELNOZO.Merchandise;
using MELNOZO.Staff;
using MELNOZO.StaticData;
using MELNOZO.Vendor;
using Xunit;

namespace MELNOZO.Tests
{
    /// <summary>
    /// 入库单窗口（FormEntering）与付款窗口（FormPayable）的各项工作，在新数据库上像用户一样操作
    /// </summary>
    public class EnteringTests
    {
        /// <summary>
        /// Ten in the morning keeps seeded bills well inside today, so adding or subtracting days
        /// or months moves them by whole calendar days.
        /// </summary>
        private static readonly DateTime Today = DateTime.Today.AddHours(10);
        /// <summary>
        /// Today's date as yyyyMMdd; generated bill numbers are expected as a category prefix, this
        /// date and a three-digit serial, such as "JH" + No + "001".
        /// </summary>
        private static readonly string No = DateTime.Now.ToString("yyyyMMdd");

        private static void Product(string id, decimal cost, string costMode)
        {
            // The data ID and inner code are both id, and the display name is "商品" + id, which is
            // the name AddLine types to pick the product.
            TestDb.Exec("insert into 商品 (用户编号,数据编号,内码,商品,成本,成本模式) values (?,?,?,?,?,?)", ClassLocalSetting.UserID, id, id, "商品" + id, cost, costMode);
        }

        // 入库单（我的店铺、我的员工），每个商品一行明细：数量 1，单价为总金额平分
        private static void Bill(string id, DateTime time, decimal total, decimal paid, string vendor = "我的供货商", string staff = "我的员工", params string[] products)
        {
            // Every seeded bill belongs to the current account, is dated as given and is filed as
            // a purchase, so the debt the form shows is total minus first payment minus later
            // payments.
            TestDb.Exec("insert into 入库单 (用户编号,数据编号,单据内码,单据编号,单据时间,店铺,入库分类,供货商,商品总价,初次付款金额,经手人,操作员) values (?,?,?,?,?,'我的店铺','进货入库',?,?,?,?,'我的员工')",
                ClassLocalSetting.UserID, id, id, id, time, vendor, total, paid, staff);
            // With no products the loop never runs, so the division by products.Length is never
            // reached and the bill has no lines.
            foreach (string p in products)
            {
                // Line data ID is the bill ID plus the product ID, and the amount is split evenly:
                // a total of 6 over one product gives a line of 1 × 6.
                TestDb.Exec("insert into 入库单详情 (用户编号,数据编号,单据内码,商品,单价,数量,金额) values (?,?,?,?,?,1,?)", ClassLocalSetting.UserID, id + p, id, p, total / products.Length, total / products.Length);
            }
        }

        private static void Pay(string billID, decimal money)
        {
            // The payment's data ID is "R" + billID, so these tests seed at most one payment per
            // bill.
            TestDb.Exec("insert into 供货商还款单 (用户编号,数据编号,入库单内码,分类,金额) values (?,?,?,'付款',?)", ClassLocalSetting.UserID, "R" + billID, billID, money);
        }

        // 有加密狗时打开窗口
        private static FormEntering Open(FormEntering form)
        {
            // The flag is set before Show so the form's opening code sees the key, and DoEvents
            // lets the shown-form work finish before the test reads the grids.
            ClassLocalSetting.USBKeyFound = true;
            form.Show();
            Application.DoEvents();
            return form;
        }

        private static DataGridView List(Form f) => Ui.Get<DataGridView>(f, "dataGridViewEnterBillBase");
        private static DataGridView Detail(Form f) => Ui.Get<DataGridView>(f, "dataGridViewEnterBillDetail");
        private static TextBox Box(Form f, string name) => Ui.Get<TextBox>(f, name);
        private static void Tab(Form f, string page) => Ui.Get<TabControl>(f, "tabControlMain").SelectedTab = Ui.Get<TabPage>(f, page);

        private static string[] Bills(Form f)
        {
            // Sorted so assertions do not depend on the grid's row order.
            return List(f).Rows.Cast<DataGridViewRow>().Select(r => r.Cells["单据编号"].Value.ToString()).OrderBy(s => s).ToArray();
        }

        private static int Row(DataGridView grid, string column, string value)
        {
            // Convert.ToString turns a null cell into an empty string rather than throwing; First
            // throws if no row holds the value, which fails the test at once.
            return grid.Rows.Cast<DataGridViewRow>().First(r => Convert.ToString(r.Cells[column].Value) == value).Index;
        }

        // 用户点击（或双击）表格中的单元格
        private static void CellEvent(DataGridView grid, string evt, string column, int row)
        {
            // The protected OnCellContentClick or OnCellDoubleClick is called through reflection,
            // picking the overload that takes DataGridViewCellEventArgs, so the grid raises its
            // event exactly as for a real click on that column and row; the current cell is set
            // first because handlers may read it.
            grid.CurrentCell = grid[column, row];
            typeof(DataGridView).GetMethod("On" + evt, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(DataGridViewCellEventArgs) }, null)
                .Invoke(grid, new object[] { new DataGridViewCellEventArgs(grid.Columns[column].Index, row) });
            Application.DoEvents();
        }

        private static void SelectBill(Form f, string billID)
        {
            List(f).CurrentCell = List(f)["单据编号", Row(List(f), "单据编号", billID)];
        }

        // 用户进入单据编号编辑框（空时生成新单号）
        private static string EnterBillID(Form f)
        {
            // Focus moves to the category box first so the bill number box gets focus anew even if
            // it already had it, which makes the form run its entering code.
            f.ActiveControl = Ui.Get<ComboBox>(f, "comboBoxEnterBillCategory");
            f.ActiveControl = Box(f, "textBoxEnterBillID");
            Application.DoEvents();
            return Box(f, "textBoxEnterBillID").Text;
        }

        private static void AddLine(Form f, string id, string price, string amount)
        {
            // The product is chosen by display name, which Product built as "商品" + id.
            Ui.Get<UserControlMerchandise>(f, "userControlMerchandise").MerchandiseName = "商品" + id;
            Box(f, "textBoxPrice").Text = price;
            Box(f, "textBoxAmount").Text = amount;
            Ui.Click(f, "buttonAddDetail");
        }

        // 新建进货入库单：P1 5.00×10、P2 2.50×4，付款 50
        private static void NewBill(Form f)
        {
            // The order matters: the category has to be chosen before the number box is entered,
            // since the generated number carries the category's prefix. The lines total 5 × 10 +
            // 2.5 × 4 = 60, and paying 50 leaves a debt of 10.
            Ui.Click(f, "buttonAdd");
            Ui.Get<ComboBox>(f, "comboBoxEnterBillCategory").SelectedItem = "进货入库";
            EnterBillID(f);
            AddLine(f, "P1", "5.00", "10");
            AddLine(f, "P2", "2.50", "4");
            Box(f, "textBoxPaidMoney").Text = "50";
            Ui.Click(f, "buttonSave");
        }

        [Fact]
        public void Open_ListsTheAccountsBillsInTheRangeWithDebtAndTheSummary()
        {
            TestDb.Fresh();
            // E2 is two months old and E3 belongs to another account, so only E1 should be listed
            // with the default range.
            Bill("E1", Today, 100, 30);
            Bill("E2", Today.AddMonths(-2), 70, 0);
            TestDb.Exec("insert into 入库单 (用户编号,数据编号,单据内码,单据编号,单据时间,店铺,操作员) values ('别的帐户','E3','E3','E3',?,'我的店铺','我的员工')", Today);
            // E1's debt is 100 − 30 first paid − 20 repaid = 50.
            Pay("E1", 20);
            using (Ui ui = new Ui())
            {
                FormEntering f = Open(new FormEntering());
                Assert.Equal(new[] { "E1" }, Bills(f));
                Assert.Equal(50m, List(f)["欠款", 0].Value);
                Assert.Equal("共 1 张单据 | 总金额合计 100.0元", Ui.Get<ToolStripStatusLabel>(f, "toolStripStatusLabelSummary").Text);
            }
        }

        [Fact]
        public void Create_SavesBillAndLinesRaisesStockReaveragesCostAndNumbersTheBillsOfTheDay()
        {
            TestDb.Fresh();
            Product("P1", 3, "固定成本价");
            Product("P2", 1.5m, "平均成本价");
            // E0 gives P2 a line of amount 6; the update below makes that 4 units, so P2 stands at
            // 6 for 4 units.
            Bill("E0", Today, 6, 6, "我的供货商", "我的员工", "P2");
            TestDb.Exec("update 入库单详情 set 数量=4 where 单据内码='E0'");
            using (Ui ui = new Ui())
            {
                FormEntering f = Open(new FormEntering());
                NewBill(f);
                Assert.Equal("入库单保存成功。", ui.LastMessage);
                Assert.Equal("JH" + No + "001", TestDb.Scalar("select 单据编号 from 入库单 where 单据内码<>'E0'"));
                Assert.Equal(2L, TestDb.Scalar("select count(*) from 入库单详情 where 单据编号=?", "JH" + No + "001"));
                Assert.Equal("JH" + No + "001", List(f).CurrentRow.Cells["单据编号"].Value);
                int row = Row(List(f), "单据编号", "JH" + No + "001");
                Assert.Equal(60m, List(f)["总金额", row].Value);
                Assert.Equal(10m, List(f)["欠款", row].Value);
                // P1's balance in the shop is the 10 units just entered.
                Assert.Equal(10m, ClassSystemSelect.GetMerchandiseBalance("P1", "我的店铺"));
                // P2 is average cost: (6 + 4 × 2.50) / (4 + 4) = 16 / 8 = 2.
                Assert.Equal(2m, ClassSystemSelect.GetMerchandiseCostPrice("P2"));
                Ui.Click(f, "buttonAdd");
                // After one bill today, the next new purchase bill gets serial 002.
                Assert.Equal("JH" + No + "002", EnterBillID(f));
            }
        }

        // 数据库拒绝写入时（触发器），保存不报告成功；问题排除后再次保存，单据完整且没有重复的明细
        [Fact]
        public void Save_AFailedWriteIsNotReportedAsSaved_SavingAgainCompletesTheBill()
        {
            TestDb.Fresh();
            Product("P1", 3, "固定成本价");
            Product("P2", 1, "固定成本价");
            using (Ui ui = new Ui())
            {
                FormEntering f = Open(new FormEntering());
                // The first save is refused at the bill header and the second only at P2's line;
                // the third save must then end with exactly one header and two lines, proving the
                // failed attempts left no extra rows behind.
                TestDb.Refusing("before insert on 入库单", () => NewBill(f));
                TestDb.Refusing("before insert on 入库单详情 when new.商品='P2'", () => Ui.Click(f, "buttonSave"));
                Assert.DoesNotContain("入库单保存成功。", ui.Messages);
                Ui.Click(f, "buttonSave");
                Assert.Equal("入库单保存成功。", ui.LastMessage);
                Assert.Equal(1L, TestDb.Scalar("select count(*) from 入库单"));
                Assert.Equal(2L, TestDb.Scalar("select count(*) from 入库单详情"));
            }
        }

        [Fact]
        public void BillNumber_HasTheCategorysPrefixAndTheNextSerialOfThatPrefix()
        {
            TestDb.Fresh();
            // An existing initial-stock bill numbered CSH…001 means the next one of that category
            // must be 002.
            TestDb.Exec("insert into 入库单 (用户编号,数据编号,单据内码,单据编号,单据时间,店铺,操作员) values (?,'C1','C1',?,?,'我的店铺','我的员工')", ClassLocalSetting.UserID, "CSH" + No + "001", Today);
            using (Ui ui = new Ui())
            {
                FormEntering f = Open(new FormEntering());
                Ui.Click(f, "buttonAdd");
                Ui.Get<ComboBox>(f, "comboBoxEnterBillCategory").SelectedItem = "初始化入库";
                Assert.Equal("CSH" + No + "002", EnterBillID(f));
                // The number box is emptied so entering it again generates a number for the new
                // category, whose BY prefix has no bills yet and so starts at 001.
                Box(f, "textBoxEnterBillID").Text = "";
                Ui.Get<ComboBox>(f, "comboBoxEnterBillCategory").SelectedItem = "报盈入库";
                Assert.Equal("BY" + No + "001", EnterBillID(f));
            }
        }

        [Fact]
        public void Create_WithoutStaffOrWithNonNumberPrice_ShowsTheMessageAndSavesNothing()
        {
            TestDb.Fresh();
            Product("P1", 3, "固定成本价");
            using (Ui ui = new Ui())
            {
                FormEntering f = Open(new FormEntering());
                Ui.Click(f, "buttonAdd");
                // A price that is not a number is refused and no line reaches the detail grid.
                AddLine(f, "P1", "五元", "10");
                Assert.Equal("您输入商品的单价不是有效数字，请重新输入。", ui.LastMessage);
                Assert.Equal(0, Detail(f).Rows.Count);
                AddLine(f, "P1", "5", "10");
                // With no staff the save stops at the staff message; staff is then restored and
                // the shop cleared so the next save stops at the shop message, and neither attempt
                // writes any rows.
                Ui.Get<UserControlStaff>(f, "userControlStaff").StaffName = "";
                Box(f, "textBoxPaidMoney").Text = "0";
                Ui.Click(f, "buttonSave");
                Assert.Equal("请输入经手人。", ui.LastMessage);
                Ui.Get<UserControlStaff>(f, "userControlStaff").StaffInnerID = "我的员工";
                Ui.Get<ComboBox>(f, "comboBoxWarehouse").SelectedIndex = -1;
                Ui.Click(f, "buttonSave");
                Assert.Equal("请选择入库的店铺。", ui.LastMessage);
                Assert.Equal(0L, TestDb.Scalar("select count(*) from 入库单"));
                Assert.Equal(0L, TestDb.Scalar("select count(*) from 入库单详情"));
            }
        }

        [Fact]
        public void ViewThenModify_ChangesQuantityAndDateAndDeletesALine()
        {
            TestDb.Fresh();
            Product("P1", 3, "固定成本价");
            Product("P2", 1, "固定成本价");
            using (Ui ui = new Ui())
            {
                FormEntering f = Open(new FormEntering());
                NewBill(f);
                SelectBill(f, "JH" + No + "001");
                Ui.Click(f, "buttonViewBill");
                Assert.Equal(2, Detail(f).Rows.Count);
                Assert.Equal(10m, decimal.Parse(Box(f, "textBoxArrearage").Text));
                Tab(f, "tabPageList");
                Ui.Click(f, "buttonModify");
                // Edit is clicked on P1's line, then the current cell is moved to P2's row before
                // adding; the quantity sum of 12 and total 5.00 × 12 = 60 after deleting P2 show
                // the edit still went to P1.
                CellEvent(Detail(f), "CellContentClick", "修改", Row(Detail(f), "商品内码", "P1"));
                Detail(f).CurrentCell = Detail(f)["数量", Row(Detail(f), "商品内码", "P2")];//修改中选中了别的行
                Box(f, "textBoxAmount").Text = "12";
                Ui.Click(f, "buttonAddDetail");
                // The bill date is moved to yesterday so the save must rewrite the header's date
                // too.
                Ui.Get<DateTimePicker>(f, "dateTimePickerBillDate").Value = Today.AddDays(-1);
                CellEvent(Detail(f), "CellContentClick", "删除", Row(Detail(f), "商品内码", "P2"));
                Assert.Equal("60.00", Box(f, "textBoxTotalMoney").Text);
                Ui.Click(f, "buttonSave");
                Assert.Equal("入库单保存成功。", ui.LastMessage);
                Assert.Equal(1L, TestDb.Scalar("select count(*) from 入库单"));
                Assert.Equal(60m, Convert.ToDecimal(TestDb.Scalar("select 商品总价 from 入库单")));
                Assert.Equal(Today.AddDays(-1).Date, Convert.ToDateTime(TestDb.Scalar("select 单据时间 from 入库单")).Date);
                Assert.Equal(12m, Convert.ToDecimal(TestDb.Scalar("select sum(数量) from 入库单详情 where 有效='是'")));
            }
        }

        [Fact]
        public void Modify_ALineChangedToAnotherAverageCostMerchandise_TheOldOnesCostDropsTheLine()
        {
            TestDb.Fresh();
            Product("P1", 3, "平均成本价");
            Product("P2", 5, "平均成本价");
            Bill("E1", Today, 20, 20, "我的供货商", "我的员工", "P1");
            Bill("E2", Today, 40, 40, "我的供货商", "我的员工", "P1");
            // Each bill now has a 10-unit P1 line: E1 at 2 and E2 at 4, while P1's stored cost of
            // 3 stands for both lines, 20 units.
            TestDb.Exec("update 入库单详情 set 数量=10,单价=金额/10");
            using (Ui ui = new Ui())
            {
                FormEntering f = Open(new FormEntering());
                SelectBill(f, "E2");
                Ui.Click(f, "buttonModify");
                // Row 0 is E2's only line; renaming its product to P2 moves 10 units worth 40 from
                // P1 to P2.
                CellEvent(Detail(f), "CellContentClick", "修改", 0);
                Ui.Get<UserControlMerchandise>(f, "userControlMerchandise").MerchandiseName = "商品P2";
                Ui.Click(f, "buttonAddDetail");
                Ui.Click(f, "buttonSave");
                Assert.Equal("入库单保存成功。", ui.LastMessage);
                // P1：(20 × 3 − 40) / (20 − 10)；P2：只有这一行
                Assert.Equal(2m, Convert.ToDecimal(TestDb.Scalar("select 成本 from 商品 where 内码='P1'")));
                Assert.Equal(4m, Convert.ToDecimal(TestDb.Scalar("select 成本 from 商品 where 内码='P2'")));
            }
        }

        [Fact]
        public void Rights_WithoutVendorRight_TheVendorButtonStaysOffWhileEditing()
        {
            TestDb.Fresh();
            // The logged-in staff gets this rights list, with which the merchandise button must be
            // enabled and the vendor button disabled after Add.
            ClassLocalSetting.LoginnedStaffSystemRight = "004000,002000,003000";
            using (Ui ui = new Ui())
            {
                FormEntering f = Open(new FormEntering());
                Ui.Click(f, "buttonAdd");
                Assert.True(Ui.Get<Button>(f, "buttonManagementMerchandise").Enabled);
                Assert.False(Ui.Get<Button>(f, "buttonManagementVendor").Enabled);
            }
        }

        [Fact]
        public void Delete_InvalidatesBillAndLinesAndRestoresTheAverageCost_RefusedWhileAPaymentRefersToIt()
        {
            TestDb.Fresh();
            Product("P1", 1.8m, "平均成本价");
            // Each bill has one unit of P1, worth 1, 50 and 4, and P1's stored cost of 1.8 stands
            // for those 3 units.
            Bill("E1", Today, 1, 0, "我的供货商", "我的员工", "P1");
            Bill("E2", Today, 50, 0, "我的供货商", "我的员工", "P1");
            Bill("E3", Today, 4, 4, "我的供货商", "我的员工", "P1");
            // This payment refers to E2, so deleting E2 is refused before anything changes.
            Pay("E2", 5);
            using (Ui ui = new Ui())
            {
                FormEntering f = Open(new FormEntering());
                SelectBill(f, "E2");
                Ui.Click(f, "buttonDelete");
                Assert.Equal("该入库单有与之对应的供货商还款单，无法删除。", ui.LastMessage);
                SelectBill(f, "E1");
                Ui.Click(f, "buttonDelete");
                // Deletion marks the bill and its lines as not valid instead of removing rows, and
                // the list drops E1.
                Assert.Equal(new[] { "E2", "E3" }, Bills(f));
                Assert.Equal("否", TestDb.Scalar("select 有效 from 入库单 where 单据内码='E1'"));
                Assert.Equal("否", TestDb.Scalar("select 有效 from 入库单详情 where 单据内码='E1'"));
                // (3 × 1.8 − 1) / 2
                Assert.Equal(2.2m, Convert.ToDecimal(TestDb.Scalar("select 成本 from 商品 where 内码='P1'")));
                Assert.Equal("是", TestDb.Scalar("select 有效 from 入库单 where 单据内码='E2'"));
            }
        }

        // 对话框里的点击放到对话框自己的消息循环中（Mono 的计时器在 Tick 中不再触发，关不掉其中弹出的消息框）
        [Fact]
        public void Pay_ThroughFormPayable_LowersTheDebt()
        {
            TestDb.Fresh();
            Bill("E1", Today, 100, 30);
            using (Ui ui = new Ui())
            {
                FormEntering f = Open(new FormEntering());
                // The fill and click are posted with BeginInvoke so they run inside the dialog's
                // own message loop once it is shown.
                ui.OnDialog = d => d.BeginInvoke((Action)(() => { Box(d, "textBoxMoney").Text = "20"; Ui.Click(d, "buttonPay"); }));
                SelectBill(f, "E1");
                Ui.Click(f, "buttonPayMoney");
                Assert.Contains("付款成功。", ui.Messages);
                // 100 − 30 − 20 leaves a debt of 50.
                Assert.Equal(50m, List(f)["欠款", 0].Value);
            }
        }

        [Fact]
        public void Pay_ZeroEmptyOrMoreThanTheDebt_IsRefused()
        {
            TestDb.Fresh();
            Bill("E1", Today, 100, 30);
            using (Ui ui = new Ui())
            {
                FormEntering f = Open(new FormEntering());
                ui.OnDialog = d => d.BeginInvoke((Action)(() =>
                {
                    // Empty, zero and 70.01 are tried in turn; 70.01 is one cent above E1's debt
                    // of 100 − 30 = 70. The dialog is then closed so the test can continue.
                    foreach (string money in new[] { "", "0", "70.01" })
                    {
                        Box(d, "textBoxMoney").Text = money;
                        Ui.Click(d, "buttonPay");
                    }
                    d.Close();
                }));
                SelectBill(f, "E1");
                Ui.Click(f, "buttonPayMoney");
                Assert.Equal(new[] { "请输入付款金额。", "付款金额必须是大于零的数字，请重新输入。", "付款金额不能超过欠款金额70.00元，请重新输入。" }, ui.Messages);
                // None of the refused amounts writes a payment or changes the debt.
                Assert.Equal(0L, TestDb.Scalar("select count(*) from 供货商还款单"));
                Assert.Equal(70m, List(f)["欠款", 0].Value);
            }
        }

        [Fact]
        public void Search_ByKeywordAndPrecisely()
        {
            TestDb.Fresh();
            Product("P1", 3, "固定成本价");
            Product("P2", 1, "固定成本价");
            TestDb.Exec("insert into 供货商 (用户编号,数据编号,内码,供货商) values (?,'V2','V2','乙供货商')", ClassLocalSetting.UserID);
            TestDb.Exec("insert into 员工 (用户编号,数据编号,内码,姓名) values (?,'S2','S2','张三')", ClassLocalSetting.UserID);
            Bill("E1", Today, 100, 100, "我的供货商", "我的员工", "P1");
            // E2 and E3 use vendor V2 and staff S2 and are 40 days old. E2 owes 80 − 20 = 60, E3
            // owes 30, and E3's line is P2.
            Bill("E2", Today.AddDays(-40), 80, 20, "V2", "S2", "P1");
            Bill("E3", Today.AddDays(-40), 30, 0, "V2", "S2", "P2");
            using (Ui ui = new Ui())
            {
                FormEntering f = Open(new FormEntering());
                Tab(f, "tabPageSearch");
                // The keyword matches part of the vendor name 乙供货商, so both V2 bills are found.
                Box(f, "textBoxKeyword").Text = "乙供";
                Ui.Click(f, "buttonSearch");
                Assert.Equal(new[] { "E2", "E3" }, Bills(f));
                Assert.Equal(60m, List(f)["欠款", Row(List(f), "单据编号", "E2")].Value);

                Tab(f, "tabPageSearch");
                Ui.Get<RadioButton>(f, "radioButtonFind2").Checked = true;
                foreach (string box in new[] { "checkBoxEnterCategory_Search", "checkBoxEnterWarehouse_Search", "checkBoxVendor", "checkBoxStaff", "checkBoxMerchandise", "checkBoxTotalMoney", "checkBoxArrearage" })
                {
                    Ui.Get<CheckBox>(f, box).Checked = true;
                }
                // E2 passes every filter: purchase category, vendor V2, staff S2, product P1,
                // total 80 within 50–100 and debt 60 within 50–70; E3 fails on product, total 30
                // and debt 30.
                Ui.Get<ComboBox>(f, "comboBoxEnterCategory_Search").SelectedItem = "进货入库";
                Ui.Get<UserControlVendor>(f, "userControlVendor_Search").VendorInnerID = "V2";
                Ui.Get<UserControlStaff>(f, "userControlStaff_Search").StaffInnerID = "S2";
                Ui.Get<UserControlMerchandise>(f, "userControlMerchandise_Search").MerchandiseInnerID = "P1";
                Box(f, "textBoxTotalMoneyFrom_Search").Text = "50";
                Box(f, "textBoxTotalMoneyTo_Search").Text = "100";
                Box(f, "textBoxArrearageFrom_Search").Text = "50";
                Box(f, "textBoxArrearageTo_Search").Text = "70";
                Ui.Click(f, "buttonSearch");
                Assert.Equal(new[] { "E2" }, Bills(f));

                Tab(f, "tabPageSearch");
                // The vendor, staff, product and amount filters are cleared, so E3 is found by its
                // number alone.
                foreach (string box in new[] { "checkBoxVendor", "checkBoxStaff", "checkBoxMerchandise", "checkBoxTotalMoney", "checkBoxArrearage" })
                {
                    Ui.Get<CheckBox>(f, box).Checked = false;
                }
                Ui.Get<CheckBox>(f, "checkBoxBillID").Checked = true;
                Box(f, "textBoxBillID_Search").Text = "E3";
                Ui.Click(f, "buttonSearch");
                Assert.Equal(new[] { "E3" }, Bills(f));
            }
        }

        [Fact]
        public void Search_AnEmptyUpperBoundHasNoLimit_ANonNumberBoundIsRefused()
        {
            TestDb.Fresh();
            // Totals are 100, 80 and 30, and debts are 0, 60 and 30.
            Bill("E1", Today, 100, 100);
            Bill("E2", Today, 80, 20);
            Bill("E3", Today, 30, 0);
            using (Ui ui = new Ui())
            {
                FormEntering f = Open(new FormEntering());
                Tab(f, "tabPageSearch");
                Ui.Get<RadioButton>(f, "radioButtonFind2").Checked = true;
                Ui.Get<CheckBox>(f, "checkBoxTotalMoney").Checked = true;
                // With the upper box left empty, a lower bound of 50 keeps totals 100 and 80.
                Box(f, "textBoxTotalMoneyFrom_Search").Text = "50";
                Ui.Click(f, "buttonSearch");
                Assert.Equal(new[] { "E1", "E2" }, Bills(f));

                Tab(f, "tabPageSearch");
                Ui.Get<CheckBox>(f, "checkBoxTotalMoney").Checked = false;
                Ui.Get<CheckBox>(f, "checkBoxArrearage").Checked = true;
                // A debt of at least 40 keeps only E2's 60.
                Box(f, "textBoxArrearageFrom_Search").Text = "40";
                Ui.Click(f, "buttonSearch");
                Assert.Equal(new[] { "E2" }, Bills(f));

                Tab(f, "tabPageSearch");
                Box(f, "textBoxArrearageFrom_Search").Text = "四十";
                // A bound that is not a number is refused and the previous result stays listed.
                Ui.Click(f, "buttonSearch");
                Assert.Equal("您输入的不是有效数字，请重新输入！", ui.LastMessage);
                Assert.Equal(new[] { "E2" }, Bills(f));
            }
        }

        [Fact]
        public void SelectMode_ListsOnlyBillsWithDebtAndReturnsTheDoubleClickedOne()
        {
            TestDb.Fresh();
            Bill("E1", Today, 100, 100);
            Bill("E2", Today, 50, 10);
            using (Ui ui = new Ui())
            {
                // In select mode the fully paid E1 is left out; double-clicking E2 stores a
                // ClassBill with its inner code and number in the form's Tag and disposes the
                // form.
                FormEntering f = Open(new FormEntering(true));
                Assert.Equal(new[] { "E2" }, Bills(f));
                CellEvent(List(f), "CellDoubleClick", "单据编号", 0);
                ClassBill bill = (ClassBill)f.Tag;
                Assert.Equal("E2", bill.BillIncode);
                Assert.Equal("E2", bill.BillID);
                Assert.True(f.IsDisposed);
            }
        }

        [Fact]
        public void PickerButtonsHelpLinksAndClosingWithUnsavedChanges()
        {
            string dir = TestDb.Fresh();
            Product("P1", 3, "固定成本价");
            TestDb.Exec("insert into 供货商 (用户编号,数据编号,内码,供货商) values (?,'V2','V2','乙供货商')", ClassLocalSetting.UserID);
            TestDb.Exec("insert into 员工 (用户编号,数据编号,内码,姓名) values (?,'S2','S2','张三')", ClassLocalSetting.UserID);
            // A second shop W2 is given to 我的员工 with a rights row, so the shop picker below has a
            // row W2 to choose.
            TestDb.Exec("insert into 店铺 (用户编号,数据编号,内码,店铺) values (?,'W2','W2','乙店')", ClassLocalSetting.UserID);
            TestDb.Exec("insert into 员工店铺权限 (用户编号,数据编号,员工,店铺,权限) values (?,'R2','我的员工','W2','100101,100102')", ClassLocalSetting.UserID);
            Program.Start(Path.Combine(dir, "MELNOZO.xml"));
            using (Ui ui = new Ui())
            {
                FormEntering f = Open(new FormEntering());
                List<string> shown = new List<string>();
                ui.OnDialog = d => { shown.Add(d.Text); d.Close(); };
                Tab(f, "tabPageSearch");
                foreach (string link in new[] { "linkLabelFuzzySearchHelp", "linkLabel1" })
                {
                    LinkLabel l = Ui.Get<LinkLabel>(f, link);
                    // OnLinkClicked is protected, so it is invoked through reflection with the
                    // label's first link; each help dialog is recorded by title and closed at
                    // once.
                    typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(l, new object[] { new LinkLabelLinkClickedEventArgs(l.Links[0]) });
                }
                Assert.Equal(new[] { "何时使用模糊查找？", "何时使用精确查找？" }, shown);

                Tab(f, "tabPageList");
                Ui.Click(f, "buttonAdd");
                string pick = "";
                ui.OnDialog = d =>
                {
                    // Each picker dialog gets its row chosen by the value in its first cell, and
                    // the first visible cell is made current, because DataGridView refuses a
                    // hidden current cell; pick is read when the dialog opens, so setting it
                    // before each click chooses that picker's row.
                    DataGridView g = d.Controls.OfType<DataGridView>().First();
                    DataGridViewRow r = g.Rows.Cast<DataGridViewRow>().First(x => x.Cells[0].Value.ToString() == pick);
                    g.CurrentCell = r.Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                    Ui.Click(d, "buttonSelect");
                };
                pick = "V2";
                Ui.Click(f, "buttonManagementVendor");
                pick = "S2";
                Ui.Click(f, "buttonManagementStaff");
                pick = "P1";
                Ui.Click(f, "buttonManagementMerchandise");
                pick = "W2";
                Ui.Click(f, "buttonManagementWarehouse");
                Assert.Equal("V2", Ui.Get<UserControlVendor>(f, "userControlVendor").VendorInnerID);
                Assert.Equal("S2", Ui.Get<UserControlStaff>(f, "userControlStaff").StaffInnerID);
                Assert.Equal("P1", Ui.Get<UserControlMerchandise>(f, "userControlMerchandise").MerchandiseInnerID);
                Assert.Equal("W2", Ui.Get<ComboBox>(f, "comboBoxWarehouse").SelectedValue);

                // Typing a bill number leaves unsaved changes, so closing asks whether to save;
                // Cancel keeps the form open and No closes and disposes it.
                Box(f, "textBoxEnterBillID").Text = "JH1";
                ui.Answer = DialogResult.Cancel;
                f.Close();
                Assert.Equal("是否保存对单据“JH1”的修改？", ui.LastMessage);
                Assert.False(f.IsDisposed);
                ui.Answer = DialogResult.No;
                f.Close();
                Assert.True(f.IsDisposed);
            }
        }
    }
}
