/*
 * Drives the bill-list side of the stock-entry form. On load it fills the store table, prunes it
 * to the stores the logged-in staff may view, derives the system rights and button states, and
 * then loads the bill list for the date range. RefreshBillList fills the 入库单 table, drops bills
 * whose store was pruned, and computes each bill's outstanding arrears from the supplier repayment
 * table. It then rebuilds a separate display DataSet and binds it to the grid. The view, add and
 * modify actions only set BillState and switch to the detail tab; delete checks store rights,
 * ownership and existing repayments before marking the bill invalid and removing it locally. The
 * pruned 店铺 table is shared state read by the button states, the list filter and WarehouseAllow,
 * so it must be filled and pruned before any of them run.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using MELNOZO.StaticData;
using MELNOZO.Common;

namespace MELNOZO.Entering
{
    public partial class FormEntering : Form
    {
        /// <summary>
        /// Mode chosen before switching to the detail tab: empty for viewing, "新增" from the add
        /// button, and "修改" only after ModifyBill passes its store and ownership checks.
        /// </summary>
        private string BillState = "";
        private bool IsUserOperate = true;
        private string BillInnerID = "";

        // 判断商品参数改变的主键
        private string ModifyMerchandiseID = "";
        private int ModifyRowIndex = -1;//正在修改的明细行

        /// <summary>
        /// 默认构造函数
        /// </summary>
        public FormEntering()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 构造函数，用于其他地方调用
        /// </summary>
        /// <param name="paraisSelectMode">是否是选择模式</param>
        public FormEntering(bool paraisSelectMode)
        {
            InitializeComponent();
            // Select mode hides the editing buttons in FormEntering_Load and makes
            // DealWithArrearage drop bills that have no arrears left.
            this.isSelectMode = paraisSelectMode;
        }

        private void FormEntering_Load(object sender, EventArgs e)
        {
            // Everything below needs either a USB key or a network login; without one the form
            // warns and closes.
            if (ClassLocalSetting.USBKeyFound || ClassLocalSetting.Authorize_NetworkLoginned)
            {
                dataGridViewEnterBillDetail.AutoGenerateColumns = false;
                // FillWarehouse must run before SetFunction, which prunes the store table
                // FillWarehouse fills and derives the button states from what remains.
                FillWarehouse();
                SetFunction(ClassLocalSetting.LoginnedStaffSystemRight, ClassLocalSetting.LoginnedStaffWarehouseRightDS);
                LoadData();
                // The date pickers are set before RefreshBillList because it reads them as the
                // query range.
                ClassCommon.SetDateRange(ref dateTimePickerDateFrom, ref dateTimePickerDateTo, 1);
                ClassCommon.SetDateRange(ref dateTimePickerDateFrom_Search, ref dateTimePickerDateTo_Search, 3);
                RefreshBillList();

                if (this.isSelectMode == true)
                {
                    // In select mode the editing buttons are hidden after the list has loaded.
                    SetVisibleStatus(false);
                }
            }
            else
            {
                MessageBox.Show(this, "网络连接失败，请检查网络设置，连通网络后重新打开本功能。", "网络故障", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                Close();
            }
        }

        /// <summary>
        /// Shows or hides the editing buttons together; buttonBillNew2 is hidden whatever status is
        /// passed.
        /// </summary>
        private void SetVisibleStatus(bool status)
        {
            buttonAdd.Visible = status;
            buttonDelete.Visible = status;
            buttonModify.Visible = status;
            buttonPayMoney.Visible = status;
            buttonQuit.Visible = status;
            buttonBillNew2.Visible = false;
        }

        /// <summary>
        /// 进货权限设置
        /// </summary>
        /// <param name="systemRightString">系统权限字符串</param>
        /// <param name="rightWarehouseDS">店铺权限的DS</param>
        private void SetFunction(string systemRightString, DataSet rightWarehouseDS)
        {
            // 进货录入功能的8项系统权限
            this.RIGHT_SYSTEM_BILL_EDITBILLDATE = ClassSystemRight.Authentication(systemRightString, ClassSystemRight.SYSTEM_BILL_EDITBILLDATE);
            this.RIGHT_SYSTEM_BILL_VIEWOTHERBILL = ClassSystemRight.Authentication(systemRightString, ClassSystemRight.SYSTEM_BILL_VIEWOTHERBILL);
            this.RIGHT_SYSTEM_BILL_EDITOTHERBILL = ClassSystemRight.Authentication(systemRightString, ClassSystemRight.SYSTEM_BILL_EDITOTHERBILL);
            this.RIGHT_SYSTEM_BILL_DELETEOTHERBILL = ClassSystemRight.Authentication(systemRightString, ClassSystemRight.SYSTEM_BILL_DELETEOTHERBILL);

            this.RIGHT_SYSTEM_MERCHANDISE = ClassSystemRight.Authentication(systemRightString, ClassSystemRight.SYSTEM_MERCHANDISE);
            this.RIGHT_SYSTEM_STAFF = ClassSystemRight.Authentication(systemRightString, ClassSystemRight.SYSTEM_STAFF);
            this.RIGHT_SYSTEM_VENDOR = ClassSystemRight.Authentication(systemRightString, ClassSystemRight.SYSTEM_VENDOR);
            this.RIGHT_SYSTEM_WAREHOUSE = ClassSystemRight.Authentication(systemRightString, ClassSystemRight.SYSTEM_WAREHOUSE);

            // 进货录入账套权限
            this.RIGHT_WAREHOUSEDS = rightWarehouseDS;

            // RIGHT_WAREHOUSEDS must be assigned first, because the pruning and SetButtonState
            // both pass it to ClassWarehouseRight.Authentication.
            DeleteUnauthenticationWarehouse();

            // An empty table after pruning means no store passed the view check, so the form
            // reports this and closes.
            if (this.dataSetWarehouse.店铺.Rows.Count == 0)
            {
                MessageBox.Show(this, "您没有任何店铺的查看入库单权限，请与管理员联系。", "拒绝访问", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                Close();
            }

            // Each button is enabled if at least one remaining store grants its right code; the
            // add button and buttonBillNew2 share the same code.
            SetButtonState(this.buttonAdd, "100102");
            SetButtonState(this.buttonBillNew2, "100102");
            SetButtonState(this.buttonModify, "100103");
            SetButtonState(this.buttonDelete, "100104");
        }

        /// <summary>
        /// 设置按钮状态
        /// </summary>
        /// <param name="btn">指定按钮</param>
        /// <param name="warehouseRight">店铺权限</param>
        private void SetButtonState(Button btn, string warehouseRight)
        {
            // Starts false, so an empty store table leaves the button disabled. The loop stops at
            // the first store that grants the code: with stores A, B and C where only B allows it,
            // the button ends enabled after two checks.
            bool thisButtonAllow = false;
            for (int i = 0; i < this.dataSetWarehouse.店铺.Rows.Count; i++)
            {
                string thisWarehouseInCode = this.dataSetWarehouse.店铺.Rows[i]["内码"].ToString();
                bool currentAllow = ClassWarehouseRight.Authentication(ClassLocalSetting.LoginnedStaffID, this.RIGHT_WAREHOUSEDS, thisWarehouseInCode, warehouseRight);
                if (currentAllow == true)
                {
                    thisButtonAllow = true;
                    break;
                }
            }
            btn.Enabled = thisButtonAllow;
        }

        /// <summary>
        /// 删除没有权限的店铺
        /// </summary>
        private void DeleteUnauthenticationWarehouse()
        {
            // The index only advances when a row is kept, because RemoveAt shifts the following
            // rows down. With rows A, B and C where B is denied, i stays 1 after B is removed, so
            // C is checked next.
            for (int i = 0; i < this.dataSetWarehouse.店铺.Rows.Count; )
            {
                string thisWarehouseInCode = this.dataSetWarehouse.店铺.Rows[i]["内码"].ToString();
                bool currentAllow = ClassWarehouseRight.Authentication(ClassLocalSetting.LoginnedStaffID, this.RIGHT_WAREHOUSEDS, thisWarehouseInCode, "100101");
                if (currentAllow == false)
                {
                    this.dataSetWarehouse.店铺.Rows.RemoveAt(i);
                }
                else
                {
                    i++;
                }
            }
        }

        /// <summary>
        /// 加载经手人、供货商、商品DS
        /// </summary>
        private void LoadData()
        {
            userControlMerchandise.MerchandiseShowCategory = "产品";

            // The entry controls and the _Search controls are all loaded with the same
            // SystemOption user ID.
            userControlStaff.LoadData(ClassLocalSetting.SystemOption.UserID);
            userControlVendor.LoadData(ClassLocalSetting.SystemOption.UserID);
            userControlMerchandise.LoadData(ClassLocalSetting.SystemOption.UserID);
            userControlStaff_Search.LoadData(ClassLocalSetting.SystemOption.UserID);
            userControlVendor_Search.LoadData(ClassLocalSetting.SystemOption.UserID);
            userControlMerchandise_Search.LoadData(ClassLocalSetting.SystemOption.UserID);
        }

        private void FillWarehouse()
        {
            // The configured connection string is set on the adapter before Fill, and the
            // SystemOption user ID is passed as the Fill argument.
            this.店铺TableAdapter.Connection.ConnectionString = ClassSystemSetting.ConnectionString;
            this.店铺TableAdapter.Fill(this.dataSetWarehouse.店铺, ClassLocalSetting.SystemOption.UserID);

            // A configured default store is selected by value; if none is set, the first entry is
            // chosen when the list is not empty.
            if (ClassLocalSetting.SystemOption.DefaultWarehouse != "")
            {
                comboBoxWarehouse.SelectedValue = ClassLocalSetting.SystemOption.DefaultWarehouse;
            }
            else
            {
                if (comboBoxWarehouse.Items.Count > 0)
                {
                    comboBoxWarehouse.SelectedIndex = 0;
                }
            }
        }

        private void EnableButton(bool state)
        {
            if (ClassLocalSetting.Authorize_NetworkLoginned || ClassLocalSetting.USBKeyFound)
            {
                // Button states are first recomputed from the store rights, so the lines below can
                // only narrow them.
                SetButtonState(this.buttonAdd, "100102");
                SetButtonState(this.buttonBillNew2, "100102");
                SetButtonState(this.buttonModify, "100103");
                SetButtonState(this.buttonDelete, "100104");

                // A button disabled by the rights stays disabled, while one the rights allow takes
                // state. For example, if the rights allow modify but not delete and state is true,
                // modify is enabled and delete stays off.
                buttonAdd.Enabled = (buttonAdd.Enabled == false) ? false : state;
                buttonBillNew2.Enabled = (buttonBillNew2.Enabled == false) ? false : state;
                buttonModify.Enabled = (buttonModify.Enabled == false) ? false : state;
                buttonDelete.Enabled = (buttonDelete.Enabled == false) ? false : state;
                // The bill grid and the pay-money button follow state alone, with no right check.
                dataGridViewEnterBillBase.Enabled = state;

                buttonPayMoney.Enabled = state;
            }
            else
            {
                MessageBox.Show(this, "网络连接失败，请检查网络设置，连通网络后重新打开本功能。", "网络故障", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                Close();
            }
        }

        /// <summary>
        /// 是否允许编辑
        /// </summary>
        /// <param name="state">BOOL变量，允许编辑则为true，不允许编辑则为false</param>
        private void EnableDetail(bool state)
        {
            // Each management button needs both edit mode and the matching system right read in
            // SetFunction.
            buttonManagementMerchandise.Enabled = state && RIGHT_SYSTEM_MERCHANDISE;
            buttonManagementStaff.Enabled = state && RIGHT_SYSTEM_STAFF;
            buttonManagementVendor.Enabled = state && RIGHT_SYSTEM_VENDOR;
            buttonManagementWarehouse.Enabled = state && RIGHT_SYSTEM_WAREHOUSE;

            comboBoxEnterBillCategory.Enabled = state;
            textBoxEnterBillID.Enabled = state;

            // The bill date can be edited only when RIGHT_SYSTEM_BILL_EDITBILLDATE is also set.
            dateTimePickerBillDate.Enabled = state && RIGHT_SYSTEM_BILL_EDITBILLDATE;

            userControlStaff.Enabled = state;
            comboBoxWarehouse.Enabled = state;
            userControlVendor.Enabled = state;

            userControlMerchandise.Enabled = state;
            textBoxPrice.Enabled = state;
            textBoxAmount.Enabled = state;
            buttonAddDetail.Enabled = state;
            textBoxTotalAmount.Enabled = state;
            textBoxTotalMoney.Enabled = state;
            textBoxPaidMoney.Enabled = state;
            textBoxMemo.Enabled = state;
            buttonSave.Enabled = state;
            buttonCancel.Enabled = state;
        }

        private void buttonRefresh_Click(object sender, EventArgs e)
        {
            RefreshBillList();
        }

        private void RefreshBillList()
        {
            // Layout is suspended while the table is refilled, pruned and rebound, and it is
            // resumed at the end.
            dataGridViewEnterBillBase.SuspendLayout();

            // 判断用户是否可以查看其他员工输入的入库单
            // 如果不能查看其他员工输入的入库单，那么员工ID就是他自己的员工ID
            string staffIncode = "%";
            if (RIGHT_SYSTEM_BILL_VIEWOTHERBILL == false)
            {
                staffIncode = ClassLocalSetting.LoginnedStaffID;
            }
            this.入库单TableAdapter.Connection.ConnectionString = ClassSystemSetting.ConnectionString;
            // The last Fill argument is either "%" or the logged-in staff ID, as chosen just
            // above.
            this.入库单TableAdapter.Fill(dataSetEnterBillBase.入库单, ClassLocalSetting.SystemOption.UserID, dateTimePickerDateFrom.Value, dateTimePickerDateTo.Value, staffIncode);

            // Removes bills whose store was pruned from the store table; as in
            // DeleteUnauthenticationWarehouse, i advances only when the row stays.
            for (int i = 0; i < dataSetEnterBillBase.入库单.Rows.Count; )
            {
                string warehouseInCode = dataSetEnterBillBase.入库单.Rows[i]["店铺"].ToString();
                if (this.WarehouseAllow(warehouseInCode) == false)
                {
                    dataSetEnterBillBase.入库单.Rows.RemoveAt(i);
                }
                else
                {
                    i++;
                }
            }

            // Arrears must be written into each row before ViewBillList copies the 欠款 column into
            // the display table.
            DealWithArrearage();
            ViewBillList();

            dataGridViewEnterBillBase.ResumeLayout();
            dataGridViewEnterBillBase.Refresh();
        }

        private void DealWithArrearage()
        {
            // Opens one connection and one command here and reuses them for every bill through the
            // ref overload, rather than opening a connection per row.
            using (OleDbConnection SqlCon = new OleDbConnection(ClassSystemSetting.ConnectionString))
            {
                try
                {
                    SqlCon.Open();
                    OleDbCommand SqlCmd = new OleDbCommand("", SqlCon);
                    string thisEnterBillIncode = "";
                    decimal firstArrearageMoney = 0.0M;
                    decimal ArrearageMoney = 0.0M;

                    for (int i = 0; i < dataSetEnterBillBase.入库单.Rows.Count; i++)
                    {
                        thisEnterBillIncode = dataSetEnterBillBase.入库单.Rows[i]["单据内码"].ToString();
                        // Starting arrears are 商品总价 minus 初次付款金额; for example, 1000 - 400 = 600
                        // before any repayment.
                        firstArrearageMoney = Convert.ToDecimal(dataSetEnterBillBase.入库单.Rows[i]["商品总价"]) - Convert.ToDecimal(dataSetEnterBillBase.入库单.Rows[i]["初次付款金额"]);

                        ArrearageMoney = this.GetArrearageByEnterBillID(thisEnterBillIncode, firstArrearageMoney, ref SqlCmd);

                        dataSetEnterBillBase.入库单.Rows[i]["欠款"] = ArrearageMoney;

                        // 查找付欠款的时候如果找到已付欠款的入库单了的话，把这个入库单给去掉
                        if (isSelectMode == true)
                        {
                            // After a paid bill is removed, i is decremented so that the loop's
                            // i++ lands on the row that moved into index i.
                            if (ArrearageMoney <= 0)
                            {
                                DataRow[] ThisRow = dataSetEnterBillBase.入库单.Select("单据内码='" + thisEnterBillIncode + "'");
                                if (ThisRow.Length > 0)
                                {
                                    dataSetEnterBillBase.入库单.Rows.Remove(ThisRow[0]);
                                    i--;
                                }
                            }
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    // An exception from opening the connection or converting a value ends the loop
                    // early and is shown as a message.
                    System.Windows.Forms.MessageBox.Show("错误代码：201008091148。获得供货商欠款信息失败。\n" + ex.Message, "加载异常", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                }
                finally
                {
                    SqlCon.Close();
                    SqlCon.Dispose();
                }
            }
        }

        /// <summary>
        /// Standalone variant that opens its own connection and delegates to the overload that
        /// takes a command; if opening fails, the error is shown and 0 is returned.
        /// </summary>
        private decimal GetArrearageByEnterBillID(string billIncode, decimal firstArrearageMoney)
        {
            decimal ArrearageMoney = 0.0M;

            using (OleDbConnection SqlCon = new OleDbConnection(ClassSystemSetting.ConnectionString))
            {
                try
                {
                    SqlCon.Open();
                    OleDbCommand SqlCmd = new OleDbCommand("", SqlCon);
                    ArrearageMoney = this.GetArrearageByEnterBillID(billIncode, firstArrearageMoney, ref SqlCmd);
                }
                catch (System.Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show("错误代码：201008091147。获得供货商还欠款信息失败。\n" + ex.Message, "加载异常", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                }
                finally
                {
                    SqlCon.Close();
                    SqlCon.Dispose();
                }
            }

            return ArrearageMoney;
        }

        /// <summary>
        /// Subtracts the approved repayments recorded for one bill from its starting arrears, using
        /// the caller's open command so the connection can be shared across bills.
        /// </summary>
        private decimal GetArrearageByEnterBillID(string billIncode, decimal firstArrearageMoney, ref OleDbCommand cmd)
        {
            decimal ArrearageMoney = 0.0M;

            try
            {
                string _UserID = ClassLocalSetting.UserID;
                // Parameters are cleared because the same command is reused for each bill;
                // otherwise every call would append another pair.
                cmd.Parameters.Clear();
                // Only rows that are valid and approved, with 分类 equal to '付款' or '免除', count
                // toward the amount repaid.
                cmd.CommandText = "select 金额 from 供货商还款单 where 用户编号=@UserID and 入库单内码=@BillIncode and 有效='是' and 审核='是' and (分类='付款' or 分类='免除')";
                // OleDb binds parameters by position, so these Add calls must follow the order of
                // @UserID and @BillIncode in the text.
                cmd.Parameters.Add("@UserID", OleDbType.Char).Value = _UserID ?? "";
                cmd.Parameters.Add("@BillIncode", OleDbType.Char).Value = billIncode ?? "";
                OleDbDataAdapter da = new OleDbDataAdapter();
                da.SelectCommand = cmd;
                DataSet RepaymentDS = new DataSet();
                da.Fill(RepaymentDS);
                if (RepaymentDS.Tables.Count > 0)
                {
                    for (int i = 0; i < RepaymentDS.Tables[0].Rows.Count; i++)
                    {
                        ArrearageMoney = ArrearageMoney + Convert.ToDecimal(RepaymentDS.Tables[0].Rows[i]["金额"]);
                    }
                    // Arrears are the starting arrears minus the repaid sum, floored at zero. A
                    // start of 600 with 150 + 200 repaid gives 250, and 700 repaid gives 0. With
                    // no repayment rows a positive start is returned unchanged, and a zero or
                    // negative start gives 0.
                    if (ArrearageMoney < firstArrearageMoney)
                    {
                        ArrearageMoney = firstArrearageMoney - ArrearageMoney;
                    }
                    else
                    {
                        ArrearageMoney = 0.0M;
                    }
                }
                else
                {
                    // A Fill that produced no table is reported, and 0 is returned.
                    System.Windows.Forms.MessageBox.Show("错误代码：201008091145。获得供货商还欠款信息失败。\n", "加载异常", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                }
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("错误代码：201008091146。获得客户还欠款信息失败。\n" + ex.Message, "加载异常", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }

            return ArrearageMoney;
        }
        
        private void ViewBillList()
        {
            // Builds a new display DataSet on every call and makes it the grid's data source, so
            // the grid is bound to this copy and not to the 入库单 table.
            DataSet ShowDS = new DataSet();
            this.GetBillBaseShowDS(this.dataSetEnterBillBase, ref ShowDS);
            this.dataGridViewEnterBillBase.DataSource = ShowDS;
            this.dataGridViewEnterBillBase.DataMember = ShowDS.Tables[0].TableName;
            this.RefreshBaseSummary();//Mono 的表格绑定数据时不引发 RowsAdded
        }

        /// <summary>
        /// Replaces dDS with a new DataSet, so any DataSet the caller passed in is discarded.
        /// </summary>
        private void GetBillBaseShowDS(DataSet sDS, ref DataSet dDS)
        {
            dDS = new DataSet();

            DataTable dt = new DataTable();

            DataColumn col0 = new DataColumn("入库日期", System.Type.GetType("System.DateTime"));
            dt.Columns.Add(col0);

            DataColumn col1 = new DataColumn("单据编号", System.Type.GetType("System.String"));
            dt.Columns.Add(col1);

            DataColumn col2 = new DataColumn("入库分类", System.Type.GetType("System.String"));
            dt.Columns.Add(col2);

            DataColumn col3 = new DataColumn("店铺名称", System.Type.GetType("System.String"));
            dt.Columns.Add(col3);

            DataColumn col4 = new DataColumn("供货商名称", System.Type.GetType("System.String"));
            dt.Columns.Add(col4);

            DataColumn col5 = new DataColumn("总金额", System.Type.GetType("System.Decimal"));
            dt.Columns.Add(col5);

            DataColumn col6 = new DataColumn("备注", System.Type.GetType("System.String"));
            dt.Columns.Add(col6);

            DataColumn col7 = new DataColumn("经手人名称", System.Type.GetType("System.String"));
            dt.Columns.Add(col7);

            DataColumn col8 = new DataColumn("操作员名称", System.Type.GetType("System.String"));
            dt.Columns.Add(col8);

            DataColumn col9 = new DataColumn("单据内码", System.Type.GetType("System.String"));
            dt.Columns.Add(col9);

            DataColumn col10 = new DataColumn("店铺内码", System.Type.GetType("System.String"));
            dt.Columns.Add(col10);

            DataColumn col11 = new DataColumn("操作员内码", System.Type.GetType("System.String"));
            dt.Columns.Add(col11);

            DataColumn col12 = new DataColumn("欠款", System.Type.GetType("System.Decimal"));
            dt.Columns.Add(col12);

            dDS.Tables.Add(dt);

            // Expects sDS.Tables[0] to hold the bill columns read below, including the 欠款 value
            // set by DealWithArrearage.
            for (int i = 0; i < sDS.Tables[0].Rows.Count; i++)
            {
                DataRow dr = dDS.Tables[0].NewRow();
                dr["入库日期"] = sDS.Tables[0].Rows[i]["单据时间"];
                dr["单据内码"] = sDS.Tables[0].Rows[i]["单据内码"];
                dr["单据编号"] = sDS.Tables[0].Rows[i]["单据编号"];
                dr["入库分类"] = sDS.Tables[0].Rows[i]["入库分类"];
                // 店铺内码 and 店铺名称 both start as the store code, and the operator pair likewise. The
                // 内码 columns keep the code for the permission checks in ModifyBill and DeleteBill.
                dr["店铺内码"] = sDS.Tables[0].Rows[i]["店铺"];
                dr["店铺名称"] = sDS.Tables[0].Rows[i]["店铺"];
                dr["供货商名称"] = sDS.Tables[0].Rows[i]["供货商"];
                dr["总金额"] = sDS.Tables[0].Rows[i]["商品总价"];
                dr["备注"] = sDS.Tables[0].Rows[i]["备注"];
                dr["经手人名称"] = sDS.Tables[0].Rows[i]["经手人"];
                dr["操作员内码"] = sDS.Tables[0].Rows[i]["操作员"];
                dr["操作员名称"] = sDS.Tables[0].Rows[i]["操作员"];
                dr["欠款"] = sDS.Tables[0].Rows[i]["欠款"];
                dDS.Tables[0].Rows.Add(dr);
            }
            // The 名称 columns are then passed by name to the ClassSystemSelect update helpers.
            ClassSystemSelect.UpdateDataSetStaff(ref dDS, "经手人名称");
            ClassSystemSelect.UpdateDataSetStaff(ref dDS, "操作员名称");
            ClassSystemSelect.UpdateDataSetWarehouse(ref dDS, "店铺名称");
            ClassSystemSelect.UpdateDataSetVendor(ref dDS, "供货商名称");
        }

        private bool WarehouseAllow(string warehouse)
        {
            // Returns true only when the code matches the 内码 of a store left after pruning, so an
            // empty store table rejects every bill.
            bool allow = false;
            for (int i = 0; i < dataSetWarehouse.店铺.Rows.Count; i++)
            {
                string thisWarehouseInCode = this.dataSetWarehouse.店铺.Rows[i]["内码"].ToString();
                if (warehouse == thisWarehouseInCode)
                {
                    allow = true;
                    break;
                }
            }

            return allow;
        }

        private void buttonClearSearchResult_Click(object sender, EventArgs e)
        {
            // Restores the date-range controls and reloads through the refresh handler, which
            // ignores its sender and args, so null is passed for both.
            buttonClearSearchResult.Visible = false;
            dateTimePickerDateFrom.Visible = true;
            labelBillDateTo.Visible = true;
            dateTimePickerDateTo.Visible = true;
            buttonRefresh.Visible = true;
            buttonRefresh_Click(null, null);
        }

        // 【查看】按钮事件
        private void buttonViewBill_Click(object sender, EventArgs e)
        {
            // Clearing BillState marks this switch to the detail tab as viewing rather than adding
            // or modifying.
            BillState = "";
            tabControlMain.SelectedTab = tabControlMain.TabPages["tabPageDetail"];
        }

        // 【新建】按钮事件
        private void buttonAdd_Click(object sender, EventArgs e)
        {
            BillState = "新增";
            tabControlMain.SelectedTab = tabControlMain.TabPages["tabPageDetail"];
        }

        // 【修改】按钮事件
        private void buttonModify_Click(object sender, EventArgs e)
        {
            ModifyBill();
        }

        // 判断当前元素是否可以被修改
        private void ModifyBill()
        {
            Point dataGridViewLocation = dataGridViewEnterBillBase.CurrentCellAddress;
            // CurrentCellAddress.Y is -1 when the grid has no current cell, and in that case
            // nothing happens.
            if (dataGridViewLocation.Y >= 0)
            {
                int RowIndex = dataGridViewEnterBillBase.CurrentCellAddress.Y;

                string warehouseInCode = dataGridViewEnterBillBase["店铺内码", RowIndex].Value.ToString();
                string warehouseName = dataGridViewEnterBillBase["店铺", RowIndex].Value.ToString();
                // Needs the store's modify right and, in addition, either the edit-others right or
                // being the bill's operator; the store check comes first.
                bool currentAllow = ClassWarehouseRight.Authentication(ClassLocalSetting.LoginnedStaffID, this.RIGHT_WAREHOUSEDS, warehouseInCode, "100103");
                if (currentAllow == true)
                {
                    string staffInCode = dataGridViewEnterBillBase["操作员内码", RowIndex].Value.ToString();
                    if (RIGHT_SYSTEM_BILL_EDITOTHERBILL == true || staffInCode == ClassLocalSetting.LoginnedStaffID)
                    {
                        BillState = "修改";
                        tabControlMain.SelectedTab = tabControlMain.TabPages["tabPageDetail"];
                    }
                    else
                    {
                        MessageBox.Show(this, "您没有修改其他员工输入的入库单的权限，请与管理员联系。", "拒绝访问", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                else
                {
                    MessageBox.Show(this, "您没有修改“" + warehouseName + "”入库单的权限，请与管理员联系。", "拒绝访问", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        // 【删除】按钮事件
        private void buttonDelete_Click(object sender, EventArgs e)
        {
            DeleteBill();
        }

        // 删除票据
        private void DeleteBill()
        {
            // Checks run in this order: store right, then the delete-others right or ownership,
            // then existing repayments, then user confirmation. Any failure stops before data is
            // changed.
            if (dataGridViewEnterBillBase.CurrentRow != null)
            {
                int RowIndex = dataGridViewEnterBillBase.CurrentCellAddress.Y;

                string warehouseInCode = dataGridViewEnterBillBase["店铺内码", RowIndex].Value.ToString();
                string warehouseName = dataGridViewEnterBillBase["店铺", RowIndex].Value.ToString();
                bool currentAllow = ClassWarehouseRight.Authentication(ClassLocalSetting.LoginnedStaffID, this.RIGHT_WAREHOUSEDS, warehouseInCode, "100104");
                if (currentAllow == true)
                {
                    string staffInCode = dataGridViewEnterBillBase["操作员内码", RowIndex].Value.ToString();
                    if (RIGHT_SYSTEM_BILL_DELETEOTHERBILL == true || staffInCode == ClassLocalSetting.LoginnedStaffID)
                    {
                        string BaseBillInnerID = dataGridViewEnterBillBase["单据内码", dataGridViewEnterBillBase.CurrentRow.Index].Value.ToString().Trim();
                        // Any valid repayment row blocks deletion, including unapproved ones or
                        // other categories, because this check filters only on 有效 and not on 审核 or
                        // 分类.
                        if (this.CheckIsHavePayArrearageBill(BaseBillInnerID))
                        {
                            MessageBox.Show(this, "该入库单有与之对应的供货商还款单，无法删除。", "拒绝访问", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }

                        // 获得被删除的票据编号
                        string BaseBillID = dataGridViewEnterBillBase["单据编号", dataGridViewEnterBillBase.CurrentRow.Index].Value.ToString().Trim();

                        // The neighbour's ID is captured before the row is removed and the grid
                        // rebound, because the row indices shift afterwards.
                        string nextRowID = this.GetNextRowID();

                        // 先删除票据基础信息
                        if (MessageBox.Show(this, "您确定要删除单据“" + BaseBillID + "”的信息吗？", "删除提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                        {
                            // With &&, the base update runs only if the detail update returns
                            // true. Both calls are given '否', which updateBaseBillState writes to
                            // the bill's 有效 column instead of deleting the row.
                            if (this.updateDetailBillState(BaseBillInnerID, "否") && this.updateBaseBillState(BaseBillInnerID, "否") == true)
                            {

                                // The local row is found by 单据内码 and removed; then the display is
                                // rebuilt and the neighbour is reselected.
                                DataRow[] ThisRow = dataSetEnterBillBase.Tables[0].Select("单据内码='" + BaseBillInnerID + "'");
                                if (ThisRow.Length > 0)
                                {
                                    dataSetEnterBillBase.Tables[0].Rows.Remove(ThisRow[0]);
                                    ViewBillList();
                                    this.SelectRow(nextRowID);

                                    this.RefreshDetailSummary();
                                }
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show(this, "您没有删除其他员工输入的入库单的权限，请与管理员联系。", "拒绝访问", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                else
                {
                    MessageBox.Show(this, "您没有删除“" + warehouseName + "”入库单的权限，请与管理员联系。", "拒绝访问", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        /// <summary>
        /// 检查指定入库单是不是已经有对应的还供货商欠款信息
        /// </summary>
        /// <param name="enterBillIncode">入库单内码</param>
        /// <returns>是则返回true，否则返回false</returns>
        private bool CheckIsHavePayArrearageBill(string enterBillIncode)
        {
            // Starts true, so a failed query reports the bill as having repayments and DeleteBill
            // refuses to delete it.
            bool trueOrFalse = true;
            using (OleDbConnection SqlCon = new OleDbConnection(ClassSystemSetting.ConnectionString))
            {
                string _UserID = ClassLocalSetting.UserID;

                try
                {
                    SqlCon.Open();
                    string CommandText = "select count(用户编号) from 供货商还款单 where 用户编号=@UserID and 入库单内码=@EnterBillIncode and 有效='是'";
                    OleDbCommand SqlCmd = new OleDbCommand(CommandText, SqlCon);
                    // These parameters are added in the order their placeholders appear, since
                    // OleDb binds by position.
                    SqlCmd.Parameters.Add("@UserID", OleDbType.Char).Value = _UserID ?? "";
                    SqlCmd.Parameters.Add("@EnterBillIncode", OleDbType.Char).Value = enterBillIncode ?? "";
                    // A count of 0 means no valid repayment exists for this bill.
                    if (Convert.ToInt32(SqlCmd.ExecuteScalar()) <= 0)
                    {
                        trueOrFalse = false;
                    }
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show(this, "检查指定入库单是否有供货商还款单相关信息。\n" + ex.Message, "加载失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                finally
                {
                    SqlCon.Close();
                    SqlCon.Dispose();
                }
            }
            return trueOrFalse;
        }

        // 得到删除当前行后选中新的下一行的内码
        private string GetNextRowID()
        {
            // Prefers the next row and falls back to the previous one when the current row is
            // last. With 5 rows, current row 2 gives row 3's ID and current row 4 gives row 3's
            // ID; a single row at 0 gives "".
            string nextRowID = "";
            int currentRow = dataGridViewEnterBillBase.CurrentCellAddress.Y;

            if (currentRow >= dataGridViewEnterBillBase.RowCount - 1)
            {
                if (currentRow > 0)
                {
                    nextRowID = dataGridViewEnterBillBase["单据内码", currentRow - 1].Value.ToString();
                }
            }
            else
            {
                nextRowID = dataGridViewEnterBillBase["单据内码", currentRow + 1].Value.ToString();
            }

            return nextRowID;
        }

        // 选中一行
        private void SelectRow(string nextRowID)
        {
            // Moves the current cell to the first column of the row whose 单据内码 matches; if no row
            // matches, the current cell is left unchanged.
            for (int i = 0; i < dataGridViewEnterBillBase.RowCount; i++)
            {
                string BillInnerID = dataGridViewEnterBillBase["单据内码", i].Value.ToString();
                if (BillInnerID == nextRowID)
                {
                    this.dataGridViewEnterBillBase.CurrentCell = dataGridViewEnterBillBase[0, i];
                    break;
                }
            }
        }

        /// <summary>
        /// 更新进货单数据集
        /// </summary>
        private bool updateBaseBillState(string BaseBillInnerID, string DataState)
        {
            // Stores DataState in 有效 and stamps the update time and machine ID rather than
            // deleting the row. Returns true whenever ExecuteNonQuery does not throw, including
            // when no row matched.
            bool trueOrFalse = false;
            using (OleDbConnection SqlCon = new OleDbConnection(ClassSystemSetting.ConnectionString))
            {
                try
                {
                    SqlCon.Open();
                    OleDbCommand SqlCmd = new OleDbCommand();
                    SqlCmd.Connection = SqlCon;
                    SqlCmd.Parameters.Clear();

                    // 更新时间 is written as a #...# date literal built from DateTime.Now, while the
                    // other values go in as parameters.
                    SqlCmd.CommandText = "update 入库单 set 有效=@DataState,更新时间=#" + System.DateTime.Now.ToString() + "#,客户端标识=@LocalMachineID  where 用户编号=@UserID and 单据内码=@BaseBillInnerID";
                    // Parameters are added in the order their placeholders appear in the text,
                    // since OleDb binds them by position.
                    SqlCmd.Parameters.Add("@DataState", OleDbType.Char);
                    SqlCmd.Parameters.Add("@LocalMachineID", OleDbType.Char);
                    SqlCmd.Parameters.Add("@UserID", OleDbType.Char);
                    SqlCmd.Parameters.Add("@BaseBillInnerID", OleDbType.Char);

                    SqlCmd.Parameters["@DataState"].Value = DataState ?? "";
                    SqlCmd.Parameters["@LocalMachineID"].Value = ClassLocalSetting.LocalMachineID ?? "";
                    SqlCmd.Parameters["@UserID"].Value = ClassLocalSetting.UserID;
                    SqlCmd.Parameters["@BaseBillInnerID"].Value = BaseBillInnerID;

                    SqlCmd.ExecuteNonQuery();
                    trueOrFalse = true;
                }
                catch (System.Exception ex)
                {
                    // On failure the message is shown and false is returned, so DeleteBill leaves
                    // the local row in place.
                    string strMessage = "错误代码：201007040356，删除票据失败。\n" + ex.ToString();
                    MessageBox.Show(this, strMessage, "更新异常", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                finally
                {
                    if (SqlCon.State == ConnectionState.Open)
                    {
                        SqlCon.Close();
                    }
                }
            }
            return trueOrFalse;
        }
    }
}
