/*
 * Checks ClassSystemSelect's shared queries against freshly created databases. Each test first
 * calls TestDb.Fresh so the program's static connection points at a new file. Product and Bill
 * insert rows directly with SQL under the current UserID. The results are compared with
 * hand-computed stock balances, cost prices, period totals and lookups. Each test instance owns a
 * Ui helper that dismisses message boxes, and Dispose fails the test if any box appeared.
 */
using System;
using System.Data;
using System.IO;
using MELNOZO.StaticData;
using Xunit;

namespace MELNOZO.Tests
{
    /// <summary>
    /// 启动与共用查询（ClassSystemSelect）在新数据库上的结果
    /// </summary>
    public class SystemSelectTests : IDisposable
    {
        /// <summary>
        /// Created with the test instance, on the same thread that later opens forms.
        /// </summary>
        private readonly Ui ui = new Ui();

        /// <summary>
        /// Disposing ui first closes every form. Any recorded message text is then joined by
        /// newlines, so the failure shows all of them.
        /// </summary>
        public void Dispose()
        {
            ui.Dispose();
            Assert.Equal("", string.Join("\n", ui.Messages));
        }

        /// <summary>
        /// A fixed time for bills and product updates keeps the period filters and moving-average
        /// cut-offs predictable.
        /// </summary>
        private static readonly DateTime Day = new DateTime(2026, 3, 10, 9, 0, 0);

        /// <summary>
        /// The id serves as both data id and inner code.
        /// </summary>
        private static void Product(string id, string category, decimal cost, string costMode)
        {
            TestDb.Exec("insert into 商品 (用户编号,数据编号,内码,商品,总类别,成本,成本模式,更新时间) values (?,?,?,?,?,?,?,?)",
                ClassLocalSetting.UserID, id, id, "商品" + id, category, cost, costMode, Day);
        }

        private static void Bill(string kind, string billID, string shop, DateTime time, string product, decimal amount, decimal price)
        {
            // Writes a header into the kind table and one line into kind+"详情", whose data id is
            // billID+"-1". Both totals are amount × price, for example 10 × 5 = 50.
            TestDb.Exec("insert into " + kind + " (用户编号,数据编号,单据内码,单据编号,单据时间,店铺,商品总价,有效) values (?,?,?,?,?,?,?,'是')",
                ClassLocalSetting.UserID, billID, billID, billID, time, shop, amount * price);
            TestDb.Exec("insert into " + kind + "详情 (用户编号,数据编号,单据内码,商品,单价,数量,金额,有效) values (?,?,?,?,?,?,?,'是')",
                ClassLocalSetting.UserID, billID + "-1", billID, product, price, amount, amount * price);
        }

        [Fact]
        public void Start_CreatesTheDatabaseAndLoadsTheStaffRights()
        {
            // Uses the default user and client, then checks that the database file exists and that
            // the admin staff rights loaded. Rights code 100102 is allowed in 我的店铺 and refused in
            // another shop.
            string dir = TestDb.Fresh();
            Assert.True(File.Exists(Path.Combine(dir, "MELNOZO.db")));
            Assert.Equal("管理员", ClassLocalSetting.LoginnedStaffSystemRight);
            Assert.True(ClassWarehouseRight.Authentication("我的员工", ClassLocalSetting.LoginnedStaffWarehouseRightDS, "我的店铺", "100102"));
            Assert.False(ClassWarehouseRight.Authentication("我的员工", ClassLocalSetting.LoginnedStaffWarehouseRightDS, "别的店铺", "100102"));
            // The using block disposes the main form so it does not stay open for later tests.
            using (FormMain form = new FormMain())
            {
                form.Show();
                Assert.Contains("我的员工", form.Text);
            }
        }

        [Fact]
        public void MerchandiseBalance_IsEnteredLessDeliveredPerShop()
        {
            TestDb.Fresh();
            Product("P1", "产品", 5, "固定成本价");
            Bill("入库单", "E1", "我的店铺", Day, "P1", 10, 5);
            Bill("出库单", "D1", "我的店铺", Day.AddDays(1), "P1", 3, 9);
            // 10 entered minus 3 delivered leaves 7 in 我的店铺. The other shop has no bills, so its
            // balance is 0, and the all-warehouse total is also 7.
            Assert.Equal(7m, ClassSystemSelect.GetMerchandiseBalance("P1", "我的店铺"));
            Assert.Equal(0m, ClassSystemSelect.GetMerchandiseBalance("P1", "别的店铺"));
            decimal all = 0;
            Assert.True(ClassSystemSelect.GetOneMerchandiseAllWarehouseBalance("P1", ref all));
            Assert.Equal(7m, all);
        }

        [Fact]
        public void MerchandiseCostAndCategory_StoredValuesAndServiceDefaults()
        {
            TestDb.Fresh();
            Product("P1", "产品", 12.5m, "平均成本价");
            Product("S1", "服务", 30, "固定成本价");
            // The service item S1 reads as cost 0 despite its stored 30. An unknown product falls
            // back to category 产品 and mode 固定成本价.
            Assert.Equal(12.5m, ClassSystemSelect.GetMerchandiseCostPrice("P1"));
            Assert.Equal(0m, ClassSystemSelect.GetMerchandiseCostPrice("S1"));
            Assert.Equal("服务", ClassSystemSelect.GetMerchandiseTotalCategory("S1"));
            Assert.Equal("产品", ClassSystemSelect.GetMerchandiseTotalCategory("没有的商品"));
            Assert.Equal("平均成本价", ClassSystemSelect.GetMerchandiseCostMode("P1"));
            Assert.Equal("固定成本价", ClassSystemSelect.GetMerchandiseCostMode("没有的商品"));

            Product("P3", "产品", 0, "固定成本价");
            // A null cost reads as 0, and the moving average for a product without bills is also
            // 0.
            TestDb.Exec("update 商品 set 成本=null where 内码='P3'");
            Assert.Equal(0m, ClassSystemSelect.GetMerchandiseCostPrice("P3"));
            Assert.Equal(0m, ClassSystemSelect.ComputeMoveAverageCostPrice("P3", Day));
        }

        [Fact]
        public void UpdateDataSetCustomer_ShowsPhoneAndName()
        {
            TestDb.Fresh();
            TestDb.Exec("insert into 客户 (用户编号,数据编号,内码,客户,手机电话) values (?,?,?,?,?)", ClassLocalSetting.UserID, "C1", "C1", "张三", "13800000000");
            // This customer has a null phone, and the expected "[]" shows that null becomes empty
            // brackets.
            TestDb.Exec("insert into 客户 (用户编号,数据编号,内码,客户,手机电话) values (?,?,?,?,null)", ClassLocalSetting.UserID, "C2", "C2", "李四");
            DataSet ds = new DataSet();
            ds.Tables.Add().Columns.Add("客户");
            ds.Tables[0].Rows.Add("C1");
            ds.Tables[0].Rows.Add("C2");
            // Rewrites each inner code in the named column to "[phone]name" in place.
            Assert.True(ClassSystemSelect.UpdateDataSetCustomer(ref ds, "客户"));
            Assert.Equal("[13800000000]张三", ds.Tables[0].Rows[0]["客户"]);
            Assert.Equal("[]李四", ds.Tables[0].Rows[1]["客户"]);
        }

        [Fact]
        public void MerchandiseInAndOutData_OverAPeriodAndShop()
        {
            TestDb.Fresh();
            Product("P1", "产品", 5, "固定成本价");
            Bill("入库单", "E1", "我的店铺", Day, "P1", 10, 5);
            // E2 lies two months later, outside the window, so its 99 units are excluded, leaving
            // 10 units and 50 for "所有店铺".
            Bill("入库单", "E2", "我的店铺", Day.AddMonths(2), "P1", 99, 5);
            Bill("出库单", "D1", "我的店铺", Day.AddDays(1), "P1", 3, 9);
            // Profit is set directly on the detail row, since Bill writes none.
            TestDb.Exec("update 出库单详情 set 毛利润=12 where 数据编号='D1-1'");
            decimal amount = 0, money = 0, profit = 0;
            string error = "";
            DateTime from = new DateTime(2026, 3, 1), to = new DateTime(2026, 4, 1);
            Assert.True(ClassSystemSelect.GetMerchandiseEnterData("P1", from, to, "所有店铺", ref amount, ref money, ref error));
            Assert.Equal(10m, amount);
            Assert.Equal(50m, money);
            Assert.True(ClassSystemSelect.GetMerchandiseOutData("P1", from, to, "我的店铺", ref amount, ref money, ref profit, ref error));
            // 3 units × 9 = 27, with the profit of 12 set above.
            Assert.Equal(new[] { 3m, 27m, 12m }, new[] { amount, money, profit });
            Assert.True(ClassSystemSelect.GetMerchandiseOutData("P1", from, to, "别的店铺", ref amount, ref money, ref profit, ref error));
            // The ref values are overwritten, so the other shop reads 0 rather than keeping 3.
            Assert.Equal(0m, amount);
        }

        [Fact]
        public void MovingAverageCost_FollowsEntriesAndDeliveries()
        {
            TestDb.Fresh();
            // P1's stored cost of 1 plays no part in average mode, as both results below show.
            Product("P1", "产品", 1, "平均成本价");
            Product("P2", "产品", 4.5m, "固定成本价");
            Bill("入库单", "E1", "我的店铺", Day, "P1", 10, 5);
            Bill("出库单", "D1", "我的店铺", Day.AddDays(1), "P1", 4, 9);
            Bill("入库单", "E2", "我的店铺", Day.AddDays(2), "P1", 10, 8);
            //10×5，出4（余6，成本30），再入10×8：(30+80)/16
            Assert.Equal(6.875m, ClassSystemSelect.ComputeMoveAverageCostPrice("P1", Day.AddDays(3)));
            // One hour after E1, only E1 counts, so the average is its price of 5. P2 uses a fixed
            // mode, so its stored 4.5 comes back regardless of bills.
            Assert.Equal(5m, ClassSystemSelect.ComputeMoveAverageCostPrice("P1", Day.AddHours(1)));
            Assert.Equal(4.5m, ClassSystemSelect.ComputeMoveAverageCostPrice("P2", Day.AddDays(3)));
        }

        [Fact]
        public void WarehouseLookups_ByNameAndInnerID()
        {
            TestDb.Fresh();
            // A second shop is inserted so both lookup directions can be checked. An unknown inner
            // code yields an empty string.
            TestDb.Exec("insert into 店铺 (用户编号,数据编号,内码,店铺) values (?,'W2','W2','乙店')", ClassLocalSetting.UserID);
            DataSet ds = new DataSet();
            Assert.True(ClassSystemSelect.GetWarehouseDS(ref ds));
            Assert.Equal("W2", ClassSystemSelect.GetWarehouseInnerID(ds, "乙店"));
            Assert.Equal("乙店", ClassSystemSelect.GetWarehouseName(ds, "W2"));
            Assert.Equal("", ClassSystemSelect.GetWarehouseName(ds, "没有"));
        }
    }
}
