/*
 * Drives FormDelivering against a fresh test database. Helpers insert goods with stock, customers,
 * bills with detail lines and repayments; each fact then opens the form, works its controls by
 * name, and checks the list and detail grids, text boxes, message texts and rows in 出库单, 出库单详情 and
 * 客户还款单. Grid cell clicks are raised by reflection through CellEvent. Facts whose buttons open
 * another window assign ui.OnDialog a handler that works that window d.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MELNOZO.Common;
using MELNOZO.Customer;
using MELNOZO.Delivering;
using MELNOZO.Merchandise;
using MELNOZO.Staff;
using MELNOZO.StaticData;
using Xunit;

namespace MELNOZO.Tests
{
    /// <summary>
    /// 出库单窗口（FormDelivering）的各项工作，在新数据库上像用户一样操作
    /// </summary>
    public class DeliveringTests
    {
        /// <summary>
        /// 10:00 today: bills dated Today fall in the current month, and Today.AddHours(-2) is
        /// still the same date.
        /// </summary>
        private static readonly DateTime Today = DateTime.Today.AddHours(10);

        // 商品及其在“我的店铺”的入库数量（库存）
        private static void Stock(string id, decimal cost, decimal amount)
        {
            // Each good gets the picture name id.png, used by the picture-link fact; its stock
            // comes from a single 入库单 in 我的店铺 with the given amount.
            TestDb.Exec("insert into 商品 (用户编号,数据编号,内码,商品,成本,图片) values (?,?,?,?,?,?)", ClassLocalSetting.UserID, id, id, "商品" + id, cost, id + ".png");
            TestDb.Exec("insert into 入库单 (用户编号,数据编号,单据内码,单据时间,店铺) values (?,?,?,?,'我的店铺')", ClassLocalSetting.UserID, "E" + id, "E" + id, Today);
            TestDb.Exec("insert into 入库单详情 (用户编号,数据编号,单据内码,商品,数量) values (?,?,?,?,?)", ClassLocalSetting.UserID, "E" + id, "E" + id, id, amount);
        }

        private static void Customer(string id, string name, string allowDebt)
        {
            TestDb.Exec("insert into 客户 (用户编号,数据编号,内码,客户,是否允许欠款,帐期) values (?,?,?,?,?,30)", ClassLocalSetting.UserID, id, id, name, allowDebt);
        }

        // 出库单，每个商品一行明细（数量 1，单价为总金额平分）
        private static void Bill(string id, DateTime time, string customer, decimal total, decimal paid, params string[] products)
        {
            // 单据编号 equals the id, so Bills returns values such as D1 directly; store, category and
            // both staff columns are fixed.
            TestDb.Exec("insert into 出库单 (用户编号,数据编号,单据内码,单据编号,单据时间,店铺,出库分类,客户,商品总价,初次付款金额,经手人,操作员) values (?,?,?,?,?,'我的店铺','销售出库',?,?,?,'我的员工','我的员工')",
                ClassLocalSetting.UserID, id, id, id, time, customer, total, paid);
            foreach (string p in products)
            {
                // Each line has quantity 1 and price total / count, for example 30 over P1 and P2
                // gives 15 each; with no products no detail row is written.
                decimal price = total / products.Length;
                TestDb.Exec("insert into 出库单详情 (用户编号,数据编号,单据内码,商品,单价,数量,金额) values (?,?,?,?,?,1,?)", ClassLocalSetting.UserID, id + p, id, p, price, price);
            }
        }

        private static void Repay(string billID, decimal money)
        {
            // The repayment row is keyed R plus the bill id, so these facts record at most one
            // repayment per bill.
            TestDb.Exec("insert into 客户还款单 (用户编号,数据编号,出库单内码,分类,金额) values (?,?,?,'收款',?)", ClassLocalSetting.UserID, "R" + billID, billID, money);
        }

        private static FormDelivering Open(FormDelivering form)
        {
            form.Show();
            Application.DoEvents();
            return form;
        }

        private static DataGridView Grid(Form f, string name) => Ui.Get<DataGridView>(f, name);
        private static DataGridView List(Form f) => Grid(f, "dataGridViewOutBillBase");
        private static DataGridView Detail(Form f) => Grid(f, "dataGridViewOutBillDetail");
        private static TextBox Box(Form f, string name) => Ui.Get<TextBox>(f, name);
        private static void Tab(Form f, string page) => Ui.Get<TabControl>(f, "tabControlMain").SelectedTab = Ui.Get<TabPage>(f, page);

        /// <summary>
        /// Index of the first row whose cell in column reads as value, or -1.
        /// </summary>
        private static int Row(DataGridView grid, string column, string value)
        {
            for (int i = 0; i < grid.Rows.Count; i++)
            {
                if (Convert.ToString(grid[column, i].Value) == value)
                {
                    return i;
                }
            }
            return -1;
        }

        // 用户点击（或双击）表格中的单元格
        private static void CellEvent(DataGridView grid, string evt, string column, int row)
        {
            // CurrentCell is set first, as a user's click would; the protected OnCellContentClick
            // or OnCellDoubleClick is then invoked by reflection with the column's index, which
            // raises the event the form handles.
            grid.CurrentCell = grid[column, row];
            typeof(DataGridView).GetMethod("On" + evt, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(DataGridViewCellEventArgs) }, null)
                .Invoke(grid, new object[] { new DataGridViewCellEventArgs(grid.Columns[column].Index, row) });
            Application.DoEvents();
        }

        private static void AddLine(Form f, string id, string price, string amount)
        {
            // Picks the goods, price and quantity, then clicks add; while a line is being modified
            // the same button stores the edited line.
            Ui.Get<UserControlMerchandise>(f, "userControlMerchandise").MerchandiseInnerID = id;
            Box(f, "textBoxPrice").Text = price;
            Box(f, "textBoxAmount").Text = amount;
            Ui.Click(f, "buttonAddDetail");
        }

        /// <summary>
        /// Bill numbers of all listed rows, sorted so that facts compare them regardless of grid
        /// order.
        /// </summary>
        private static string[] Bills(Form f)
        {
            DataGridView grid = List(f);
            string[] ids = new string[grid.Rows.Count];
            for (int i = 0; i < ids.Length; i++)
            {
                ids[i] = grid["单据编号", i].Value.ToString();
            }
            Array.Sort(ids);
            return ids;
        }

        [Fact]
        public void Open_ListsTheMonthsValidBillsWithDebtAfterRepaymentsAndTheSummary()
        {
            TestDb.Fresh();
            // 散客 gets phone 139, so the customer column shows [139]散客.
            TestDb.Exec("update 客户 set 手机电话='139' where 内码='散客'");
            // Only D1 should be listed: D2 is two months old and D3 is marked invalid. Its debt is
            // 100 - 50 paid - 30 repaid = 20, and the summary counts one bill of 100.
            Bill("D1", Today, "散客", 100, 50);
            Bill("D2", Today.AddMonths(-2), "散客", 70, 70);
            Bill("D3", Today, "散客", 40, 40);
            TestDb.Exec("update 出库单 set 有效='否' where 单据内码='D3'");
            Repay("D1", 30);
            using (Ui ui = new Ui())
            {
                FormDelivering f = Open(new FormDelivering());
                Assert.Equal(new[] { "D1" }, Bills(f));
                Assert.Equal(20m, List(f)["欠款", 0].Value);
                Assert.Equal("[139]散客", List(f)["客户", 0].Value);
                Assert.Equal("我的店铺", List(f)["店铺", 0].Value);
                Assert.Equal("共 1 张单据 | 总金额合计 100.0元", Ui.Get<ToolStripStatusLabel>(f, "toolStripStatusLabelSummary").Text);
                Assert.Empty(ui.Messages);
            }
        }

        [Fact]
        public void Create_SavesTheBillAndTwoLinesWithCostAndProfit_StockFalls()
        {
            TestDb.Fresh();
            // P1 costs 6 and P2 costs 4, with ten of each in stock.
            Stock("P1", 6, 10);
            Stock("P2", 4, 10);
            Customer("C1", "张三", "否");
            using (Ui ui = new Ui())
            {
                FormDelivering f = Open(new FormDelivering());
                Ui.Click(f, "buttonAdd");
                Ui.Get<ComboBox>(f, "comboBoxOutBillCategory").SelectedItem = "销售出库";
                Ui.Get<UserControlCustomer>(f, "userControlCustomer").CustomerName = "张三";
                Ui.Get<UserControlStaff>(f, "userControlStaff").StaffName = "我的员工";
                Ui.Get<ComboBox>(f, "comboBoxWarehouse").SelectedValue = "我的店铺";
                Box(f, "textBoxOutBillID").Text = "CK001";
                // 3 × 10 + 2 × 5 = 40. Profit per line is amount minus cost × quantity, so 30 - 18
                // = 12 and 10 - 8 = 2, and stock falls from 10 to 7 and 8.
                AddLine(f, "P1", "10", "3");
                AddLine(f, "P2", "5", "2");
                Assert.Equal("40.00", Box(f, "textBoxTotalMoney").Text);
                Box(f, "textBoxGetMoney").Text = "40";
                Ui.Click(f, "buttonSave");
                Assert.Equal("出库单保存成功。", ui.LastMessage);

                Assert.Equal(1L, TestDb.Scalar("select count(*) from 出库单 where 单据编号='CK001' and 出库分类='销售出库' and 客户='C1' and 经手人='我的员工' and 店铺='我的店铺' and 商品总价=40 and 初次付款金额=40 and 有效='是'"));
                Assert.Equal(1L, TestDb.Scalar("select count(*) from 出库单详情 where 商品='P1' and 数量=3 and 金额=30 and 成本单价=6 and 毛利润=12"));
                Assert.Equal(1L, TestDb.Scalar("select count(*) from 出库单详情 where 商品='P2' and 数量=2 and 金额=10 and 成本单价=4 and 毛利润=2"));
                Assert.Equal(7m, ClassSystemSelect.GetMerchandiseBalance("P1", "我的店铺"));
                Assert.Equal(8m, ClassSystemSelect.GetMerchandiseBalance("P2", "我的店铺"));

                // After refresh the customer reads []张三 because 张三 has no phone.
                Ui.Click(f, "buttonRefresh");
                Assert.Equal(new[] { "CK001" }, Bills(f));
                Assert.Equal("[]张三", List(f)["客户", 0].Value);
            }
        }

        [Fact]
        public void Rights_WithoutCustomerOrViewCostRight_TheirButtonsStayOffWhileEditing()
        {
            TestDb.Fresh();
            // A right list taken from the fact's name as lacking the customer and view-cost codes;
            // while adding, the goods button is on and the customer and cost buttons stay off.
            ClassLocalSetting.LoginnedStaffSystemRight = "004000,002000,003000";
            using (Ui ui = new Ui())
            {
                FormDelivering f = Open(new FormDelivering());
                Ui.Click(f, "buttonAdd");
                Assert.True(Ui.Get<Button>(f, "buttonManagementMerchandise").Enabled);
                Assert.False(Ui.Get<Button>(f, "buttonManagementCustomer").Enabled);
                Assert.False(Ui.Get<Button>(f, "buttonCost").Enabled);
            }
        }

        // 数据库拒绝写入时（触发器），保存不报告成功；问题排除后再次保存，单据完整且没有重复的明细
        [Fact]
        public void Save_AFailedWriteIsNotReportedAsSaved_SavingAgainCompletesTheBill()
        {
            TestDb.Fresh();
            Stock("P1", 6, 10);
            Stock("P2", 4, 10);
            using (Ui ui = new Ui())
            {
                FormDelivering f = Open(new FormDelivering());
                Ui.Click(f, "buttonAdd");
                Box(f, "textBoxOutBillID").Text = "CK001";
                AddLine(f, "P1", "10", "3");
                AddLine(f, "P2", "5", "2");
                Box(f, "textBoxGetMoney").Text = "40";
                // First the header insert is refused, then only the P2 line. Neither attempt may
                // report success, and the final save must leave one header with exactly two lines,
                // so the failed attempts neither leave rows behind nor duplicate them.
                foreach (string refusal in new[] { "before insert on 出库单", "before insert on 出库单详情 when new.商品='P2'" })
                {
                    TestDb.Refusing(refusal, () => Ui.Click(f, "buttonSave"));
                    Assert.DoesNotContain("出库单保存成功。", ui.Messages);
                }
                Ui.Click(f, "buttonSave");
                Assert.Equal("出库单保存成功。", ui.LastMessage);
                Assert.Equal(1L, TestDb.Scalar("select count(*) from 出库单"));
                Assert.Equal(2L, TestDb.Scalar("select count(*) from 出库单详情 where 单据内码=(select 单据内码 from 出库单)"));

                Ui.Click(f, "buttonModify");
                // P1 is edited to quantity 4 and the detail update is refused once; the retry must
                // leave one P1 row of 4 and still only two lines.
                CellEvent(Detail(f), "CellContentClick", "修改", Row(Detail(f), "商品内码", "P1"));
                Box(f, "textBoxAmount").Text = "4";
                Ui.Click(f, "buttonAddDetail");
                Box(f, "textBoxGetMoney").Text = "50";
                // Cleared so DoesNotContain looks only at messages from the refused save.
                ui.Messages.Clear();
                TestDb.Refusing("before update on 出库单详情", () => Ui.Click(f, "buttonSave"));
                Assert.DoesNotContain("出库单保存成功。", ui.Messages);
                Ui.Click(f, "buttonSave");
                Assert.Equal("出库单保存成功。", ui.LastMessage);
                Assert.Equal(1L, TestDb.Scalar("select count(*) from 出库单详情 where 商品='P1' and 数量=4"));
                Assert.Equal(2L, TestDb.Scalar("select count(*) from 出库单详情"));
            }
        }

        [Fact]
        public void Refusals_OverStock_EmptyStaff_CreditSaleToWalkInOrNotAllowedCustomer()
        {
            TestDb.Fresh();
            Stock("P1", 6, 10);
            Customer("C1", "张三", "否");
            Customer("C2", "李四", "是");
            using (Ui ui = new Ui())
            {
                FormDelivering f = Open(new FormDelivering());
                Ui.Click(f, "buttonAdd");
                // 11 exceeds the stock of 10, so the line is refused with the stock text and the
                // grid stays empty; 10 is accepted, and 100 total against 60 paid leaves a debt.
                AddLine(f, "P1", "10", "11");
                Assert.Equal("商品“商品P1”在店铺“我的店铺”的当前库存为 10个，请重新输入商品的数量。", ui.LastMessage);
                Assert.Equal(0, Detail(f).Rows.Count);
                AddLine(f, "P1", "10", "10");
                Box(f, "textBoxGetMoney").Text = "60";

                UserControlStaff staff = Ui.Get<UserControlStaff>(f, "userControlStaff");
                // The blanks are fixed one at a time so each refusal in turn shows: staff, store,
                // credit sale to 散客, then credit sale to a customer marked 否. None of them writes
                // a row.
                staff.StaffName = "";
                Ui.Click(f, "buttonSave");
                Assert.Equal("请输入经手人。", ui.LastMessage);
                staff.StaffInnerID = "我的员工";
                Ui.Get<ComboBox>(f, "comboBoxWarehouse").SelectedIndex = -1;
                Ui.Click(f, "buttonSave");
                Assert.Equal("请选择出库的店铺。", ui.LastMessage);
                Ui.Get<ComboBox>(f, "comboBoxWarehouse").SelectedValue = "我的店铺";
                Ui.Click(f, "buttonSave");
                Assert.Equal("不允许对“散客”进行欠款销售。", ui.LastMessage);
                UserControlCustomer customer = Ui.Get<UserControlCustomer>(f, "userControlCustomer");
                customer.CustomerInnerID = "C1";
                Ui.Click(f, "buttonSave");
                Assert.Equal("不允许对客户“张三”进行欠款销售。", ui.LastMessage);
                Assert.Equal(0L, TestDb.Scalar("select count(*) from 出库单"));
                Assert.Equal(0L, TestDb.Scalar("select count(*) from 出库单详情"));

                // 李四 allows debt, so the save goes through and the list shows 100 - 60 = 40 owed.
                customer.CustomerInnerID = "C2";
                Ui.Click(f, "buttonSave");
                Assert.Equal("出库单保存成功。", ui.LastMessage);
                Assert.Equal(40m, List(f)["欠款", 0].Value);
            }
        }

        [Fact]
        public void ViewThenModifyLinePaidMoneyAndDate_DeleteALine()
        {
            TestDb.Fresh();
            Stock("P1", 6, 10);
            Stock("P2", 4, 10);
            // D1 has a total of 30 with 20 paid, and lines P1 and P2 at 15 each.
            Bill("D1", Today, "散客", 30, 20, "P1", "P2");
            using (Ui ui = new Ui())
            {
                FormDelivering f = Open(new FormDelivering());
                // View fills the edit page: paid 20, debt 30 - 20 = 10, total 30 and two items.
                Ui.Click(f, "buttonViewBill");
                Assert.Equal("20.00", Box(f, "textBoxGetMoney").Text);
                Assert.Equal("10.00", Box(f, "textBoxArrearage").Text);
                Assert.Equal("30.00", Box(f, "textBoxTotalMoney").Text);
                Assert.Equal("2", Box(f, "textBoxTotalAmount").Text);
                Assert.Equal(2, Detail(f).Rows.Count);
                Tab(f, "tabPageList");

                // 只改收款，明细不动：商品总价不变
                Ui.Click(f, "buttonModify");
                // Only the payment changes, so the saved header keeps total 30 with 30 paid.
                Box(f, "textBoxGetMoney").Text = "30";
                Ui.Click(f, "buttonSave");
                Assert.Equal("出库单保存成功。", ui.LastMessage);
                Assert.Equal(1L, TestDb.Scalar("select count(*) from 出库单 where 单据内码='D1' and 商品总价=30 and 初次付款金额=30"));

                Ui.Click(f, "buttonModify");
                // P1 is opened for editing, then another row is made current; the add must still
                // change P1, giving 4 × 15 = 60. Deleting P2 leaves total 60 and quantity 4.
                CellEvent(Detail(f), "CellContentClick", "修改", Row(Detail(f), "商品内码", "P1"));
                Detail(f).CurrentCell = Detail(f)["数量", Row(Detail(f), "商品内码", "P2")];//修改中选中了别的行
                Box(f, "textBoxAmount").Text = "4";
                Ui.Click(f, "buttonAddDetail");
                CellEvent(Detail(f), "CellContentClick", "删除", Row(Detail(f), "商品内码", "P2"));
                Assert.Equal("60.00", Box(f, "textBoxTotalMoney").Text);
                Assert.Equal("4", Box(f, "textBoxTotalAmount").Text);
                Box(f, "textBoxGetMoney").Text = "60";
                // Moved two hours back; with Today at 10:00 the bill stays on the same date.
                Ui.Get<DateTimePicker>(f, "dateTimePickerBillDate").Value = Today.AddHours(-2);
                Ui.Click(f, "buttonSave");
                Assert.Equal("出库单保存成功。", ui.LastMessage);

                Assert.Equal(1L, TestDb.Scalar("select count(*) from 出库单 where 单据内码='D1' and 商品总价=60 and 初次付款金额=60 and 单据时间=?", Today.AddHours(-2)));
                Assert.Equal(1L, TestDb.Scalar("select count(*) from 出库单详情 where 商品='P1' and 数量=4 and 金额=60 and 有效='是'"));
                // The deleted line is kept with 有效 set to 否.
                Assert.Equal("否", TestDb.Scalar("select 有效 from 出库单详情 where 商品='P2'"));
            }
        }

        // 对话框里的点击放到对话框自己的消息循环中
        [Fact]
        public void GetMoney_RecordsTheReceiptAndLowersTheDebt_RefusesEmptyZeroOrTooMuch()
        {
            TestDb.Fresh();
            Customer("C1", "张三", "是");
            Bill("D1", Today, "C1", 100, 30);
            using (Ui ui = new Ui())
            {
                FormDelivering f = Open(new FormDelivering());
                // Debt is 100 - 30 = 70: empty and 0 are refused, 70.01 is just over the debt, and
                // 25 is accepted, leaving 45.
                ui.OnDialog = d => d.BeginInvoke((Action)(() =>
                {
                    foreach (string money in new[] { "", "0", "70.01", "25" })
                    {
                        Box(d, "textBoxMoney").Text = money;
                        Ui.Click(d, "buttonPay");
                    }
                }));
                Ui.Click(f, "buttonGetMoney");
                Assert.Equal(new[] { "请输入收款金额。", "收款金额必须是大于零的数字，请重新输入。", "收款金额不能超过欠款金额70.00元，请重新输入。", "收款成功。" }, ui.Messages);
                // The receipt is stored as a valid, approved 收款 with 客户端标识 client1.
                Assert.Equal(1L, TestDb.Scalar("select count(*) from 客户还款单 where 出库单内码='D1' and 金额=25 and 分类='收款' and 有效='是' and 审核='是' and 客户端标识='client1'"));
                Assert.Equal(45m, List(f)["欠款", 0].Value);
            }
        }

        [Fact]
        public void ManagementButtons_OpenTheSelectDialogsAndTheChoiceLandsInTheForm()
        {
            string dir = TestDb.Fresh();
            Stock("P1", 6, 10);
            Customer("C1", "张三", "否");
            TestDb.Exec("insert into 员工 (用户编号,数据编号,内码,姓名) values (?,'S2','S2','李四')", ClassLocalSetting.UserID);
            TestDb.Exec("insert into 店铺 (用户编号,数据编号,内码,店铺) values (?,'W2','W2','乙店')", ClassLocalSetting.UserID);
            TestDb.Exec("insert into 员工店铺权限 (用户编号,数据编号,员工,店铺,权限) values (?,'R2','我的员工','W2','100201,100202')", ClassLocalSetting.UserID);
            Program.Start(Path.Combine(dir, "MELNOZO.xml"));
            using (Ui ui = new Ui())
            {
                FormDelivering f = Open(new FormDelivering());
                Ui.Click(f, "buttonAdd");
                string pick = "";
                // One handler serves all four dialogs. It takes the customer list by name or else
                // the first grid, selects the row whose 内码 equals pick, and confirms with
                // buttonQuit on the customer form or buttonSelect elsewhere; pick is set before
                // each button.
                ui.OnDialog = d =>
                {
                    bool customer = d is FormCustomer;
                    DataGridView g = customer ? Grid(d, "dataGridViewCustomerShowList") : d.Controls.OfType<DataGridView>().First();
                    DataGridViewRow r = g.Rows.Cast<DataGridViewRow>().First(x => Convert.ToString(x.Cells["内码"].Value) == pick);
                    // CurrentCell cannot be set to a hidden cell, so the row's first visible cell
                    // is used.
                    g.CurrentCell = r.Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                    Ui.Click(d, customer ? "buttonQuit" : "buttonSelect");
                };
                pick = "C1";
                Ui.Click(f, "buttonManagementCustomer");
                pick = "S2";
                Ui.Click(f, "buttonManagementStaff");
                pick = "P1";
                Ui.Click(f, "buttonManagementMerchandise");
                pick = "W2";
                Ui.Click(f, "buttonManagementWarehouse");
                Assert.Equal("C1", Ui.Get<UserControlCustomer>(f, "userControlCustomer").CustomerInnerID);
                Assert.Equal("S2", Ui.Get<UserControlStaff>(f, "userControlStaff").StaffInnerID);
                Assert.Equal("P1", Ui.Get<UserControlMerchandise>(f, "userControlMerchandise").MerchandiseInnerID);
                Assert.Equal("W2", Ui.Get<ComboBox>(f, "comboBoxWarehouse").SelectedValue);
                Assert.Empty(ui.Messages);
            }
        }

        [Fact]
        public void CostAndPriceHistory_ShowTheFiguresOfTheChosenMerchandiseAndCustomer()
        {
            TestDb.Fresh();
            Stock("P1", 6, 10);
            Customer("C1", "张三", "否");
            Customer("C2", "李四", "否");
            // Price history for P1 and 张三 should list D2 at 12 and D1 at 10, newest first; D3 is
            // invalid and D4 belongs to 散客, so neither appears.
            Bill("D1", Today.AddDays(-1), "C1", 10, 10, "P1");
            Bill("D2", Today, "C1", 12, 12, "P1");
            Bill("D3", Today, "C1", 99, 99, "P1");
            TestDb.Exec("update 出库单 set 有效='否' where 单据内码='D3'");
            Bill("D4", Today, "散客", 11, 11, "P1");
            using (Ui ui = new Ui())
            {
                FormDelivering f = Open(new FormDelivering());
                Ui.Click(f, "buttonAdd");
                // With no goods chosen, both buttons refuse with the same text.
                Ui.Click(f, "buttonCost");
                Ui.Click(f, "buttonPriceHistory");
                Assert.Equal(new[] { "必须输入商品的名称。", "必须输入商品的名称。" }, ui.Messages);

                Ui.Get<UserControlMerchandise>(f, "userControlMerchandise").MerchandiseInnerID = "P1";
                Ui.Click(f, "buttonCost");
                Assert.Equal("商品“商品P1”的成本价为 6.00 元。", ui.LastMessage);
                UserControlCustomer customer = Ui.Get<UserControlCustomer>(f, "userControlCustomer");
                customer.CustomerInnerID = "C1";
                Ui.Click(f, "buttonPriceHistory");
                // Each entry is the date, two spaces, the unit price, two spaces and the quantity,
                // ending in a newline.
                Assert.Equal(Today.ToString("yyyy-MM-dd") + "  单价 12.00  数量 1\n" + Today.AddDays(-1).ToString("yyyy-MM-dd") + "  单价 10.00  数量 1\n", ui.LastMessage);
                customer.CustomerInnerID = "C2";
                Ui.Click(f, "buttonPriceHistory");
                Assert.Equal("客户“李四”没有购买商品“商品P1”的记录。", ui.LastMessage);
            }
        }

        [Fact]
        public void DeleteBill_MarksBillAndLinesInvalid_RefusedWhileARepaymentRefersToIt()
        {
            TestDb.Fresh();
            Bill("D1", Today, "散客", 30, 30, "P1");
            Bill("D2", Today, "散客", 50, 20, "P1");
            // D2 has a repayment, so deleting it is refused and both bills stay listed; D1 is then
            // deleted after a Yes answer, which sets 有效 to 否 on its header and lines.
            Repay("D2", 10);
            using (Ui ui = new Ui())
            {
                FormDelivering f = Open(new FormDelivering());
                // Setting the current cell makes D2 the row that Delete acts on.
                List(f).CurrentCell = List(f)["单据编号", Row(List(f), "单据编号", "D2")];
                Ui.Click(f, "buttonDelete");
                Assert.Equal("该出库单有与之对应的客户还款单，无法删除。", ui.LastMessage);
                Assert.Equal(2, List(f).Rows.Count);

                List(f).CurrentCell = List(f)["单据编号", Row(List(f), "单据编号", "D1")];
                ui.Answer = DialogResult.Yes;
                Ui.Click(f, "buttonDelete");
                Assert.Equal("您确定要删除单据“D1”的信息吗？", ui.LastMessage);
                Assert.Equal(new[] { "D2" }, Bills(f));
                Assert.Equal("否", TestDb.Scalar("select 有效 from 出库单 where 单据内码='D1'"));
                Assert.Equal("否", TestDb.Scalar("select 有效 from 出库单详情 where 单据内码='D1'"));
                Assert.Equal("是", TestDb.Scalar("select 有效 from 出库单 where 单据内码='D2'"));
            }
        }

        [Fact]
        public void Search_ByKeyword_AndPreciseWithDebtAndMerchandiseFilters()
        {
            TestDb.Fresh();
            Stock("P1", 6, 10);
            Stock("P2", 4, 10);
            Customer("C1", "张三", "是");
            // The keyword 张三 is expected to return only D1, leaving out D3, which is five months
            // old.
            Bill("D1", Today, "C1", 100, 100, "P1");
            Bill("D2", Today, "散客", 50, 20, "P2");
            Bill("D3", Today.AddMonths(-5), "C1", 80, 80, "P1");
            using (Ui ui = new Ui())
            {
                FormDelivering f = Open(new FormDelivering());
                Tab(f, "tabPageSearch");
                Box(f, "textBoxKeyword").Text = "张三";
                Ui.Click(f, "buttonSearch");
                Assert.Equal(new[] { "D1" }, Bills(f));
                Assert.Equal("搜索结果：", Ui.Get<Label>(f, "label1ListTip").Text);

                Tab(f, "tabPageSearch");
                // Precise search: customer 散客 with a total between 40 and 60 leaves D2.
                Ui.Get<RadioButton>(f, "radioButtonFind2").Checked = true;
                Ui.Get<CheckBox>(f, "checkBoxCustomer").Checked = true;
                Ui.Get<UserControlCustomer>(f, "userControlCustomer_Search").CustomerInnerID = "散客";
                Ui.Get<CheckBox>(f, "checkBoxTotalMoney").Checked = true;
                Box(f, "textBoxTotalMoneyFrom_Search").Text = "40";
                Box(f, "textBoxTotalMoneyTo_Search").Text = "60";
                Ui.Click(f, "buttonSearch");
                Assert.Equal(new[] { "D2" }, Bills(f));

                Tab(f, "tabPageSearch");
                Ui.Get<CheckBox>(f, "checkBoxCustomer").Checked = false;
                Ui.Get<CheckBox>(f, "checkBoxTotalMoney").Checked = false;
                // A debt between 1 and 100 matches only D2, at 50 - 20 = 30; D1 and D3 are fully
                // paid.
                Ui.Get<CheckBox>(f, "checkBoxArrearage").Checked = true;
                Box(f, "textBoxArrearageFrom_Search").Text = "1";
                Box(f, "textBoxArrearageTo_Search").Text = "100";
                Ui.Click(f, "buttonSearch");
                Assert.Equal(new[] { "D2" }, Bills(f));
                Assert.Equal(30m, List(f)["欠款", 0].Value);

                Tab(f, "tabPageSearch");
                Ui.Get<CheckBox>(f, "checkBoxArrearage").Checked = false;
                // Goods P1 must return D1 alone, although D3 also holds P1.
                Ui.Get<CheckBox>(f, "checkBoxMerchandise").Checked = true;
                Ui.Get<UserControlMerchandise>(f, "userControlMerchandise_Search").MerchandiseInnerID = "P1";
                Ui.Click(f, "buttonSearch");
                Assert.Equal(new[] { "D1" }, Bills(f));
                Assert.Empty(ui.Messages);
            }
        }

        [Fact]
        public void SelectMode_ListsOnlyBillsWithDebt_DoubleClickReturnsTheBill()
        {
            TestDb.Fresh();
            Bill("D1", Today, "散客", 100, 40);
            Bill("D2", Today, "散客", 50, 50);
            using (Ui ui = new Ui())
            {
                // Select mode lists only D1, the bill with debt, and keyword D keeps that limit.
                // Double-clicking returns a ClassBill in Tag with both codes D1 and hides the
                // form.
                FormDelivering f = Open(new FormDelivering(true));
                Assert.Equal(new[] { "D1" }, Bills(f));
                Tab(f, "tabPageSearch");
                Box(f, "textBoxKeyword").Text = "D";
                Ui.Click(f, "buttonSearch");
                Assert.Equal(new[] { "D1" }, Bills(f));
                CellEvent(List(f), "CellDoubleClick", "单据编号", 0);
                ClassBill bill = (ClassBill)f.Tag;
                Assert.Equal("D1", bill.BillIncode);
                Assert.Equal("D1", bill.BillID);
                Assert.False(f.Visible);
            }
        }

        [Fact]
        public void PictureLink_OpensTheMerchandisePicture()
        {
            string dir = TestDb.Fresh();
            Stock("P1", 6, 10);
            Bill("D1", Today, "散客", 10, 10, "P1");
            // MerchandiseURLRoot is set to the temp directory plus a slash and reloaded into
            // SystemOption, so the picture column reads root + P1.png.
            TestDb.Exec("insert into 系统参数 (用户编号,数据编号,参数名称,参数值) values (?,'1','MerchandiseURLRoot',?)", ClassLocalSetting.UserID, dir + "/");
            ClassLocalSetting.SystemOption.Load();
            using (Ui ui = new Ui())
            {
                FormDelivering f = Open(new FormDelivering());
                Ui.Click(f, "buttonViewBill");
                Assert.Equal(dir + "/P1.png", Detail(f)["图片", 0].Value);
                string shown = null;
                // The handler records the dialog's type name and closes it so the fact can
                // continue.
                ui.OnDialog = d => { shown = d.GetType().Name; d.Close(); };
                CellEvent(Detail(f), "CellContentClick", "图片", 0);
                Assert.Equal("FormMerchandisePicture", shown);
            }
        }
    }
}
