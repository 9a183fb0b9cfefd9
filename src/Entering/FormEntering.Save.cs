/*
 * Saves an inbound bill (入库单) and its detail lines to an OleDb database, and manages the detail
 * grid the lines are entered in. InsertBill writes the header through InsertBillBaseInfo, then
 * copies it into dataSetEnterBillBase and sends each grid row to InsertBillDetailToDB. UpdateBill
 * finds the local header row, rewrites it through UpdateBillBaseInfo and the table adapter, and
 * sends grid rows to UpdateDetailToDB only when IsModifiedDetail is set. For products whose
 * category is "产品" and cost mode is "平均成本价", every detail write also recomputes the 商品 table's 成本
 * as a weighted average. Every database call opens its own connection and no transaction spans the
 * header and its lines, so a failure partway leaves the earlier rows written.
 */
#region 命名空间导入
using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using MELNOZO.Common;
using MELNOZO.StaticData;
#endregion

namespace MELNOZO.Entering
{
	/// <summary>
	/// 入库单类.
	/// </summary>
    public partial class FormEntering : Form
    {
        /// <summary>
        /// 插入单据.
        /// </summary>
        /// <returns>是否插入成功</returns>
        private bool InsertBill()
        {
            // Stays false when the header insert fails; otherwise it takes the combined outcome of
            // all detail inserts.
            bool result = false;
            // One id is shared by the database insert and the local DataRow below, so both copies
            // of the header carry the same 数据编号.
            string dataID = ClassCommon.NewDataID();
            // Taken once so the database row and the local row store the same update time.
            DateTime updateTime = System.DateTime.Now;
            // Arguments are positional and must follow InsertBillBaseInfo's parameter order.
            // decimal.Parse throws FormatException when the total or paid box is not numeric, and
            // InsertBill does not catch it. A null SelectedValue on the warehouse combo throws
            // before any database work.
            if (InsertBillBaseInfo(dataID,BillInnerID,textBoxEnterBillID.Text.Trim(),
                                    dateTimePickerBillDate.Value,comboBoxWarehouse.SelectedValue.ToString().Trim(),
                                    comboBoxEnterBillCategory.Text.Trim(), userControlVendor.VendorInnerID, 
                                    decimal.Parse(textBoxTotalMoney.Text.Trim()),decimal.Parse(textBoxPaidMoney.Text.Trim()),
                                    userControlStaff.StaffInnerID,ClassLocalSetting.LoginnedStaffID,
                                    textBoxMemo.Text.Trim(),updateTime))
            {

                #region 将基本信息保存到单据基本信息表DataSetEnterBillBase中

                // The local header row is built only after the database insert reports success, so
                // the bill list never shows a header that failed to save.
                DataRow dr = dataSetEnterBillBase.Tables[0].NewRow();

                dr["用户编号"] = ClassLocalSetting.SystemOption.UserID;
                dr["数据编号"] = dataID;
                dr["单据内码"] = BillInnerID;
                dr["单据编号"] = textBoxEnterBillID.Text.Trim();
                dr["单据时间"] = dateTimePickerBillDate.Value;
                dr["店铺"] = comboBoxWarehouse.SelectedValue.ToString();
                dr["入库分类"] = comboBoxEnterBillCategory.Text.Trim();
                dr["供货商"] = userControlVendor.VendorInnerID;
                dr["商品总价"] = decimal.Parse(textBoxTotalMoney.Text.Trim());
                dr["初次付款金额"] = decimal.Parse(textBoxPaidMoney.Text.Trim());
                // 欠款 is total minus paid, for example 500 − 200 = 300. It is kept only in the
                // local row: the insert statement has no 欠款 column. Nothing here stops the value
                // from going negative when the paid amount exceeds the total.
                dr["欠款"] = decimal.Parse(textBoxTotalMoney.Text.Trim()) - decimal.Parse(textBoxPaidMoney.Text.Trim());
                dr["经手人"] = userControlStaff.StaffInnerID;
                dr["操作员"] = ClassLocalSetting.LoginnedStaffID;
                dr["备注"] = textBoxMemo.Text.Trim();
                dr["有效"] = "是";
                dr["更新时间"] = updateTime;
                dr["客户端标识"] = ClassLocalSetting.LocalMachineID;

                // AcceptChanges marks the new row Unchanged. A later 入库单TableAdapter.Update on
                // this dataset (see UpdateBill) therefore does not try to insert a header the
                // database already holds.
                dataSetEnterBillBase.Tables[0].Rows.Add(dr);
                dr.AcceptChanges();


                // Starting at true means a bill with no detail rows is reported as saved.
                bool detailOK = true;//明细未全部保存时不报告成功，单据内码保留，再次保存时按修改补齐
                // The empty-grid check guards the cast below. The grid gets a DataSet source only
                // when AddDetailToList adds the first line.
                if (dataGridViewEnterBillDetail.Rows.Count > 0)
                {
                    // The cast assumes the grid is bound to a DataSet, as AddDetailToList binds
                    // it.
                    DataSet ds = (DataSet)dataGridViewEnterBillDetail.DataSource;
                    for (int k = 0; k < ds.Tables[0].Rows.Count; k++)
                    {
                        // The call comes before && so every row is attempted even after one fails;
                        // reversing the operands would skip all later rows after the first
                        // failure. k + 1 makes 序号 1-based.
                        detailOK = InsertBillDetailToDB(comboBoxWarehouse.Text.Trim(), ds.Tables[0].Rows[k], k + 1) && detailOK;
                    }
                }
                #endregion

                // The bill list is refreshed whenever the header was saved, even if some detail
                // rows failed.
                ViewBillList();
                result = detailOK;
            }
            else
            {
                BillInnerID = "";//基本信息未保存，再次保存时仍按新增
            }
            return result;
        }

        /// <summary>
        /// 插入单据基本信息.
        /// </summary>
        /// <param name="dataID">数据内码.</param>
        /// <param name="billIncode">单据内码</param>
        /// <param name="billID">单据编号</param>
        /// <param name="billDT">单据时间</param>
        /// <param name="warehouse">店铺</param>
        /// <param name="type">入库类型</param>
        /// <param name="vendor">供货商</param>
        /// <param name="totalMoney">商品总价</param>
        /// <param name="getMoney">初次付款</param>
        /// <param name="staffID">经手人</param>
        /// <param name="operateStaffID">操作员</param>
        /// <param name="memo">备注</param>
        /// <param name="updateDT">更新时间</param>
        /// <returns>是否插入成功</returns>
        private bool InsertBillBaseInfo(string dataID, string billIncode, string billID,
                                        DateTime billDT, string warehouse, string type, string vendor, 
                                        decimal totalMoney, decimal getMoney, string staffID, string operateStaffID,
                                        string memo, DateTime updateDT)
        {
            // Returns false both when no row is inserted and when any exception is raised.
            bool result = false;
            string userID = ClassLocalSetting.UserID;
            string computerID = ClassLocalSetting.LocalMachineID;
            // Each call opens a separate connection, so this insert commits on its own, apart from
            // the detail inserts that follow.
            using (OleDbConnection con = new OleDbConnection(ClassSystemSetting.ConnectionString))
            {
                try
                {
                    con.Open();

                    #region 保存单据基本信息到数据库

                    // OleDb binds ? placeholders by position and ignores parameter names, so the
                    // Add calls below must follow this column order. 审核 and 有效 are literal '是',
                    // which leaves 15 placeholders for 17 columns.
                    string CommandText = "insert into 入库单(用户编号,数据编号,单据内码,单据编号,单据时间," +
                                                            "店铺,入库分类,供货商,商品总价,初次付款金额,备注," +
                                                            "经手人,操作员,审核,有效,更新时间,客户端标识)" +
													   "values(?,?,?,?,?," +
                                                                 "?,?,?,?,?,?," +
                                                                 "?,?,'是','是'," +
                                                                 "?,?)";

                    OleDbCommand savecom = new OleDbCommand(CommandText, con);
                    // The ?? "" fallback stores a null argument as an empty string, so the
                    // parameter is never left without a value.
                    savecom.Parameters.AddWithValue("@用户编号", userID ?? "");
                    savecom.Parameters.AddWithValue("@数据编号", dataID ?? "");
                    savecom.Parameters.AddWithValue("@单据内码", billIncode ?? "");
                    savecom.Parameters.AddWithValue("@单据编号", billID ?? "");
                    // Date and money parameters are typed explicitly as Date and Decimal rather
                    // than having AddWithValue infer the type.
                    savecom.Parameters.Add("@单据时间", OleDbType.Date).Value = billDT;
                    savecom.Parameters.AddWithValue("@店铺", warehouse ?? "");
                    savecom.Parameters.AddWithValue("@入库分类", type ?? "");
                    savecom.Parameters.AddWithValue("@供货商", vendor ?? "");
                    savecom.Parameters.Add("@商品总价", OleDbType.Decimal).Value = totalMoney;
                    savecom.Parameters.Add("@初次付款金额", OleDbType.Decimal).Value = getMoney;
                    savecom.Parameters.AddWithValue("@备注", memo ?? "");
                    savecom.Parameters.AddWithValue("@经手人", staffID ?? "");
                    savecom.Parameters.AddWithValue("@操作员", operateStaffID ?? "");
                    savecom.Parameters.Add("@更新时间", OleDbType.Date).Value = updateDT;
                    savecom.Parameters.AddWithValue("@客户端标识", computerID ?? "");
                    // ExecuteNonQuery returns the affected row count. Zero means nothing was
                    // inserted, which is reported as a failure.
                    if (savecom.ExecuteNonQuery() > 0)
                    {
                        result = true;
                    }
                    else
                    {
                        MessageBox.Show("错误代码：201008091212。更新单据基本信息发生错误。\n",
                                             "保存异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    #endregion
                }
                catch (Exception ex)
                {
                    // Every exception is caught, shown with its full text and swallowed. The
                    // caller only sees false.
                    MessageBox.Show("错误代码：201008091213。保存单据基本信息发生错误。\n" + ex.ToString(),
                                         "保存异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    // The using block also disposes the connection when it exits.
                    con.Close();

                    con.Dispose();
                }
            }

            return result;
        }

        /// <summary>
        /// 插入单据记录到数据库.
        /// </summary>
        /// <param name="warehouse">店铺</param>
        /// <param name="tempDR">单据记录行</param>
        /// <param name="flowID">序号</param>
        /// <returns>是否插入成功</returns>
        private bool InsertBillDetailToDB(string warehouse, DataRow tempDR, int flowID)
        {
            // Set to true only when the method reaches its end; any OleDbException leaves it
            // false.
            bool result = false;
            // Each detail row gets its own connection, so rows that saved earlier stay saved when
            // a later row fails.
            using (OleDbConnection con = new OleDbConnection(ClassSystemSetting.ConnectionString))
            {
                try
                {
                    #region 保存单据详细信息到数据库
                    con.Open();

                    // One command object is reused for the detail insert and the cost update, with
                    // its parameters cleared before each use.
                    OleDbCommand com = con.CreateCommand();
                    string szMerchandiseID = tempDR["商品"].ToString();
                    string szCategory = ClassSystemSelect.GetMerchandiseTotalCategory(szMerchandiseID);
                    // The average-cost branches below run only when these lookups return exactly
                    // "产品" and "平均成本价".
                    string szCostMode = ClassSystemSelect.GetMerchandiseCostMode(szMerchandiseID);
                    // Only OleDbException is caught below, so a parse failure on these row values
                    // escapes to InsertBill.
                    decimal amount = decimal.Parse(tempDR["数量"].ToString());
                    decimal price = decimal.Parse(tempDR["单价"].ToString());
                    decimal money = decimal.Parse(tempDR["金额"].ToString());
                    decimal allBalance = 0;
                    decimal allBalanceMoney = 0;
                    decimal dCostPrice = 0;

                    // Current cost and the stock balance across all warehouses are read before
                    // this detail row is inserted.
                    if (szCategory.Equals("产品") && szCostMode.Equals("平均成本价"))
                    {
                        dCostPrice = ClassSystemSelect.GetMerchandiseCostPrice(szMerchandiseID);
                        ClassSystemSelect.GetOneMerchandiseAllWarehouseBalance(szMerchandiseID, ref allBalance);
                        // Current stock value, for example a cost of 10 × a balance of 50 = 500.
                        allBalanceMoney = dCostPrice * allBalance;
                    }


                    // Twelve columns, twelve positional placeholders. 单据内码 comes from the form's
                    // BillInnerID, not from the row.
                    com.CommandText = "insert into 入库单详情 (用户编号,数据编号,单据内码,单据编号,序号,商品,单价,数量,金额,有效,更新时间,客户端标识) " +
                                            " values(?,?,?,?,?,?,?,?,?,?,?,?)";
                    com.Parameters.Clear();
                    com.Parameters.AddWithValue("@用户编号", ClassLocalSetting.SystemOption.UserID ?? "");
                    com.Parameters.AddWithValue("@数据编号", tempDR["数据编号"].ToString());
                    com.Parameters.AddWithValue("@单据内码", BillInnerID ?? "");
                    com.Parameters.AddWithValue("@单据编号", textBoxEnterBillID.Text.Trim());
                    com.Parameters.Add("@序号", OleDbType.Integer).Value = flowID;
                    com.Parameters.AddWithValue("@商品", tempDR["商品"].ToString());
                    // 单价, 数量 and 金额 pass the row's stored values directly, rather than the parsed
                    // decimals above.
                    com.Parameters.Add("@单价", OleDbType.Decimal).Value = tempDR["单价"];
                    com.Parameters.Add("@数量", OleDbType.Decimal).Value = tempDR["数量"];
                    com.Parameters.Add("@金额", OleDbType.Decimal).Value = tempDR["金额"];
                    com.Parameters.AddWithValue("@有效", tempDR["有效"].ToString());
                    com.Parameters.Add("@更新时间", OleDbType.Date).Value = tempDR["更新时间"];
                    com.Parameters.AddWithValue("@客户端标识", ClassLocalSetting.LocalMachineID ?? "");
                    // The affected-row count is not checked; a completed call is treated as
                    // success.
                    com.ExecuteNonQuery();

                    // Weighted average: (old value + this line's money) / (old balance + this
                    // quantity). With 50 in stock at cost 10 (value 500), receiving 30 at 12
                    // (money 360) gives 860 / 80 = 10.75.
                    if (szCategory.Equals("产品") && szCostMode.Equals("平均成本价"))
                    {
                        decimal allBalanceAdd = allBalance + amount;
                        decimal allBalanceMoneyAdd = allBalanceMoney + money;
                        decimal mCostPrice = price;
                        // When the combined balance is zero, for example −30 in stock plus 30
                        // received, the division is skipped and the cost becomes this line's unit
                        // price.
                        if (allBalanceAdd != 0)
                        {
                            mCostPrice = allBalanceMoneyAdd / allBalanceAdd;
                        }

                        // Sets the product's cost, matched by user, active flag and 内码. Positional
                        // parameters follow the order of SET then WHERE.
                        com.CommandText = "update 商品 set 成本=?,更新时间=?,客户端标识=? " +
                                                "where 用户编号=? and " +
                                                     "有效='是' and 内码=?";
                        com.Parameters.Clear();
                        com.Parameters.Add("@成本", OleDbType.Decimal).Value = mCostPrice;
                        com.Parameters.Add("@更新时间", OleDbType.Date).Value = System.DateTime.Now;
                        com.Parameters.AddWithValue("@客户端标识", ClassLocalSetting.LocalMachineID ?? "");
                        com.Parameters.AddWithValue("@用户编号", ClassLocalSetting.SystemOption.UserID ?? "");
                        com.Parameters.AddWithValue("@内码", szMerchandiseID);
                        com.ExecuteNonQuery();

                        // Both branches set true; only reaching this point without an
                        // OleDbException matters.
                        result = true;
                    }
                    else
                    {
                        result = true;
                    }
                    #endregion
                }
                catch (OleDbException ex)
                {
                    // The message text and code are the same as in UpdateDetailToDB's handler.
                    MessageBox.Show("错误代码：201007041047。保存单据详细信息发生错误。\n" + ex.ToString(),
                                    "保存异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    #region 释放资源
                    // Closes the connection only if it is open; the using block disposes it either
                    // way.
                    if (con.State == ConnectionState.Open)
                    {
                        con.Close();
                    }
                    #endregion
                }
            }
            return result;
        }

        /// <summary>
        /// 更新单据.
        /// </summary>
        /// <returns>是否更新成功</returns>
        private bool UpdateBill()
        {
            bool result = false;
            // Finds the local header by 单据内码. With no match, nothing is saved and false is
            // returned.
            DataRow[] drLocalRow = dataSetEnterBillBase.Tables[0].Select("单据内码='" + BillInnerID + "'");

            if (drLocalRow.Length > 0)
            {
                DateTime updateTime = System.DateTime.Now;
                // UpdateBillBaseInfo takes no bill date, and its statement leaves 单据时间 in 入库单
                // unchanged. The local row still takes the picker value below.
                if (UpdateBillBaseInfo(BillInnerID, textBoxEnterBillID.Text.Trim(),
                                        comboBoxWarehouse.SelectedValue.ToString().Trim(),
                                        comboBoxEnterBillCategory.Text.Trim(), userControlVendor.VendorInnerID, 
                                        decimal.Parse(textBoxTotalMoney.Text.Trim()), decimal.Parse(textBoxPaidMoney.Text.Trim()),
                                        userControlStaff.StaffInnerID,ClassLocalSetting.LoginnedStaffID,
                                        textBoxMemo.Text.Trim(), updateTime))
                {

                    #region 更新基本信息到数据集
                    // Only the first matching local row is edited.
                    DataRow dr = drLocalRow[0];

                    dr["单据编号"] = textBoxEnterBillID.Text.Trim();
                    dr["单据时间"] = dateTimePickerBillDate.Value;
                    dr["店铺"] = comboBoxWarehouse.SelectedValue.ToString();
                    dr["入库分类"] = comboBoxEnterBillCategory.Text.Trim();
                    dr["供货商"] = userControlVendor.VendorInnerID;
                    dr["商品总价"] = decimal.Parse(textBoxTotalMoney.Text.Trim());
                    dr["初次付款金额"] = decimal.Parse(textBoxPaidMoney.Text.Trim());
                    // GetArrearageByEnterBillID receives the bill id and total minus paid, for
                    // example 500 − 200 = 300, as its second argument.
                    dr["欠款"] = GetArrearageByEnterBillID(BillInnerID, 
                                                            decimal.Parse(textBoxTotalMoney.Text.Trim()) - decimal.Parse(textBoxPaidMoney.Text.Trim()));
                    dr["经手人"] = userControlStaff.StaffInnerID;
                    dr["操作员"] = ClassLocalSetting.LoginnedStaffID;
                    dr["备注"] = textBoxMemo.Text.Trim();
                    dr["有效"] = "是";
                    dr["更新时间"] = System.DateTime.Now;
                    dr["客户端标识"] = ClassLocalSetting.LocalMachineID;

                    // Pushes the edited local row through the adapter's own commands, after the
                    // direct UpdateBillBaseInfo statement has already run.
                    入库单TableAdapter.Update(dataSetEnterBillBase);
                    #endregion
                    //更新详情到数据库，明细未全部保存时不报告成功
                    bool detailOK = true;
                    // Detail rows are rewritten only when the user has added or edited a line.
                    // Otherwise the update saves the header alone.
                    if (IsModifiedDetail && dataGridViewEnterBillDetail.Rows.Count > 0)
                    {
                        DataSet ds = (DataSet)dataGridViewEnterBillDetail.DataSource;
                        for (int k = 0; k < ds.Tables[0].Rows.Count; k++)
                        {
                            // As in InsertBill, the call comes before && so a failed row does not
                            // stop the rest from being attempted.
                            detailOK = UpdateDetailToDB(ds.Tables[0].Rows[k], k + 1) && detailOK;
                        }
                    }

                    ViewBillList();
                    result = detailOK;
                }

            }
            return result;
        }

        /// <summary>
        /// 更新单据基本信息.
        /// </summary>
        /// <param name="billIncode">单据内码</param>
        /// <param name="billID">单据编号</param>
        /// <param name="warehouse">店铺</param>
        /// <param name="type">入库类型</param>
        /// <param name="vendor">供应商</param>
        /// <param name="totalMoney">商品总价</param>
        /// <param name="payMoney">初次付款</param>
        /// <param name="staffID">经手员</param>
        /// <param name="operateStaffID">操作人</param>
        /// <param name="memo">备注</param>
        /// <param name="updateDT">更新时间</param>
        /// <returns>是否更新成功</returns>
        private bool UpdateBillBaseInfo(string billIncode, string billID, string warehouse,
                                        string type, string vendor, 
                                        decimal totalMoney, decimal payMoney, string staffID, string operateStaffID,
                                        string memo, DateTime updateDT)
        {
            bool result = false;
            string userID = ClassLocalSetting.UserID;
            string computerID = ClassLocalSetting.LocalMachineID;
            using (OleDbConnection con = new OleDbConnection(ClassSystemSetting.ConnectionString))
            {
                try
                {
                    con.Open();

                    #region 保存单据基本信息到数据库

                    // Eleven SET placeholders and two WHERE placeholders. The parameters below
                    // follow that order, which is why 用户编号 and 单据内码 are added last. 单据时间 is not in
                    // the SET list.
                    string CommandText = "update 入库单 set 单据编号=?,店铺=?,入库分类=?,供货商=?,商品总价=?,初次付款金额=?," +
                                                    "备注=?,经手人=?,操作员=?,审核='是',有效='是',更新时间=?,客户端标识=? " +
													            "where 用户编号=? and 单据内码=?";

                    OleDbCommand savecom = new OleDbCommand(CommandText, con);
                    savecom.Parameters.AddWithValue("@单据编号", billID ?? "");
                    savecom.Parameters.AddWithValue("@店铺", warehouse ?? "");
                    savecom.Parameters.AddWithValue("@入库分类", type ?? "");
                    savecom.Parameters.AddWithValue("@供货商", vendor ?? "");
                    savecom.Parameters.Add("@商品总价", OleDbType.Decimal).Value = totalMoney;
                    savecom.Parameters.Add("@初次付款金额", OleDbType.Decimal).Value = payMoney;
                    savecom.Parameters.AddWithValue("@备注", memo ?? "");
                    savecom.Parameters.AddWithValue("@经手人", staffID ?? "");
                    savecom.Parameters.AddWithValue("@操作员", operateStaffID ?? "");
                    savecom.Parameters.Add("@更新时间", OleDbType.Date).Value = updateDT;
                    savecom.Parameters.AddWithValue("@客户端标识", computerID ?? "");
                    savecom.Parameters.AddWithValue("@用户编号", userID ?? "");
                    savecom.Parameters.AddWithValue("@单据内码", billIncode ?? "");
                    // Zero affected rows means no header matched this user and 单据内码, and it is
                    // reported as an error.
                    if (savecom.ExecuteNonQuery() > 0)
                    {
                        result = true;
                    }
                    else
                    {
                        MessageBox.Show("错误代码：201008091218。保存单据基本信息发生错误。\n", "保存异常", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    }
                    #endregion
                }
                catch (Exception ex)
                {
                    // Any exception is shown with its full text and swallowed, so the caller gets
                    // false.
                    MessageBox.Show("错误代码：201008091219。保存单据基本信息发生错误。\n" + ex.ToString(), "保存异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    con.Close();

                    con.Dispose();
                }
            }

            return result;
        }
        /// <summary>
        /// 更新单据记录.
        /// </summary>
        /// <param name="tempDR">单据记录行</param>
        /// <param name="flowID">流水号</param>
        /// <returns>是否更新成功</returns>
        private bool UpdateDetailToDB(DataRow tempDR, int flowID)
        {
            // Set to true only if the method reaches its end without an OleDbException.
            bool result = false;
            using (OleDbConnection con = new OleDbConnection(ClassSystemSetting.ConnectionString))
            {
                // The reader is reused for two queries. Each reader is closed before the command
                // runs again on the same connection, because OleDb allows only one open reader per
                // connection.
                OleDbDataReader dr = null;
                try
                {
                    #region 更新单据详细信息到数据库
                    con.Open();

                    OleDbCommand com = con.CreateCommand();
                    // These hold the quantity and money previously saved for this same line and
                    // product. They stay 0 when the line is new or its product changed.
                    decimal balance = 0.0M;
                    decimal balanceMoney = 0.0M;
                    string szMerchandiseID = tempDR["商品"].ToString();
                    string szCategory = ClassSystemSelect.GetMerchandiseTotalCategory(szMerchandiseID);
                    string szCostMode = ClassSystemSelect.GetMerchandiseCostMode(szMerchandiseID);
                    // The previous-version lookup and any back-out run only when the current
                    // product uses average cost.
                    if (szCategory.Equals("产品") && szCostMode.Equals("平均成本价"))
                    {
                        // Looks up the stored version of this line by 数据编号, only if it still
                        // refers to the same product.
                        com.CommandText = "select 数量,金额  from 入库单详情  where 用户编号=? and 数据编号=? and 有效='是'   and 商品=?";
                        com.Parameters.Clear();
                        com.Parameters.AddWithValue("@用户编号", ClassLocalSetting.SystemOption.UserID ?? "");
                        com.Parameters.AddWithValue("@数据编号", tempDR["数据编号"].ToString());
                        com.Parameters.AddWithValue("@商品", szMerchandiseID);
                        dr = com.ExecuteReader();
                        if (dr.Read())
                        {
                            // The empty catch leaves zeros when a stored value cannot be read as
                            // decimal, such as a null column.
                            try
                            {
                                balance = dr.GetDecimal(0);
                                balanceMoney = dr.GetDecimal(1);
                            }
                            catch { }
                            dr.Close();
                        }
                        else
                        {
                            // No match means either a new line or a line whose product was
                            // changed, so the stored row is looked up again without the product
                            // filter.
                            dr.Close();
                            //查询出原来的商品及其数量、金额
                            com.CommandText = "select 商品,数量,金额  from 入库单详情  where 用户编号=? and 数据编号=? and 有效='是' ";
                            com.Parameters.Clear();
                            com.Parameters.AddWithValue("@用户编号", ClassLocalSetting.SystemOption.UserID ?? "");
                            com.Parameters.AddWithValue("@数据编号", tempDR["数据编号"].ToString());
                            dr = com.ExecuteReader();
                            // With no stored row, the old product id stays empty and the category
                            // and cost-mode lookups run with "".
                            string szOldMerchandiseID = "";
                            decimal dOldAmount = 0;
                            decimal dOldMoney = 0;
                            if (dr.Read())
                            {
                                szOldMerchandiseID = dr[0].ToString();
                                try
                                {
                                    dOldAmount = dr.GetDecimal(1);
                                    dOldMoney = dr.GetDecimal(2);
                                }
                                catch { }
                            }
                            dr.Close();

                            string szOldCategory = ClassSystemSelect.GetMerchandiseTotalCategory(szOldMerchandiseID);
                            string szOldCostMode = ClassSystemSelect.GetMerchandiseCostMode(szOldMerchandiseID);
                            // When the replaced product also uses average cost, the old line is
                            // removed from its cost. With 80 in stock at 10.75 (value 860) and an
                            // old line of 30 costing 360, the new cost is (860 − 360) / (80 − 30)
                            // = 10.
                            if (szOldCategory.Equals("产品") && szOldCostMode.Equals("平均成本价"))
                            {
                                decimal dOldCostPrice = ClassSystemSelect.GetMerchandiseCostPrice(szOldMerchandiseID);
                                decimal dOldAllBalance = 0;
                                ClassSystemSelect.GetOneMerchandiseAllWarehouseBalance(szOldMerchandiseID, ref dOldAllBalance);
                                decimal allBalanceDel = dOldAllBalance - dOldAmount;
                                decimal allBalanceMoneyDel = dOldAllBalance * dOldCostPrice - dOldMoney;

                                // When the remaining balance is zero, the old product's cost is
                                // left unchanged. The insert path instead falls back to the unit
                                // price.
                                if (allBalanceDel != 0)
                                {
                                    dOldCostPrice = allBalanceMoneyDel / allBalanceDel;

                                    com.CommandText = "update 商品 set 成本=?,更新时间=?,客户端标识=? " +
                                                            "where 用户编号=? and " +
                                                                 "有效='是' and 内码=?";
                                    com.Parameters.Clear();
                                    com.Parameters.Add("@成本", OleDbType.Decimal).Value = dOldCostPrice;
                                    com.Parameters.Add("@更新时间", OleDbType.Date).Value = System.DateTime.Now;
                                    com.Parameters.AddWithValue("@客户端标识", ClassLocalSetting.LocalMachineID ?? "");
                                    com.Parameters.AddWithValue("@用户编号", ClassLocalSetting.SystemOption.UserID ?? "");
                                    com.Parameters.AddWithValue("@内码", szOldMerchandiseID);
                                    com.ExecuteNonQuery();
                                }

                            }
                        }
                    }


                    // Updates the stored line matched by user and 数据编号. 有效 and 单据内码 are not
                    // changed. Eight SET and two WHERE parameters follow in order.
                    com.CommandText = "update 入库单详情  set 单据编号=?,     序号=?,     商品=?,     单价=?,     数量=?,     金额=?,     更新时间=?,     客户端标识=?  " +
                                                    "where 用户编号=? and 数据编号=?";
                    com.Parameters.Clear();
                    com.Parameters.AddWithValue("@单据编号", textBoxEnterBillID.Text.Trim());
                    com.Parameters.Add("@序号", OleDbType.Integer).Value = flowID;
                    com.Parameters.AddWithValue("@商品", tempDR["商品"].ToString());
                    com.Parameters.Add("@单价", OleDbType.Decimal).Value = tempDR["单价"];
                    com.Parameters.Add("@数量", OleDbType.Decimal).Value = tempDR["数量"];
                    com.Parameters.Add("@金额", OleDbType.Decimal).Value = tempDR["金额"];
                    com.Parameters.Add("@更新时间", OleDbType.Date).Value = tempDR["更新时间"];
                    com.Parameters.AddWithValue("@客户端标识", ClassLocalSetting.LocalMachineID ?? "");
                    com.Parameters.AddWithValue("@用户编号", ClassLocalSetting.SystemOption.UserID ?? "");
                    com.Parameters.AddWithValue("@数据编号", tempDR["数据编号"].ToString());

                    // Zero affected rows means the line was added after the last save, so it is
                    // inserted with the same columns InsertBillDetailToDB uses.
                    if (com.ExecuteNonQuery() == 0)
                    {
                        com.CommandText = "insert into 入库单详情 (用户编号,数据编号,单据内码,单据编号,序号,商品,单价,数量,金额,有效,更新时间,客户端标识) " +
                                            " values(?,?,?,?,?,?,?,?,?,?,?,?)";
                        com.Parameters.Clear();
                        com.Parameters.AddWithValue("@用户编号", ClassLocalSetting.SystemOption.UserID ?? "");
                        com.Parameters.AddWithValue("@数据编号", tempDR["数据编号"].ToString());
                        com.Parameters.AddWithValue("@单据内码", BillInnerID ?? "");
                        com.Parameters.AddWithValue("@单据编号", textBoxEnterBillID.Text.Trim());
                        com.Parameters.Add("@序号", OleDbType.Integer).Value = flowID;
                        com.Parameters.AddWithValue("@商品", tempDR["商品"].ToString());
                        com.Parameters.Add("@单价", OleDbType.Decimal).Value = tempDR["单价"];
                        com.Parameters.Add("@数量", OleDbType.Decimal).Value = tempDR["数量"];
                        com.Parameters.Add("@金额", OleDbType.Decimal).Value = tempDR["金额"];
                        com.Parameters.AddWithValue("@有效", tempDR["有效"].ToString());
                        com.Parameters.Add("@更新时间", OleDbType.Date).Value = tempDR["更新时间"];
                        com.Parameters.AddWithValue("@客户端标识", ClassLocalSetting.LocalMachineID ?? "");
                        com.ExecuteNonQuery();
                    }

                    // Recomputes the current product's cost after the detail row is written.
                    if (szCategory.Equals("产品") && szCostMode.Equals("平均成本价"))
                    {
                        string szDetailMerchandiseID = tempDR["商品"].ToString();
                        decimal dOtherInAmount = decimal.Parse(tempDR["数量"].ToString());
                        decimal otherInPrice = decimal.Parse(tempDR["单价"].ToString());
                        decimal otherInMoney = decimal.Parse(tempDR["金额"].ToString());

                        decimal dNowMerchandiseCostPrice = 0.0M;
                        decimal dNowMerchandiseAllBalance = 0.0M;
                        decimal dNowAllBalanceMoney = 0.0M;

                        dNowMerchandiseCostPrice = ClassSystemSelect.GetMerchandiseCostPrice(szDetailMerchandiseID);
                        ClassSystemSelect.GetOneMerchandiseAllWarehouseBalance(szDetailMerchandiseID, ref dNowMerchandiseAllBalance);

                        // Stock value without this line: cost × (balance − new quantity + old
                        // quantity) − old money. With cost 10, balance 80, new 30, old 20 and old
                        // money 200: 10 × 70 − 200 = 500.
                        dNowAllBalanceMoney = dNowMerchandiseCostPrice * (dNowMerchandiseAllBalance - dOtherInAmount + balance) - balanceMoney;

                        decimal dAllInAddStockAmount = dNowMerchandiseAllBalance;
                        // Adds this line's money back, for example 500 + 360 = 860. Divided by the
                        // balance of 80, the new cost is 10.75.
                        decimal dAllInAddStockMoney = dNowAllBalanceMoney + otherInMoney;
                        decimal dNewCostPrice = otherInPrice;
                        // When the current balance is zero, the product's cost is not updated.
                        if (dAllInAddStockAmount != 0)
                        {
                            dNewCostPrice = dAllInAddStockMoney / dAllInAddStockAmount;
                            com.CommandText = "update 商品 set 成本=?,更新时间=?,客户端标识=? " +
                                                    "where 用户编号=? and " +
                                                         "有效='是' and 内码=?";
                            com.Parameters.Clear();
                            com.Parameters.Add("@成本", OleDbType.Decimal).Value = dNewCostPrice;
                            com.Parameters.Add("@更新时间", OleDbType.Date).Value = System.DateTime.Now;
                            com.Parameters.AddWithValue("@客户端标识", ClassLocalSetting.LocalMachineID ?? "");
                            com.Parameters.AddWithValue("@用户编号", ClassLocalSetting.SystemOption.UserID ?? "");
                            com.Parameters.AddWithValue("@内码", szDetailMerchandiseID);
                            com.ExecuteNonQuery();
                        }

                        result = true;
                    }
                    else
                    {
                        result = true;
                    }
                    #endregion
                }
                catch (OleDbException ex)
                {
                    // Same message text and code as InsertBillDetailToDB's handler.
                    MessageBox.Show("错误代码：201007041047。保存单据详细信息发生错误。\n" + ex.ToString(),
                                    "保存异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    #region 释放资源
                    // Closes the connection only if it is open; the using block disposes it.
                    if (con.State == ConnectionState.Open)
                    {
                        con.Close();
                    }
                    #endregion
                }
            }
            return result;
        }

        #region 窗体事件

        /// <summary>
        /// KeyDown事件.
        /// </summary>
        /// <param name="sender">事件参数</param>
        /// <param name="e">KeyEventArgs</param>
        private void FormEntering_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves focus forward by sending a Tab keystroke. e.Handled is not set.
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{Tab}");
            }
        }

        /// <summary>
        /// 添加单据记录.
        /// </summary>
        /// <param name="sender">触发事件对象</param>
        /// <param name="e">EventArgs</param>
        private void buttonAddDetail_Click(object sender, EventArgs e)
        {
            // Nothing changes unless the product name, price and amount all pass validation.
            if (DetailDataValid())
            {
                // An empty ModifyMerchandiseID means a new line is being added. Otherwise the row
                // at ModifyRowIndex is being edited.
                if (ModifyMerchandiseID.Equals(""))
                {
                    // The entry fields are cleared only after the line is added.
                    if (AddDetailToList())
                    {
                        IsModifiedDetail = true;
                        userControlMerchandise.MerchandiseName = "";
                        userControlMerchandise.MerchandiseInnerID = "";
                        textBoxPrice.Text = "";
                        textBoxAmount.Text = "";
                    }

                }
                else
                {
                    // Cleared first so the next click adds a new line instead of editing again.
                    ModifyMerchandiseID = "";

                    DataSet dsTemp = (DataSet)dataGridViewEnterBillDetail.DataSource;
                    int curSelectRow = ModifyRowIndex;
                    // Editing the row in place keeps its 数据编号, so UpdateDetailToDB later updates
                    // the same database row rather than inserting one.
                    dsTemp.Tables[0].Rows[curSelectRow]["商品"] = userControlMerchandise.MerchandiseInnerID;
                    dsTemp.Tables[0].Rows[curSelectRow]["商品名称"] = userControlMerchandise.MerchandiseName;
                    dsTemp.Tables[0].Rows[curSelectRow]["单价"] = decimal.Parse(textBoxPrice.Text.Trim());
                    dsTemp.Tables[0].Rows[curSelectRow]["数量"] = decimal.Parse(textBoxAmount.Text.Trim());
                    // 金额 is recomputed from the boxes, for example 12 × 30 = 360.
                    dsTemp.Tables[0].Rows[curSelectRow]["金额"] = decimal.Parse(textBoxPrice.Text.Trim()) * 
                                                                  decimal.Parse(textBoxAmount.Text.Trim());


                    // Totals are refreshed after editing the bound table.
                    RefreshDetailSummary();
                   
                    // Marks the details so that UpdateBill rewrites them on the next save.
                    IsModifiedDetail = true;
                    userControlMerchandise.MerchandiseName = "";
                    userControlMerchandise.MerchandiseInnerID = "";
                    textBoxPrice.Text = "";
                    textBoxAmount.Text = "";
                }
            }
        }
        #endregion

        #region 添加记录到列表事件

        /// <summary>
        /// 添加记录到列表事件.
        /// </summary>
        /// <returns>添加是否成功</returns>
        private bool AddDetailToList()
        {
            bool result = false;

            // The text boxes were checked by DetailDataValid before this runs, so the parses below
            // expect valid numbers.
            string szDetailMerchandiseId = userControlMerchandise.MerchandiseInnerID.Trim();
            string szDetailMerchandiseName = userControlMerchandise.MerchandiseName.Trim();
            decimal dPrice = decimal.Parse(textBoxPrice.Text.Trim());
            decimal dAmount = decimal.Parse(textBoxAmount.Text.Trim());

            DataSet dsInnerTemp = null;
            // Reuses the DataSet already bound to the grid. On the first line it creates a new one
            // and adds a 商品名称 display column, which no insert or update statement in this file
            // writes.
            if (dataGridViewEnterBillDetail.Rows.Count > 0)
            {
                dsInnerTemp = (DataSet)dataGridViewEnterBillDetail.DataSource;
            }
            else
            {
                dsInnerTemp = new DataSetEnterBillDetail();
                DataColumn detailMerchandiseNameColumns = new DataColumn("商品名称", typeof(string));
                dsInnerTemp.Tables[0].Columns.Add(detailMerchandiseNameColumns);
            }

            DataRow dr = dsInnerTemp.Tables[0].NewRow();

            dr["用户编号"] = ClassLocalSetting.SystemOption.UserID;
            // Each line gets its own 数据编号. UpdateDetailToDB uses it to match the line to its
            // database row.
            dr["数据编号"] = ClassCommon.NewDataID();
            dr["商品"] = szDetailMerchandiseId;
            dr["商品名称"] = szDetailMerchandiseName;
            dr["单价"] = dPrice;
            dr["数量"] = dAmount;
            // Line money is price × amount, for example 12 × 30 = 360.
            dr["金额"] = dPrice * dAmount;
            dr["有效"] = "是";
            dr["更新时间"] = System.DateTime.Now;

            // 图片, 修改 and 删除 are display columns; no statement in this file writes them to the
            // database.
            dr["图片"] = getMerchandisePicURL(szDetailMerchandiseId);
            dr["修改"] = "修改";
            dr["删除"] = "删除";
            
            dsInnerTemp.Tables[0].Rows.Add(dr);

            // The grid is rebound on every add so it shows the newly created DataSet the first
            // time.
            dataGridViewEnterBillDetail.DataSource = dsInnerTemp;
            dataGridViewEnterBillDetail.DataMember = dsInnerTemp.Tables[0].TableName; 
            RefreshDetailSummary();//Mono 的表格绑定数据时不引发 RowsAdded
            
            // Selects the first cell of the newly added last row.
            dataGridViewEnterBillDetail.CurrentCell = dataGridViewEnterBillDetail[0, dataGridViewEnterBillDetail.Rows.Count - 1];

            // Always returns true once the row is added.
            result = true;

            return result;
        }
        #endregion

        #region 输入有效性判断事件

        /// <summary>
        /// 输入有效性判断.
        /// </summary>
        /// <returns>输入数据是否有效</returns>
        private bool DetailDataValid()
        {
            // The checks run in sequence, each only if the earlier ones passed. Only the first
            // problem is reported, and focus goes to its field.
            bool result = true;

            if (result)
            {
                string szName = userControlMerchandise.MerchandiseName;
                // An empty name is rejected before the existence check runs.
                if (szName.Equals(""))
                {
                    result = false;
                    MessageBox.Show(this, "必须输入商品的名称。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    userControlMerchandise.Focus();
                }
                else if (!userControlMerchandise.ExistMerchandiseName(szName))
                {
                    result = false;
                    MessageBox.Show(this, "您输入商品的名称并不存在，请核实。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    userControlMerchandise.Focus();
                }
            }

            if (result)
            {
                string szPrice = textBoxPrice.Text.Trim();
                if (szPrice.Equals(""))
                {
                    result = false;
                    MessageBox.Show(this, "请输入商品的单价。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    textBoxPrice.Focus();
                }
                else if (!ClassCommon.IsValidNumber(szPrice))
                {
                    result = false;
                    MessageBox.Show(this, "您输入商品的单价不是有效数字，请重新输入。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    textBoxPrice.Focus();
                    // Selecting the text lets the user type over the rejected value at once.
                    textBoxPrice.SelectAll();
                }
            }

            if (result)
            {
                string szAmount = textBoxAmount.Text.Trim();
                if (szAmount.Equals(""))
                {
                    result = false;
                    MessageBox.Show(this, "请输入商品的数量。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    textBoxAmount.Focus();
                }
                else if (!ClassCommon.IsValidNumber(szAmount))
                {
                    result = false;
                    MessageBox.Show(this, "您输入商品的数量不是有效数字，请重新输入。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    textBoxAmount.Focus();
                    textBoxAmount.SelectAll();
                }
            }

            return result;
        } 
        #endregion

        #region 修改单据编号添加修改标识事件

        /// <summary>
        /// Marks the form as modified only when the category combo is enabled and IsUserOperate is
        /// set. Text changes made while IsUserOperate is false leave IsModified untouched.
        /// </summary>
        private void textBoxEnterBillID_TextChanged(object sender, EventArgs e)
        {
            if (comboBoxEnterBillCategory.Enabled && IsUserOperate)
            {
                IsModified = true;
            }
        } 
        #endregion

	}
}
