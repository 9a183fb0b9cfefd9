/*
 * Static query helpers over an OleDb database reached through ClassSystemSetting.ConnectionString,
 * with every query scoped to the current user's 用户编号 and most also limited to rows whose 有效 is
 * '是'. Stock on hand is not stored but derived: GetMerchandiseBalance nets summed 入库单详情 quantities
 * against 出库单详情 quantities for one 店铺, and GetOneMerchandiseAllWarehouseBalance repeats that for
 * each 店铺. Unit cost comes from the 商品 row, or, in 平均成本价 mode, from a moving-average replay of
 * every stock movement before a given time. The UpdateDataSet* methods overwrite an ID column of a
 * caller's DataSet in place with looked-up names. Each method that touches the database opens and
 * closes its own connection, and failures yield a default value plus either a message box or an
 * ErrorMessage string.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.Drawing;

namespace MELNOZO.StaticData
{
    /// <summary>
    /// Every member is static and no connection is kept between calls, so methods can be called in
    /// any order; the shared inputs are the connection string and the user IDs read from
    /// ClassLocalSetting.
    /// </summary>
    public class ClassSystemSelect
    {
         //获得所有仓库信息
        public static bool GetWarehouseDS(ref DataSet tempDS)
        {
            bool IsOK = true;
            OleDbConnection conn = new OleDbConnection(ClassSystemSetting.ConnectionString);

 

            try
            {
                conn.Open();
                // Fill adds the user's 有效 店铺 rows, all columns, to the table named "Table" in the
                // caller's DataSet; GetWarehouseInnerID and GetWarehouseName later look up the 店铺
                // and 内码 columns in Tables[0] of such a set.
                OleDbDataAdapter adapter = new OleDbDataAdapter("select * from 店铺  where 用户编号=? and 有效='是' ", conn);
                // OleDb binds ? placeholders by position, so the parameter name is only a label; a
                // null user ID is sent as an empty string rather than null.
                adapter.SelectCommand.Parameters.AddWithValue("@UserID", ClassLocalSetting.UserID ?? "");
                adapter.Fill(tempDS);                
                IsOK = true;
            }
            catch (Exception exc)
            {
                IsOK = false;
                string ErrorMessage = "错误代码：201007010923，获得仓库信息失败。\n" + exc.ToString();
                // On failure the message is shown and false is returned, leaving the caller to
                // decide whether to continue.
                MessageBox.Show(ErrorMessage, "加载失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            finally
            {
                // Close only when Open, since conn.Open itself may have thrown and left the
                // connection closed.
                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();
                }
            }

            return IsOK;

        }

        /// <summary>
        /// Public static fields, so assigning either one changes it for every reader in the
        /// process.
        /// </summary>
        public static Color whiteColor = Color.White;
        public static Color controlColor = Color.Gray;

        //获得商品在指定仓库的现存量
        public static decimal GetMerchandiseBalance(string MerchandiseInnerID, string WarehouseInnerID)
        {
            // Starts at 0, so a product with no movements in this 店铺 yields 0.
            decimal Balance = 0.0M;
            OleDbConnection conn = new OleDbConnection(ClassSystemSetting.ConnectionString);

            try
            {
                conn.Open();
                // Sums 数量 over the valid detail lines of the user's valid inbound documents for
                // this 店铺 and product; the join pairs each 入库单 with its 入库单详情 lines through 用户编号
                // and 单据内码.
                OleDbCommand Cmd = new OleDbCommand("select sum(Detail.数量) from 入库单 as Base, 入库单详情 as Detail where Base.用户编号=? and Base.有效='是' and Base.店铺=?       and Base.用户编号=Detail.用户编号 and Base.单据内码=Detail.单据内码 and Detail.有效='是' and Detail.商品=?", conn);
                // Parameters are added in the order the ? placeholders appear: 用户编号, then 店铺, then
                // 商品.
                Cmd.Parameters.AddWithValue("@UserID", ClassLocalSetting.UserID ?? "");
                Cmd.Parameters.AddWithValue("@Warehouse", WarehouseInnerID ?? "");
                Cmd.Parameters.AddWithValue("@Merchandise", MerchandiseInnerID ?? "");

                object returnValue = Cmd.ExecuteScalar();
                // SUM over zero rows yields NULL, which arrives as DBNull, so a product never
                // received here leaves Balance at 0 instead of failing in Decimal.Parse.
                if (returnValue != null && returnValue != DBNull.Value)
                {
                    Balance = Decimal.Parse(returnValue.ToString());
                }

                // Only the text changes; the three bound parameters stay valid because the
                // outbound query has the same placeholders in the same order. Example: inbound
                // total 10 and outbound total 3 give 10 - 3 = 7; outbound with no inbound gives a
                // negative balance.
                Cmd.CommandText = "select sum(Detail.数量) from 出库单 as Base, 出库单详情 as Detail where Base.用户编号=? and Base.有效='是' and Base.店铺=?       and Base.用户编号=Detail.用户编号 and Base.单据内码=Detail.单据内码 and Detail.有效='是' and Detail.商品=?";
                returnValue = Cmd.ExecuteScalar();
                if (returnValue != null && returnValue != DBNull.Value)
                {
                    Balance = Balance - Decimal.Parse(returnValue.ToString());
                }
            }
            catch (Exception exc)
            {
                // If only the outbound query fails, the inbound total already in Balance is what
                // gets returned.
                string ErrorMessage = "错误代码：201007042055，获得商品库存信息失败。\n" + exc.ToString();
                MessageBox.Show(ErrorMessage, "加载失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            finally
            {
                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();
                }
            }

            return Balance;

        }

        //获得商品的采购成本价
        public static decimal GetMerchandiseCostPrice(string MerchandiseInnerID)
        {
            decimal Price = 0.0M;
            OleDbConnection conn = new OleDbConnection(ClassSystemSetting.ConnectionString);

            try
            {
                conn.Open();
                OleDbCommand merchandiseCmd = new OleDbCommand("select 总类别,成本,成本模式 from 商品 where 用户编号=? and 有效='是'       and 内码=?", conn);
                merchandiseCmd.Parameters.AddWithValue("@UserID", ClassLocalSetting.UserID ?? "");
                merchandiseCmd.Parameters.AddWithValue("@Merchandise", MerchandiseInnerID ?? "");
                OleDbDataReader reader = merchandiseCmd.ExecuteReader();
                // Only the first matching 商品 row is read; with no row Price stays 0.
                if (reader.Read() && reader["总类别"] != null)
                {
                    // A 总类别 of "服务" always costs 0, whatever 成本 holds.
                    if (reader.GetString(0).Equals("服务"))
                    {
                        Price = 0;
                    }

                    else if (reader["成本"] != DBNull.Value)
                    {
                        // A DBNull 成本 leaves Price at 0; Convert.ToDecimal takes whatever numeric
                        // type the column returns.
                        Price = Convert.ToDecimal(reader.GetValue(1));
                    }
                }
                reader.Close();
            }
            catch (Exception exc)
            {
                string ErrorMessage = "错误代码：201007061043，获得商品库存信息失败。\n" + exc.ToString();
                MessageBox.Show(ErrorMessage, "加载失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            finally
            {
                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();
                }
            }

            return Price;

        }

        //获得商品总类别
        public static string GetMerchandiseTotalCategory(string MerchandiseInnerID)
        {
            // "产品" is the fallback when no row matches, the column is NULL, or the query fails.
            string TotalCategory = "产品";
            OleDbConnection conn = new OleDbConnection(ClassSystemSetting.ConnectionString);

            try
            {
                conn.Open();
                OleDbCommand merchandiseCmd = new OleDbCommand("select 总类别 from 商品 where 用户编号=? and 有效='是'       and 内码=?", conn);
                merchandiseCmd.Parameters.AddWithValue("@UserID", ClassLocalSetting.UserID ?? "");
                merchandiseCmd.Parameters.AddWithValue("@Merchandise", MerchandiseInnerID ?? "");
                object returnValue = merchandiseCmd.ExecuteScalar();
                if (returnValue != null && returnValue != DBNull.Value)
                {
                    TotalCategory = returnValue.ToString();
                }


            }
            catch (Exception exc)
            {
                string ErrorMessage = "错误代码：201007061101，获得商品总分类信息失败。\n" + exc.ToString();
                MessageBox.Show(ErrorMessage, "加载失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            finally
            {
                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();
                }
            }

            return TotalCategory;

        }

        //获得商品成本模式
        public static string GetMerchandiseCostMode(string MerchandiseInnerID)
        {
            // "固定成本价" is the fallback when no row matches, the column is NULL, or the query fails.
            string CostMode = "固定成本价";
            OleDbConnection conn = new OleDbConnection(ClassSystemSetting.ConnectionString);

            try
            {
                conn.Open();
                OleDbCommand merchandiseCmd = new OleDbCommand("select 成本模式 from 商品 where 用户编号=? and 有效='是'       and 内码=?", conn);
                merchandiseCmd.Parameters.AddWithValue("@UserID", ClassLocalSetting.UserID ?? "");
                merchandiseCmd.Parameters.AddWithValue("@Merchandise", MerchandiseInnerID ?? "");
                object returnValue = merchandiseCmd.ExecuteScalar();
                if (returnValue != null && returnValue != DBNull.Value)
                {
                    CostMode = returnValue.ToString();
                }


            }
            catch (Exception exc)
            {
                string ErrorMessage = "错误代码：201007092211，获得商品成本模式信息失败。\n" + exc.ToString();
                MessageBox.Show(ErrorMessage, "加载失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            finally
            {
                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();
                }
            }

            return CostMode;

        }

        //修正开单成本价
        public static decimal ComputeMoveAverageCostPrice(string MerchandiseInnerID, DateTime ComputeDate)
        {
            // Result stays 0 for a missing product, a "服务" product, or a failure.
            decimal Price = 0.0M;
            OleDbConnection conn = new OleDbConnection(ClassSystemSetting.ConnectionString);
         
            try
            {
                conn.Open();
                OleDbCommand merchandiseCmd = new OleDbCommand("select 总类别,成本,成本模式 from 商品 where 用户编号=? and 有效='是'       and 内码=?", conn);
                merchandiseCmd.Parameters.AddWithValue("@UserID", ClassLocalSetting.UserID ?? "");
                merchandiseCmd.Parameters.AddWithValue("@Merchandise", MerchandiseInnerID ?? "");
                OleDbDataReader reader = merchandiseCmd.ExecuteReader();
                if (reader.Read()&& reader["总类别"] !=null)
                {
                    if (reader.GetString(0).Equals("服务"))
                    {
                        Price = 0;
                    }

                    else
                    {
                        if (reader["成本"] != DBNull.Value)
                        {
                            // The stored 成本 is read as a double and converted; in 平均成本价 mode the
                            // value is replaced just below.
                            Price =Convert.ToDecimal(reader.GetDouble(1));
                        }

                        // In 平均成本价 mode the stored cost is discarded for the moving average of
                        // movements before ComputeDate; the reader is closed first, and the
                        // average is computed on a connection opened inside
                        // GetMerchandiseMovingAverageCost.
                        if (reader["成本模式"] != null && reader.GetString(2).Equals("平均成本价"))
                        {
                            reader.Close();
                            Price=GetMerchandiseMovingAverageCost(MerchandiseInnerID,ComputeDate);
                        }
                    }
                }
                reader.Close();
            }
            catch (Exception exc)
            {
                string ErrorMessage = "错误代码：201007042058，获得商品库存信息失败。\n" + exc.ToString();
                MessageBox.Show(ErrorMessage, "加载失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            finally
            {
                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();
                }
            }

            return Price;

        }

        //获得商品的移动平均值成本价
        public static decimal GetMerchandiseMovingAverageCost(string MerchandiseInnerID, DateTime ComputeDate)
        {
            // Running state of the replay: MovingAmount is quantity on hand, MovingCost the value
            // of that quantity, and MovingUnitPrice the current average, which is the returned
            // value.
            decimal MovingUnitPrice = 0.0M;
            decimal MovingCost = 0.0M;
            decimal MovingAmount = 0.0M;
            DataSet tempDS = new DataSet();

            OleDbConnection conn = new OleDbConnection(ClassSystemSetting.ConnectionString);

            try
            {
                conn.Open();
                // Loads every valid inbound detail line for this product across all 店铺, tagged
                // '入库', dated strictly before ComputeDate, so a document at exactly that time is
                // excluded. The time is written into the SQL text between # delimiters, while 用户编号
                // and 商品 go through positional ? parameters in that order.
                OleDbDataAdapter adapter = new OleDbDataAdapter("select '入库' as 单据类型, Base.单据时间,detail.数量,detail.单价,detail.金额 from 入库单 as Base, 入库单详情 as Detail where Base.用户编号=? and Base.有效='是' and Base.单据时间<#" + ComputeDate.ToString() + "#       and Base.用户编号=Detail.用户编号 and Base.单据内码=Detail.单据内码 and Detail.有效='是' and Detail.商品=?", conn);
                adapter.SelectCommand.Parameters.AddWithValue("@UserID", ClassLocalSetting.UserID ?? "");
                adapter.SelectCommand.Parameters.AddWithValue("@Merchandise", MerchandiseInnerID ?? "");
                adapter.Fill(tempDS);
                DataSet tempDS2 = new DataSet();
                // Same query over 出库单 and 出库单详情, tagged '出库', so both result sets share one column
                // layout.
                adapter = new OleDbDataAdapter("select '出库' as 单据类型, Base.单据时间,detail.数量,detail.单价,detail.金额 from 出库单 as Base, 出库单详情 as Detail where Base.用户编号=? and Base.有效='是' and Base.单据时间<#" + ComputeDate.ToString() + "#       and Base.用户编号=Detail.用户编号 and Base.单据内码=Detail.单据内码 and Detail.有效='是' and Detail.商品=?", conn);
                adapter.SelectCommand.Parameters.AddWithValue("@UserID", ClassLocalSetting.UserID ?? "");
                adapter.SelectCommand.Parameters.AddWithValue("@Merchandise", MerchandiseInnerID ?? "");
                adapter.Fill(tempDS2);

                // Both Fill calls name their table "Table", so Merge appends the outbound rows
                // into tempDS.Tables[0] and the loop sees one combined list.
                tempDS.Merge(tempDS2);
                // Replaying in 单据时间 order matters because each outbound line is valued at the
                // average in force at that moment; a later receipt must not change the cost of an
                // earlier issue.
                DataRow[] dataRow = tempDS.Tables[0].Select("", "单据时间 asc");
                for (int i = 0; i < dataRow.Length; i++)
                {
                    if (dataRow[i]["单据类型"].ToString().Equals("入库"))
                    {
                        // A receipt adds its quantity and its 金额 (total amount, not 单价) to the
                        // running totals.
                        MovingAmount = MovingAmount + Decimal.Parse(dataRow[i]["数量"].ToString());
                        MovingCost = MovingCost + Decimal.Parse(dataRow[i]["金额"].ToString());
                        // Example: receive 10 for 100 gives 100 / 10 = 10; issue 4 leaves 6 valued
                        // 60; receive 6 for 84 gives 144 / 12 = 12.
                        if (MovingAmount != 0)
                        {
                            MovingUnitPrice = MovingCost / MovingAmount;
                        }
                        else
                        {
                            // When a receipt brings on-hand to exactly zero, the division is
                            // skipped and that line's 单价 becomes the current average.
                            MovingUnitPrice = Decimal.Parse(dataRow[i]["单价"].ToString());
                        }
                    }
                    else if (dataRow[i]["单据类型"].ToString().Equals("出库"))
                    {
                        MovingAmount = MovingAmount - Decimal.Parse(dataRow[i]["数量"].ToString());
                        // An issue removes its quantity at the current average and leaves the
                        // average unchanged, so only a later receipt can move it.
                        MovingCost = MovingCost - Decimal.Parse(dataRow[i]["数量"].ToString()) * MovingUnitPrice;
                    }
                }

            }
            catch (Exception exc)
            {
                string ErrorMessage = "错误代码：201007042210，计算商品成本时失败。\n" + exc.ToString();
                MessageBox.Show(ErrorMessage, "加载失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            finally
            {
                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();
                }
            }

            // Returns the average after the last movement; no history before ComputeDate, or a
            // failure, returns 0.
            return MovingUnitPrice;

        }
        //获得指定商品在全部仓库的现存量
        public static bool GetOneMerchandiseAllWarehouseBalance(string MerchandiseInnerID, ref decimal Balance)
        {
            bool IsOK = true;
            // The ref value is reset, so a caller's earlier value is not added into the new total.
            Balance = 0.0M;
            OleDbConnection conn = new OleDbConnection(ClassSystemSetting.ConnectionString);


            try
            {
                conn.Open();
                DataSet warehouseDS = new DataSet();
                // Only the 内码 of each valid 店铺 is needed to drive the per-店铺 balance calls.
                OleDbDataAdapter adapter = new OleDbDataAdapter("select 内码 from 店铺  where 用户编号=? and 有效='是' ", conn);
                adapter.SelectCommand.Parameters.AddWithValue("@UserID", ClassLocalSetting.UserID ?? "");
                adapter.Fill(warehouseDS);
                for (int i = 0; i < warehouseDS.Tables[0].Rows.Count; i++)
                {
                    string WarehouseInnerID = warehouseDS.Tables[0].Rows[i]["内码"].ToString().Trim();
                    // Each GetMerchandiseBalance call opens its own connection while this one
                    // stays open; an error inside it is shown by that method and does not turn
                    // IsOK to false here.
                    Balance = Balance + GetMerchandiseBalance(MerchandiseInnerID, WarehouseInnerID);
                }

                IsOK = true;
            }
            catch (Exception exc)
            {
                IsOK = false;
                string ErrorMessage = "错误代码：201007030923，获得仓库信息失败。\n" + exc.ToString();
                MessageBox.Show(ErrorMessage, "加载失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            finally
            {
                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();
                }
            }

            return IsOK;

        }

        /// <summary>
        /// Totals 数量, 金额 and 毛利润 of one product's valid outbound lines dated in [fromDate, toDate),
        /// for one 店铺 name or, with "所有店铺", for all 店铺. Errors come back through ErrorMessage
        /// instead of a message box, and ErrorMessage is left untouched on success.
        /// </summary>
        public static bool GetMerchandiseOutData(string MerchandiseInnerID, DateTime fromDate, DateTime toDate,string warehouseName, ref decimal OutAmount, ref decimal OutMoney, ref decimal OutProfit, ref string ErrorMessage)
        {
            // IsOK becomes true only after the query has run, so any exception leaves it false.
            bool IsOK = false;
            OutAmount = 0.0M;
            OutMoney = 0.0M;
            OutProfit = 0.0M;

            OleDbConnection conn = new OleDbConnection(ClassSystemSetting.ConnectionString);

            try
            {
                conn.Open();
                // Base.有效=Detail.有效 together with Base.有效='是' restricts the detail lines to '是' as
                // well; the 店铺 join on 内码 is what lets the filter below work by name.
                String sql = " select sum(Detail.数量) as 出库数量,"
                        + "        sum(Detail.金额) as 出库金额,"
                        + "        sum(Detail.毛利润) as 毛利润"
                        + "        from 出库单 Base,出库单详情 Detail,店铺 Warehouse "
                        + "  where Base.用户编号=? and Base.有效='是'"
                        + "        and Base.用户编号=Detail.用户编号 and Base.单据内码=Detail.单据内码 and Base.有效=Detail.有效"
                        + "        and Base.用户编号=Warehouse.用户编号 and Base.店铺=Warehouse.内码 "
                        + "        and Base.单据时间>=#" + fromDate.ToString() + "#" + " and Base.单据时间<#" + toDate.ToString() + "#"
                        + "       and Detail.商品=? ";

                // "所有店铺" means no 店铺 limit; any other value is matched against the 店铺 name column,
                // not against 内码.
                if (!warehouseName.Equals("所有店铺"))
                {
                    //且单据条件未设为所有仓库，在sql语句中添加与仓库名的限定
                    sql = sql + " and Warehouse.店铺=?";
                }
                // The ? order in the text is 用户编号, 商品, then the optional 店铺, so the parameters
                // below must be added in that order under the same condition.
                OleDbCommand cmd = new OleDbCommand(sql, conn);
                cmd.Parameters.AddWithValue("@UserID", ClassLocalSetting.UserID ?? "");
                cmd.Parameters.AddWithValue("@Merchandise", MerchandiseInnerID ?? "");
                if (!warehouseName.Equals("所有店铺"))
                {
                    cmd.Parameters.AddWithValue("@Warehouse", warehouseName);
                }
                OleDbDataReader reader = cmd.ExecuteReader();
                // An aggregate query with no GROUP BY returns one row even when nothing matches,
                // its sums NULL, so the outputs then stay 0 and IsOK is still true.
                if (reader.Read())
                {
                    if (reader[0] != null && reader[0] != DBNull.Value) { OutAmount = reader.GetDecimal(0); }
                    if (reader[1] != null && reader[1] != DBNull.Value) { OutMoney = reader.GetDecimal(1); }
                    if (reader[2] != null && reader[2] != DBNull.Value) { OutProfit = reader.GetDecimal(2); }
                }
                IsOK = true;
                reader.Close();

            }
            catch (Exception exc)
            {
                ErrorMessage = "错误代码：201007071111，获得商品出库信息失败。\n" + exc.ToString();
            }

            finally
            {
                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();
                }
            }

            return IsOK;

        }

        /// <summary>
        /// Inbound counterpart of GetMerchandiseOutData over 入库单 and 入库单详情, with the same date
        /// range, 店铺 rule, parameter order and error reporting, but without a profit total.
        /// </summary>
        public static bool GetMerchandiseEnterData(string MerchandiseInnerID, DateTime fromDate, DateTime toDate, string warehouseName, ref decimal EnterAmount, ref decimal EnterMoney, ref string ErrorMessage)
        {
            bool IsOK = false;
            EnterAmount = 0.0M;
            EnterMoney = 0.0M;

            OleDbConnection conn = new OleDbConnection(ClassSystemSetting.ConnectionString);

            try
            {
                conn.Open();
                String sql = " select sum(Detail.数量) as 入库数量,"
                        + "        sum(Detail.金额) as 入库金额"
                        + "        from 入库单 Base,入库单详情 Detail,店铺 Warehouse "
                        + "  where Base.用户编号=? and Base.有效='是'"
                        + "        and Base.用户编号=Detail.用户编号 and Base.单据内码=Detail.单据内码 and Base.有效=Detail.有效"
                        + "        and Base.用户编号=Warehouse.用户编号 and Base.店铺=Warehouse.内码 and Base.有效=Detail.有效"
                        + "        and Base.单据时间>=#" + fromDate.ToString() + "#" + " and Base.单据时间<#" + toDate.ToString() + "#"
                        + "       and Detail.商品=?";

                if (!warehouseName.Equals("所有店铺"))
                {
                    //且单据条件未设为所有仓库，在sql语句中添加与仓库名的限定
                    sql = sql + " and Warehouse.店铺=?";
                }
                OleDbCommand cmd = new OleDbCommand(sql, conn);
                cmd.Parameters.AddWithValue("@UserID", ClassLocalSetting.UserID ?? "");
                cmd.Parameters.AddWithValue("@Merchandise", MerchandiseInnerID ?? "");
                if (!warehouseName.Equals("所有店铺"))
                {
                    cmd.Parameters.AddWithValue("@Warehouse", warehouseName);
                }
                OleDbDataReader reader = cmd.ExecuteReader();
                // With no matching lines the single row holds NULL sums, leaving both outputs at
                // 0.
                if (reader.Read())
                {
                    if (reader[0] != null && reader[0] != DBNull.Value) { EnterAmount = reader.GetDecimal(0); }
                    if (reader[1] != null && reader[1] != DBNull.Value) { EnterMoney = reader.GetDecimal(1); }
                }
                IsOK = true;
                reader.Close();

            }
            catch (Exception exc)
            {
                ErrorMessage = "错误代码：201007071540，获得商品入库信息失败。\n" + exc.ToString();
            }

            finally
            {
                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();
                }
            }

            return IsOK;

        }

        /// <summary>
        /// 依据数据集中员工的内码，在员工表中检索员工，将数据集中的内码字段替换为检索到的员工姓名
        /// </summary>
        public static bool UpdateDataSetStaff(ref DataSet tempDS, string columnName)
        {
            // IsOK stays true unless a database step throws.
            bool IsOK = true;
            OleDbConnection conn = new OleDbConnection(ClassSystemSetting.ConnectionString);


            try
            {
                conn.Open();
                OleDbCommand Cmd = conn.CreateCommand();
                string fieldValue = "";
                string tempValue = "";
                // Only the first table is processed; an empty table returns true without issuing
                // any query.
                for (int i = 0; i < tempDS.Tables[0].Rows.Count; i++)
                {
                    fieldValue = tempDS.Tables[0].Rows[i][columnName].ToString().Trim();
                    Cmd.CommandText = "select 姓名 from 员工  where 用户编号=?        and 内码=?";
                    // AddWithValue appends, so the list is cleared on each row; otherwise the
                    // second row's command would carry four parameters for two placeholders.
                    Cmd.Parameters.Clear();
                    // This lookup takes the user ID from ClassLocalSetting.SystemOption.UserID and
                    // has no 有效 condition, so 员工 rows not marked '是' still resolve.
                    Cmd.Parameters.AddWithValue("@UserID", ClassLocalSetting.SystemOption.UserID ?? "");
                    Cmd.Parameters.AddWithValue("@InnerID", fieldValue);
                    object value = Cmd.ExecuteScalar();
                    if (value != null && value != DBNull.Value)
                    {
                        tempValue = value.ToString();
                    }
                    else
                    {
                        // An ID with no matching 员工 becomes an empty string, so the original ID is
                        // lost from that row.
                        tempValue = "";
                    }

                    // The column is overwritten in place with a string. If a later row fails,
                    // earlier rows already hold names and the rest keep their IDs.
                    tempDS.Tables[0].Rows[i][columnName] = tempValue;
                }
            }
            catch (Exception exc)
            {
                if (IsOK == true)
                {
                    IsOK = false;
                    MessageBox.Show("错误代码：201007071540，获得商品入库信息失败。\n" + exc.ToString(), "错误", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }

            finally
            {
                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();
                }
            }

            return IsOK;
        }

        public static string GetWarehouseInnerID(DataSet WarehouseDS, string warehouseName)
        {
            string ID = "";
            // Single quotes in the name are doubled so the DataTable.Select filter expression
            // stays well formed; the first matching row wins and "" means no match.
            DataRow[] tmpDataRow = WarehouseDS.Tables[0].Select("店铺='" + warehouseName.Replace("'", "''") + "'");
            if (tmpDataRow.Length > 0)
            {
                ID = tmpDataRow[0]["内码"].ToString();
            }
            return ID;
        }

        public static string GetWarehouseName(DataSet WarehouseDS, string warehouseID)
        {
            string Name = "";
            // Reverse of GetWarehouseInnerID: returns the 店铺 name of the first row whose 内码 equals
            // warehouseID, or "" when none does.
            DataRow[] tmpDataRow = WarehouseDS.Tables[0].Select("内码='" + warehouseID + "'");
            if (tmpDataRow.Length > 0)
            {
                Name = tmpDataRow[0]["店铺"].ToString();
            }
            return Name;

        }

        /// <summary>
        /// 依据数据集中店铺的内码，在店铺表中检索店铺，将数据集中的内码字段替换为检索到的店铺名称
        /// </summary>
        public static bool UpdateDataSetWarehouse(ref DataSet tempDS, string columnName)
        {
            bool IsOK = true;
            OleDbConnection conn = new OleDbConnection(ClassSystemSetting.ConnectionString);


            try
            {
                conn.Open();
                OleDbCommand Cmd = conn.CreateCommand();
                string fieldValue = "";
                string tempValue = "";
                for (int i = 0; i < tempDS.Tables[0].Rows.Count; i++)
                {
                    fieldValue = tempDS.Tables[0].Rows[i][columnName].ToString().Trim();
                    // Same per-row replacement as UpdateDataSetStaff, reading the 店铺 name;
                    // unmatched IDs become "" and no 有效 condition is applied.
                    Cmd.CommandText = "select 店铺 from 店铺  where 用户编号=?        and 内码=?";
                    Cmd.Parameters.Clear();
                    Cmd.Parameters.AddWithValue("@UserID", ClassLocalSetting.SystemOption.UserID ?? "");
                    Cmd.Parameters.AddWithValue("@InnerID", fieldValue);
                    object value = Cmd.ExecuteScalar();
                    if (value != null && value != DBNull.Value)
                    {
                        tempValue = value.ToString();
                    }
                    else
                    {
                        tempValue = "";
                    }

                    tempDS.Tables[0].Rows[i][columnName] = tempValue;
                }
            }
            catch (Exception exc)
            {
                if (IsOK == true)
                {
                    IsOK = false;
                    MessageBox.Show("错误代码：201007121544，获得店铺信息失败。\n" + exc.ToString(), "错误信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }

            finally
            {
                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();
                }
            }

            return IsOK;
        }

        /// <summary>
        /// 依据数据集中供货商的内码，在供货商表中检索供货商，将数据集中的内码字段替换为检索到的供货商名称
        /// </summary>
        public static bool UpdateDataSetVendor(ref DataSet tempDS, string columnName)
        {
            bool IsOK = true;
            OleDbConnection conn = new OleDbConnection(ClassSystemSetting.ConnectionString);

            try
            {
                conn.Open();
                OleDbCommand Cmd = conn.CreateCommand();
                string fieldValue = "";
                string tempValue = "";
                for (int i = 0; i < tempDS.Tables[0].Rows.Count; i++)
                {
                    fieldValue = tempDS.Tables[0].Rows[i][columnName].ToString().Trim();
                    // Same per-row replacement, reading the 供货商 name; unmatched IDs become "".
                    Cmd.CommandText = "select 供货商 from 供货商  where 用户编号=?        and 内码=?";
                    Cmd.Parameters.Clear();
                    Cmd.Parameters.AddWithValue("@UserID", ClassLocalSetting.SystemOption.UserID ?? "");
                    Cmd.Parameters.AddWithValue("@InnerID", fieldValue);
                    object value = Cmd.ExecuteScalar();
                    if (value != null && value != DBNull.Value)
                    {
                        tempValue = value.ToString();
                    }
                    else
                    {
                        tempValue = "";
                    }

                    tempDS.Tables[0].Rows[i][columnName] = tempValue;
                }
            }
            catch (Exception exc)
            {
                if (IsOK == true)
                {
                    IsOK = false;
                    MessageBox.Show("错误代码：201007121545，获得供货商信息失败。\n" + exc.ToString(), "错误信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }

            finally
            {
                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();
                }
            }

            return IsOK;
        }



        /// <summary>
        /// 依据数据集中客户的内码，在客户表中检索客户，将数据集中的内码字段替换为检索到的客户
        /// </summary>
        public static bool UpdateDataSetCustomer(ref DataSet tempDS, string columnName)
        {
            bool IsOK = true;
            OleDbConnection conn = new OleDbConnection(ClassSystemSetting.ConnectionString);

            try
            {
                conn.Open();
                OleDbCommand Cmd = conn.CreateCommand();
                string fieldValue = "";
                string tempValue = "";
                for (int i = 0; i < tempDS.Tables[0].Rows.Count; i++)
                {
                    fieldValue = tempDS.Tables[0].Rows[i][columnName].ToString().Trim();
                    // The shown value is the phone number in brackets followed by the name, with
                    // IIf turning a NULL 手机电话 into '': 手机电话 "123" and 客户 "X" give "[123]X", and a
                    // NULL phone gives "[]X".
                    Cmd.CommandText = "select '['+IIf(手机电话 Is Null,'',手机电话)+']'+客户 as 客户 from 客户  where 用户编号=?        and 内码=?";
                    Cmd.Parameters.Clear();
                    Cmd.Parameters.AddWithValue("@UserID", ClassLocalSetting.SystemOption.UserID ?? "");
                    Cmd.Parameters.AddWithValue("@InnerID", fieldValue);
                    object value = Cmd.ExecuteScalar();
                    if (value != null && value != DBNull.Value)
                    {
                        tempValue = value.ToString();
                    }
                    else
                    {
                        tempValue = "";
                    }

                    // Unmatched IDs become "", and rows after a failing row keep their original
                    // IDs.
                    tempDS.Tables[0].Rows[i][columnName] = tempValue;
                }
            }
            catch (Exception exc)
            {
                if (IsOK == true)
                {
                    IsOK = false;
                    MessageBox.Show("错误代码：201007121751，获得客户信息失败。\n" + exc.ToString(), "错误信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }

            finally
            {
                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();
                }
            }

            return IsOK;
        }




    }
}
