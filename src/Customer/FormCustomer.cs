/*
 * Runs the customer list form. On load it checks the account and connection state, fills the shop,
 * staff and customer tables for the current user, binds two in-memory grids and applies role
 * rights. It then starts a background worker that writes per-customer sales statistics into the
 * display table. GetCustomerSaleSummary walks each display row and calls
 * GetOneCustomerSaleSummary, which runs separate OleDb queries for the sale count, first sale
 * date, sale total and arrearage. Arrearage is worked out per outbound bill as its unpaid part
 * minus repayment records, and that balance is also added to the past-due total unless the
 * customer's credit period still covers the bill. Each query method opens its own connection from
 * ClassSystemSetting.ConnectionString, except the two per-bill helpers, which reuse the open
 * command and adapter passed in by their caller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;
using MELNOZO.StaticData;
using MELNOZO.Merchandise;
using MELNOZO.Staff;

namespace MELNOZO.Customer
{
    public partial class FormCustomer : Form
    {
        /// <summary>
        /// True only when the form is built with the "选择" running mode. In that mode Load skips the
        /// expired-account check and the network or USB key check.
        /// </summary>
        private bool SelectMode = false;
        private bool IsModified = false;  //用于记录【客户列表资料】中的单元格内容，是否发生过变化，通知其他功能窗口进行相应更改．
        
        string CustomerState= "查看";  // "查看" "新建" "修改" "删除"
        
        string OldCustomerID = "";
        string OldCustomerPhone = "";
        string OldCustomerName = "";

        /// <summary>
        /// Replaced in Load by getCustomerSaleHistoryDS before it is bound to the sale history
        /// grid, so this initial empty data set is never shown.
        /// </summary>
        System.Data.DataSet customerSaleHistoryDS = new System.Data.DataSet();
        /// <summary>
        /// Replaced in Load by getCustomerShowDS and bound to the list grid. The background worker
        /// later writes the computed statistics into its first table.
        /// </summary>
        DataSet customerShowDS = new DataSet();

        private bool IsUserOperate = true;

        // 角色控制的权限
        private bool Right_LIST = false;
        private bool Right_ADD = false;
        private bool Right_EDIT = false;
        private bool Right_DELETE = false;
        /// <summary>
        /// Set in SetFunction but left out of its any-right test, so a staff member holding only
        /// this right still gets the no-rights message and the form closes.
        /// </summary>
        private bool Right_VIEWHISTORY = false;
        private bool Right_SMS = false;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabPageList;
        private System.Windows.Forms.StatusStrip statusStripState;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelSummary;
        private System.Windows.Forms.Button buttonShowAll;
        private System.Windows.Forms.Label label1ListTip;
        private System.Windows.Forms.Button buttonViewCustomer;
        private System.Windows.Forms.Button buttonAdd;
        private System.Windows.Forms.Button buttonModify;
        private System.Windows.Forms.Button buttonDelete;
        private System.Windows.Forms.Button buttonQuit;
        private System.Windows.Forms.DataGridView dataGridViewCustomerShowList;
        private System.Windows.Forms.TabPage tabPageDetail;
        private System.Windows.Forms.Button buttonAddNewCustomer;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.TabPage tabPageSearch;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.LinkLabel linkLabelCostModeAbstract;
        private System.Windows.Forms.CheckBox checkBoxBillMoney;
        private System.Windows.Forms.CheckBox checkBoxMerchandise;
        private System.Windows.Forms.CheckBox checkBoxWarehouse;
        private System.Windows.Forms.CheckBox checkBoxStaff;
        private System.Windows.Forms.CheckBox checkBoxBillID;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox textBoxBillMoneyTo_Search;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox textBoxBillMoneyFrom_Search;
        private System.Windows.Forms.Button buttonWarehouseManagement_Search;
        private System.Windows.Forms.Button buttonSearch;
        private System.Windows.Forms.Button buttonQuit_Search;
        private System.Windows.Forms.TextBox textBoxBillID_Search;
        private System.Windows.Forms.ComboBox comboBoxWarehouse_Search;
        private System.Windows.Forms.RadioButton radioButtonFind2;
        private System.Windows.Forms.RadioButton radioButtonFind1;
        private System.Windows.Forms.DateTimePicker dateTimePickerDateTo;
        private System.Windows.Forms.TextBox textBoxKeyword;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.DateTimePicker dateTimePickerDateFrom;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.PictureBox pictureBoxFunctionLogo;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox textBoxName;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox textBoxPhone;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.DataGridView dataGridViewSaleHistory;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comboBoxSex;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox textBoxMemo;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button buttonSendMessage;
        private System.Windows.Forms.CheckBox checkBoxSaleDate;
        private System.Windows.Forms.CheckBox checkBoxTotalMoney;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox textBoxTotalMoneyTo_Search;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox textBoxTotalMoneyFrom_Search;
        private System.Windows.Forms.Button buttonMassSendMessage;
        private System.Windows.Forms.TextBox textBoxRegion;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox comboBoxDay;
        private System.Windows.Forms.ComboBox comboBoxMonth;
        private System.Windows.Forms.ComboBox comboBoxYear;
        private System.ComponentModel.BackgroundWorker backgroundWorker;
        private System.Windows.Forms.DataGridView dataGridViewCustomer;
        private DataSetCustomer dataSetCustomer;
        /// <summary>
        /// The customer, staff and shop table adapters below get their connection strings
        /// overwritten in Load before they are filled.
        /// </summary>
        private System.Windows.Forms.BindingSource 客户BindingSource;
        private MELNOZO.Customer.DataSetCustomerTableAdapters.客户TableAdapter 客户TableAdapter;
        private System.ComponentModel.BackgroundWorker backgroundWorkerOneCustomerStatistics;
        private MELNOZO.Staff.DataSetStaff dataSetStaff;
        private System.Windows.Forms.BindingSource 员工BindingSource;
        private MELNOZO.Staff.DataSetStaffTableAdapters.员工TableAdapter 员工TableAdapter;
        private MELNOZO.Warehouse.DataSetWarehouse dataSetWarehouse;
        private System.Windows.Forms.BindingSource 店铺BindingSource;
        private MELNOZO.Warehouse.DataSetWarehouseTableAdapters.店铺TableAdapter 店铺TableAdapter;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.NumericUpDown numericUpDownAgeTo;
        private System.Windows.Forms.NumericUpDown numericUpDownAgeFrom;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.CheckBox checkBoxAge_Search;
        private System.Windows.Forms.CheckBox checkBoxRegion_Search;
        private System.Windows.Forms.TextBox textBoxRegion_Search;
        private System.Windows.Forms.ComboBox comboBoxBirthDayTo_Search;
        private System.Windows.Forms.ComboBox comboBoxBirthMonthTo_Search;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.ComboBox comboBoxBirthDayFrom_Search;
        private System.Windows.Forms.ComboBox comboBoxBirthMonthFrom_Search;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.CheckBox checkBoxBirthDay_Search;
        private MELNOZO.Staff.UserControlStaff userControlStaff;
        private MELNOZO.Merchandise.UserControlMerchandise userControlMerchandise_Search;
        private System.Windows.Forms.TextBox textBoxCustomerID;
        private System.Windows.Forms.DataGridViewTextBoxColumn 日期;
        private System.Windows.Forms.DataGridViewTextBoxColumn 消费金额;
        private System.Windows.Forms.DataGridViewTextBoxColumn 消费项目;
        private System.Windows.Forms.CheckBox checkBoxAllowArrearage;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.DataGridViewTextBoxColumn 手机;
        private System.Windows.Forms.DataGridViewTextBoxColumn 名称;
        private System.Windows.Forms.DataGridViewTextBoxColumn 内码;
        private System.Windows.Forms.DataGridViewTextBoxColumn 生日;
        private System.Windows.Forms.DataGridViewTextBoxColumn 初次消费日期;
        private System.Windows.Forms.DataGridViewTextBoxColumn 消费次数;
        private System.Windows.Forms.DataGridViewTextBoxColumn 消费总额;
        private System.Windows.Forms.DataGridViewTextBoxColumn 单均消费额;
        private System.Windows.Forms.DataGridViewTextBoxColumn 欠款总额;
        private System.Windows.Forms.DataGridViewTextBoxColumn 过期欠款;
        private System.Windows.Forms.Label label33;
        private MELNOZO.Staff.UserControlStaff userControlStaff1;
        private System.Windows.Forms.DataGridViewTextBoxColumn 用户编号DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn 业务员DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn 帐期DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn 是否允许欠款DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn 内码1;
        private System.Windows.Forms.DataGridViewTextBoxColumn 数据编号DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn 客户DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn 拼音码DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn 手机电话DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn 性别DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn 地区DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn 出生年份DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn 出生月份DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn 出生日期DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn 备注DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn 有效DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn 更新时间DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn 扩展数值1DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn 扩展数值2DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn 扩展日期1DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn 扩展日期2DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn 扩展字符串1DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn 扩展字符串2DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn 扩展字符串3DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn 扩展字符串4DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn 扩展字符串5DataGridViewTextBoxColumn;

        /// <summary>
        /// Parameterless constructor; leaves SelectMode false, so Load applies the expiry and
        /// connection checks.
        /// </summary>
        public FormCustomer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only the exact string "选择" turns on select mode; any other value, including null, leaves
        /// it off.
        /// </summary>
        public FormCustomer(string RunningMode)
        {
            InitializeComponent();
            this.SelectMode = RunningMode == "选择";
        }
        
        /// <summary>
        /// Load order matters: the expiry check comes first, then data is filled only when logged
        /// in over the network, a USB key is found or select mode is on. The grids are bound before
        /// SetFunction runs, because SetFunction may close the form. The statistics worker starts
        /// last, once the display table it fills exists.
        /// </summary>
        private void FormCustomer_Load(object sender, EventArgs e)
        {
            //如果帐号过期，则不能继续进行记录操作．
            if (ClassLocalSetting.Authorize_PastDue && !this.SelectMode)
            {
                MessageBox.Show(this, "您的帐号已过期，您不能再继续使用本功能。", "帐号过期", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.Close();
                return;
            }

            // When none of the three conditions holds, nothing is filled and the else branch shows
            // a network message and closes the form.
            if (ClassLocalSetting.Authorize_NetworkLoginned || ClassLocalSetting.USBKeyFound || this.SelectMode)
            {
                // Each adapter's connection string is replaced with the system setting before its
                // Fill, and each Fill is passed the current user ID.
                this.店铺TableAdapter.Connection.ConnectionString = ClassSystemSetting.ConnectionString;
                this.店铺TableAdapter.Fill(this.dataSetWarehouse.店铺, ClassLocalSetting.UserID);
                this.员工TableAdapter.Connection.ConnectionString = ClassSystemSetting.ConnectionString;
                this.员工TableAdapter.Fill(this.dataSetStaff.员工, ClassLocalSetting.UserID);
                this.客户TableAdapter.Connection.ConnectionString = ClassSystemSetting.ConnectionString;
                this.客户TableAdapter.Fill(this.dataSetCustomer.客户, ClassLocalSetting.UserID);
                

                // Moves focus to the list grid. The worker later selects its first cell once the
                // grid has rows.
                dataGridViewCustomerShowList.Focus();

                userControlMerchandise_Search.LoadData(ClassLocalSetting.SystemOption.UserID);
                userControlStaff.LoadData(ClassLocalSetting.SystemOption.UserID);
                userControlStaff1.LoadData(ClassLocalSetting.SystemOption.UserID);

                //设置搜索的日期的初始状态
                this.dateTimePickerDateFrom.Value = System.DateTime.Parse(System.DateTime.Now.ToString("yyyy-MM-01"));
                // Sets the search range to the whole current month. For example, on the 15th of
                // March the start is parsed from the first of March, and the end is the first of
                // April minus one day, which is the 31st of March.
                this.dateTimePickerDateTo.Value = System.DateTime.Parse(System.DateTime.Now.AddMonths(1).ToString("yyyy-MM-01")).AddDays(-1);

                // Tab List Page Load
                customerShowDS = getCustomerShowDS();
                // The grid is bound through DataMember set to the table's name. getCustomerShowDS
                // adds its table unnamed, so that name is the default the DataSet assigns.
                dataGridViewCustomerShowList.DataSource = customerShowDS;
                dataGridViewCustomerShowList.DataMember = customerShowDS.Tables[0].TableName;

                customerSaleHistoryDS = getCustomerSaleHistoryDS();
                dataGridViewSaleHistory.DataSource = customerSaleHistoryDS;
                dataGridViewSaleHistory.DataMember = customerSaleHistoryDS.Tables[0].TableName;

                // Called with the filled customer table and the display table after both grids are
                // bound and before rights are applied.
                CopyDS(this.dataSetCustomer, customerShowDS);
                // May close the form when the staff rights string grants none of the checked
                // rights, which is why the next test also checks IsDisposed.
                SetFunction(ClassLocalSetting.LoginnedStaffSystemRight);
                if (!backgroundWorker.IsBusy && !this.IsDisposed)//没有任何权限时窗体已关闭
                {
                    // The worker's DoWork marshals the statistics work back to the UI thread, so
                    // it runs after Load has returned.
                    backgroundWorker.RunWorkerAsync();
                }

                // Selects the first search mode as the default choice on the search page.
                this.radioButtonFind1.Checked = true;
            }
            else
            {
                MessageBox.Show(this, "网络连接失败，请检查网络设置，连通网络后重新打开本功能。", "网络故障", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.Close();
            }
        }


        /// <summary>
        /// Turns the logged-in staff member's rights string into the six Right_ flags, then enables
        /// the add, modify, delete and both SMS buttons from them. Holding at least one of the
        /// list, add, edit, delete or SMS rights keeps the form open.
        /// </summary>
        private void SetFunction(string systemRightString)
        {
            // Each flag is an independent check against the same rights string, so any combination
            // of rights can be granted.
            Right_LIST = ClassSystemRight.Authentication(systemRightString, ClassSystemRight.SYSTEM_CUSTOMER_LIST);
            Right_ADD = ClassSystemRight.Authentication(systemRightString, ClassSystemRight.SYSTEM_CUSTOMER_ADD);
            Right_EDIT = ClassSystemRight.Authentication(systemRightString, ClassSystemRight.SYSTEM_CUSTOMER_EDIT);
            Right_DELETE = ClassSystemRight.Authentication(systemRightString, ClassSystemRight.SYSTEM_CUSTOMER_DELETE);
            Right_VIEWHISTORY = ClassSystemRight.Authentication(systemRightString, ClassSystemRight.SYSTEM_CUSTOMER_VIEWHISTORY);
            Right_SMS = ClassSystemRight.Authentication(systemRightString, ClassSystemRight.SYSTEM_CUSTOMER_SMS);

            // The list right counts here, although no button is tied to it. Holding it alone keeps
            // the form open with every action button taken from its own flag.
            if (Right_LIST || Right_ADD || Right_EDIT || Right_DELETE || Right_SMS)
            {
                this.buttonAdd.Enabled = Right_ADD;
                this.buttonModify.Enabled = Right_EDIT;
                this.buttonDelete.Enabled = Right_DELETE;
                this.buttonSendMessage.Enabled = Right_SMS;
                this.buttonMassSendMessage.Enabled = Right_SMS;
            }
            else
            {
                // Closing here happens inside Load. The caller checks IsDisposed afterwards, so
                // the worker does not start on a closed form.
                MessageBox.Show(this, "该员工没有任何操作权限，请联系管理员为该员工授予所需的权限。", "拒绝访问", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.Close();
            }
        }


        /// <summary>
        /// Runs on the worker thread but does nothing there directly. It first selects the first
        /// grid cell through the invoke helper, then runs the count, the statistics queries and
        /// RefreshSummary inside Invoke. The per-customer database work therefore runs on the UI
        /// thread while the worker thread waits for Invoke to return.
        /// </summary>
        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The argument is ignored; only the delegate signature needs an object parameter.
            SetDataGridViewCustomerShowListFocus( new object());

            // 列表和状态栏只能在界面线程中改动（跨线程重绘会丢掉统计）
            this.Invoke(new MethodInvoker(delegate
            {
            // The count comes from the grid's row count, not from the display table.
            int intCustomerCount = this.dataGridViewCustomerShowList.RowCount;
            this.toolStripStatusLabelSummary.Text = "共计 " + intCustomerCount.ToString() + " 位客户";

            // Fills the statistics columns of customerShowDS in place. The bound grid then shows
            // them, and RefreshSummary runs only after every customer has been processed.
            GetCustomerSaleSummary(this.customerShowDS);
            RefreshSummary();
            }));
        }

        /// <summary>
        /// Signature matches SetDataGridViewCustomerShowListFocus, so the method can re-invoke
        /// itself on the grid's thread.
        /// </summary>
        private delegate void OperateDataGridViewFocus(object dt);

       /// <summary>
       /// Selects the top-left cell of the customer list, re-entering itself on the grid's own
       /// thread when called from another thread.
       /// </summary>
       private void SetDataGridViewCustomerShowListFocus(object tempObject)
        {
            if (this.dataGridViewCustomerShowList.InvokeRequired)
            {
                OperateDataGridViewFocus operateDataGridViewFocus = new OperateDataGridViewFocus(SetDataGridViewCustomerShowListFocus);
                // Passes a one-element array holding null as the single argument, which the method
                // does not read. Invoke blocks until the UI thread has run it.
                this.dataGridViewCustomerShowList.Invoke(operateDataGridViewFocus, new object[1]);

            }
            else
            {
                // With an empty list there is no cell [0, 0] to select, so nothing is done.
                if (this.dataGridViewCustomerShowList.Rows.Count > 0)
                {
                    this.dataGridViewCustomerShowList.CurrentCell = this.dataGridViewCustomerShowList[0, 0];
                }
            }
        }


       /// <summary>
       /// Walks every row of the display table's first table and asks GetOneCustomerSaleSummary for
       /// that customer's figures by inner code. Statistics columns are written only for customers
       /// with at least one counted sale; the others keep empty cells.
       /// </summary>
       private void GetCustomerSaleSummary(DataSet showCustomerDS)
       {
           // These locals are shared across loop iterations. Only the two arrearage totals are
           // reset per row, because only they are accumulated with += further down.
           string customerInnerID = "";
           DateTime firstSaleDate = DateTime.Now;
           int SaleCount = 0;
           decimal AvgSaleMoney = 0.0M;
           decimal SaleMoneySummary = 0.0M;
           decimal arrearageSummary = 0.0M;
           decimal pastdueArrearage = 0.0M;


           for (int rowNo = 0; rowNo < showCustomerDS.Tables[0].Rows.Count; rowNo ++ )
           {
               // The inner code column "内码" is the key that every query below matches against the
               // bill's customer field.
               customerInnerID=showCustomerDS.Tables[0].Rows[rowNo]["内码"].ToString();
               arrearageSummary = 0.0M;
               pastdueArrearage = 0.0M;
               // Count, first date and total are overwritten by the callee only when the count is
               // positive, and the arrearage totals are only added to. Values left over from an
               // earlier customer are never written, because the row update below is also guarded
               // by a positive count.
               GetOneCustomerSaleSummary(customerInnerID, ref firstSaleDate, ref SaleCount, ref SaleMoneySummary,ref arrearageSummary, ref pastdueArrearage);
               if (SaleCount > 0)
               {
                   // Plain mean per counted bill. For example, 3 bills totalling 450 give an
                   // average of 150. A zero count never reaches this division.
                   AvgSaleMoney = SaleMoneySummary / SaleCount;

                   // Written into the display table, not the database; these columns exist only in
                   // the table built by getCustomerShowDS.
                   showCustomerDS.Tables[0].Rows[rowNo]["初次消费日期"] = firstSaleDate;
                   showCustomerDS.Tables[0].Rows[rowNo]["消费次数"] = SaleCount;
                   showCustomerDS.Tables[0].Rows[rowNo]["消费总额"] = SaleMoneySummary;
                   showCustomerDS.Tables[0].Rows[rowNo]["单均消费额"] = AvgSaleMoney;
                   showCustomerDS.Tables[0].Rows[rowNo]["欠款总额"] = arrearageSummary;
                   showCustomerDS.Tables[0].Rows[rowNo]["过期欠款"] = pastdueArrearage;
               }
           }
       }

       /// <summary>
       /// Runs the count query first and skips the other three lookups when it returns zero. In
       /// that case the ref values keep whatever the caller passed in.
       /// </summary>
       private void GetOneCustomerSaleSummary(string customerInnerID, ref DateTime firstSaleDate ,ref int SaleCount, ref decimal SaleMoneySummary, ref decimal arrearageSummary,ref decimal pastdueArrearage)
        {
            // A failed count query is reported and yields 0, so that customer's remaining figures
            // are skipped.
            SaleCount = GetTotalSaleCount(customerInnerID);
            if (SaleCount > 0)
            {
                // First date, total and arrearage each open their own connection, so one customer
                // with sales costs at least four round trips plus the per-bill queries.
                firstSaleDate = GetFirstSaleDate(customerInnerID);
                SaleMoneySummary = GetSaleMoneySummary(customerInnerID);
                GetArrearageSummaryAndPastdueArrearage(customerInnerID, ref arrearageSummary, ref pastdueArrearage);
           }
       }
       /// <summary>
       /// Counts valid "销售出库" outbound bills for one customer. Unlike the arrearage query, it is
       /// not filtered by user ID or audit state and leaves out "POS销售出库" bills.
       /// </summary>
       private int GetTotalSaleCount(string customerInnerID)
       {
           int returnInt = 0;
           using (OleDbConnection Conn = new OleDbConnection(ClassSystemSetting.ConnectionString))
           {
               try
               {
                   // 判断连接是否打开，没有的话则打开连接 
                   Conn.Open();
                   // 获得符合条件的条数
                   // 将查询SQL保存在字符串中
                   string strSQL;
                   // OleDb binds parameters by position, so the single Add below supplies the one
                   // placeholder here.
                   strSQL = "select count(*) from 出库单 " +
                       " where 客户=@Customer and 出库分类='销售出库' and 有效='是'";
                   OleDbCommand Comm = new OleDbCommand(strSQL, Conn);
                   Comm.Parameters.Add("@Customer", OleDbType.Char);
                   Comm.Parameters["@Customer"].Value = customerInnerID;
               
                   // ExecuteScalar returns the first column of the first row, which here is the
                   // count.
                   Object obj = Comm.ExecuteScalar();
                   if (obj != null && !Convert.IsDBNull(obj))
                   {
                       // The count is parsed back from its string form into an int.
                       returnInt = int.Parse(obj.ToString());
                   }
               }
               catch (OleDbException ex)
               {
                   // Only OleDbException is caught; the message is shown and 0 is returned. Other
                   // exceptions pass to the caller.
                   MessageBox.Show("错误代码：201006301856。获得客户消费次数异常。\n" + ex.ToString(),
                       "加载异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
               }
               finally
               {
                   // 判断连接是否打开，如果是则关闭连接 
                   if (Conn.State == ConnectionState.Open)
                   {
                       Conn.Close();
                   }
               }
           }
           return returnInt;
       }
       
       /// <summary>
       /// Returns the earliest bill time of the customer's valid sales bills, or the current time
       /// when there is none or the query fails.
       /// </summary>
       private DateTime GetFirstSaleDate(string customerInnerID)
       {
           DateTime returnDateTime = DateTime.Now;
           using (OleDbConnection Conn = new OleDbConnection(ClassSystemSetting.ConnectionString))
           {
               try
               {
                   // 判断连接是否打开，没有的话则打开连接 
                   Conn.Open();

                   // Sorting ascending makes the first row the earliest bill, and ExecuteScalar
                   // reads only that row's first column.
                   string strSQL = "select 单据时间 from 出库单 " +
                       " where 客户=@Customer and 出库分类='销售出库' and 有效='是' order by 单据时间 asc";
                   OleDbCommand Comm = new OleDbCommand(strSQL, Conn);
                   Comm.Parameters.Add("@Customer", OleDbType.Char);
                   Comm.Parameters["@Customer"].Value = customerInnerID;

                   Object obj = Comm.ExecuteScalar();
                   if (obj != null && !Convert.IsDBNull(obj))
                   {
                       // The value round-trips through ToString and DateTime.Parse, so it relies
                       // on the current culture parsing its own date format.
                       returnDateTime = DateTime.Parse(obj.ToString());
                   }
               }
               catch (OleDbException ex)
               {
                   // On failure the initial DateTime.Now is returned, which then shows as the
                   // first sale date.
                   MessageBox.Show(this, "错误代码：201006301857。获得客户首次消费日期异常。\n" + ex.ToString(),
                       "加载异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
               }
               finally
               {
                   // 判断连接是否打开，如果是则关闭连接 
                   if (Conn.State == ConnectionState.Open)
                   {
                       Conn.Close();
                   }
               }
           }
           return returnDateTime;
       }

       /// <summary>
       /// Sums 商品总价 over the same bill set that GetTotalSaleCount counts.
       /// </summary>
       private decimal GetSaleMoneySummary(string customerInnerID)
       {
           decimal returnDecimal = 0.0M;

           using (OleDbConnection Conn = new OleDbConnection(ClassSystemSetting.ConnectionString))
           {
               try
               {
                   // 判断连接是否打开，没有的话则打开连接 
                   Conn.Open();

                   // SUM over zero rows yields NULL, which the DBNull check below turns into 0.
                   string strSQL = "select sum(商品总价) from 出库单 " +
                      " where 客户=@Customer and 出库分类='销售出库' and 有效='是'";
                   OleDbCommand Comm = new OleDbCommand(strSQL, Conn);
                   Comm.Parameters.Add("@Customer", OleDbType.Char);
                   Comm.Parameters["@Customer"].Value = customerInnerID;

                   Object obj = Comm.ExecuteScalar();
                   if (obj != null && !Convert.IsDBNull(obj))
                   {
                       // Parsed from the provider value's string form into a decimal.
                       returnDecimal = decimal.Parse(obj.ToString());
                   }
               }
               catch (OleDbException ex)
               {
                   MessageBox.Show("错误代码：201006301858。获得客户消费总额异常。\n" + ex.ToString(),
                       "加载异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
               }
               finally
               {
                   // 判断连接是否打开，如果是则关闭连接 
                   if (Conn.State == ConnectionState.Open)
                   {
                       Conn.Close();
                   }
               }
           }
           return returnDecimal;
       }

       /// <summary>
        /// 单笔欠款=（出库单）销售出库－（客户还款）收款金额－（客户还款）免除欠款金额
        /// 欠款=总价－[最初付款金额]-（客户还款）收款金额－（客户还款）免除欠款金额
        /// </summary>
        /// <param name="customerInnerID"></param>
        /// <param name="arrearageSummary"></param>
        /// <param name="pastdueArrearage"></param>
       private void  GetArrearageSummaryAndPastdueArrearage(string customerInnerID, ref decimal arrearageSummary,ref decimal pastdueArrearage)
       {
           // Adds to both ref totals rather than assigning them, so the caller must zero them
           // first, as GetCustomerSaleSummary does. It selects this user's valid, audited sales
           // and POS sales bills for the customer whose total exceeds the initial payment. Each
           // bill's outstanding part goes into arrearageSummary, and also into pastdueArrearage
           // when CheckIsPastdueByDeliverBillID says the bill is past due.
           using (OleDbConnection Conn = new OleDbConnection(ClassSystemSetting.ConnectionString))
           {
               try
               {
                   // 判断连接是否打开，没有的话则打开连接 
                   Conn.Open();

                   // This adapter and the command below are handed by ref to the per-bill helpers,
                   // which change the command's text and parameters while this connection stays
                   // open.
                   OleDbDataAdapter da = new OleDbDataAdapter();
                   DataSet ds = new DataSet();
                   // The user ID filter here also scopes the repayment and bill-date lookups in
                   // the helpers.
                   string tempID=ClassLocalSetting.UserID;
                   // The condition 商品总价>初次付款金额 keeps only bills that were not fully paid at sale
                   // time, so fully prepaid bills never add to either total.
                   string strSQL = "select * from 出库单 where 用户编号=@UserID"
                   + " and 客户=@Customer and (出库分类='销售出库' or 出库分类='POS销售出库') and 商品总价>初次付款金额 and 有效='是' and 审核='是'";

                   //注意：这里可能会出现一个问题
                   //如果一个商户有多条记录，还有两条销售记录商品总价和初次付款金额分别为200-20、100-10.共得到2条证录。
                   //如果应收金额相同，则应收总额就算出来相同。这会造成总额错误。
                   //解决办法：先从出库单计算应收总额。然后使用函数从付款方式、客户还欠款单分类为“免除”、相应出库记录的金额，都加起来。
                   //计算剩余金额。相当于对每一条出库记录都会进行一次计算，同时计算结果正确。相同的应收本来就应该额度相同，不会有误差。
                   OleDbCommand Comm = new OleDbCommand(strSQL, Conn);
                   // Parameters are added in placeholder order, first the user ID and then the
                   // customer, because OleDb matches them by position.
                   Comm.Parameters.Add("@UserID", OleDbType.Char);
                   Comm.Parameters["@UserID"].Value = tempID;
                   Comm.Parameters.Add("@Customer", OleDbType.Char);
                   Comm.Parameters["@Customer"].Value = customerInnerID;
                   da.SelectCommand = Comm;
                   da.Fill(ds);

                   // When the fill produces no table at all, an error message is shown and both
                   // totals stay unchanged.
                   if (ds.Tables.Count > 0)
                   {
                       if (ds.Tables[0].Rows.Count > 0)
                       {
                           decimal tempArrearageSum = 0.0M;
                           // The loop reads bill rows from this copy while the shared command and
                           // adapter are reused for other queries.
                           DataSet tempDS=ds.Copy();
                           string tempBillID="";
                           for (int i = 0; i < tempDS.Tables[0].Rows.Count; i++)
                           {
                               // "单据内码" identifies the bill; both helpers look up repayment
                               // records and the bill time by this value.
                               tempBillID = tempDS.Tables[0].Rows[i]["单据内码"].ToString();
                                // The starting debt is total minus initial payment. For example,
                                // 200 with 20 paid up front gives 180, and the helper subtracts
                                // the bill's repayments from that.
                                tempArrearageSum=GetArrearageByDeliverBillID(tempBillID, Convert.ToDecimal(tempDS.Tables[0].Rows[i]["商品总价"]) - Convert.ToDecimal(tempDS.Tables[0].Rows[i]["初次付款金额"]), ref Comm, ref da);
                               // The past-due check runs after the balance query, because it
                               // rewrites the same command's text and parameters.
                               if( CheckIsPastdueByDeliverBillID(tempBillID,customerInnerID,ref Comm))
                               {
                                   pastdueArrearage += tempArrearageSum;
                               }
                               // Every selected bill adds its balance here, whether past due or
                               // not, so pastdueArrearage never exceeds arrearageSummary.
                               arrearageSummary=arrearageSummary+tempArrearageSum;
                           }
                       }
                   }
                   else
                   {
                       MessageBox.Show("错误代码：201008061358。获得客户欠款信息失败。\n",
                       "加载异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
                   }
               }
               catch (OleDbException ex)
               {
                   MessageBox.Show("错误代码：201008061217。获得客户欠款总额异常。\n" + ex.ToString(),
                       "加载异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
               }
               finally
               {
                   // 判断连接是否打开，如果是则关闭连接 
                   if (Conn.State == ConnectionState.Open)
                   {
                       Conn.Close();
                   }
               }
           }
       }

       /// <summary>
       /// Decides per bill whether its balance counts as past due. It starts from true and turns
       /// false only when the customer is valid, allows arrearage, has a positive 帐期, and the bill
       /// time plus that many days is still later than now.
       /// </summary>
       private bool CheckIsPastdueByDeliverBillID(string billIncode,string customer, ref OleDbCommand cmd)
       {
           // Defaulting to true means a customer without arrearage permission, a 帐期 of zero or
           // less, a missing bill or a failed query all count the bill as past due.
           bool returnIsPastDue=true;
           try
           {
               string tempID = ClassLocalSetting.UserID;
               // The customer lookup uses only the customer code, not the user ID, unlike the bill
               // lookup below.
               cmd.CommandText = @"select 帐期 from 客户 where 内码=@Customer and 是否允许欠款='是' and 有效='是'";
               // Parameters are cleared because the command still carries the caller's or the
               // previous helper's parameters.
               cmd.Parameters.Clear();
               cmd.Parameters.Add("@Customer", OleDbType.Char);
               cmd.Parameters["@Customer"].Value = customer;
               // A missing customer row or an empty 帐期 leaves the result true.
               Object obj = cmd.ExecuteScalar();
               if (obj != null && obj != DBNull.Value)
               {
                   // 帐期 is read as a whole number of days.
                   int temp = Convert.ToInt32(obj);
                   if (temp > 0)
                   {
                       // The bill time is read again by bill code, limited to this user and to
                       // valid, audited bills.
                       cmd.CommandText = "select 单据时间 from 出库单 where 用户编号=@UserID and 单据内码=@BillID and 审核='是' and 有效='是'";
                       cmd.Parameters.Clear();
                       cmd.Parameters.Add("@UserID", OleDbType.Char);
                       cmd.Parameters["@UserID"].Value = tempID;
                       cmd.Parameters.Add("@BillID", OleDbType.Char);
                       cmd.Parameters["@BillID"].Value = billIncode;
                       obj = cmd.ExecuteScalar();
                       if (obj != null && obj != DBNull.Value)
                       {
                           // For example, with a bill dated ten days ago, a 帐期 of 30 gives a due
                           // time twenty days ahead, so the bill is not past due; a 帐期 of 7 gives
                           // a due time three days ago, so it stays past due.
                           if (Convert.ToDateTime(obj).AddDays(temp) > DateTime.Now)
                           {
                               returnIsPastDue = false;
                           }
                       }
                   }
               }
           }
           catch (Exception ex)
           {
               // Any exception is caught here, so a failure leaves the bill counted as past due
               // and the outer loop continues.
               MessageBox.Show("错误代码：201008061945。获得客户还欠款单是否过期失败。\n" + ex.Message,
                     "加载异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
           }
           // The caller adds the bill's balance to the past-due total only when this returns true.
           return returnIsPastDue;
       }


       /// <summary>
       /// Returns what is still owed on one bill: the starting debt passed in minus the sum of its
       /// valid, audited "收款" and "免除" repayment records, never below zero. It reuses the caller's
       /// open command and adapter instead of opening a connection.
       /// </summary>
       private decimal GetArrearageByDeliverBillID(string billIncode, decimal firstArrearageMoney, ref OleDbCommand cmd, ref OleDbDataAdapter oda)
       {
           // Stays 0 when an exception is caught, so a failing bill adds nothing to either total.
           decimal returnDecimal = 0.0M;
           try
           {
               string tempID = ClassLocalSetting.UserID;
               // Both collections and waived amounts reduce the debt; repayment records of other
               // kinds are ignored.
               cmd.CommandText = "select 金额 from 客户还款单 where 用户编号=@UserID and 出库单内码=@BillID and 有效='是' and 审核='是' and (分类='收款' or 分类='免除')";
               cmd.Parameters.Clear();
               cmd.Parameters.Add("@UserID", OleDbType.Char);
               cmd.Parameters["@UserID"].Value = tempID;
               cmd.Parameters.Add("@BillID", OleDbType.Char);
               cmd.Parameters["@BillID"].Value = billIncode;
               // The adapter is pointed at the rewritten command, so its previous select command
               // is replaced for later fills.
               oda.SelectCommand = cmd;
               DataSet tempDS = new DataSet();
               // Each call fills a fresh data set, so repayments of one bill never mix with
               // another's.
               oda.Fill(tempDS);

               if (tempDS.Tables.Count > 0)
               {
                   // With no repayment rows the sum stays 0, and the full starting debt is
                   // returned below.
                   for (int i = 0; i < tempDS.Tables[0].Rows.Count; i++)
                   {
                       returnDecimal += Convert.ToDecimal(tempDS.Tables[0].Rows[i]["金额"]);
                   }
                   // Overpayment is floored at zero. For example, a starting debt of 180 with
                   // repayments of 50 and 30 leaves 100, while repayments totalling 200 leave 0.
                   if (returnDecimal < firstArrearageMoney)
                   {
                       returnDecimal = firstArrearageMoney - returnDecimal;
                   }
                   else
                   {
                       returnDecimal = 0.0M;
                   }
               }
               else
               {
                   // Shown only when the fill produced no table; the result then stays 0.
                   MessageBox.Show("错误代码：201008061918。获得客户还欠款信息失败。\n",
                       "加载异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
               }
           }
           catch (Exception ex)
           {
               // Any exception, including a failed conversion of a 金额 value, is reported here and
               // the bill counts as 0.
               MessageBox.Show("错误代码：201008061916。获得客户还欠款信息失败。\n" + ex.Message,
                     "加载异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
           }
           return returnDecimal;
       }

       /// <summary>
       /// Builds an empty in-memory table holding the list grid's columns. The names must match the
       /// ones GetCustomerSaleSummary writes and the ones Load and the grid read.
       /// </summary>
       private System.Data.DataSet getCustomerShowDS()
       {
           // The table is added without a name, so DataSet assigns its default table name, which
           // Load reads back through Tables[0].TableName.
           DataSet returnDS = new DataSet();

           // Filled only by CopyDS and GetCustomerSaleSummary.
           System.Data.DataTable customerShowList = new System.Data.DataTable();
           // Phone, name, inner code and birthday are strings; "内码" is the key the statistics
           // queries use.
           System.Data.DataColumn phoneColumn = new System.Data.DataColumn("手机电话", System.Type.GetType("System.String"));
           customerShowList.Columns.Add(phoneColumn);

           System.Data.DataColumn customerNameColumn = new System.Data.DataColumn("客户", System.Type.GetType("System.String"));
           customerShowList.Columns.Add(customerNameColumn);

           System.Data.DataColumn customerIDColumn = new System.Data.DataColumn("内码", System.Type.GetType("System.String"));
           customerShowList.Columns.Add(customerIDColumn);

           System.Data.DataColumn customerBirthday = new System.Data.DataColumn("生日", System.Type.GetType("System.String"));
           customerShowList.Columns.Add(customerBirthday);

           // Typed as DateTime so the first sale date can be stored directly.
           System.Data.DataColumn firstSaleDate = new System.Data.DataColumn("初次消费日期", System.Type.GetType("System.DateTime"));
           customerShowList.Columns.Add(firstSaleDate);

           // The sale count column is a string, so the int written by GetCustomerSaleSummary is
           // stored as its text form.
           System.Data.DataColumn saleTotalCount = new System.Data.DataColumn("消费次数", System.Type.GetType("System.String"));
           customerShowList.Columns.Add(saleTotalCount);

           // The total, average, arrearage and past-due amounts are decimal, matching the decimals
           // computed above.
           System.Data.DataColumn saleTotalMoney = new System.Data.DataColumn("消费总额", System.Type.GetType("System.Decimal"));
           customerShowList.Columns.Add(saleTotalMoney);

           System.Data.DataColumn avgSaleMoney = new System.Data.DataColumn("单均消费额", System.Type.GetType("System.Decimal"));
           customerShowList.Columns.Add(avgSaleMoney);

           System.Data.DataColumn arrearageSummary = new System.Data.DataColumn("欠款总额", System.Type.GetType("System.Decimal"));
           customerShowList.Columns.Add(arrearageSummary);

           System.Data.DataColumn pastdueArrearage = new System.Data.DataColumn("过期欠款", System.Type.GetType("System.Decimal"));
           customerShowList.Columns.Add(pastdueArrearage);

           // A single table is added, so Tables[0] throughout this form always refers to it.
           returnDS.Tables.Add(customerShowList);

           return returnDS;
       }
    }
}
