/*
 * Handles the detail side of the stock-in bill form (入库单): marking a bill's detail rows valid or
 * invalid, reversing average cost when a bill's details are removed, loading a bill's header and
 * lines into the edit tab, generating daily bill numbers, and validating and saving. The tab
 * control and the toolbar buttons drive a small state machine on BillState (新增, 修改, or empty for
 * viewing). tabControlMain_SelectedIndexChanged turns that state into enabled controls and loaded
 * data. Each database method opens its own OleDb connection and binds parameters. On a caught
 * error it shows a message box and returns a false, empty or zero result. showBillInfo depends on
 * GetBillDetailDS and getMerchandisePicURL, and SaveDetail runs only after DataValid passes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;
using MELNOZO.StaticData;
using MELNOZO.Common;
using MELNOZO.Merchandise;
using MELNOZO.Staff;
using MELNOZO.Vendor;


namespace MELNOZO.Entering
{
    public partial class FormEntering : Form
    {
        /// <summary>
        /// 更新票据的状态标志
        /// </summary>
        /// <param name="BaseBillInnerID">票据信息</param>
        /// <param name="DataState">需要更新的状态：是/否</param>
        /// <returns></returns>
        private bool updateDetailBillState(string BaseBillInnerID,string DataState)
        {
            // Marks every detail row of one bill with DataState, but first reverses those rows'
            // effect on average cost. Returns true only when both the cost restoration and the
            // update complete.
            bool returnValue = false;
            using (OleDbConnection connectionUpdate = new OleDbConnection(ClassSystemSetting.ConnectionString))
            {
                try
                {
                    connectionUpdate.Open();
                    OleDbCommand cmdUpdate = new OleDbCommand();
                    cmdUpdate.Connection = connectionUpdate;

                    // 2010-07-09
                    // 进行删除前，把入库单的详情中的数量从商品的库存余额加回来，重新计算商品的成本
                    DataSet detailDS = new DataSet();
                    // Loads the bill's detail rows, whatever their current 有效 value, so
                    // RestoreMerchandiseCost can subtract each row's quantity and amount. This
                    // read uses the connection opened above.
                    OleDbDataAdapter detailDA
                        = new OleDbDataAdapter("select * from 入库单详情  where 用户编号=@UserID and 单据内码=@BaseBillInnerID", connectionUpdate);
                    detailDA.SelectCommand.Parameters.Add("@UserID", OleDbType.Char).Value = ClassLocalSetting.UserID ?? "";
                    detailDA.SelectCommand.Parameters.Add("@BaseBillInnerID", OleDbType.Char).Value = BaseBillInnerID ?? "";
                    detailDA.Fill(detailDS);
                    // In this overload the cost restoration runs before the flag update. If it
                    // reports failure (it has already shown its own error), the method returns
                    // false and no detail row is changed.
                    if (!RestoreMerchandiseCost(detailDS))
                    {
                        return false;//成本未能恢复，明细不标记删除
                    }

                    // OleDb binds parameters by position, not by name, so the two Add calls must
                    // stay in the same order as @UserID and @BaseBillInnerID appear in the SQL.
                    // DataState, the timestamp and the machine ID are spliced into the command
                    // text instead.
                    cmdUpdate.Parameters.Clear();
                    cmdUpdate.CommandText = "update 入库单详情 set 有效='" + DataState + "',更新时间=#" + DateTime.Now.ToString() + "#,客户端标识='" + ClassLocalSetting.LocalMachineID + "'  where 用户编号=@UserID and 单据内码=@BaseBillInnerID";
                    cmdUpdate.Parameters.Add("@UserID", OleDbType.Char);
                    cmdUpdate.Parameters.Add("@BaseBillInnerID", OleDbType.Char);
                    cmdUpdate.Parameters["@UserID"].Value = ClassLocalSetting.UserID;
                    cmdUpdate.Parameters["@BaseBillInnerID"].Value = BaseBillInnerID;
                    cmdUpdate.ExecuteNonQuery();
                    returnValue = true;
                }
                catch (Exception ex)
                {
                    // Any exception from the select, the cost restoration call or the update lands
                    // here. The message is shown with this form as owner and false is returned.
                    string strOutMsg = "错误代码：201007040357，删除票据失败。\n" + ex.ToString();
                    MessageBox.Show(this, strOutMsg, "更新异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    if (connectionUpdate.State == ConnectionState.Open)
                    {
                        connectionUpdate.Close();
                    }
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Recomputes the average cost of each merchandise in tempDS as if that row's quantity and
        /// amount had never entered stock, and writes the new cost to 商品. Returns true once the
        /// loop finishes, including when there are no rows.
        /// </summary>
        private bool RestoreMerchandiseCost(DataSet tempDS)
        {
            bool returnValue = false;
            using (OleDbConnection connectionUpdate = new OleDbConnection(ClassSystemSetting.ConnectionString))
            {
                try
                {
                    connectionUpdate.Open();
                    // One command is reused for every row; its parameters are cleared before each
                    // update so they don't accumulate.
                    OleDbCommand cmdMerchandise = connectionUpdate.CreateCommand();
                    for (int i = 0; i < tempDS.Tables[0].Rows.Count; i++)
                    {
                        string merchandiseID = tempDS.Tables[0].Rows[i]["商品"].ToString();
                        // Only rows whose merchandise has total category 产品 and cost mode 平均成本价
                        // are recalculated; all other rows are skipped without change.
                        string merchandiseCategory = ClassSystemSelect.GetMerchandiseTotalCategory(merchandiseID);
                        string merchandiseCostMode = ClassSystemSelect.GetMerchandiseCostMode(merchandiseID);
                        if (merchandiseCategory.Equals("产品") && merchandiseCostMode.Equals("平均成本价"))
                        {
                            decimal currentCost = ClassSystemSelect.GetMerchandiseCostPrice(merchandiseID);
                            decimal currentBalance = 0.0M;
                            // currentBalance receives, through the ref argument, the stock summed
                            // over all warehouses.
                            ClassSystemSelect.GetOneMerchandiseAllWarehouseBalance(merchandiseID, ref currentBalance);
                            // 数量 and 金额 are parsed from their string form, so a non-numeric or
                            // empty cell throws and sends the method to the catch, returning
                            // false.
                            decimal amount = decimal.Parse(tempDS.Tables[0].Rows[i]["数量"].ToString());
                            decimal money = decimal.Parse(tempDS.Tables[0].Rows[i]["金额"].ToString());

                            // 更新商品的成本价格，计算公式：新成本=(总成本-删除的单据中商品的金额)/(总库存-删除的单据中商品的数量）
                            decimal newBalance = currentBalance - amount;
                            // Example: stock 10 at cost 5 gives a total of 50. Removing a row of 4
                            // units worth 24 leaves 6 units and 26, so the new cost is 26/6, about
                            // 4.33.
                            decimal totalCost = currentBalance * currentCost - money;

                            // When the removal would leave zero stock, the division is skipped and
                            // the stored cost stays as it was. A negative remaining stock is still
                            // divided.
                            if (newBalance != 0)
                            {
                                currentCost = totalCost / newBalance;
                                // The computed cost is written into the SQL as text with
                                // decimal.ToString. Only the valid (有效='是') merchandise row for
                                // this user is updated.
                                cmdMerchandise.CommandText = "update 商品 set 成本=" + currentCost.ToString()
                                    + ",更新时间=#" + DateTime.Now.ToString() + "#,客户端标识='" + ClassLocalSetting.LocalMachineID
                                    + "'  where 用户编号=@UserID and      有效='是' and 内码=@MerchandiseID";
                                cmdMerchandise.Parameters.Clear();
                                cmdMerchandise.Parameters.Add("@UserID", OleDbType.Char).Value = ClassLocalSetting.SystemOption.UserID ?? "";
                                cmdMerchandise.Parameters.Add("@MerchandiseID", OleDbType.Char).Value = merchandiseID;
                                cmdMerchandise.ExecuteNonQuery();
                            }
                        }
                    }
                    returnValue = true;
                }
                catch (Exception ex)
                {
                    // A failure on any row stops the loop. Rows already updated keep their new
                    // cost, since the updates run one by one without a transaction.
                    string strOutMsg = "错误代码：201007092235，更新删除商品的成本失败。\n" + ex.ToString();
                    MessageBox.Show(this, strOutMsg, "更新异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    if (connectionUpdate.State == ConnectionState.Open)
                    {
                        connectionUpdate.Close();
                    }
                }
            }
            return returnValue;
        }

        /// <summary>
        /// 更新票据详情的状态标志
        /// </summary>
        /// <param name="BaseBillInnerID">票据信息</param>
        /// <param name="DataID">需要更新的票详情数据编号</param>
        /// <param name="DataState">需要更新的状态：是/否</param>
        /// <returns></returns>
        private bool updateDetailBillState(string BaseBillInnerID, string DataID, string DataState)
        {
            // Marks a single detail row, chosen by its 数据编号, with DataState. Unlike the
            // two-argument overload, it does not touch merchandise cost.
            bool returnValue = false;
            using (OleDbConnection connectionUpdate = new OleDbConnection(ClassSystemSetting.ConnectionString))
            {
                try
                {
                    connectionUpdate.Open();
                    OleDbCommand cmdUpdate = new OleDbCommand();
                    cmdUpdate.Connection = connectionUpdate;

                    cmdUpdate.Parameters.Clear();
                    // Parameters are positional: @UserID, @BaseBillInnerID and @DataID must be
                    // added in that order to match the SQL. A null DataID is sent as an empty
                    // string.
                    cmdUpdate.CommandText = "update 入库单详情 set 有效='" + DataState + "',更新时间=#" + DateTime.Now.ToString() + "#,客户端标识='" + ClassLocalSetting.LocalMachineID + "'  where 用户编号=@UserID and 单据内码=@BaseBillInnerID and 数据编号=@DataID";
                    cmdUpdate.Parameters.Add("@UserID", OleDbType.Char);
                    cmdUpdate.Parameters.Add("@BaseBillInnerID", OleDbType.Char);
                    cmdUpdate.Parameters.Add("@DataID", OleDbType.Char);
                    cmdUpdate.Parameters["@UserID"].Value = ClassLocalSetting.UserID;
                    cmdUpdate.Parameters["@BaseBillInnerID"].Value = BaseBillInnerID;
                    cmdUpdate.Parameters["@DataID"].Value = DataID ?? "";
                    cmdUpdate.ExecuteNonQuery();
                    returnValue = true;
                }
                catch (Exception ex)
                {
                    // On any exception the row is left unchanged, the message is shown and false
                    // is returned.
                    string strOutMsg = "错误代码：201007041146，删除票据失败。\n" + ex.ToString();
                    MessageBox.Show(this, strOutMsg, "更新异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    if (connectionUpdate.State == ConnectionState.Open)
                    {
                        connectionUpdate.Close();
                    }
                }
            }
            return returnValue;
        }

        private void tabControlMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            // IsUserOperate acts as a re-entry guard. It is cleared while the handler sets up
            // controls and restored at the end, so events raised by those changes don't run this
            // logic again. Buttons also call this handler directly with null arguments.
            if (IsUserOperate)
            {
                IsUserOperate = false;
                // Only entering the detail tab does anything, and the branch is chosen by
                // BillState.
                if (tabControlMain.SelectedTab.Name == "tabPageDetail")
                {
                    if (BillState.Equals("新增"))
                    {
                        EnableButton(false);
                        EnableDetail(true);
                        // For a new bill, controls are reset to defaults and BillInnerID is
                        // cleared, which later makes SaveDetail insert rather than update.
                        InitNewBillInfo();
                        BillInnerID = "";
                        comboBoxEnterBillCategory.Focus();
                    }
                    else if (BillState.Equals("修改"))
                    {
                        // For an edit, the selected bill is loaded before editing is enabled.
                        showBillInfo();
                        EnableButton(false);
                        EnableDetail(true);
                        comboBoxEnterBillCategory.Focus();
                    }
                    else//查询操作
                    {
                        // Any other BillState, including the empty state after cancel or save,
                        // shows the bill read-only.
                        EnableButton(true);
                        EnableDetail(false);
                        showBillInfo();
                    }
                }
                IsUserOperate = true;//有用户操作的时候，不应用tab control 自动激发的事件
            }
        }

        //初始化加载入库单信息；
        private void InitNewBillInfo()
        {
            // Resets the detail tab for a new bill: first category, today's date, default staff
            // and vendor IDs, and a warehouse taken from the saved options.
            comboBoxEnterBillCategory.SelectedItem = comboBoxEnterBillCategory.Items[0];
            textBoxEnterBillID.Text = "";
            dateTimePickerBillDate.Value = DateTime.Now;
            userControlStaff.StaffInnerID = "我的员工";
            // Options are reloaded so a default warehouse changed elsewhere is picked up. An empty
            // default falls back to 我的店铺, but only when the combo has items.
            ClassLocalSetting.SystemOption.Load();
            if (!ClassLocalSetting.SystemOption.DefaultWarehouse.Equals(""))
            {
                comboBoxWarehouse.SelectedValue = ClassLocalSetting.SystemOption.DefaultWarehouse;
            }
            else if (comboBoxWarehouse.Items.Count > 0)
            {
                comboBoxWarehouse.SelectedValue = "我的店铺";
            }
            userControlVendor.VendorInnerID = "我的供货商";
            userControlMerchandise.MerchandiseName = "";
            userControlMerchandise.MerchandiseInnerID = "";
            textBoxPrice.Text = "";
            textBoxAmount.Text = "";
            textBoxTotalAmount.Text = "";
            textBoxTotalMoney.Text = "";
            textBoxPaidMoney.Text = "";
            textBoxArrearage.Text = "";
            textBoxMemo.Text = "";
            //清空相应的数据集
            if (dataGridViewEnterBillDetail.Rows.Count > 0)
            {
                // The grid's source is taken to be the DataSet bound by showBillInfo. Clearing it
                // removes the rows but keeps the binding and the columns.
                DataSet tempDS = (DataSet)dataGridViewEnterBillDetail.DataSource;
                tempDS.Clear();
            }
        }

        private void comboBoxEnterBillCategory_Leave(object sender, EventArgs e)
        {
        }

        //使用前缀生成最新其他入库单下一个的单号
        private string GetNewBillID(string BillHead)
        {
            // Builds today's next bill number as BillHead + yyyyMMdd + a suffix, based on the
            // highest valid number with that head dated after today's midnight. Returns an empty
            // string after an OleDbException; other exception types are not caught here.
            string returnValue = "";
            using (OleDbConnection connectionSelect = new OleDbConnection(ClassSystemSetting.ConnectionString))
            {
                try
                {
                    connectionSelect.Open();
                    OleDbCommand cmdSelect = new OleDbCommand("select max(单据编号) from 入库单  where 用户编号=@UserID and 单据编号 like @BillHead and 有效='是' and 单据时间>#"
                        + DateTime.Now.ToString("yyyy-MM-dd") + "#", connectionSelect);
                    cmdSelect.Parameters.Add("@UserID", OleDbType.Char);
                    cmdSelect.Parameters.Add("@BillHead", OleDbType.Char);
                    cmdSelect.Parameters["@UserID"].Value = ClassLocalSetting.SystemOption.UserID;
                    // The pattern is BillHead, then exactly eight single-character wildcards for
                    // the date, then anything. Only numbers shaped like head, date and suffix
                    // match.
                    cmdSelect.Parameters["@BillHead"].Value = BillHead + "________%";// 2009-12-26修订
                    object selectMaxBillID = cmdSelect.ExecuteScalar();
                    // A result of six characters or fewer is treated as no previous number.
                    if (selectMaxBillID != null && !Convert.IsDBNull(selectMaxBillID) && selectMaxBillID.ToString().Length > 6)
                    {
                        string strMaxID = selectMaxBillID.ToString();
                        // Skips the head and the eight date characters. For example, with head RK
                        // and a max of RK, the eight date digits and 007, this yields 007, which
                        // GetNewMaxID turns into the new suffix.
                        string strMaxIDDigital = strMaxID.Substring(BillHead.Length + 8);
                        string newMaxID = ClassCommon.GetNewMaxID(strMaxIDDigital);
                        // 2009-12-26修订
                        returnValue = BillHead + DateTime.Now.ToString("yyyyMMdd") + newMaxID;
                    }
                    // When there is no earlier bill today, or the result was too short, the day's
                    // sequence starts at 001.
                    if (returnValue.Equals(""))
                    {
                        // 2009-12-26修订
                        returnValue = BillHead + DateTime.Now.ToString("yyyyMMdd") + "001";
                    }
                }
                catch (OleDbException ex)
                {
                    MessageBox.Show("错误代码：201007040431。获得最新单号发生错误。\n" + ex.ToString(), "加载异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    if (connectionSelect.State == ConnectionState.Open)
                    {
                        connectionSelect.Close();
                    }
                }
            }
            return returnValue;
        }

        private void showBillInfo()
        {
            // With no current row in the bill list, the header fields are left alone and the
            // details below reload for whatever BillInnerID already holds.
            if (dataGridViewEnterBillBase.CurrentRow != null)
            {
                BillInnerID = dataGridViewEnterBillBase["单据内码", dataGridViewEnterBillBase.CurrentRow.Index].Value.ToString().Trim();
                // The header is read from the in-memory list dataset, not from the database, and
                // the ID is placed between quotes in the filter.
                DataRow[] foundRows = dataSetEnterBillBase.Tables[0].Select("单据内码='" + BillInnerID + "'");
                if (foundRows.Length > 0)
                {
                    comboBoxEnterBillCategory.SelectedItem = foundRows[0]["入库分类"].ToString();
                    textBoxEnterBillID.Text = foundRows[0]["单据编号"].ToString();
                    // 单据时间 goes through its string form and DateTime.Parse, so it must parse under
                    // the current culture.
                    dateTimePickerBillDate.Value = DateTime.Parse(foundRows[0]["单据时间"].ToString());
                    userControlStaff.StaffInnerID = foundRows[0]["经手人"].ToString();
                    comboBoxWarehouse.SelectedValue = foundRows[0]["店铺"].ToString();
                    userControlVendor.VendorInnerID = foundRows[0]["供货商"].ToString();
                    textBoxTotalMoney.Text = decimal.Parse(foundRows[0]["商品总价"].ToString()).ToString("0.00");
                    textBoxMemo.Text = foundRows[0]["备注"].ToString();
                    //加上刷新的金额数据
                    // 2009-12-27修订
                    textBoxArrearage.Text = (foundRows[0]["欠款"]).ToString();
                    // Paid is derived as total minus arrearage: a total of 100 with 30 owed shows
                    // 70 paid. Both columns must be non-null, or Convert.ToDecimal throws.
                    textBoxPaidMoney.Text = (Convert.ToDecimal(foundRows[0]["商品总价"]) - Convert.ToDecimal(foundRows[0]["欠款"])).ToString();
                }
                // The single-line entry fields are cleared so the next line starts empty.
                userControlMerchandise.MerchandiseName = "";
                userControlMerchandise.MerchandiseInnerID = "";
                textBoxPrice.Text = "";
                textBoxAmount.Text = "";
            }
            //开始设置当前表的详情记录
            DataSet tempDS = new DataSet();
            // Total quantity is summed from the loaded lines. For example, 2.5 and 10 give 12.5,
            // shown with trailing zeros dropped by the 0.###### format.
            decimal totalAmount = 0.0M;//2010-01-29修订
            if (GetBillDetailDS(BillInnerID, ref tempDS))
            {
                for (int i = 0; i < tempDS.Tables[0].Rows.Count; i++)
                {
                    totalAmount += decimal.Parse(tempDS.Tables[0].Rows[i]["数量"].ToString());
                    //设置当前单位的图片地址URL
                    tempDS.Tables[0].Rows[i]["图片"] = getMerchandisePicURL(tempDS.Tables[0].Rows[i]["商品"].ToString());
                    tempDS.Tables[0].Rows[i]["修改"] = "修改";
                    tempDS.Tables[0].Rows[i]["删除"] = "删除";
                }
            }
            else
            {
                // On failure an empty table is added so that Tables[0] exists for the DataMember
                // binding below.
                tempDS.Tables.Add();//读取失败时明细为空
            }
            textBoxTotalAmount.Text = totalAmount.ToString("0.######");
            dataGridViewEnterBillDetail.DataSource = tempDS;
            dataGridViewEnterBillDetail.DataMember = tempDS.Tables[0].TableName;
            RefreshDetailSummary();//Mono 的表格绑定数据时不引发 RowsAdded
        }


        private string getMerchandisePicURL(string merchandiseInnerID)
        {
            string returnValue = "";

            using (OleDbConnection connectionSelect = new OleDbConnection(ClassSystemSetting.ConnectionString))
            {
                try
                {
                    connectionSelect.Open();
                    OleDbCommand cmdSelect = new OleDbCommand("select 图片 from 商品 where 用户编号=@UserID and 内码=@MerchandiseInnerID and 有效='是'", connectionSelect);
                    cmdSelect.Parameters.Add("@UserID", OleDbType.Char).Value = ClassLocalSetting.SystemOption.UserID ?? "";
                    cmdSelect.Parameters.Add("@MerchandiseInnerID", OleDbType.Char).Value = merchandiseInnerID ?? "";
                    object resultObj = cmdSelect.ExecuteScalar();
                    if (resultObj != null && resultObj != DBNull.Value)
                    {
                        string picSource = resultObj.ToString();
                        if (picSource.Contains("http://"))
                        {
                            returnValue = picSource;
                        }
                        else if (!picSource.Contains("无图片") && !picSource.Equals(""))
                        {
                            returnValue = ClassLocalSetting.SystemOption.MerchandiseURLRoot + picSource;
                        }
                    }
                }
                catch (OleDbException ex)
                {
                    MessageBox.Show(this, "错误代码：201007040929。获得商品图片信息发生异常。\n" + ex.ToString(), "查询异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    if (connectionSelect.State == ConnectionState.Open)
                    {
                        connectionSelect.Close();
                    }
                }
            }
            return returnValue;
        }

        private decimal getMerchandisePrice(string merchandiseName)
        {
            // Looks up 售价 by merchandise name rather than by inner ID. Returns 0 when no valid row
            // matches or an OleDbException occurs; if several rows match, ExecuteScalar uses the
            // first.
            decimal returnValue = 0.0M;
            using (OleDbConnection connectionSelect = new OleDbConnection(ClassSystemSetting.ConnectionString))
            {
                try
                {
                    connectionSelect.Open();
                    OleDbCommand cmdSelect = new OleDbCommand("select 售价 from 商品 where 用户编号=@UserID and 商品=@MerchandiseName and 有效='是'", connectionSelect);
                    cmdSelect.Parameters.Add("@UserID", OleDbType.Char).Value = ClassLocalSetting.SystemOption.UserID ?? "";
                    cmdSelect.Parameters.Add("@MerchandiseName", OleDbType.Char).Value = merchandiseName ?? "";
                    object resultObj = cmdSelect.ExecuteScalar();
                    if (resultObj != null && resultObj != DBNull.Value)
                    {
                        // The value is parsed from its string form, so a format failure raises a
                        // FormatException, which the OleDbException handler does not catch.
                        returnValue = decimal.Parse(resultObj.ToString());
                    }
                }
                catch (OleDbException ex)
                {
                    MessageBox.Show(this, "错误代码：201007042020。获得商品图片售价发生异常。\n" + ex.ToString(), "查询异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    if (connectionSelect.State == ConnectionState.Open)
                    {
                        connectionSelect.Close();
                    }
                }
            }
            return returnValue;
        }

        private bool GetBillDetailDS(string BillInnerID, ref DataSet tempDS)
        {
            // Fills the caller's DataSet with the valid detail lines of one bill joined to their
            // merchandise, and returns true only if Fill completed. The join drops any line whose
            // merchandise inner ID has no 商品 row for the same user.
            bool returnValue = false;
            using (OleDbConnection connectionSelect = new OleDbConnection(ClassSystemSetting.ConnectionString))
            {
                try
                {
                    connectionSelect.Open();
                    // Besides the detail columns, the SQL adds 商品名称, the stored 图片 value (which
                    // showBillInfo later overwrites with a resolved location), and constant 修改 and
                    // 删除 text columns.
                    OleDbDataAdapter tempDA = new OleDbDataAdapter
                    (
                        "select Detail.*,Merchandise.商品 as 商品名称,Merchandise.图片,'修改' as 修改,'删除' as 删除 from 入库单详情 as Detail , 商品 as Merchandise where Detail.用户编号=Merchandise.用户编号"
                        + " and Detail.用户编号=@UserID and 单据内码=@BillInnerID and Detail.有效='是' and Detail.商品=Merchandise.内码",
                        connectionSelect
                    );
                    tempDA.SelectCommand.Parameters.Add("@UserID", OleDbType.Char).Value = ClassLocalSetting.SystemOption.UserID ?? "";
                    tempDA.SelectCommand.Parameters.Add("@BillInnerID", OleDbType.Char).Value = BillInnerID ?? "";
                    tempDA.Fill(tempDS);
                    returnValue = true;
                }
                catch (OleDbException ex)
                {
                    MessageBox.Show(this, "错误代码：201007040458。获得单据详细信息发生异常。\n" + ex.ToString(), "查询异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    if (connectionSelect.State == ConnectionState.Open)
                    {
                        connectionSelect.Close();
                    }
                }
            }
            return returnValue;
        }

        private void dataGridViewEnterBillBase_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks have RowIndex -1 and are ignored.
            if (e.RowIndex >= 0)
            {
                // In select mode the form acts as a picker: it hands back the chosen bill as a
                // ClassBill through Tag and closes.
                if (isSelectMode)
                {
                    if (dataGridViewEnterBillBase.CurrentRow != null)
                    {//增加对收款和欠款过滤
                        decimal arrearageMoney = 0.0M;
                        object resultObj = dataGridViewEnterBillBase["欠款", dataGridViewEnterBillBase.CurrentRow.Index].Value;
                        // A null or DBNull 欠款 counts as zero, so such a bill can't be picked.
                        if (resultObj != DBNull.Value && resultObj != null)
                        {
                            arrearageMoney = Convert.ToDecimal(resultObj);
                        }
                        // Only bills still owing money (欠款 greater than zero) can be returned.
                        // Others get a notice and the form stays open.
                        if (arrearageMoney > 0)
                        {
                            string billIncode = dataGridViewEnterBillBase["单据内码", dataGridViewEnterBillBase.CurrentRow.Index].Value.ToString().Trim();
                            string billID = dataGridViewEnterBillBase["单据编号", dataGridViewEnterBillBase.CurrentRow.Index].Value.ToString().Trim();
                            ClassBill tempBill = new ClassBill();
                            tempBill.BillIncode = billIncode;
                            tempBill.BillID = billID;
                            this.Tag = tempBill;
                            this.Close();
                        }
                        else
                        {
                            MessageBox.Show(this, "该单不存在欠款记录。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    else
                    {
                        // With no current row, the picker closes with a null Tag.
                        this.Tag = null;
                        this.Close();
                    }
                }
                else
                {
                    // Outside select mode, a double-click does the same as the view-bill button.
                    buttonViewBill_Click(null, null);
                }
            }
        }

        private void tabControlMain_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // While the category combo is enabled, tab switches that go through Selecting are
            // cancelled, keeping the user on the bill being edited.
            if (comboBoxEnterBillCategory.Enabled)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// 点击新建
        /// </summary>
        private void buttonBillNew2_Click(object sender, EventArgs e)
        {
            // Unsaved header or line changes need confirmation before they are discarded;
            // answering No keeps the current bill.
            bool goOn = true;
            if (IsModified || IsModifiedDetail)
            {
                if (MessageBox.Show(this, "是否取消对当前单据的修改？", "确认是否取消", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    goOn = false;
                }
            }
            if (goOn)
            {
                BillState = "新增";
                // Calling the handler directly runs its 新增 branch, provided IsUserOperate is true
                // at that moment.
                tabControlMain_SelectedIndexChanged(null, null);
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            bool goOn = true;
            if (IsModified || IsModifiedDetail)
            {
                if (MessageBox.Show(this, "是否取消对当前单据的修改？", "确认是否取消", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    goOn = false;
                }
            }
            if (goOn)
            {
                // Clearing the flags and BillState makes the direct call below take the read-only
                // branch before the list tab is selected again.
                IsModified = false;
                IsModifiedDetail = false;
                BillState = "";
                tabControlMain_SelectedIndexChanged(null, null);
                tabControlMain.SelectedIndex = 0;
            }
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            // SaveDetail runs only when every check passes, and its result is not used here.
            if (DataValid())
            {
                SaveDetail();
            }
        }

        private bool DataValid()
        {
            // Checks run in order and each later block is guarded by isValid. Only the first
            // failure is reported, and focus moves to the offending control.
            bool isValid = true;

            if (comboBoxEnterBillCategory.Text.Equals(""))
            {
                isValid = false;
                MessageBox.Show(this, "请选择入库的分类。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                comboBoxEnterBillCategory.Focus();
            }

            if (isValid)
            {
                if (userControlStaff.StaffName.Equals(""))
                {
                    isValid = false;
                    MessageBox.Show(this, "请输入经手人。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    userControlStaff.Focus();
                }
                else if (!userControlStaff.ExistStaffName(userControlStaff.StaffName))
                {
                    isValid = false;
                    MessageBox.Show(this, "请输入的经手人并不存在。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    userControlStaff.Focus();
                }
            }
            if (isValid)
            {
                string warehouseInnerid = Convert.ToString(comboBoxWarehouse.SelectedValue).Trim();
                string warehouseName = comboBoxWarehouse.Text.Trim();
                string userRight = "";
                // The right code checked for the chosen warehouse depends on whether the bill is
                // new or being edited.
                if (BillState == "新增")
                {
                    userRight = "100102";
                }
                else
                {
                    userRight = "100103";
                }
                // An empty selected value means no warehouse was chosen. Otherwise the logged-in
                // staff must hold that right on that warehouse according to RIGHT_WAREHOUSEDS.
                if (warehouseInnerid.Equals(""))
                {
                    isValid = false;
                    MessageBox.Show(this, "请选择入库的店铺。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    comboBoxWarehouse.Focus();
                }
                else if (!ClassWarehouseRight.Authentication(ClassLocalSetting.LoginnedStaffID, RIGHT_WAREHOUSEDS, warehouseInnerid, userRight))
                {
                    isValid = false;
                    MessageBox.Show(this, "您没有“" + warehouseName + "”" + BillState + "入库单的权限，请与管理员联系。", "拒绝访问", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    comboBoxWarehouse.Focus();
                }
            }
            // Bills of category 报盈入库 need no vendor; every other category must name a vendor that
            // exists.
            if (isValid && !comboBoxEnterBillCategory.Text.Equals("报盈入库"))
            {
                if (userControlVendor.VendorName.Equals(""))
                {
                    isValid = false;
                    MessageBox.Show(this, "请输入供货商。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    userControlVendor.Focus();
                }
                else if (!userControlVendor.ExistVendorName(userControlVendor.VendorName))
                {
                    isValid = false;
                    MessageBox.Show(this, "请输入的供货商并不存在。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    userControlVendor.Focus();
                }
            }
            if (isValid)
            {
                string validString = "";
                // The trimmed memo is checked against the bounds 0 and 200, and ValidString fills
                // validString with the message to show.
                if (!ClassCommon.ValidString(textBoxMemo.Text.Trim(), 0, 200, "备注", ref validString))
                {
                    isValid = false;
                    MessageBox.Show(this,validString, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    textBoxMemo.Focus();
                    textBoxMemo.SelectAll();
                }
            }
            if (isValid)
            {
                string totalMoney = textBoxTotalMoney.Text.Trim();
                if (totalMoney.Equals(""))
                {
                    isValid = false;
                    MessageBox.Show(this, "请输入该单的总金额。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    textBoxTotalMoney.Focus();
                }
                else if (!ClassCommon.IsValidNumber(totalMoney))
                {
                    isValid = false;
                    MessageBox.Show(this, "您输入商品总金额不是有效数字，请重新输入。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    textBoxTotalMoney.Focus();
                    textBoxTotalMoney.SelectAll();
                }
            }

            if (isValid)
            {
                string paidMoney = textBoxPaidMoney.Text.Trim();
                if (paidMoney == "")
                {
                    isValid = false;
                    MessageBox.Show(this, "请输入该单的收款金额。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    textBoxPaidMoney.Focus();
                }
                else if (!ClassCommon.IsValidNumber(paidMoney))
                {
                    isValid = false;
                    MessageBox.Show(this, "您输入收款金额不是有效数字，请重新输入。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    textBoxPaidMoney.Focus();
                    textBoxPaidMoney.SelectAll();
                }
            }
            // A non-empty ModifyMerchandiseID means a line is still being edited, so saving is
            // blocked until that line is added back.
            if (isValid && !ModifyMerchandiseID.Equals(""))
            {
                isValid = false;
                MessageBox.Show(this, "您修改了单据中的商品，请先保存修改的商品。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                buttonAddDetail.Focus();
            }

            return isValid;
        }

        private bool checkBillIDExist(string billID)
        {
            bool returnValue = false;

            return returnValue;
        }


        private bool SaveDetail()
        {
            bool isSaved = false;
            // An empty BillInnerID marks a bill that has never been stored: a new ID is generated
            // before InsertBill runs. Otherwise the existing bill is updated.
            if (BillInnerID == "")
            {
                BillInnerID = ClassCommon.NewDataID();
                isSaved = InsertBill();
            }
            else
            {
                isSaved = UpdateBill();
            }
            if (isSaved)
            {
                // After a successful save, the form returns to viewing: flags are cleared, fields
                // locked, buttons enabled, the saved bill selected in the list and the list tab
                // shown.
                BillState = "";
                IsModified = false;
                IsModifiedDetail = false;
                EnableDetail(false);
                EnableButton(true);
                SelectRow(BillInnerID);
                MessageBox.Show(this, "入库单保存成功。", "保存成功", MessageBoxButtons.OK, MessageBoxIcon.Information);
                tabControlMain.SelectedIndex = 0;
            }
            return isSaved;
        }



    }
}
