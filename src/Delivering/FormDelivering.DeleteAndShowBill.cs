/*
 * Deletes, displays and creates outbound bills on the delivery form. A delete must pass three
 * checks: the warehouse right, authorship of the bill or the right to delete other staff's bills,
 * and the absence of a linked customer repayment. It then sets 有效 to 否 on the header and detail
 * rows and drops the row from dataSetOutBillBase. showBillInfo copies the selected list row into
 * the detail controls and loads the bill's lines through GetBillDetailDS and getMerchandisePicURL.
 * The tab handler is driven by BillState and guarded by IsUserOperate; it opens the detail tab
 * blank, editable or read-only, and the New and Cancel buttons call it directly. Each database
 * helper opens its own connection, shows any error it catches in a message box and returns a
 * fallback value.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;
using MELNOZO.StaticData;
using MELNOZO.Common;
using MELNOZO.Merchandise;
using MELNOZO.Customer;
using MELNOZO.Staff;


namespace MELNOZO.Delivering
{
    public partial class FormDelivering : Form
    {
        /// <summary>
        /// 删除单据
        /// </summary>
        private void DeleteBill()
        {
            // Nothing happens when the list has no current row, so a delete on an empty grid is
            // silently ignored.
            if (dataGridViewOutBillBase.CurrentRow != null)
            {
                int rowIndex = dataGridViewOutBillBase.CurrentCellAddress.Y;
                // The warehouse inner code feeds the permission check, while the warehouse name is
                // only used in the refusal message.
                string warehouseInnerID = dataGridViewOutBillBase["店铺内码", rowIndex].Value.ToString();
                string warehouseName = dataGridViewOutBillBase["店铺", rowIndex].Value.ToString();
                // 检查是否有删除店铺出库单的权限
                if (ClassWarehouseRight.Authentication(ClassLocalSetting.LoginnedStaffID, RIGHT_WAREHOUSEDS, warehouseInnerID, "100204"))
                {
                    // Deleting needs two separate grants: the warehouse right checked above, and
                    // then either the system-wide right to delete others' bills or authorship of
                    // the bill by the logged-in staff member.
                    string operatorInnerID = dataGridViewOutBillBase["操作员内码", rowIndex].Value.ToString();

                    // 若是超级用户或删除的单据是自己录入的
                    if (RIGHT_SYSTEM_BILL_DELETEOTHERBILL || operatorInnerID == ClassLocalSetting.LoginnedStaffID)
                    {
                        // The inner code is trimmed because it is used both as a SQL parameter and
                        // inside a DataTable.Select filter below.
                        string BaseBillInnerID = dataGridViewOutBillBase["单据内码", dataGridViewOutBillBase.CurrentRow.Index].Value.ToString().Trim();

                        // 检查是否有与此出库单对应的客户还款记录
                        if (CheckIsHaveReceiveArrearageBill(BaseBillInnerID))
                        {
                            // CheckIsHaveReceiveArrearageBill also answers true when its query
                            // fails, so a database error blocks the delete as well.
                            MessageBox.Show(this, "该出库单有与之对应的客户还款单，无法删除。", "拒绝访问", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }

                        string BaseBillID = dataGridViewOutBillBase["单据编号", dataGridViewOutBillBase.CurrentRow.Index].Value.ToString().Trim();
                        // The neighbour row is captured before anything is removed, while the
                        // current index still points at the bill being deleted; SelectRow later
                        // uses this inner code to put the cursor back near where it was.
                        string nextRowID = GetNextRowID();

                        if (MessageBox.Show(this, "您确定要删除单据“" + BaseBillID + "”的信息吗？", "删除提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                        {
                            // This is a soft delete. The header is flagged first, and the detail
                            // lines are flagged only if the header update did not throw, so a
                            // failed header update leaves both tables untouched.
                            if (this.updateBaseBillState(BaseBillInnerID, "否"))
                            {
                                this.updateDetailBillState(BaseBillInnerID, "否");
                                // The local row is removed from dataSetOutBillBase instead of
                                // reloading from the database, and the list is rebuilt before
                                // SelectRow searches it for the neighbour captured earlier.
                                DataRow[] BaseRows = dataSetOutBillBase.Tables[0].Select("单据内码='" + BaseBillInnerID + "'");
                                if (BaseRows.Length > 0)
                                {
                                    dataSetOutBillBase.Tables[0].Rows.Remove(BaseRows[0]);
                                    ViewBillList();
                                    SelectRow(nextRowID);
                                    RefreshDetailSummary();
                                    return;
                                }
                            }
                            else
                            {
                                return;
                            }
                        }
                    }
                    else   // 尝试删除其他员工的单据
                    {
                        // The warehouse right alone is not enough to delete another operator's
                        // bill.
                        MessageBox.Show(this, "您没有删除其他员工输入的出库单的权限，请与管理员联系。", "拒绝访问", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }

                }
                else
                {
                    MessageBox.Show(this, "您没有删除“" + warehouseName + "”出库单的权限，请与管理员联系。", "拒绝访问", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        /// <summary>
        /// 检查单据是否有客户还款记录
        /// </summary>
        /// <returns></returns>
        private bool CheckIsHaveReceiveArrearageBill(string deliverBillIncode)
        {
            // flag starts true and is cleared only when the count comes back zero or less, so an
            // exception leaves it true and the caller treats the bill as having repayments.
            bool flag = true;

            using (OleDbConnection mycon = new OleDbConnection(ClassSystemSetting.ConnectionString))
            {
                string userID = ClassLocalSetting.UserID;
                try
                {
                    mycon.Open();
                    // Only repayments with 有效 = 是 for the current UserID are counted, so
                    // soft-deleted repayments do not block a delete.
                    string strSQL = "select count(用户编号) from 客户还款单 where 用户编号=@UserID and 出库单内码=@BillIncode and 有效='是'";
                    OleDbCommand mycom = new OleDbCommand(strSQL, mycon);
                    // OleDb binds parameters by position, not by name, so the Add order must match
                    // the order of the placeholders in the SQL.
                    mycom.Parameters.Add("@UserID", OleDbType.Char);
                    mycom.Parameters.Add("@BillIncode", OleDbType.Char);
                    mycom.Parameters["@UserID"].Value = userID ?? "";
                    mycom.Parameters["@BillIncode"].Value = deliverBillIncode ?? "";
                    if (Convert.ToInt32(mycom.ExecuteScalar()) <= 0)
                    {
                        flag = false;
                    }
                }
                catch (Exception e)
                {
                    MessageBox.Show(this, "检查指定出库单是否有客户还款单相关信息。\n" + e.Message, "加载失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                finally
                {
                    mycon.Close();
                    mycon.Dispose();
                }
            }
            return flag;
        }

        /// <summary>
        /// 获得下个编号
        /// </summary>
        /// <returns></returns>
        private string GetNextRowID()
        {
            // Picks the row the cursor should land on once the current row disappears: the next
            // row normally, the previous one when the current row is last, and an empty string
            // when it is the only row. With five rows, index 2 gives row 3, index 4 also gives row
            // 3, and index 0 of a one-row grid gives an empty string.
            string nextRowID = "";
            int rowIndex = dataGridViewOutBillBase.CurrentCellAddress.Y;
            if (rowIndex >= dataGridViewOutBillBase.RowCount - 1)
            {
                if (rowIndex > 0)
                {
                    nextRowID = dataGridViewOutBillBase["单据内码", rowIndex - 1].Value.ToString();
                }
            }
            else
            {
                nextRowID = dataGridViewOutBillBase["单据内码", rowIndex + 1].Value.ToString();
            }
            return nextRowID;
        }
        /// <summary>
        /// 转向指定编号的行
        /// </summary>
        /// <param name="nextRowID"></param>
        private void SelectRow(string nextRowID)
        {
            // This is a linear scan over the grid rows. If no row matches, including when
            // nextRowID is empty, the current cell is left as it is.
            for (int i = 0; i < dataGridViewOutBillBase.RowCount; i++)
            {
                string rowID = dataGridViewOutBillBase["单据内码", i].Value.ToString();
                if (rowID == nextRowID)
                {
                    // Making the first cell of row i current selects that row.
                    dataGridViewOutBillBase.CurrentCell = dataGridViewOutBillBase[0, i];//0列，第i行
                    return;
                }
            }
        }
        /// <summary>
        /// 更新删除标识
        /// </summary>
        private bool updateBaseBillState(string BaseBillInnerID, string DataState)
        {
            // Sets 有效 on one bill's header row to DataState and stamps the update time and this
            // machine's identifier. It returns true whenever ExecuteNonQuery does not throw, even
            // if no row matched.
            bool returnValue = false;
            using (OleDbConnection mycon = new OleDbConnection(ClassSystemSetting.ConnectionString))
            {
                try
                {
                    mycon.Open();
                    OleDbCommand cmd = new OleDbCommand();
                    cmd.Connection = mycon;
                    cmd.Parameters.Clear();
                    // The update time is written as an Access date literal built from DateTime.Now
                    // in the current culture's format, not as a parameter.
                    cmd.CommandText = "update 出库单 set 有效=@DataState,更新时间=#" + DateTime.Now.ToString() + "#,客户端标识=@LocalMachineID  where 用户编号=@UserID and 单据内码=@BaseBillInnerID";

                    // This order mirrors @DataState, @LocalMachineID, @UserID, @BaseBillInnerID in
                    // the SQL; reordering either side would put values into the wrong fields.
                    cmd.Parameters.Add("@DataState", OleDbType.Char);
                    cmd.Parameters.Add("@LocalMachineID", OleDbType.Char);
                    cmd.Parameters.Add("@UserID", OleDbType.Char);
                    cmd.Parameters.Add("@BaseBillInnerID", OleDbType.Char);

                    cmd.Parameters["@DataState"].Value = DataState ?? "";
                    cmd.Parameters["@LocalMachineID"].Value = ClassLocalSetting.LocalMachineID ?? "";
                    cmd.Parameters["@UserID"].Value = ClassLocalSetting.UserID;
                    cmd.Parameters["@BaseBillInnerID"].Value = BaseBillInnerID;
                    cmd.ExecuteNonQuery();
                    returnValue = true;
                }
                catch (Exception myerr)
                {
                    string str = "错误代码：201007030356，删除票据失败。\n" + myerr.ToString();
                    MessageBox.Show(this, str, "更新异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    // The connection is closed only if Open succeeded; the using block disposes it
                    // afterwards.
                    if (mycon.State == ConnectionState.Open)
                    {
                        mycon.Close();
                    }
                }
            }
            return returnValue;
        }
        /// <summary>
        /// 更新删除标识
        /// </summary>
        private bool updateDetailBillState(string BaseBillInnerID, string DataState)
        {
            // Applies the same flag and stamp as updateBaseBillState to every detail line of the
            // bill in 出库单详情 at once.
            bool returnValue = false;
            using (OleDbConnection mycon = new OleDbConnection(ClassSystemSetting.ConnectionString))
            {
                try
                {
                    mycon.Open();
                    OleDbCommand cmd = new OleDbCommand();
                    cmd.Connection = mycon;
                    cmd.Parameters.Clear();
                    cmd.CommandText = "update 出库单详情 set 有效=@DataState,更新时间=#" + DateTime.Now.ToString() + "#,客户端标识=@LocalMachineID  where 用户编号=@UserID and 单据内码=@BaseBillInnerID";

                    cmd.Parameters.Add("@DataState", OleDbType.Char);
                    cmd.Parameters.Add("@LocalMachineID", OleDbType.Char);
                    cmd.Parameters.Add("@UserID", OleDbType.Char);
                    cmd.Parameters.Add("@BaseBillInnerID", OleDbType.Char);

                    cmd.Parameters["@DataState"].Value = DataState ?? "";
                    cmd.Parameters["@LocalMachineID"].Value = ClassLocalSetting.LocalMachineID ?? "";
                    cmd.Parameters["@UserID"].Value = ClassLocalSetting.UserID;
                    cmd.Parameters["@BaseBillInnerID"].Value = BaseBillInnerID;
                    cmd.ExecuteNonQuery();
                    returnValue = true;
                }
                catch (Exception myerr)
                {
                    string str = "错误代码：201007030357，删除票据失败。\n" + myerr.ToString();
                    MessageBox.Show(this, str, "更新异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    if (mycon.State == ConnectionState.Open)
                    {
                        mycon.Close();
                    }
                }
            }
            return returnValue;
        }
        /// <summary>
        /// 更新删除标识
        /// </summary>
        private bool updateDetailBillState(string BaseBillInnerID, string DataID, string DataState)
        {
            // This overload flags a single detail line, narrowed by 数据编号 in addition to the bill's
            // inner code.
            bool returnValue = false;
            using (OleDbConnection mycon = new OleDbConnection(ClassSystemSetting.ConnectionString))
            {
                try
                {
                    mycon.Open();
                    OleDbCommand cmd = new OleDbCommand();
                    cmd.Connection = mycon;
                    cmd.Parameters.Clear();
                    cmd.CommandText = "update 出库单详情 set 有效=@DataState,更新时间=#" + DateTime.Now.ToString() + "#,客户端标识=@LocalMachineID  where 用户编号=@UserID and 单据内码=@BaseBillInnerID and 数据编号=@DataID";

                    cmd.Parameters.Add("@DataState", OleDbType.Char);
                    cmd.Parameters.Add("@LocalMachineID", OleDbType.Char);
                    cmd.Parameters.Add("@UserID", OleDbType.Char);
                    cmd.Parameters.Add("@BaseBillInnerID", OleDbType.Char);
                    // @DataID is added last to match its place at the end of the WHERE clause.
                    cmd.Parameters.Add("@DataID", OleDbType.Char);

                    cmd.Parameters["@DataState"].Value = DataState ?? "";
                    cmd.Parameters["@LocalMachineID"].Value = ClassLocalSetting.LocalMachineID ?? "";
                    cmd.Parameters["@UserID"].Value = ClassLocalSetting.UserID;
                    cmd.Parameters["@BaseBillInnerID"].Value = BaseBillInnerID;
                    cmd.Parameters["@DataID"].Value = DataID ?? "";
                    cmd.ExecuteNonQuery();
                    returnValue = true;
                }
                catch (Exception myerr)
                {
                    string str = "错误代码：201007041146，删除票据失败。\n" + myerr.ToString();
                    MessageBox.Show(this, str, "更新异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    if (mycon.State == ConnectionState.Open)
                    {
                        mycon.Close();
                    }
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Sets up the detail tab according to BillState when the tab changes. The New and Cancel
        /// buttons also call it directly with null arguments to re-apply the state.
        /// </summary>
        private void tabControlMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            // IsUserOperate is cleared while the handler runs, so a nested call triggered during
            // setup returns immediately; it is restored at the end.
            if (IsUserOperate)
            {
                this.IsUserOperate = false;

                if (tabControlMain.SelectedTab.Name == "tabPageDetail")
                {
                    // 新增 opens an empty editable bill, 修改 loads the selected bill into editable
                    // controls, and any other state shows the selected bill read-only.
                    if (BillState.Equals("新增"))
                    {
                        EnableButton(false);//禁用刷新按钮
                        EnableDetail(true);//编辑模式
                        InitNewBillInfo();//加载新单据的默认值
                        // BillInnerID is reset so it no longer refers to the previously shown
                        // bill.
                        this.BillInnerID = "";
                        comboBoxOutBillCategory.Focus();
                    }
                    else if (BillState.Equals("修改"))
                    {
                        // For 修改 the data is loaded before the controls are switched to edit mode.
                        this.showBillInfo();//显示单据的详细信息
                        EnableButton(false);//禁用刷新按钮
                        EnableDetail(true);//编辑模式
                        comboBoxOutBillCategory.Focus();
                    }
                    else
                    {
                        EnableButton(true);//启用刷新按钮
                        EnableDetail(false);//查看模式
                        showBillInfo();
                    }
                    // Both modified flags are reset after the controls are filled, so the values
                    // just loaded do not count as pending changes.
                    this.IsModified = false;
                    this.IsModifiedDetail = false;
                }
                this.IsUserOperate = true;
            }
        }
        /// <summary>
        /// 创建新单据时加载的默认值
        /// </summary>
        private void InitNewBillInfo()
        {
            // Selecting Items[0] requires the category combo to hold at least one item.
            comboBoxOutBillCategory.SelectedItem = comboBoxOutBillCategory.Items[0];  //出库分类
            textBoxOutBillID.Text = "";
            dateTimePickerBillDate.Value = DateTime.Now;  //单据时间
            userControlStaff.StaffInnerID = "我的员工";  //经手人
            // SystemOption is reloaded first, so the default warehouse reflects the latest saved
            // options.
            ClassLocalSetting.SystemOption.Load();
            // A configured default warehouse wins; otherwise 我的店铺 is tried only when the combo has
            // items.
            if (!ClassLocalSetting.SystemOption.DefaultWarehouse.Equals(""))
            {
                comboBoxWarehouse.SelectedValue = ClassLocalSetting.SystemOption.DefaultWarehouse;
            }
            else if (comboBoxWarehouse.Items.Count > 0)
            {
                comboBoxWarehouse.SelectedValue = "我的店铺";   //店铺
            }
            userControlCustomer.CustomerInnerID = "散客";  //客户
            userControlMerchandise.MerchandiseName = "";//商品
            userControlMerchandise.MerchandiseInnerID = "";//商品
            textBoxPrice.Text = "";   //单价
            textBoxAmount.Text = "";   //数量
            textBoxTotalAmount.Text = "";  //商品总数
            textBoxTotalMoney.Text = "";  //商品总价
            textBoxGetMoney.Text = "";  //实收款  
            textBoxArrearage.Text = "";  //欠款
            textBoxMemo.Text = "";  //备注
            // Clears the DataSet bound to the detail grid; the cast expects the DataSource to be a
            // DataSet, as showBillInfo sets it.
            if (dataGridViewOutBillDetail.Rows.Count > 0)
            {
                DataSet ds = (DataSet)dataGridViewOutBillDetail.DataSource;
                ds.Clear();
            }
        }

        private void comboBoxOutBillCategory_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 返会最新的编号
        /// </summary>
        /// <returns></returns>
        private string GetNewBillID(string BillHead)
        {
            // Builds the next number as BillHead, then today's date as yyyyMMdd, then a sequence
            // part. The query takes this user's largest valid number whose head matches and whose
            // bill time is after the start of today.
            string BillID = "";
            using (OleDbConnection mycon = new OleDbConnection(ClassSystemSetting.ConnectionString))
            {
                try
                {
                    mycon.Open();
                    OleDbCommand myselectcom = new OleDbCommand("select max(单据编号) from 出库单 "
                          + " where 用户编号=@UserID and 单据编号 like @BillHead and 有效='是' and 单据时间>#"+DateTime.Now.ToString("yyyy-MM-dd")
                          +"#", mycon);

                    myselectcom.Parameters.Add("@UserID", OleDbType.Char);
                    myselectcom.Parameters.Add("@BillHead", OleDbType.Char);
                    myselectcom.Parameters["@UserID"].Value = ClassLocalSetting.SystemOption.UserID;
                    // Each underscore matches exactly one character, so the eight underscores
                    // cover the yyyyMMdd part and % covers the sequence after it.
                    myselectcom.Parameters["@BillHead"].Value = BillHead + "________%";
                    object tempobj = myselectcom.ExecuteScalar();
                    if (tempobj != null && !Convert.IsDBNull(tempobj))
                    {
                        // The sequence is everything from position 10 on, which assumes a
                        // two-character head plus eight date digits. For head 'XX', a stored 'XX'
                        // followed by eight digits and '007' gives strID '007', which GetNewMaxID
                        // turns into the next sequence.
                        if (tempobj.ToString().Length > 6)
                        {
                            string strBillID = tempobj.ToString(); // 从系统中抽取出的单据编号
                            string strID = strBillID.Substring(10, (strBillID.Length - 10));  // 抽取出的编号
                            string strNewID = ClassCommon.GetNewMaxID(strID);  // 将新编号+1
                            BillID = BillHead + DateTime.Now.ToString("yyyyMMdd") + strNewID;
                        }
                    }
                    // If there is no bill yet today, or the stored number is too short, the day's
                    // sequence starts at 001.
                    if (BillID.Equals(""))
                    {
                        BillID = BillHead + DateTime.Now.ToString("yyyyMMdd") + "001";
                    }
                }
                catch (OleDbException mye)
                {
                    // Only OleDbException is caught here; in that case the empty BillID is
                    // returned.
                    MessageBox.Show("错误代码：201006300431。获得最新单号发生错误。\n" + mye.ToString(), "加载异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    if (mycon.State == ConnectionState.Open)
                    {
                        mycon.Close();
                    }
                }
            }
            return BillID;
        }
        /// <summary>
        /// 查看票据的基本信息
        /// </summary>
        private void showBillInfo()
        {
            // The header fields are filled only when a grid row is current and its inner code is
            // found in dataSetOutBillBase. Without a current row, the previous BillInnerID is kept
            // and its lines are still reloaded.
            if (dataGridViewOutBillBase.CurrentRow != null)
            {
                this.BillInnerID = dataGridViewOutBillBase["单据内码", dataGridViewOutBillBase.CurrentRow.Index].Value.ToString().Trim();
                DataRow[] dr = dataSetOutBillBase.Tables[0].Select("单据内码='" + this.BillInnerID + "'");
                if (dr.Length > 0)
                {
                    comboBoxOutBillCategory.SelectedItem = dr[0]["出库分类"].ToString();
                    textBoxOutBillID.Text = dr[0]["单据编号"].ToString();
                    // 单据时间 goes through ToString and DateTime.Parse, so it relies on the stored
                    // value parsing in the current culture.
                    dateTimePickerBillDate.Value = DateTime.Parse(dr[0]["单据时间"].ToString());
                    userControlStaff.StaffInnerID = dr[0]["经手人"].ToString();
                    comboBoxWarehouse.SelectedValue = dr[0]["店铺"].ToString();
                    userControlCustomer.CustomerInnerID = dr[0]["客户"].ToString();
                    // Money fields are shown with two decimals; for example, 12.5 becomes 12.50.
                    textBoxTotalMoney.Text = Decimal.Parse(dr[0]["商品总价"].ToString()).ToString("0.00");
                    textBoxGetMoney.Text = Decimal.Parse(dr[0]["初次付款金额"].ToString()).ToString("0.00");
                    textBoxArrearage.Text = Decimal.Parse(dr[0]["欠款"].ToString()).ToString("0.00");
                    textBoxMemo.Text = dr[0]["备注"].ToString();
                }
                // The merchandise entry fields are cleared so the next detail line starts blank.
                userControlMerchandise.MerchandiseName = "";//商品
                userControlMerchandise.MerchandiseInnerID = "";//商品
                textBoxPrice.Text = "";   //单价
                textBoxAmount.Text = "";   //数量
            }

            DataSet tempDS = new DataSet();
            decimal totalAmount = 0.0M;
            // Sums 数量 over the lines and replaces each 图片 value with a full picture address from
            // getMerchandisePicURL, which costs one extra query per line.
            if (this.GetBillDetailDS(this.BillInnerID, ref tempDS))//获得当前单号的详情信息
            {
                for (int i = 0; i < tempDS.Tables[0].Rows.Count; i++)
                {
                    totalAmount = totalAmount + decimal.Parse(tempDS.Tables[0].Rows[i]["数量"].ToString());
                    tempDS.Tables[0].Rows[i]["图片"] = this.getMerchandisePicURL(tempDS.Tables[0].Rows[i]["商品"].ToString());
                    tempDS.Tables[0].Rows[i]["修改"] = "修改";
                    tempDS.Tables[0].Rows[i]["删除"] = "删除";
                }
            }
            else
            {
                // An empty table is added so Tables[0] exists for the DataMember assignment below.
                tempDS.Tables.Add();//读取失败时明细为空
            }
            // The format '0.######' drops trailing zeros: a total of 3.500 shows as 3.5, and zero
            // shows as 0.
            textBoxTotalAmount.Text = totalAmount.ToString("0.######");//商品总数

            dataGridViewOutBillDetail.DataSource = tempDS;
            dataGridViewOutBillDetail.DataMember = tempDS.Tables[0].TableName;
        }
        /// <summary>
        /// 获得选中商品的图片
        /// </summary>
        /// <param name="merchandiseInnerID"></param>
        /// <returns></returns>
        private string getMerchandisePicURL(string merchandiseInnerID)
        {
            string merchandisePicURL = "";
            using (OleDbConnection mycon = new OleDbConnection(ClassSystemSetting.ConnectionString))
            {
                try
                {
                    mycon.Open();
                    OleDbCommand myselectcom = new OleDbCommand("select 图片 from 商品"
                          + " where 用户编号=@UserID and 内码=@MerchandiseInnerID and 有效='是'", mycon);

                    myselectcom.Parameters.Add("@UserID", OleDbType.Char);
                    myselectcom.Parameters.Add("@MerchandiseInnerID", OleDbType.Char);
                    myselectcom.Parameters["@UserID"].Value = ClassLocalSetting.SystemOption.UserID ?? "";
                    myselectcom.Parameters["@MerchandiseInnerID"].Value = merchandiseInnerID ?? "";

                    object tempobj = myselectcom.ExecuteScalar();
                    if (tempobj != null && tempobj != DBNull.Value)
                    {
                        string _merchandisePicURL = tempobj.ToString();
                        if (_merchandisePicURL.Contains("http://"))
                        {
                            merchandisePicURL = _merchandisePicURL;
                        }
                        else if (!_merchandisePicURL.Contains("无图片") && !_merchandisePicURL.Equals(""))
                        {
                            merchandisePicURL = ClassLocalSetting.SystemOption.MerchandiseURLRoot + _merchandisePicURL;
                        }
                    }
                }
                catch (OleDbException mye)
                {
                    MessageBox.Show(this, "错误代码：201007040929。获得商品图片信息发生异常。\n" + mye.ToString(), "查询异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    if (mycon.State == ConnectionState.Open)
                    {
                        mycon.Close();
                    }
                }
            }
            return merchandisePicURL;
        }
        /// <summary>
        /// 获得选中商品的价格
        /// </summary>
        /// <param name="merchandiseName"></param>
        /// <returns></returns>
        private decimal getMerchandisePrice(string merchandiseName)
        {
            // Looks the item up by its 商品 name rather than its inner code. It returns 0 when no
            // valid row matches or the query fails; if several rows match, ExecuteScalar takes the
            // first one returned.
            decimal price = 0.0M;
            using (OleDbConnection mycon = new OleDbConnection(ClassSystemSetting.ConnectionString))
            {
                try
                {
                    mycon.Open();
                    OleDbCommand myselectcom = new OleDbCommand("select 售价 from 商品"
                          + " where 用户编号=@UserID and 商品=@MerchandiseName and 有效='是'", mycon);

                    myselectcom.Parameters.Add("@UserID", OleDbType.Char);
                    myselectcom.Parameters.Add("@MerchandiseName", OleDbType.Char);
                    myselectcom.Parameters["@UserID"].Value = ClassLocalSetting.SystemOption.UserID ?? "";
                    myselectcom.Parameters["@MerchandiseName"].Value = merchandiseName ?? "";

                    object tempobj = myselectcom.ExecuteScalar();
                    if (tempobj != null && tempobj != DBNull.Value)
                    {
                        price = decimal.Parse(tempobj.ToString());
                    }
                }
                catch (OleDbException mye)
                {
                    MessageBox.Show(this, "错误代码：201007042020。获得商品图片售价发生异常。\n" + mye.ToString(), "查询异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    if (mycon.State == ConnectionState.Open)
                    {
                        mycon.Close();
                    }
                }
            }
            return price;
        }

        /// <summary>
        /// 返回单号详情信息
        /// </summary>
        /// <param name="BillInnerID"></param>
        /// <returns></returns>
        private bool GetBillDetailDS(string BillInnerID, ref DataSet tempDS)
        {
            // Fills tempDS with one bill's valid detail lines joined to 商品 on user and inner code.
            // The join adds the item name as 商品名称, its 图片, and constant 修改 and 删除 columns for the
            // grid's action cells. It returns true once Fill completes.
            bool returnValue = false;

            using (OleDbConnection mycon = new OleDbConnection(ClassSystemSetting.ConnectionString))
            {
                try
                {
                    mycon.Open();
                    OleDbDataAdapter myadapter = new OleDbDataAdapter("select Detail.*,Merchandise.商品 as 商品名称,Merchandise.图片,'修改' as 修改,'删除' as 删除 from 出库单详情 as Detail "
                                             + ", 商品 as Merchandise where Detail.用户编号=Merchandise.用户编号 and Detail.用户编号=@UserID"
                                             + " and 单据内码=@BillID"
                                             + " and Detail.有效='是'     and Detail.商品=Merchandise.内码", mycon);
                    myadapter.SelectCommand.Parameters.Add("@UserID", OleDbType.Char);
                    myadapter.SelectCommand.Parameters.Add("@BillID", OleDbType.Char);
                    myadapter.SelectCommand.Parameters["@UserID"].Value = ClassLocalSetting.SystemOption.UserID ?? "";
                    myadapter.SelectCommand.Parameters["@BillID"].Value = BillInnerID ?? "";
                    // Fill adds the result table to the DataSet the caller passed in.
                    myadapter.Fill(tempDS);
                    returnValue = true;
                }
                catch (OleDbException mye)
                {
                    MessageBox.Show(this, "错误代码：201007040458。获得单据详细信息发生异常。\n" + mye.ToString(), "查询异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    if (mycon.State == ConnectionState.Open)
                    {
                        mycon.Close();
                    }
                }
            }
            return returnValue;

        }

        private void dataGridViewOutBillBase_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Row index -1 is the header row, so double-clicks on the header are ignored.
            if (e.RowIndex >= 0)
            {
                // In select mode the form acts as a picker. A bill with positive 欠款 is handed back
                // through Tag as a ClassBill and the form closes; a bill with no arrearage is
                // refused and the form stays open.
                if (this.isSelectMode)
                {
                    if (this.dataGridViewOutBillBase.CurrentRow != null)
                    {
                        decimal arrearage = Convert.ToDecimal(this.dataGridViewOutBillBase["欠款", dataGridViewOutBillBase.CurrentRow.Index].Value);
                        if (arrearage > 0)
                        {
                            string BillIncode = this.dataGridViewOutBillBase["单据内码", dataGridViewOutBillBase.CurrentRow.Index].Value.ToString().Trim();
                            string BillID = this.dataGridViewOutBillBase["单据编号", dataGridViewOutBillBase.CurrentRow.Index].Value.ToString().Trim();
                            ClassBill bill = new ClassBill();
                            bill.BillIncode = BillIncode;
                            bill.BillID = BillID;
                            this.Tag = bill;
                            this.Close();
                        }
                        else
                        {
                            MessageBox.Show(this, "该单不存在欠款记录。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                    else
                    {
                        // Without a current row, the picker closes with a null Tag.
                        this.Tag = null;
                        this.Close();
                    }
                }
                else
                {
                    // Outside select mode, a double-click does the same as the view button.
                    buttonViewBill_Click(null, null);
                }
            }
        }

        private void tabControlMain_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // Tab switching is cancelled while comboBoxOutBillCategory is enabled.
            if (this.comboBoxOutBillCategory.Enabled)
            {
                e.Cancel = true;
            }
        }

        private void buttonBillNew2_Click(object sender, EventArgs e)
        {
            // Unsaved changes need confirmation; answering No leaves the current bill and
            // BillState untouched.
            if (this.IsModified || this.IsModifiedDetail)
            {
                if (MessageBox.Show(this, "是否取消对当前单据的修改？", "确认是否取消", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    this.BillState = "新增";
                    // Calling the tab handler directly reinitialises the detail tab for a new bill
                    // without changing tabs.
                    tabControlMain_SelectedIndexChanged(null, null);
                }
            }
            else
            {
                this.BillState = "新增";
                tabControlMain_SelectedIndexChanged(null, null);
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            if (this.IsModified || this.IsModifiedDetail)
            {
                if (MessageBox.Show(this, "是否取消对当前单据的修改？", "确认是否取消", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // The flags are cleared and BillState is emptied before the handler runs, so
                    // it first sets the read-only view via EnableDetail(false). Only then is the
                    // first page requested, a switch that tabControlMain_Selecting refuses while
                    // the category combo is enabled.
                    this.IsModified = false;
                    this.IsModifiedDetail = false;
                    this.BillState = "";
                    tabControlMain_SelectedIndexChanged(null, null);
                    tabControlMain.SelectedIndex = 0;
                }
            }
            else
            {
                // With nothing modified, the same reset happens without asking.
                this.BillState = "";
                tabControlMain_SelectedIndexChanged(null, null);
                tabControlMain.SelectedIndex = 0;
            }
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            // Saving runs only when DataValid passes.
            if (DataValid())//数据验证
            {
                SaveDetail();//保存操作
            }
        }
    }
}
