/*
 * Validates and saves an outbound bill (出库单) from this form's controls to an OLE DB database.
 * DataValid runs its checks in a fixed order, stops at the first failure, shows a message and
 * focuses the control to fix. SaveDetail then inserts the bill when BillInnerID is empty, or
 * updates it otherwise, writing the 出库单 header and each grid row of 出库单详情. Each database helper
 * opens its own connection, reports errors in a message box and returns false rather than
 * throwing. After saving it updates the in-memory dataSetOutBillBase row so the bill list reflects
 * the change.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;

namespace MELNOZO.Delivering
{
    public partial class FormDelivering : Form
    {
        /// <summary>
        /// Each check runs only while IsTrue is still true, so the user sees one message at a time.
        /// The order matters: the later stock and arrearage checks parse the amount fields and read
        /// the warehouse, which the earlier checks have already confirmed are filled in.
        /// </summary>
        private bool DataValid()
        {
            // Set to false by the first failing check; the value is returned unchanged at the end.
            bool IsTrue = true;


            if (comboBoxOutBillCategory.Text.Equals(""))
            {
                IsTrue = false;
                MessageBox.Show(this, "请选择出库的分类。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                comboBoxOutBillCategory.Focus();
            }

            if (IsTrue)
            {
                // The handler name must be filled in and must also resolve to an existing staff
                // member through the user control's own lookup.
                if (userControlStaff.StaffName.Equals(""))
                {
                    IsTrue = false;
                    MessageBox.Show(this, "请输入经手人。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    userControlStaff.Focus();
                }
                else if (!userControlStaff.ExistStaffName(userControlStaff.StaffName))
                {
                    IsTrue = false;
                    MessageBox.Show(this, "请输入的经手人并不存在。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    userControlStaff.Focus();
                }
            }

            if (IsTrue)
            {
                string inputWarehouseIncode = Convert.ToString(comboBoxWarehouse.SelectedValue).Trim();
                string inputWarehouseName = comboBoxWarehouse.Text.Trim();

                string warehouseRight = "";

                // The bill state selects which warehouse right code is checked: "新增" uses one code
                // and any other state uses the other. The displayed message embeds BillState, so
                // both states produce readable text.
                if (BillState == "新增")
                {
                    warehouseRight = "100202";
                }
                else
                {
                    warehouseRight = "100203";
                }

                // An empty selected value means no warehouse was chosen. Otherwise the logged-in
                // staff member must hold the chosen right for this warehouse under
                // RIGHT_WAREHOUSEDS.
                if (inputWarehouseIncode.Equals(""))
                {
                    IsTrue = false;
                    MessageBox.Show(this, "请选择出库的店铺。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    comboBoxWarehouse.Focus();
                }
                else if (!StaticData.ClassWarehouseRight.Authentication(StaticData.ClassLocalSetting.LoginnedStaffID, RIGHT_WAREHOUSEDS, inputWarehouseIncode, warehouseRight))
                {
                    IsTrue = false;
                    MessageBox.Show(this, "您没有“" + inputWarehouseName + "”" + BillState + "出库单的权限，请与管理员联系。", "拒绝访问", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    comboBoxWarehouse.Focus();
                }
            }

            if (IsTrue)
            {
                // A customer is required for every category except "报亏出库", which may be saved with
                // no customer selected.
                if (!comboBoxOutBillCategory.Text.Equals("报亏出库"))
                {
                    if (userControlCustomer.CustomerInnerID.Equals(""))
                    {
                        IsTrue = false;
                        MessageBox.Show(this, "请输入客户。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        userControlCustomer.Focus();
                    }
                }
            }           

            if (IsTrue)
            {
                string tempText = "";
                // The memo may be from 0 to 200 characters; when it is not, ValidString writes the
                // message to show into tempText through the ref parameter.
                if (!Common.ClassCommon.ValidString(textBoxMemo.Text.Trim(), 0, 200, "备注", ref  tempText))
                {
                    IsTrue = false;
                    MessageBox.Show(this, tempText, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    textBoxMemo.Focus();
                    textBoxMemo.SelectAll();
                }
            }

            if (IsTrue)
            {
                string inputText = textBoxTotalMoney.Text.Trim();

                // Both money fields must be non-empty and pass IsValidNumber, because
                // CheckValidArrearageSale and the save methods call decimal.Parse on them
                // directly.
                if (inputText.Equals(""))
                {
                    IsTrue = false;
                    MessageBox.Show(this, "请输入该单的总金额。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    textBoxTotalMoney.Focus();
                }
                else if (!Common.ClassCommon.IsValidNumber(inputText))
                {
                    IsTrue = false;
                    MessageBox.Show(this, "您输入商品总金额不是有效数字，请重新输入。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    textBoxTotalMoney.Focus();
                    textBoxTotalMoney.SelectAll();
                }
            }

            if (IsTrue)
            {
                string inputText = textBoxGetMoney.Text.Trim();

                if (inputText.Equals(""))
                {
                    IsTrue = false;
                    MessageBox.Show(this, "请输入该单的收款金额。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    textBoxGetMoney.Focus();
                }
                else if (!Common.ClassCommon.IsValidNumber(inputText))
                {
                    IsTrue = false;
                    MessageBox.Show(this, "您输入的收款金额不是有效数字，请重新输入。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    textBoxGetMoney.Focus();
                    textBoxGetMoney.SelectAll();
                }
            }

            if (IsTrue)
            {
                // A non-empty ModifyMerchandiseID means a detail line is still being edited, so
                // saving is refused until that line is committed with the add-detail button.
                if(!ModifyMerchandiseID.Equals(""))
                {
                    IsTrue=false;
                    MessageBox.Show(this, "您修改了单据中的商品，请先保存修改的商品。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    buttonAddDetail.Focus();
                }
            }

            if (IsTrue)
            {                               
               // checkAllDetailBalanceValid shows its own message naming the short item, so no
               // message is needed here.
               if (!checkAllDetailBalanceValid())
                {
                    IsTrue = false;
                }                
            }

            if (IsTrue)
            {
                // Runs last because it parses both amounts, which the checks above have already
                // validated.
                IsTrue = CheckValidArrearageSale();
            }

            return IsTrue;
        }

        /// <summary>
        /// Recomputes the arrearage as total minus received and writes it back to textBoxArrearage.
        /// A positive arrearage is rejected for the walk-in customer code "散客", and for any
        /// customer the database does not mark as allowed to buy on credit. Zero or negative
        /// arrearage always passes.
        /// </summary>
        private bool CheckValidArrearageSale()
        {
            bool IsTrue = true;
            // Example: total "150" and received "100.5" give 49.5, shown as "49.50", which is
            // positive and so triggers the customer check below.
            textBoxArrearage.Text = (decimal.Parse(textBoxTotalMoney.Text.Trim()) - decimal.Parse(textBoxGetMoney.Text.Trim())).ToString("0.00");
            string arrearage = textBoxArrearage.Text;
            if (arrearage != "")
            {
                if (decimal.Parse(arrearage) > 0)
                {
                    // The walk-in customer is recognised by its inner ID literally equal to "散客",
                    // not by a database flag.
                    if (userControlCustomer.CustomerInnerID == "散客")
                    {
                        IsTrue = false;
                        MessageBox.Show(this, "不允许对“散客”进行欠款销售。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        if (!CheckCanArrearageSaleByCustomerIncode(userControlCustomer.CustomerInnerID))
                        {
                            IsTrue = false;
                            MessageBox.Show(this, "不允许对客户“" + userControlCustomer.CustomerName + "”进行欠款销售。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
            }
            return IsTrue;
        }

        /// <summary>
        /// Any null value is sent as an empty string; DBNull.Value is not null in C#, so it passes
        /// through unchanged.
        /// </summary>
        private static void AddParameter(OleDbCommand command, string name, object value)
        {
            // OLE DB binds "?" placeholders by position and ignores the parameter name, so the
            // order of AddParameter calls must match the order of "?" in each SQL string.
            command.Parameters.AddWithValue(name, value ?? "");
        }

        /// <summary>
        /// Returns true only when the current user's customer with this inner code is valid, allows
        /// credit (是否允许欠款='是') and has a credit period (帐期) greater than zero. A query failure
        /// shows a message and returns false, which blocks the credit sale.
        /// </summary>
        private bool CheckCanArrearageSaleByCustomerIncode(string customerIncode)
        {
            bool flag = false;
            using (OleDbConnection Conn = new OleDbConnection(StaticData.ClassSystemSetting.ConnectionString))
            {
                try
                {
                    Conn.Open();
                    string userID = StaticData.ClassLocalSetting.UserID;
                    // count() always yields one row, so ExecuteScalar returns a number and the
                    // Convert.ToInt32 test is just "at least one match".
                    string sqlString = "select count(用户编号) from 客户 where 用户编号=? and 内码=? and 有效='是' and 是否允许欠款='是' and 帐期>0";
                    OleDbCommand Command = new OleDbCommand(sqlString, Conn);
                    AddParameter(Command, "@userID", userID);
                    AddParameter(Command, "@customerIncode", customerIncode);
                    if (System.Convert.ToInt32(Command.ExecuteScalar()) > 0)
                    {
                        flag = true;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, "检查是否允许指定客户欠款购买失败。\n" + ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                finally
                {
                    Conn.Close();
                    Conn.Dispose();
                }
            }
            return flag;
        }
                                                                   
        /// <summary>
        /// Checks each detail row in the grid's DataSet against warehouse stock, skipping items
        /// whose total category is "服务". It stops at the first row that is short and shows a
        /// message. A null DataSource skips the loop and returns true.
        /// </summary>
        private bool checkAllDetailBalanceValid()
        {
            bool flag = true;
            // The grid is bound to a DataSet, and only its first table holds the detail rows.
            DataSet DataSourceDS = (DataSet)this.dataGridViewOutBillDetail.DataSource;
            for (int i = 0; DataSourceDS != null && i < DataSourceDS.Tables[0].Rows.Count; i++)
            {
                string checkBillInnerID = DataSourceDS.Tables[0].Rows[i]["单据内码"].ToString();
                string checkBillDataID = DataSourceDS.Tables[0].Rows[i]["数据编号"].ToString();
                 string merchandiseIncode = DataSourceDS.Tables[0].Rows[i]["商品"].ToString();
                 string warehouseIncode = comboBoxWarehouse.SelectedValue.ToString().Trim();
                 // Service items have no stock, so their quantity is never compared with a
                 // balance.
                 if (!StaticData.ClassSystemSelect.GetMerchandiseTotalCategory(merchandiseIncode).Equals("服务"))
                 {
                     decimal balanceInB = StaticData.ClassSystemSelect.GetMerchandiseBalance(merchandiseIncode, warehouseIncode);
                     decimal balanceInD = 0.0M;
                     // If this same detail row is already stored with the same item, its stored
                     // quantity is added back to the balance. Example: stock 3, stored quantity 5,
                     // new quantity 7 gives 3 + 5 = 8 ≥ 7, which passes; a new row with 7 against
                     // stock 3 fails.
                     if (isTheSameMerchandise(checkBillInnerID, checkBillDataID, merchandiseIncode, ref balanceInD))
                     {
                         balanceInB = balanceInB + balanceInD;
                     }

                     decimal inputCount = decimal.Parse(DataSourceDS.Tables[0].Rows[i]["数量"].ToString());
                     // Only the balance plus any stored quantity is compared; the quantities of
                     // other rows for the same item in this bill are not added together.
                     if (balanceInB < inputCount)
                     {
                         flag = false;
                         string merchandiseName = DataSourceDS.Tables[0].Rows[i]["商品名称"].ToString();
                         MessageBox.Show(this, "商品“" + merchandiseName + "”在仓库“" + comboBoxWarehouse.Text + "”的库存和数量为：" + balanceInB.ToString() + " 小于当前出库数量：" + inputCount.ToString() + "！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                         // Stops at the first shortfall, so only one message is shown even if
                         // several rows are short.
                         break;
                     }

                 }
                         
            }
            return flag;        
        }

        /// <summary>
        /// Looks up the stored quantity of a valid detail row matched by user, data ID, bill inner
        /// ID and item. It returns true and sets lastAmount only when such a row exists. If the
        /// row's item was changed in the grid, nothing matches and no quantity is added back.
        /// </summary>
        private bool isTheSameMerchandise(string BillInnerID, string BillDataID, string merchandiseInnerID,ref decimal lastAmount)
        {
            bool flag = false;
            using (OleDbConnection Conn = new OleDbConnection(StaticData.ClassSystemSetting.ConnectionString))
            {
                try
                {
                    Conn.Open();
                    // The four placeholders take, in order, user ID, 数据编号, 单据内码 and 商品, matching
                    // the AddParameter order below.
                    string sqlString = "select 数量 from 出库单详情 where 用户编号=? and 有效='是'       and 数据编号=? and 单据内码=? and 商品=?";
                    OleDbCommand tempCommand = new OleDbCommand(sqlString, Conn);
                    AddParameter(tempCommand, "@userID", StaticData.ClassLocalSetting.UserID);
                    AddParameter(tempCommand, "@billDataID", BillDataID);
                    AddParameter(tempCommand, "@billInnerID", BillInnerID);
                    AddParameter(tempCommand, "@merchandise", merchandiseInnerID);
                    object countObject = tempCommand.ExecuteScalar();
                    // ExecuteScalar returns null when no row matches and DBNull when the stored
                    // quantity is null; both leave flag false and lastAmount untouched.
                    if (countObject != null && countObject != System.DBNull.Value)
                    {
                        flag = true;
                        lastAmount = decimal.Parse(countObject.ToString());
                    }
                }
                catch (Exception ex)
                {
                    // On a query error the message is shown and false is returned, so the caller
                    // checks against stock without adding anything back.
                    MessageBox.Show("错误代码：201007171732，检查出库单明细商品错误。\n" + ex.ToString(), "查询失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    if (Conn.State == ConnectionState.Open)
                    {
                        Conn.Close();
                    }
                }
	        }
	        return flag;
        }

        private bool checkBillIDExist(string billID)
        {
            bool flag = false;
            return flag;
        }        

        /// <summary>
        /// Chooses insert or update, and on success returns the form to browse mode and selects the
        /// saved bill. The caller is expected to have run DataValid first, because the insert and
        /// update paths parse the amount fields without checking them.
        /// </summary>
        private bool SaveDetail()
        {
            bool flag = false;
            // An empty BillInnerID marks a bill that has never been saved.
            if (BillInnerID == "")
            {
                // The inner ID is assigned before InsertBill because both the header and every
                // detail insert read BillInnerID.
                BillInnerID = Common.ClassCommon.NewDataID();
                flag = InsertBill();
            }
            else
            {
                flag = UpdateBill();
            }

            // Only after success are the edit flags cleared and the buttons switched back; on
            // failure the form stays in edit mode with its data intact so the user can retry.
            if (flag)
            {
                BillState = "";

                IsModified = false;
                IsModifiedDetail = false;

                EnableDetail(false);
                EnableButton(true);

                // Runs after ViewBillList has rebuilt the list inside InsertBill or UpdateBill, so
                // the saved row can be found and selected.
                SelectRow(BillInnerID);

                MessageBox.Show(this, "出库单保存成功。", "保存成功", MessageBoxButtons.OK, MessageBoxIcon.Information);

                tabControlMain.SelectedIndex = 0;
            }

            return flag;       
        }

        /// <summary>
        /// Inserts the header and then each detail row, and adds a matching row to
        /// dataSetOutBillBase so the list shows the new bill without reloading it. The header's
        /// 数据编号 is a fresh ID separate from BillInnerID, which is what links the details to this
        /// bill.
        /// </summary>
        private bool InsertBill()
        {
            bool flag = false;
            // One timestamp is shared by the database row and the in-memory row so their 更新时间
            // values match.
            string dataID = Common.ClassCommon.NewDataID();
            DateTime updateDT = DateTime.Now;
            if (InsertBillBaseInfo(dataID, BillInnerID, textBoxOutBillID.Text.Trim(), dateTimePickerBillDate.Value, comboBoxWarehouse.SelectedValue.ToString().Trim(), comboBoxOutBillCategory.Text.Trim(), userControlCustomer.CustomerInnerID, decimal.Parse(textBoxTotalMoney.Text.Trim()), decimal.Parse(textBoxGetMoney.Text.Trim()), userControlStaff.StaffInnerID, StaticData.ClassLocalSetting.LoginnedStaffID, textBoxMemo.Text.Trim(), updateDT))
            {
                // The local row is added only after the database insert succeeds, so the list
                // never shows a bill that was not stored.
                DataRow tempDR = dataSetOutBillBase.Tables[0].NewRow();
                tempDR["用户编号"] = StaticData.ClassLocalSetting.SystemOption.UserID;
                tempDR["数据编号"] = dataID;
                tempDR["单据编号"] = textBoxOutBillID.Text.Trim();
                tempDR["单据内码"] = BillInnerID;
                tempDR["单据时间"] = dateTimePickerBillDate.Value;
                tempDR["店铺"] = comboBoxWarehouse.SelectedValue.ToString().Trim();
                tempDR["出库分类"] = comboBoxOutBillCategory.Text.Trim();
                tempDR["客户"] = userControlCustomer.CustomerInnerID;
                tempDR["商品总价"] = decimal.Parse(textBoxTotalMoney.Text.Trim());
                tempDR["初次付款金额"] = decimal.Parse(textBoxGetMoney.Text.Trim());
                // 欠款 is computed here for the in-memory row only; the header insert does not write
                // this column.
                tempDR["欠款"] = decimal.Parse(textBoxTotalMoney.Text.Trim()) - decimal.Parse(textBoxGetMoney.Text.Trim());
                tempDR["经手人"] = userControlStaff.StaffInnerID;
                tempDR["操作员"] = StaticData.ClassLocalSetting.LoginnedStaffID;
                tempDR["备注"] = textBoxMemo.Text.Trim();
                tempDR["有效"] = "是";
                tempDR["更新时间"] = updateDT;
                tempDR["客户端标识"] = StaticData.ClassLocalSetting.LocalMachineID;
                dataSetOutBillBase.Tables[0].Rows.Add(tempDR);

                bool detailOK = true;//明细未全部保存时不报告成功，单据内码保留，再次保存时按修改补齐
                if (dataGridViewOutBillDetail.Rows.Count > 0)
                {
                    DataSet dataGridViewDS = (DataSet)this.dataGridViewOutBillDetail.DataSource;                    
                    for (int j = 0; j < dataGridViewDS.Tables[0].Rows.Count; j++)
                    {
                        // The insert call comes before "&& detailOK", so every row is still
                        // attempted after an earlier failure; 序号 numbers the rows 1, 2, 3… in grid
                        // order.
                        detailOK = InsertBillDetailToDB(dataGridViewDS.Tables[0].Rows[j], (j + 1)) && detailOK;
                    }
                }
                // Refreshes the list even when some details failed, since the header is already
                // stored.
                ViewBillList();
                flag = detailOK;
            }
            else
            {
                BillInnerID = "";//基本信息未保存，再次保存时仍按新增
            }
            return flag;       
        }        

        /// <summary>
        /// Inserts one 出库单 header row and returns true only when the database reports at least one
        /// affected row. Both failure paths show an error message and return false.
        /// </summary>
        private bool InsertBillBaseInfo(string dataID, string billIncode, string billID, DateTime billDT, string warehouse, string type, string customer, decimal totalMoney, decimal getMoney, string staffID, string operateStaffID, string memo, DateTime updateDT)
        {
            bool flag = false;
            string userIncode = StaticData.ClassLocalSetting.UserID;
            string clientIncode = StaticData.ClassLocalSetting.LocalMachineID;            
            using (OleDbConnection Conn = new OleDbConnection(StaticData.ClassSystemSetting.ConnectionString))
            {
                try
                {
                    Conn.Open();
                    // Seventeen columns but fifteen placeholders, because 审核 and 有效 are written as
                    // the literal '是'. The parameters below follow the column order, skipping
                    // those two.
                    string sqlString = "insert into 出库单(用户编号,数据编号,单据内码,单据编号,单据时间,店铺,出库分类,客户,商品总价,初次付款金额,备注,经手人,操作员,审核,有效,更新时间,客户端标识)" + "values(?,?,?,?,?,?,?,?,?,?,?,?,?,'是','是',?,?)";
                    OleDbCommand tempCommand = new OleDbCommand(sqlString, Conn);
                    AddParameter(tempCommand, "@userID", userIncode);
                    AddParameter(tempCommand, "@dataID", dataID);
                    AddParameter(tempCommand, "@billIncode", billIncode);
                    AddParameter(tempCommand, "@billID", billID);
                    // The dates are added with an explicit OleDbType.Date instead of through
                    // AddParameter, so the provider receives them as dates.
                    tempCommand.Parameters.Add("@billDT", OleDbType.Date).Value = billDT;
                    AddParameter(tempCommand, "@warehouse", warehouse);
                    AddParameter(tempCommand, "@type", type);
                    AddParameter(tempCommand, "@customer", customer);
                    AddParameter(tempCommand, "@totalMoney", totalMoney);
                    AddParameter(tempCommand, "@getMoney", getMoney);
                    AddParameter(tempCommand, "@memo", memo);
                    AddParameter(tempCommand, "@staffID", staffID);
                    AddParameter(tempCommand, "@operateStaffID", operateStaffID);
                    tempCommand.Parameters.Add("@updateDT", OleDbType.Date).Value = updateDT;
                    AddParameter(tempCommand, "@clientIncode", clientIncode);
                    // Zero affected rows without an exception is treated as a failure and gets its
                    // own message.
                    if (tempCommand.ExecuteNonQuery() > 0)
                    {
                        flag = true;
                    }
                    else
                    {
                        MessageBox.Show("错误代码：201008071805。更新单据基本信息发生错误。\n", "保存异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("错误代码：201008071801。保存单据基本信息发生错误。\n" + ex.ToString(), "保存异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    Conn.Close();
                    Conn.Dispose();
                }
	        }	        
	        return flag;
        }

        /// <summary>
        /// Inserts one detail row for the current BillInnerID, numbering it with flowID and storing
        /// the item's current cost price and the gross profit. Only OleDbException is caught here;
        /// any other exception type reaches the caller.
        /// </summary>
        private bool InsertBillDetailToDB(DataRow tempDR, int flowID)
        {
            bool flag = false;
            decimal costPrice = StaticData.ClassSystemSelect.GetMerchandiseCostPrice(tempDR["商品"].ToString());
            // Profit is amount minus cost times quantity. Example: 金额 100, cost price 30 and 数量 3
            // give 100 − 90 = 10; a row sold below cost gives a negative profit.
            decimal profitAmount = decimal.Parse(tempDR["金额"].ToString()) - costPrice * decimal.Parse(tempDR["数量"].ToString());

            using (OleDbConnection Conn = new OleDbConnection(StaticData.ClassSystemSetting.ConnectionString))
            {
                try
                {
                    Conn.Open();
                    // The fourteen placeholders match the fourteen parameters added below in the
                    // same order, including 有效 taken from the grid row.
                    OleDbCommand Command = new OleDbCommand("insert into 出库单详情 (用户编号,数据编号,单据内码,单据编号,序号,商品,单价,数量,金额,成本单价,毛利润,有效,更新时间,客户端标识) " + " values(?,?,?,?,?,?,?,?,?,?,?,?,?,?)", Conn);
                    AddParameter(Command, "@userID", StaticData.ClassLocalSetting.SystemOption.UserID);
                    AddParameter(Command, "@dataID", tempDR["数据编号"].ToString());
                    AddParameter(Command, "@billInnerID", BillInnerID);
                    AddParameter(Command, "@billID", textBoxOutBillID.Text.Trim());
                    AddParameter(Command, "@flowID", flowID);
                    AddParameter(Command, "@merchandise", tempDR["商品"].ToString());
                    AddParameter(Command, "@price", tempDR["单价"]);
                    AddParameter(Command, "@amount", tempDR["数量"]);
                    AddParameter(Command, "@money", tempDR["金额"]);
                    AddParameter(Command, "@costPrice", costPrice);
                    AddParameter(Command, "@profitAmount", profitAmount);
                    AddParameter(Command, "@valid", tempDR["有效"].ToString());
                    Command.Parameters.Add("@updateDT", OleDbType.Date).Value = tempDR["更新时间"];
                    AddParameter(Command, "@clientIncode", StaticData.ClassLocalSetting.LocalMachineID);
                    Command.ExecuteNonQuery();
                    // Success here does not depend on the affected-row count; only an exception
                    // makes the method return false.
                    flag = true;
                }
                catch (OleDbException oldbex)
                {
                    MessageBox.Show("错误代码：201007041047。保存单据详细信息发生错误。\n" + oldbex.ToString(), "保存异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    if (Conn.State == ConnectionState.Open)
                    {
                        Conn.Close();
                    }
                }
            }
            return flag;
        }

        /// <summary>
        /// Updates the header of an existing bill and, when the details were changed, writes every
        /// grid row. It needs the bill's row to exist in dataSetOutBillBase; if no row is found it
        /// returns false without a message, and SaveDetail then leaves the form in edit mode.
        /// </summary>
        private bool UpdateBill()
        { 
            bool flag = false;
            // The filter is built by concatenating BillInnerID into the Select expression string.
            DataRow[] tempDR = dataSetOutBillBase.Tables[0].Select("单据内码='"+BillInnerID+"'");
            if (tempDR.Length > 0)
            {
                DateTime updateDT = DateTime.Now;
                if (UpdateBillBaseInfo(BillInnerID, textBoxOutBillID.Text.Trim(), comboBoxWarehouse.SelectedValue.ToString().Trim(), comboBoxOutBillCategory.Text.Trim(), userControlCustomer.CustomerInnerID, decimal.Parse(textBoxTotalMoney.Text.Trim()), decimal.Parse(textBoxGetMoney.Text.Trim()), userControlStaff.StaffInnerID, StaticData.ClassLocalSetting.LoginnedStaffID, textBoxMemo.Text.Trim(), updateDT))
                {                    
                    tempDR[0]["单据编号"] = textBoxOutBillID.Text.Trim();
                    tempDR[0]["单据时间"] = dateTimePickerBillDate.Value;
                    tempDR[0]["店铺"] = comboBoxWarehouse.SelectedValue.ToString().Trim();
                    tempDR[0]["出库分类"] = comboBoxOutBillCategory.Text.Trim();
                    tempDR[0]["客户"] = userControlCustomer.CustomerInnerID;
                    tempDR[0]["商品总价"] = decimal.Parse(textBoxTotalMoney.Text.Trim());
                    tempDR[0]["初次付款金额"] = decimal.Parse(textBoxGetMoney.Text.Trim());
                    // The stored arrearage comes from GetArrearageByDeliverBillID, which is given
                    // the new total minus the received amount rather than using that difference
                    // directly.
                    tempDR[0]["欠款"] = GetArrearageByDeliverBillID(BillInnerID, decimal.Parse(textBoxTotalMoney.Text.Trim()) - decimal.Parse(textBoxGetMoney.Text.Trim()));
                    tempDR[0]["经手人"] = userControlStaff.StaffInnerID;
                    tempDR[0]["操作员"] = StaticData.ClassLocalSetting.LoginnedStaffID;
                    tempDR[0]["备注"] = textBoxMemo.Text.Trim();
                    tempDR[0]["有效"] = "是";
                    tempDR[0]["更新时间"] = updateDT;
                    tempDR[0]["客户端标识"] = StaticData.ClassLocalSetting.LocalMachineID;

                    bool detailOK = true;//明细未全部保存时不报告成功
                    // Details are written only when IsModifiedDetail is set; otherwise only the
                    // header is saved and detailOK stays true.
                    if (this.IsModifiedDetail == true && this.dataGridViewOutBillDetail.Rows.Count > 0)
                    {
                        DataSet dataGridViewDS = (DataSet)this.dataGridViewOutBillDetail.DataSource;
                        for (int j = 0; j < dataGridViewDS.Tables[0].Rows.Count; j++)
                        {
                            // Each row is first updated by its data ID and inserted if no row
                            // matched, so rows added while editing are saved too. The call comes
                            // before "&&" so every row is attempted.
                            detailOK = UpdateBillDetailToDB(dataGridViewDS.Tables[0].Rows[j], (j + 1)) && detailOK;
                        }
                    }
                    flag = detailOK;
                    ViewBillList();
                }
            }
            return flag;
        }

        /// <summary>
        /// Updates the header row matched by user ID and bill inner ID. It returns true only when
        /// at least one row changed, and resets 审核 and 有效 to '是'.
        /// </summary>
        private bool UpdateBillBaseInfo(string billIncode, string billID, string warehouse, string type, string customer, decimal totalMoney, decimal getMoney, string staffID, string operateStaffID, string memo, DateTime updateDT)
        {
            bool flag = false;
            string userIncode = StaticData.ClassLocalSetting.UserID;
            string clientIncode = StaticData.ClassLocalSetting.LocalMachineID;

            using (OleDbConnection Conn = new OleDbConnection(StaticData.ClassSystemSetting.ConnectionString))
            {
                try
                {
                    Conn.Open();
                    // The WHERE placeholders come last in the SQL, so @userID and @billIncode are
                    // added last. The bill date is taken straight from dateTimePickerBillDate.
                    string sqlString = "update 出库单 set 单据编号=?,单据时间=?,店铺=?,出库分类=?,客户=?,商品总价=?,初次付款金额=?,备注=?,经手人=?,操作员=?,审核='是',有效='是',更新时间=?,客户端标识=? where 用户编号=? and 单据内码=?";
                    OleDbCommand tempCommand = new OleDbCommand(sqlString, Conn);
                    AddParameter(tempCommand, "@billID", billID);
                    tempCommand.Parameters.Add("@billDT", OleDbType.Date).Value = dateTimePickerBillDate.Value;
                    AddParameter(tempCommand, "@warehouse", warehouse);
                    AddParameter(tempCommand, "@type", type);
                    AddParameter(tempCommand, "@customer", customer);
                    AddParameter(tempCommand, "@totalMoney", totalMoney);
                    AddParameter(tempCommand, "@getMoney", getMoney);
                    AddParameter(tempCommand, "@memo", memo);
                    AddParameter(tempCommand, "@staffID", staffID);
                    AddParameter(tempCommand, "@operateStaffID", operateStaffID);
                    tempCommand.Parameters.Add("@updateDT", OleDbType.Date).Value = updateDT;
                    AddParameter(tempCommand, "@clientIncode", clientIncode);
                    // Moving these two before the SET parameters would shift every positional
                    // binding.
                    AddParameter(tempCommand, "@userID", userIncode);
                    AddParameter(tempCommand, "@billIncode", billIncode);
                    if (tempCommand.ExecuteNonQuery() > 0)
                    {
                        flag = true;
                    }
                    else
                    {
                        MessageBox.Show("错误代码：201008071810。保存单据基本信息发生错误。\n", "保存异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                catch (Exception ex)
                {                    
                    MessageBox.Show("错误代码：201008071811。保存单据基本信息发生错误。\n" + ex.ToString(), "保存异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    Conn.Close();
                    Conn.Dispose();
                }
	        }	        
	        return flag;
        }

        /// <summary>
        /// Updates the detail row with this data ID for the current user, or inserts it when no row
        /// matched. It refreshes cost price and profit from the item's current cost price each
        /// time, as InsertBillDetailToDB does.
        /// </summary>
        private bool UpdateBillDetailToDB(DataRow tempDR, int flowID)
        {
            bool flag = false;
            decimal costPrice = StaticData.ClassSystemSelect.GetMerchandiseCostPrice(tempDR["商品"].ToString());
            decimal profitAmount = decimal.Parse(tempDR["金额"].ToString()) - costPrice * decimal.Parse(tempDR["数量"].ToString());

            using (OleDbConnection Conn = new OleDbConnection(StaticData.ClassSystemSetting.ConnectionString))
            {
                try
                {
                    Conn.Open();
                    OleDbCommand Command = Conn.CreateCommand();
                    // The update leaves 单据内码 and 有效 as stored; only the insert branch below writes
                    // them.
                    Command.CommandText = "update 出库单详情  set 单据编号=?, "
                        + "    序号=?, "
                        + "    商品=?, "
                        + "    单价=?, "
                        + "    数量=?, "
                        + "    金额=?, "
                        + "    成本单价=?, "
                        + "    毛利润=?, "
                        + "    更新时间=?, "
                        + "    客户端标识=? "
                        + " where 用户编号=? and 数据编号=?";
                    AddParameter(Command, "@billID", textBoxOutBillID.Text.Trim());
                    AddParameter(Command, "@flowID", flowID);
                    AddParameter(Command, "@merchandise", tempDR["商品"].ToString());
                    AddParameter(Command, "@price", tempDR["单价"]);
                    AddParameter(Command, "@amount", tempDR["数量"]);
                    AddParameter(Command, "@money", tempDR["金额"]);
                    AddParameter(Command, "@costPrice", costPrice);
                    AddParameter(Command, "@profitAmount", profitAmount);
                    Command.Parameters.Add("@updateDT", OleDbType.Date).Value = tempDR["更新时间"];
                    AddParameter(Command, "@clientIncode", StaticData.ClassLocalSetting.LocalMachineID);
                    AddParameter(Command, "@userID", StaticData.ClassLocalSetting.SystemOption.UserID);
                    AddParameter(Command, "@dataID", tempDR["数据编号"].ToString());
                    // Zero affected rows means this grid row has no stored counterpart yet, so it
                    // is inserted with the same values.
                    if (Command.ExecuteNonQuery() == 0)
                    {
                        // The update's twelve parameters must be cleared, because positional
                        // binding would otherwise send them ahead of the fourteen insert values.
                        Command.Parameters.Clear();
                        Command.CommandText = "insert into 出库单详情 (用户编号,数据编号,单据内码,单据编号,序号,商品,单价,数量,金额,成本单价,毛利润,有效,更新时间,客户端标识) "
                        + " values(?,?,?,?,?,?,?,?,?,?,?,?,?,?)";
                        AddParameter(Command, "@userID", StaticData.ClassLocalSetting.SystemOption.UserID);
                        AddParameter(Command, "@dataID", tempDR["数据编号"].ToString());
                        AddParameter(Command, "@billInnerID", BillInnerID);
                        AddParameter(Command, "@billID", textBoxOutBillID.Text.Trim());
                        AddParameter(Command, "@flowID", flowID);
                        AddParameter(Command, "@merchandise", tempDR["商品"].ToString());
                        AddParameter(Command, "@price", tempDR["单价"]);
                        AddParameter(Command, "@amount", tempDR["数量"]);
                        AddParameter(Command, "@money", tempDR["金额"]);
                        AddParameter(Command, "@costPrice", costPrice);
                        AddParameter(Command, "@profitAmount", profitAmount);
                        AddParameter(Command, "@valid", tempDR["有效"].ToString());
                        Command.Parameters.Add("@updateDT", OleDbType.Date).Value = tempDR["更新时间"];
                        AddParameter(Command, "@clientIncode", StaticData.ClassLocalSetting.LocalMachineID);
                        Command.ExecuteNonQuery();
                    }
                    // Reached after either the update or the insert, so both paths count as
                    // success unless an OleDbException was thrown.
                    flag = true;
                }
                catch (OleDbException oldbex)
                {
                    MessageBox.Show("错误代码：201007092139。保存单据详细信息发生错误。\n" + oldbex.ToString(), "保存异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    if (Conn.State == ConnectionState.Open)
                    {
                        Conn.Close();
                    }
                }
            }
            return flag;
        }

        /// <summary>
        /// Pressing Enter on the form moves focus to the next control, as Tab does.
        /// </summary>
        private void FormDelivering_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // SendKeys sends the Tab keystroke to the active control.
                SendKeys.Send("{Tab}");
            }
        }
    }
}
