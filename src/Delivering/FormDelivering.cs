/*
 * Shows a list of 出库单 (delivery bills) and opens a detail tab for viewing, adding or editing one.
 * FormDelivering_Load runs a fixed order: LoadData fills the pickers, FillWarehouse loads the
 * warehouse table, SetFunction caches rights and removes warehouses the operator may not see, and
 * RefreshBillList fills the bill table. RefreshBillList drops bills whose warehouse is no longer
 * in that table, then computes each bill's outstanding 欠款 from 客户还款单 rows. The pruned warehouse
 * table, the RIGHT_ flags and RIGHT_WAREHOUSEDS are the state that all the permission checks
 * share. In select mode the editing buttons are hidden and fully paid bills are removed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.OleDb;
using MELNOZO.StaticData;
using MELNOZO.Common;
using System.ComponentModel;
using System.Data;

namespace MELNOZO.Delivering
{
    /// <summary>
    /// 窗口：出库单管理，打开这个窗口时加载出库单列表，可以查看、删除、添加和修改出库单
    /// </summary>
    public partial class FormDelivering : Form
    {
        //窗口是否修改了的标志
        private bool IsModified = false;
        private bool IsModifiedDetail = false;

        /// <summary>
        /// Holds "" when the detail tab is opened to view a bill, "新增" to add one and "修改" to
        /// modify one; the list-tab buttons set it just before switching tabs.
        /// </summary>
        private string BillState = "";//单据状态
        private bool IsUserOperate = true;//判断是用户编辑还是程序自动更新

        /// <summary>
        /// All RIGHT_ flags start false and stay false until SetFunction fills them from the
        /// logged-in staff's right string, so code that runs before SetFunction treats the operator
        /// as having none of these rights.
        /// </summary>
        private bool RIGHT_SYSTEM_BILL_EDITBILLDATE = false;//判断操作员是否拥有修改单据日期的权限
        private bool RIGHT_SYSTEM_BILL_VIEWOTHERBILL = false;//判断操作员是否拥有查看他人所有单据的权限
        private bool RIGHT_SYSTEM_BILL_EDITOTHERBILL = false;//判断操作员是否拥有修改他人所有单据的权限
        private bool RIGHT_SYSTEM_BILL_DELETEOTHERBILL = false;//判断操作员是否拥有删除他人所有单据的权限

        private bool RIGHT_SYSTEM_MERCHANDISE_VIEWCOST = false;//判断操作员是否拥有查看进价的权限
        private bool RIGHT_SYSTEM_RECEIVABLEMONEY = false;//判断操作员是否拥有收款的权限

        private bool RIGHT_SYSTEM_STAFF = false;//判断操作员是否拥有管理员工资料的权限
        private bool RIGHT_SYSTEM_MERCHANDISE = false;//判断操作员是否拥有管理商品资料的权限
        private bool RIGHT_SYSTEM_WAREHOUSE = false;//判断操作员是否拥有管理店铺资料的权限
        private bool RIGHT_SYSTEM_CUSTOMER = false;//判断操作员是否拥有管理客户资料的权限

        /// <summary>
        /// Warehouse right data for the logged-in staff. SetFunction stores it, and every
        /// ClassWarehouseRight.Authentication call here reads it (pruning, button states,
        /// ModifyBill), so it must be set before any of those run.
        /// </summary>
        private DataSet RIGHT_WAREHOUSEDS;
        private string BillInnerID = "";
        private string ModifyMerchandiseID = "";
        /// <summary>
        /// -1 means that no detail row is being edited.
        /// </summary>
        private int ModifyRowIndex = -1;//正在修改的明细行

        /// <summary>
        /// Defaults to false, so the parameterless constructor opens the window in management mode;
        /// when true, FormDelivering_Load hides the editing buttons and DealWithArrearage removes
        /// bills with nothing owed.
        /// </summary>
        private bool isSelectMode;//为真时选择出库单，否则为管理出库单

        private IContainer components;
        private TabControl tabControlMain;
        private TabPage tabPageList;
        private StatusStrip statusStripState;
        private ToolStripStatusLabel toolStripStatusLabelSummary;
        private Button buttonClearSearchResult;
        private Label label1ListTip;
        private Button buttonViewBill;
        private Button buttonAdd;
        private Button buttonModify;
        private Button buttonDelete;
        private Button buttonQuit;
        private DataGridView dataGridViewOutBillBase;
        private Button buttonRefresh;
        private DateTimePicker dateTimePickerDateTo;
        private DateTimePicker dateTimePickerDateFrom;
        private Label labelBillDateTo;
        private Label label8;
        private TabPage tabPageDetail;
        private Button buttonBillNew2;
        private ComboBox comboBoxOutBillCategory;
        private Label label10;
        private DateTimePicker dateTimePickerBillDate;
        private Label label2;
        private Label label7;
        private TextBox textBoxOutBillID;
        private TextBox textBoxTotalMoney;
        private TextBox textBox1;
        private Label label6;
        private ComboBox comboBoxWarehouse;
        private Label label9;
        private Label label4;
        private Label label5;
        private TextBox textBoxTotalAmount;
        private TextBox textBoxMemo;
        private DataGridView dataGridViewOutBillDetail;
        private Label label3;
        private TextBox textBoxAmount;
        private Button buttonAddDetail;
        private Button buttonManagementCustomer;
        private Label label11;
        private TextBox textBoxPrice;
        private Label label12;
        private Label label13;
        private Button buttonCancel;
        private Button buttonSave;
        private Label label14;
        private TabPage tabPageSearch;
        private LinkLabel linkLabel1;
        private LinkLabel linkLabelCostModeAbstract;
        private CheckBox checkBoxTotalMoney;
        private CheckBox checkBoxMerchandise;
        private CheckBox checkBoxCustomer;
        private CheckBox checkBoxOutWarehouse_Search;
        private CheckBox checkBoxStaff;
        private CheckBox checkBoxBillID;
        private CheckBox checkBoxOutCategory_Search;
        private Label label25;
        private Label label24;
        private TextBox textBoxTotalMoneyTo_Search;
        private Label label20;
        private TextBox textBoxTotalMoneyFrom_Search;
        private Button buttonSearch;
        private Button buttonQuit_Search;
        private TextBox textBoxBillID_Search;
        private ComboBox comboBoxWarehouse_Search;
        private ComboBox comboBoxOutCategory_Search;
        private RadioButton radioButtonFind2;
        private RadioButton radioButtonFind1;
        private DateTimePicker dateTimePickerDateTo_Search;
        private TextBox textBoxKeyword;
        private Label label18;
        private DateTimePicker dateTimePickerDateFrom_Search;
        private Label label15;
        private Label label16;
        private PictureBox pictureBoxFunctionLogo;
        private Label labelTitle;
        private Button buttonPriceHistory;
        private Button buttonCost;
        private MELNOZO.Staff.UserControlStaff userControlStaff;
        private MELNOZO.Customer.UserControlCustomer userControlCustomer;
        private MELNOZO.Merchandise.UserControlMerchandise userControlMerchandise;
        private MELNOZO.Staff.UserControlStaff userControlStaff_Search;
        private BindingSource 店铺BindingSource;
        /// <summary>
        /// Once SetFunction has pruned its 店铺 table, WarehouseAllow and SetButtonState treat the
        /// remaining rows as the set of warehouses this operator may view.
        /// </summary>
        private MELNOZO.Warehouse.DataSetWarehouse dataSetWarehouse;
        private MELNOZO.Warehouse.DataSetWarehouseTableAdapters.店铺TableAdapter 店铺TableAdapter;
        private MELNOZO.Merchandise.UserControlMerchandise userControlMerchandise_Search;
        private BindingSource 出库单BindingSource;
        /// <summary>
        /// Its 出库单 table is the list data: RefreshBillList fills it and removes rows by warehouse,
        /// then DealWithArrearage writes a computed 欠款 into each remaining row.
        /// </summary>
        private DataSetOutBillBase dataSetOutBillBase;
        private MELNOZO.Delivering.DataSetOutBillBaseTableAdapters.出库单TableAdapter 出库单TableAdapter;
        private Button buttonManagementStaff;
        private Button buttonManagementWarehouse;
        private Button buttonManagementMerchandise;
        private MELNOZO.Customer.UserControlCustomer userControlCustomer_Search;
        private DataGridViewTextBoxColumn 商品;
        private DataGridViewTextBoxColumn 商品内码;
        private DataGridViewTextBoxColumn 序号;
        private DataGridViewTextBoxColumn 单价;
        private DataGridViewTextBoxColumn 数量;
        private DataGridViewTextBoxColumn 金额;
        private DataGridViewLinkColumn 图片;
        private DataGridViewLinkColumn 修改;
        private DataGridViewLinkColumn 删除;
        private DataGridViewTextBoxColumn 数据编号;
        private DataGridViewTextBoxColumn 出库日期;
        private DataGridViewTextBoxColumn 单据编号;
        private DataGridViewTextBoxColumn 分类;
        private DataGridViewTextBoxColumn 店铺;
        private DataGridViewTextBoxColumn 客户;
        private DataGridViewTextBoxColumn 总金额;
        private DataGridViewTextBoxColumn 欠款;
        private DataGridViewTextBoxColumn 备注;
        private DataGridViewTextBoxColumn 经手人;
        private DataGridViewTextBoxColumn 操作员;
        private DataGridViewTextBoxColumn 单据内码;
        private DataGridViewTextBoxColumn 店铺内码;
        private DataGridViewTextBoxColumn 操作员内码;
        private Button buttonGetMoney;
        private TextBox textBoxArrearage;
        private Label label17;
        private TextBox textBoxGetMoney;
        private Label label1;
        private CheckBox checkBoxArrearage;
        private Label label19;
        private Label label21;
        private TextBox textBoxArrearageTo_Search;
        private Label label22;
        private TextBox textBoxArrearageFrom_Search;

        /// <summary>
        /// 出库单管理窗口
        /// </summary>
        public FormDelivering()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 出库单管理窗口
        /// </summary>
        /// <param name="paraisSelectMode">为真时选择出库单，否则为管理出库单</param>
        public FormDelivering(bool paraisSelectMode)
        {
            InitializeComponent();
            isSelectMode = paraisSelectMode;//为真时选择出库单，否则为管理出库单
        }

        /// <summary>
        /// 窗体加载事件
        /// </summary>
        private void FormDelivering_Load(object sender, EventArgs e)
        {
            userControlMerchandise.MerchandiseShowCategory = "全部";
            // The detail grid shows only the columns declared on it, not one column per field of
            // the bound data.
            dataGridViewOutBillDetail.AutoGenerateColumns = false;

            //预加载一些控件的数据,会打开数据库连接
            LoadData();

            // The last argument picks the starting range for each pair of pickers, and the list
            // and search tabs start with different ranges.
            ClassCommon.SetDateRange(ref dateTimePickerDateFrom, ref dateTimePickerDateTo, 1);
            ClassCommon.SetDateRange(ref dateTimePickerDateFrom_Search, ref dateTimePickerDateTo_Search, 3);

            // Must run before SetFunction, because the warehouse table filled here is the one
            // SetFunction prunes by right and the one SetButtonState scans.
            FillWarehouse();//填充店铺

            // Must run before RefreshBillList, which reads RIGHT_SYSTEM_BILL_VIEWOTHERBILL and the
            // pruned warehouse table; called in the other order, the list would be limited to the
            // operator's own bills and checked against the unpruned warehouse list.
            SetFunction(ClassLocalSetting.LoginnedStaffSystemRight, ClassLocalSetting.LoginnedStaffWarehouseRightDS);

            RefreshBillList();

            if (isSelectMode == true)//是选择模式时
            {
                SetVisibleStatus(false);
            }
        }

        /// <summary>
        /// 设置相关控件按键的可用状态
        /// </summary>
        private void SetVisibleStatus(bool status)
        {
            buttonAdd.Visible = status;
            buttonDelete.Visible = status;
            buttonModify.Visible = status;
            buttonGetMoney.Visible = status;
            buttonQuit.Visible = status;

            // buttonBillNew2 is hidden whatever status is passed, while the other five buttons
            // follow status.
            buttonBillNew2.Visible = false;
        }

        /// <summary>
        /// 刷新出库单列表
        /// </summary>
        private void RefreshBillList()
        {
            dataGridViewOutBillBase.SuspendLayout();

            // "%" is passed to the adapter in place of a staff ID when the operator may see
            // everyone's bills; otherwise only the operator's own staff ID is passed.
            string staffID = "%";
            if (RIGHT_SYSTEM_BILL_VIEWOTHERBILL == false) //没有查看他人的单据
            {
                staffID = ClassLocalSetting.LoginnedStaffID;//查自己的
            }

            // The connection string is assigned again before every fill, so the adapter always
            // uses the current ClassSystemSetting value.
            出库单TableAdapter.Connection.ConnectionString = ClassSystemSetting.ConnectionString;
            出库单TableAdapter.Fill(this.dataSetOutBillBase.出库单, ClassLocalSetting.SystemOption.UserID,
                dateTimePickerDateFrom.Value, dateTimePickerDateTo.Value, staffID);

            //一张出库单中，只要一件商品所属的店铺没有权限就不能看
            int i = 0;
            // Rows are removed in place, and i only advances when a row is kept, because RemoveAt
            // shifts the next row into slot i. Example: for rows A (allowed), B (denied), C
            // (allowed), A is kept and i becomes 1; B is removed and C moves to slot 1; C is kept
            // and i becomes 2, so the loop ends with two rows.
            while (i < this.dataSetOutBillBase.出库单.Rows.Count)
            {
                // The 店铺 column holds the warehouse 内码, which WarehouseAllow compares with the 内码
                // of the pruned warehouse table.
                string warehouse = this.dataSetOutBillBase.出库单.Rows[i]["店铺"].ToString();
                if (WarehouseAllow(warehouse) == false)
                {
                    this.dataSetOutBillBase.出库单.Rows.RemoveAt(i);
                }
                else
                {
                    i++;
                }
            }

            // Runs after the pruning, so debt is queried only for bills that stay in the list.
            DealWithArrearage();//处理欠款
            ViewBillList();

            dataGridViewOutBillBase.ResumeLayout();
            dataGridViewOutBillBase.Refresh();
        }

        /// <summary>
        /// 处理欠款
        /// </summary>
        private void DealWithArrearage()
        {
            // Opens one connection for the whole loop and reuses one command for every bill
            // through the three-argument overload, instead of opening a connection per bill as the
            // two-argument overload does.
            OleDbConnection cnLocal = new OleDbConnection(ClassSystemSetting.ConnectionString);
            try
            {
                cnLocal.Open();
                OleDbCommand cmdLocal = new OleDbCommand("", cnLocal);
                string billIncode = "";
                decimal arrear = 0.0M;
                for (int i = 0; i < this.dataSetOutBillBase.出库单.Rows.Count; i++)
                {
                    billIncode = this.dataSetOutBillBase.出库单.Rows[i]["单据内码"].ToString();
                    // The starting debt is 商品总价 minus 初次付款金额. Example: a total of 500 with a first
                    // payment of 200 gives 300, which the overload then reduces by the bill's
                    // receipts.
                    arrear = GetArrearageByDeliverBillID(billIncode,
                        Convert.ToDecimal(this.dataSetOutBillBase.出库单.Rows[i]["商品总价"]) -
                        Convert.ToDecimal(this.dataSetOutBillBase.出库单.Rows[i]["初次付款金额"]),
                        ref cmdLocal);
                    this.dataSetOutBillBase.出库单.Rows[i]["欠款"] = arrear;

                    // In select mode, bills with no debt left are removed, so only bills that
                    // still owe money can be picked. The i-- makes the loop revisit slot i, which
                    // now holds the row that followed the one removed; Select on 单据内码 returns the
                    // row just processed as its first match.
                    if (isSelectMode == true && arrear <= 0)
                    {
                        DataRow[] r=dataSetOutBillBase.出库单.Select("单据内码='" + billIncode + "'");
                        if (r.Length > 0)
                        {
                            dataSetOutBillBase.出库单.Rows.Remove(r[0]);
                            i--;
                        }
                    }
                }
            }
            catch (Exception ey)
            {
                // An exception here ends the loop, so rows after the failing one keep whatever 欠款
                // they held before this pass.
                MessageBox.Show("错误代码：201008071632。获得客户欠款信息失败。\n" + ey.Message, "加载异常",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Runs in finally, so the shared connection is closed whether or not the loop
                // finished.
                cnLocal.Close();
                cnLocal.Dispose();
            }
        }

        /// <summary>
        /// 根据指定的单据内码和首次欠款金额，获得客户的还欠款信息
        /// </summary>
        private decimal GetArrearageByDeliverBillID(string billIncode, decimal firstArrearageMoney)
        {
            // Handles a single bill: it opens its own connection, delegates to the three-argument
            // overload and returns 0 if opening the connection fails.
            decimal ArrearageMoney = 0.0M;
            OleDbConnection cnLocal = new OleDbConnection(ClassSystemSetting.ConnectionString);
            try
            {
                cnLocal.Open();
                OleDbCommand cmdLocal = new OleDbCommand("", cnLocal);
                ArrearageMoney = GetArrearageByDeliverBillID(billIncode, firstArrearageMoney, ref cmdLocal);
            }
            catch (Exception ey)
            {
                MessageBox.Show("错误代码：201008091110。获得客户还欠款信息失败。\n" + ey.Message, "加载异常",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                cnLocal.Close();
                cnLocal.Dispose();
            }

            return ArrearageMoney;
        }

        /// <summary>
        /// 根据指定的单据内码和首次欠款金额，获得客户的还欠款信息
        /// </summary>
        private decimal GetArrearageByDeliverBillID(string billIncode, decimal firstArrearageMoney,
            ref OleDbCommand cmd)
        {
            // Sums 金额 over the bill's 客户还款单 rows that are valid, approved and of category 收款 or
            // 免除, then subtracts that sum from firstArrearageMoney without going below 0. The
            // caller owns cmd and its open connection; this method overwrites the command's text
            // and parameters.
            decimal ArrearageMoney = 0.0M;
            try
            {
                //自动计算出总欠款金额
                string userID = ClassLocalSetting.UserID;//用户编号
                // OleDb binds ? placeholders by position, not by name, so the two AddWithValue
                // calls below must stay in the same order as 用户编号 and 出库单内码 in this text.
                cmd.CommandText = "select 金额 from 客户还款单 "
                    + "where 用户编号=? and 出库单内码=?"
                    + " and 有效='是' and 审核='是' and (分类='收款' or 分类='免除')";
                // Needed because DealWithArrearage reuses the same command for every bill; without
                // the clear, the parameters from earlier bills would stay on the command.
                cmd.Parameters.Clear();
                // A null ID is sent as an empty string.
                cmd.Parameters.AddWithValue("@用户编号", userID ?? "");
                cmd.Parameters.AddWithValue("@出库单内码", billIncode ?? "");
                OleDbDataAdapter oda = new OleDbDataAdapter();
                oda.SelectCommand = cmd;
                DataSet dsTemp = new DataSet();
                oda.Fill(dsTemp);
                if (dsTemp.Tables.Count > 0)
                {
                    for (int i = 0; i < dsTemp.Tables[0].Rows.Count; i++)
                    {
                        ArrearageMoney = ArrearageMoney + Convert.ToDecimal(dsTemp.Tables[0].Rows[i]["金额"]);
                    }
                    // Example: a first debt of 300 with receipts of 100 and 50 gives 150 owed.
                    // Receipts of 300 or more, or a first debt of 0 or less, give 0. With no
                    // receipt rows the sum is 0, so a positive first debt is returned unchanged.
                    if (ArrearageMoney < firstArrearageMoney)
                    {
                        ArrearageMoney = firstArrearageMoney - ArrearageMoney;
                    }
                    else
                    {
                        ArrearageMoney = 0;
                    }
                }
                else
                {
                    MessageBox.Show("错误代码：201008071628。获得客户还欠款信息失败。\n", "加载异常",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ey)
            {
                // Errors are shown here rather than rethrown, so DealWithArrearage carries on with
                // the remaining bills.
                MessageBox.Show("错误代码：201008071627。获得客户还欠款信息失败。\n" + ey.Message, "加载异常",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return ArrearageMoney;
        }

        /// <summary>
        /// 一张表中不同属性的列合并,该函数要点：数据格式
        /// </summary>
        private void GetBillBaseShowDS(DataSet sDS, ref DataSet dDS)
        {
            // dDS is replaced by a new DataSet, so whatever the caller passed in is discarded.
            // Only sDS.Tables[0] is read, and it must contain 单据时间, 单据内码, 单据编号, 出库分类, 店铺, 客户,
            // 商品总价, 备注, 经手人, 操作员 and 欠款.
            dDS = new DataSet();

            //先根据原来的数据表，形成一个新的数据表结构
            DataTable dt = new DataTable();

            DataColumn dcBillDate = new DataColumn("出库日期", System.Type.GetType("System.DateTime"));
            dt.Columns.Add(dcBillDate);
            DataColumn dcBillID = new DataColumn("单据编号", System.Type.GetType("System.String"));
            dt.Columns.Add(dcBillID);
            DataColumn dcSortID = new DataColumn("出库分类", System.Type.GetType("System.String"));
            dt.Columns.Add(dcSortID);
            DataColumn dcWarehouseID = new DataColumn("店铺名称", System.Type.GetType("System.String"));
            dt.Columns.Add(dcWarehouseID);
            DataColumn dcCustomerID = new DataColumn("客户名称", System.Type.GetType("System.String"));
            dt.Columns.Add(dcCustomerID);
            DataColumn dcTotalMoney = new DataColumn("总金额", System.Type.GetType("System.Decimal"));
            dt.Columns.Add(dcTotalMoney);
            DataColumn dcMemo = new DataColumn("备注", System.Type.GetType("System.String"));
            dt.Columns.Add(dcMemo);
            DataColumn dcStaffID1 = new DataColumn("经手人名称", System.Type.GetType("System.String"));
            dt.Columns.Add(dcStaffID1);
            DataColumn dcStaffID2 = new DataColumn("操作员名称", System.Type.GetType("System.String"));
            dt.Columns.Add(dcStaffID2);
            DataColumn dcBillInCode = new DataColumn("单据内码", System.Type.GetType("System.String"));
            dt.Columns.Add(dcBillInCode);
            DataColumn dcWarehouseCode = new DataColumn("店铺内码", System.Type.GetType("System.String"));
            dt.Columns.Add(dcWarehouseCode);
            DataColumn dcStaffInCode2 = new DataColumn("操作员内码", System.Type.GetType("System.String"));
            dt.Columns.Add(dcStaffInCode2);

            DataColumn dcArrearage = new DataColumn("欠款", System.Type.GetType("System.Decimal"));
            dt.Columns.Add(dcArrearage);

            dDS.Tables.Add(dt);

            //遍历原来的数据表，添加id对应的名称
            for (int i = 0; i < sDS.Tables[0].Rows.Count; i++)
            {
                DataRow dr = dDS.Tables[0].NewRow();

                dr["出库日期"] = sDS.Tables[0].Rows[i]["单据时间"];
                dr["单据内码"] = sDS.Tables[0].Rows[i]["单据内码"];
                dr["单据编号"] = sDS.Tables[0].Rows[i]["单据编号"];
                dr["出库分类"] = sDS.Tables[0].Rows[i]["出库分类"];
                dr["店铺名称"] = sDS.Tables[0].Rows[i]["店铺"];
                // 店铺 is copied into both 店铺名称 and 店铺内码, but only the name column is passed to
                // ClassSystemSelect below, so 店铺内码 keeps the raw value. 操作员 is copied the same way
                // into 操作员名称 and 操作员内码.
                dr["店铺内码"] = sDS.Tables[0].Rows[i]["店铺"];
                dr["客户名称"] = sDS.Tables[0].Rows[i]["客户"];
                dr["总金额"] = sDS.Tables[0].Rows[i]["商品总价"];
                dr["备注"] = sDS.Tables[0].Rows[i]["备注"];
                dr["经手人名称"] = sDS.Tables[0].Rows[i]["经手人"];
                dr["操作员名称"] = sDS.Tables[0].Rows[i]["操作员"];
                dr["操作员内码"] = sDS.Tables[0].Rows[i]["操作员"];
                dr["欠款"] = sDS.Tables[0].Rows[i]["欠款"];

                dDS.Tables[0].Rows.Add(dr);
            }

            //转换数据集中的id
            ClassSystemSelect.UpdateDataSetStaff(ref dDS, "经手人名称");
            ClassSystemSelect.UpdateDataSetStaff(ref dDS, "操作员名称");
            ClassSystemSelect.UpdateDataSetWarehouse(ref dDS, "店铺名称");
            ClassSystemSelect.UpdateDataSetCustomer(ref dDS, "客户名称");
        }

        /// <summary>
        /// 判断操作员是否拥有可视某出库单的权限
        /// </summary>
        private bool WarehouseAllow(string warehouse)
        {
            // Compares the given 内码 as a string with each row of the pruned warehouse table; an
            // empty table or an unknown ID returns false, and RefreshBillList then drops that
            // bill.
            bool OK = false;

            for (int i = 0; i < this.dataSetWarehouse.店铺.Rows.Count; i++)
            {
                string warehouseID = this.dataSetWarehouse.店铺.Rows[i]["内码"].ToString();
                if (warehouse == warehouseID) //这个店铺包含在返回的店铺里
                {
                    OK = true;
                    break;
                }
            }

            return OK;
        }

        /// <summary>
        /// 填充可视的店铺
        /// </summary>
        private void FillWarehouse()
        {
            this.店铺TableAdapter.Connection.ConnectionString = ClassSystemSetting.ConnectionString;
            this.店铺TableAdapter.Fill(this.dataSetWarehouse.店铺, ClassLocalSetting.SystemOption.UserID);

            // A non-empty default warehouse is selected by value; otherwise the first entry is
            // selected, and an empty list leaves the selection unchanged.
            if (ClassLocalSetting.SystemOption.DefaultWarehouse != "")
            {
                comboBoxWarehouse.SelectedValue = ClassLocalSetting.SystemOption.DefaultWarehouse;
            }
            else
            {
                if (comboBoxWarehouse.Items.Count > 0)
                    comboBoxWarehouse.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// 预加载一些控件的数据,会打开数据库连接
        /// </summary>
        private void LoadData()
        {
            // The list and search tabs each have their own staff, customer and merchandise
            // pickers, so each one is loaded separately with the same user ID.
            userControlStaff.LoadData(ClassLocalSetting.SystemOption.UserID);
            userControlCustomer.LoadData(ClassLocalSetting.SystemOption.UserID);
            // The not-for-sale filter is assigned before each merchandise control's LoadData call.
            userControlMerchandise.MerchandiseShowNotSaleState = "否";//在扫描枪界面中，停产的商品不会被扫描出来
            userControlMerchandise.LoadData(ClassLocalSetting.SystemOption.UserID);

            userControlStaff_Search.LoadData(ClassLocalSetting.SystemOption.UserID);
            userControlCustomer_Search.LoadData(ClassLocalSetting.SystemOption.UserID);
            userControlMerchandise_Search.MerchandiseShowNotSaleState = "否";
            userControlMerchandise_Search.LoadData(ClassLocalSetting.SystemOption.UserID);
        }

        /// <summary>
        /// 设置功能按钮的可用性
        /// </summary>
        private void SetFunction(string systemRightString,DataSet rightWarehouseDS)
        {
            // Each right is read once from the right string here, and later code uses the cached
            // flags instead of checking again.
            RIGHT_SYSTEM_BILL_EDITBILLDATE =
                ClassSystemRight.Authentication(systemRightString, ClassSystemRight.SYSTEM_BILL_EDITBILLDATE);
            RIGHT_SYSTEM_BILL_VIEWOTHERBILL =
                ClassSystemRight.Authentication(systemRightString, ClassSystemRight.SYSTEM_BILL_VIEWOTHERBILL);
            RIGHT_SYSTEM_BILL_EDITOTHERBILL =
                ClassSystemRight.Authentication(systemRightString, ClassSystemRight.SYSTEM_BILL_EDITOTHERBILL);
            RIGHT_SYSTEM_BILL_DELETEOTHERBILL =
                ClassSystemRight.Authentication(systemRightString, ClassSystemRight.SYSTEM_BILL_DELETEOTHERBILL);

            RIGHT_SYSTEM_MERCHANDISE_VIEWCOST =
                ClassSystemRight.Authentication(systemRightString, ClassSystemRight.SYSTEM_MERCHANDISE_VIEWCOST);
            RIGHT_SYSTEM_RECEIVABLEMONEY =
                ClassSystemRight.Authentication(systemRightString, ClassSystemRight.SYSTEM_RECEIVABLEMONEY);

            RIGHT_SYSTEM_MERCHANDISE =
                ClassSystemRight.Authentication(systemRightString, ClassSystemRight.SYSTEM_MERCHANDISE);
            RIGHT_SYSTEM_STAFF =
                ClassSystemRight.Authentication(systemRightString, ClassSystemRight.SYSTEM_STAFF);
            RIGHT_SYSTEM_CUSTOMER =
                ClassSystemRight.Authentication(systemRightString, ClassSystemRight.SYSTEM_CUSTOMER);
            RIGHT_SYSTEM_WAREHOUSE =
                ClassSystemRight.Authentication(systemRightString, ClassSystemRight.SYSTEM_WAREHOUSE);

            // Stored before DeleteUnauthenticationWarehouse and SetButtonState run, because both
            // read it.
            RIGHT_WAREHOUSEDS = rightWarehouseDS;
            DeleteUnauthenticationWarehouse();//删除没有权限的店铺
            // If pruning leaves no warehouse, the window is closed; Close does not end this
            // method, so the button setup below and the rest of FormDelivering_Load still run.
            if (this.dataSetWarehouse.店铺.Rows.Count == 0)
            {
                MessageBox.Show(this, "您没有任何店铺的查看出库单权限，请与管理员联系。", "拒绝访问",
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.Close();
            }

            // Each button is enabled when at least one remaining warehouse grants the listed right
            // code; buttonAdd and buttonBillNew2 share the same code.
            SetButtonState(buttonAdd, "100202");
            SetButtonState(buttonBillNew2, "100202");
            SetButtonState(buttonModify, "100203");
            SetButtonState(buttonDelete, "100204");

            buttonCost.Enabled = RIGHT_SYSTEM_MERCHANDISE_VIEWCOST;
        }

        /// <summary>
        /// 按店铺权限设置对应按钮的可用性
        /// </summary>
        private void SetButtonState(Button btn, string warehouseRight)
        {
            // Scans the pruned warehouse table and stops at the first warehouse where the staff
            // holds warehouseRight; if the table is empty, the button ends up disabled.
            bool exists = false;

            for (int i = 0; i < this.dataSetWarehouse.店铺.Rows.Count; i++)
            {
                string warehouseID = this.dataSetWarehouse.店铺.Rows[i]["内码"].ToString();

                if (ClassWarehouseRight.Authentication(
                    ClassLocalSetting.LoginnedStaffID, RIGHT_WAREHOUSEDS, warehouseID, warehouseRight))
                {
                    exists = true;
                    break;
                }
            }

            btn.Enabled = exists;//没有任何店铺的该权限则禁用按钮
        }

        /// <summary>
        /// 删除没有权限的店铺
        /// </summary>
        private void DeleteUnauthenticationWarehouse()
        {
            // Uses the same in-place removal as RefreshBillList, advancing i only when a warehouse
            // is kept. Warehouses for which the staff lacks code 100201 are removed, which shrinks
            // the set that WarehouseAllow and SetButtonState use.
            int i = 0;
            while (i < this.dataSetWarehouse.店铺.Rows.Count)
            {
                string warehouseID = this.dataSetWarehouse.店铺.Rows[i]["内码"].ToString();

                if (ClassWarehouseRight.Authentication(
                    ClassLocalSetting.LoginnedStaffID, RIGHT_WAREHOUSEDS, warehouseID, "100201") == false)
                {
                    //这家店铺没有浏览出库单的权限
                    this.dataSetWarehouse.店铺.Rows.RemoveAt(i);
                }
                else
                {
                    i++;
                }
            }
        }

        /// <summary>
        /// 启用或禁用按钮
        /// </summary>
        private void EnableButton(bool state)
        {
            // Button states are first recomputed from warehouse rights and then combined with
            // state below, so passing true never enables a button the rights disallow. Example: if
            // no warehouse grants 100204, buttonDelete becomes false and stays false even when
            // state is true.
            SetButtonState(buttonAdd, "100202");
            SetButtonState(buttonBillNew2, "100202");
            SetButtonState(buttonModify, "100203");
            SetButtonState(buttonDelete, "100204");

            buttonAdd.Enabled = buttonAdd.Enabled == false ? false : state;
            buttonBillNew2.Enabled = buttonBillNew2.Enabled == false ? false : state;
            buttonModify.Enabled = buttonModify.Enabled == false ? false : state;
            buttonDelete.Enabled = buttonDelete.Enabled == false ? false : state;

            // The list grid and the collect button follow state directly, with no right check.
            dataGridViewOutBillBase.Enabled = state;
            buttonGetMoney.Enabled = state;
        }

        /// <summary>
        /// 启用或禁用细节详情
        /// </summary>
        private void EnableDetail(bool state)
        {
            // Each management button needs both state and its matching system right, so
            // EnableDetail(true) never enables one for an operator without that right.
            buttonManagementMerchandise.Enabled = (state == true&& RIGHT_SYSTEM_MERCHANDISE == true);
            buttonManagementStaff.Enabled = (state == true && RIGHT_SYSTEM_STAFF == true);
            buttonManagementCustomer.Enabled = (state == true && RIGHT_SYSTEM_CUSTOMER == true);
            buttonManagementWarehouse.Enabled = (state == true && RIGHT_SYSTEM_WAREHOUSE == true);

            comboBoxOutBillCategory.Enabled = state;
            textBoxOutBillID.Enabled = state;
            // The bill date stays locked for operators without RIGHT_SYSTEM_BILL_EDITBILLDATE,
            // even while a bill is being edited.
            dateTimePickerBillDate.Enabled = state == true && RIGHT_SYSTEM_BILL_EDITBILLDATE == true;

            userControlStaff.Enabled = state;
            comboBoxWarehouse.Enabled = state;
            userControlCustomer.Enabled = state;
            buttonManagementCustomer.Enabled = (state == true && RIGHT_SYSTEM_CUSTOMER == true);

            userControlMerchandise.Enabled = state;
            textBoxPrice.Enabled = state;
            buttonPriceHistory.Enabled = state;
            buttonCost.Enabled = (state == true && RIGHT_SYSTEM_MERCHANDISE_VIEWCOST == true);
            textBoxAmount.Enabled = state;
            buttonAddDetail.Enabled = state;

            textBoxTotalAmount.Enabled = state;
            textBoxTotalMoney.Enabled = state;
            textBoxGetMoney.Enabled = state;

            textBoxMemo.Enabled = state;

            buttonSave.Enabled = state;
            buttonCancel.Enabled = state;
        }

        private void buttonRefresh_Click(object sender, EventArgs e)
        {
            RefreshBillList();
        }

        private void buttonClearSearchResult_Click(object sender, EventArgs e)
        {
            // Hides the clear button and restores the date-range controls, then reloads the list
            // for that range by calling the refresh handler, which does not read its arguments.
            buttonClearSearchResult.Visible = false;

            dateTimePickerDateFrom.Visible = true;
            labelBillDateTo.Visible = true;
            dateTimePickerDateTo.Visible = true;
            buttonRefresh.Visible = true;

            buttonRefresh_Click(null, null);
        }

        private void buttonViewBill_Click(object sender, EventArgs e)
        {
            // An empty BillState marks read-only viewing; as in the add and modify handlers, it is
            // set before the tab switch.
            BillState = "";
            this.tabControlMain.SelectedTab = this.tabControlMain.TabPages["tabPageDetail"];
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            BillState = "新增";
            this.tabControlMain.SelectedTab = this.tabControlMain.TabPages["tabPageDetail"];
        }

        private void buttonModify_Click(object sender, EventArgs e)
        {
            ModifyBill();
        }

        /// <summary>
        /// 修改出库单
        /// </summary>
        private void ModifyBill()
        {
            // CurrentCellAddress.Y is -1 when there is no current cell, and then nothing happens.
            if (dataGridViewOutBillBase.CurrentCellAddress.Y >= 0)
            {
                int r = dataGridViewOutBillBase.CurrentCellAddress.Y;
                // The right check uses the 店铺内码 column, while the 店铺 column only supplies the name
                // shown in the refusal message.
                string warehouseInCode = dataGridViewOutBillBase["店铺内码", r].Value.ToString();
                string warehouse = dataGridViewOutBillBase["店铺", r].Value.ToString();
                if (ClassWarehouseRight.Authentication(ClassLocalSetting.LoginnedStaffID,
                    RIGHT_WAREHOUSEDS, warehouseInCode, "100203") == true)
                {
                    string staffInCode = dataGridViewOutBillBase["操作员内码", r].Value.ToString();
                    // The two checks run in order: the warehouse must grant code 100203, and then
                    // the bill must be the operator's own unless RIGHT_SYSTEM_BILL_EDITOTHERBILL
                    // is held. BillState becomes 修改 only when both pass.
                    if (RIGHT_SYSTEM_BILL_EDITOTHERBILL == true ||
                        staffInCode == ClassLocalSetting.LoginnedStaffID)
                    {
                        BillState = "修改";
                        this.tabControlMain.SelectedTab = this.tabControlMain.TabPages["tabPageDetail"];
                    }
                    else
                    {
                        MessageBox.Show(this, "您没有修改其他员工输入的出库单的权限，请与管理员联系。", "拒绝访问",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }
                else
                {
                    MessageBox.Show(this, "您没有修改“" + warehouse + "”出库单的权限，请与管理员联系。", "拒绝访问",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            DeleteBill();
        }

        // 收款
        private void buttonGetMoney_Click(object sender, EventArgs e)
        {
            if (dataGridViewOutBillBase.CurrentRow != null)
            {
                decimal arrearage = Convert.ToDecimal(dataGridViewOutBillBase["欠款", dataGridViewOutBillBase.CurrentRow.Index].Value);
                // Collection is offered only when the computed 欠款 is positive; zero or a negative
                // value shows a notice instead.
                if (arrearage > 0)
                {
                    // This window is hidden while FormPayable runs modally with the bill's inner
                    // code and bill number, then shown again once it closes.
                    this.Hide();
                    string billIncode = dataGridViewOutBillBase["单据内码", dataGridViewOutBillBase.CurrentRow.Index].Value.ToString().Trim();
                    string billID = dataGridViewOutBillBase["单据编号", dataGridViewOutBillBase.CurrentRow.Index].Value.ToString().Trim();
                    SystemManager.FormPayable frmInst = new SystemManager.FormPayable("出库", billIncode, billID);
                    frmInst.ShowDialog(this);
                    frmInst.Dispose();
                    this.Show();
                    // Reloading the list recomputes 欠款, so the list reflects any payment entered
                    // in FormPayable.
                    RefreshBillList();
                }
                else
                {
                    MessageBox.Show(this, "选定单据没有欠款记录。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }
    }
}
