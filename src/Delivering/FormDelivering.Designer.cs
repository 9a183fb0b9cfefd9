using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MELNOZO.Delivering
{
    public partial class FormDelivering
    {
        #region 窗体设计器生成的代码

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.tabControlMain = new TabControl();
            this.tabPageList = new TabPage();
            this.label1ListTip = new Label();
            this.buttonClearSearchResult = new Button();
            this.dateTimePickerDateFrom = new DateTimePicker();
            this.labelBillDateTo = new Label();
            this.dateTimePickerDateTo = new DateTimePicker();
            this.buttonRefresh = new Button();
            this.dataGridViewOutBillBase = new DataGridView();
            this.buttonViewBill = new Button();
            this.buttonAdd = new Button();
            this.buttonModify = new Button();
            this.buttonDelete = new Button();
            this.buttonGetMoney = new Button();
            this.buttonQuit = new Button();
            this.statusStripState = new StatusStrip();
            this.toolStripStatusLabelSummary = new ToolStripStatusLabel();
            this.出库日期 = new DataGridViewTextBoxColumn();
            this.单据内码 = new DataGridViewTextBoxColumn();
            this.单据编号 = new DataGridViewTextBoxColumn();
            this.分类 = new DataGridViewTextBoxColumn();
            this.店铺 = new DataGridViewTextBoxColumn();
            this.客户 = new DataGridViewTextBoxColumn();
            this.总金额 = new DataGridViewTextBoxColumn();
            this.欠款 = new DataGridViewTextBoxColumn();
            this.备注 = new DataGridViewTextBoxColumn();
            this.经手人 = new DataGridViewTextBoxColumn();
            this.操作员 = new DataGridViewTextBoxColumn();
            this.店铺内码 = new DataGridViewTextBoxColumn();
            this.操作员内码 = new DataGridViewTextBoxColumn();
            this.tabPageDetail = new TabPage();
            this.label4 = new Label();
            this.comboBoxOutBillCategory = new ComboBox();
            this.label7 = new Label();
            this.textBoxOutBillID = new TextBox();
            this.label2 = new Label();
            this.dateTimePickerBillDate = new DateTimePicker();
            this.label9 = new Label();
            this.comboBoxWarehouse = new ComboBox();
            this.buttonManagementWarehouse = new Button();
            this.label12 = new Label();
            this.userControlCustomer = new MELNOZO.Customer.UserControlCustomer();
            this.buttonManagementCustomer = new Button();
            this.label10 = new Label();
            this.userControlStaff = new MELNOZO.Staff.UserControlStaff();
            this.buttonManagementStaff = new Button();
            this.buttonBillNew2 = new Button();
            this.label13 = new Label();
            this.userControlMerchandise = new MELNOZO.Merchandise.UserControlMerchandise();
            this.buttonManagementMerchandise = new Button();
            this.label11 = new Label();
            this.textBoxPrice = new TextBox();
            this.label3 = new Label();
            this.textBoxAmount = new TextBox();
            this.buttonAddDetail = new Button();
            this.buttonPriceHistory = new Button();
            this.buttonCost = new Button();
            this.dataGridViewOutBillDetail = new DataGridView();
            this.textBox1 = new TextBox();
            this.textBoxMemo = new TextBox();
            this.label5 = new Label();
            this.textBoxTotalAmount = new TextBox();
            this.label6 = new Label();
            this.textBoxTotalMoney = new TextBox();
            this.label1 = new Label();
            this.textBoxGetMoney = new TextBox();
            this.label17 = new Label();
            this.textBoxArrearage = new TextBox();
            this.buttonSave = new Button();
            this.buttonCancel = new Button();
            this.商品 = new DataGridViewTextBoxColumn();
            this.商品内码 = new DataGridViewTextBoxColumn();
            this.序号 = new DataGridViewTextBoxColumn();
            this.单价 = new DataGridViewTextBoxColumn();
            this.数量 = new DataGridViewTextBoxColumn();
            this.金额 = new DataGridViewTextBoxColumn();
            this.图片 = new DataGridViewLinkColumn();
            this.修改 = new DataGridViewLinkColumn();
            this.删除 = new DataGridViewLinkColumn();
            this.数据编号 = new DataGridViewTextBoxColumn();
            this.店铺BindingSource = new BindingSource(this.components);
            this.dataSetWarehouse = new MELNOZO.Warehouse.DataSetWarehouse();
            this.tabPageSearch = new TabPage();
            this.label16 = new Label();
            this.dateTimePickerDateFrom_Search = new DateTimePicker();
            this.label15 = new Label();
            this.dateTimePickerDateTo_Search = new DateTimePicker();
            this.radioButtonFind1 = new RadioButton();
            this.label18 = new Label();
            this.textBoxKeyword = new TextBox();
            this.radioButtonFind2 = new RadioButton();
            this.checkBoxOutCategory_Search = new CheckBox();
            this.comboBoxOutCategory_Search = new ComboBox();
            this.checkBoxOutWarehouse_Search = new CheckBox();
            this.comboBoxWarehouse_Search = new ComboBox();
            this.checkBoxBillID = new CheckBox();
            this.textBoxBillID_Search = new TextBox();
            this.checkBoxCustomer = new CheckBox();
            this.userControlCustomer_Search = new MELNOZO.Customer.UserControlCustomer();
            this.checkBoxStaff = new CheckBox();
            this.userControlStaff_Search = new MELNOZO.Staff.UserControlStaff();
            this.checkBoxMerchandise = new CheckBox();
            this.userControlMerchandise_Search = new MELNOZO.Merchandise.UserControlMerchandise();
            this.checkBoxTotalMoney = new CheckBox();
            this.label20 = new Label();
            this.textBoxTotalMoneyFrom_Search = new TextBox();
            this.label24 = new Label();
            this.textBoxTotalMoneyTo_Search = new TextBox();
            this.label25 = new Label();
            this.checkBoxArrearage = new CheckBox();
            this.label22 = new Label();
            this.textBoxArrearageFrom_Search = new TextBox();
            this.label21 = new Label();
            this.textBoxArrearageTo_Search = new TextBox();
            this.label19 = new Label();
            this.buttonSearch = new Button();
            this.buttonQuit_Search = new Button();
            this.店铺TableAdapter = new MELNOZO.Warehouse.DataSetWarehouseTableAdapters.店铺TableAdapter();
            this.dataSetOutBillBase = new DataSetOutBillBase();
            this.出库单TableAdapter = new MELNOZO.Delivering.DataSetOutBillBaseTableAdapters.出库单TableAdapter();
            this.tabControlMain.SuspendLayout();
            this.tabPageList.SuspendLayout();
            this.tabPageDetail.SuspendLayout();
            this.tabPageSearch.SuspendLayout();
            this.statusStripState.SuspendLayout();
            ((ISupportInitialize)(this.dataGridViewOutBillBase)).BeginInit();
            ((ISupportInitialize)(this.dataGridViewOutBillDetail)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageList);
            this.tabControlMain.Controls.Add(this.tabPageDetail);
            this.tabControlMain.Controls.Add(this.tabPageSearch);
            this.tabControlMain.Location = new Point(2, 2);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Size = new System.Drawing.Size(936, 490);
            this.tabControlMain.TabIndex = 0;
            this.tabControlMain.Selecting += new TabControlCancelEventHandler(this.tabControlMain_Selecting);
            this.tabControlMain.SelectedIndexChanged += new EventHandler(this.tabControlMain_SelectedIndexChanged);
            // 
            // tabPageList
            // 
            this.tabPageList.Controls.Add(this.label1ListTip);
            this.tabPageList.Controls.Add(this.buttonClearSearchResult);
            this.tabPageList.Controls.Add(this.dateTimePickerDateFrom);
            this.tabPageList.Controls.Add(this.labelBillDateTo);
            this.tabPageList.Controls.Add(this.dateTimePickerDateTo);
            this.tabPageList.Controls.Add(this.buttonRefresh);
            this.tabPageList.Controls.Add(this.dataGridViewOutBillBase);
            this.tabPageList.Controls.Add(this.buttonViewBill);
            this.tabPageList.Controls.Add(this.buttonAdd);
            this.tabPageList.Controls.Add(this.buttonModify);
            this.tabPageList.Controls.Add(this.buttonDelete);
            this.tabPageList.Controls.Add(this.buttonGetMoney);
            this.tabPageList.Controls.Add(this.buttonQuit);
            this.tabPageList.Controls.Add(this.statusStripState);
            this.tabPageList.Location = new Point(4, 22);
            this.tabPageList.Name = "tabPageList";
            this.tabPageList.Size = new System.Drawing.Size(928, 464);
            this.tabPageList.TabIndex = 0;
            this.tabPageList.Text = "单据列表";
            // 
            // label1ListTip
            // 
            this.label1ListTip.AutoSize = true;
            this.label1ListTip.Location = new Point(13, 14);
            this.label1ListTip.Name = "label1ListTip";
            this.label1ListTip.TabIndex = 0;
            this.label1ListTip.Text = "列表范围：";
            // 
            // buttonClearSearchResult
            // 
            this.buttonClearSearchResult.Location = new Point(107, 9);
            this.buttonClearSearchResult.Name = "buttonClearSearchResult";
            this.buttonClearSearchResult.Size = new System.Drawing.Size(100, 25);
            this.buttonClearSearchResult.TabIndex = 1;
            this.buttonClearSearchResult.Text = "清除搜索结果";
            this.buttonClearSearchResult.Visible = false;
            this.buttonClearSearchResult.Click += new EventHandler(this.buttonClearSearchResult_Click);
            // 
            // dateTimePickerDateFrom
            // 
            this.dateTimePickerDateFrom.CustomFormat = "yyyy年MM月dd日 HH时mm分";
            this.dateTimePickerDateFrom.Format = DateTimePickerFormat.Custom;
            this.dateTimePickerDateFrom.Location = new Point(107, 10);
            this.dateTimePickerDateFrom.Name = "dateTimePickerDateFrom";
            this.dateTimePickerDateFrom.Size = new System.Drawing.Size(200, 21);
            this.dateTimePickerDateFrom.TabIndex = 2;
            // 
            // labelBillDateTo
            // 
            this.labelBillDateTo.AutoSize = true;
            this.labelBillDateTo.Location = new Point(313, 14);
            this.labelBillDateTo.Name = "labelBillDateTo";
            this.labelBillDateTo.TabIndex = 3;
            this.labelBillDateTo.Text = "至";
            // 
            // dateTimePickerDateTo
            // 
            this.dateTimePickerDateTo.CustomFormat = "yyyy年MM月dd日 HH时mm分";
            this.dateTimePickerDateTo.Format = DateTimePickerFormat.Custom;
            this.dateTimePickerDateTo.Location = new Point(340, 10);
            this.dateTimePickerDateTo.Name = "dateTimePickerDateTo";
            this.dateTimePickerDateTo.Size = new System.Drawing.Size(200, 21);
            this.dateTimePickerDateTo.TabIndex = 4;
            // 
            // buttonRefresh
            // 
            this.buttonRefresh.Location = new Point(550, 9);
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.Size = new System.Drawing.Size(80, 25);
            this.buttonRefresh.TabIndex = 5;
            this.buttonRefresh.Text = "刷新";
            this.buttonRefresh.Click += new EventHandler(this.buttonRefresh_Click);
            // 
            // dataGridViewOutBillBase
            // 
            this.dataGridViewOutBillBase.AllowUserToAddRows = false;
            this.dataGridViewOutBillBase.AllowUserToDeleteRows = false;
            this.dataGridViewOutBillBase.Columns.AddRange(new DataGridViewColumn[] {
            this.出库日期,
            this.单据内码,
            this.单据编号,
            this.分类,
            this.店铺,
            this.客户,
            this.总金额,
            this.欠款,
            this.备注,
            this.经手人,
            this.操作员,
            this.店铺内码,
            this.操作员内码});
            this.dataGridViewOutBillBase.Location = new Point(16, 43);
            this.dataGridViewOutBillBase.MultiSelect = false;
            this.dataGridViewOutBillBase.Name = "dataGridViewOutBillBase";
            this.dataGridViewOutBillBase.ReadOnly = true;
            this.dataGridViewOutBillBase.RowHeadersVisible = false;
            this.dataGridViewOutBillBase.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewOutBillBase.Size = new System.Drawing.Size(900, 330);
            this.dataGridViewOutBillBase.TabIndex = 6;
            this.dataGridViewOutBillBase.CellDoubleClick += new DataGridViewCellEventHandler(this.dataGridViewOutBillBase_CellDoubleClick);
            this.dataGridViewOutBillBase.RowsAdded += new DataGridViewRowsAddedEventHandler(this.dataGridViewOutBillBase_RowsAdded);
            this.dataGridViewOutBillBase.RowsRemoved += new DataGridViewRowsRemovedEventHandler(this.dataGridViewOutBillBase_RowsRemoved);
            // 
            // 出库日期
            // 
            this.出库日期.DataPropertyName = "出库日期";
            this.出库日期.HeaderText = "出库日期";
            this.出库日期.Name = "出库日期";
            this.出库日期.ReadOnly = true;
            // 
            // 单据内码
            // 
            this.单据内码.DataPropertyName = "单据内码";
            this.单据内码.HeaderText = "单据内码";
            this.单据内码.Name = "单据内码";
            this.单据内码.ReadOnly = true;
            this.单据内码.Visible = false;
            // 
            // 单据编号
            // 
            this.单据编号.DataPropertyName = "单据编号";
            this.单据编号.HeaderText = "单据编号";
            this.单据编号.Name = "单据编号";
            this.单据编号.ReadOnly = true;
            // 
            // 分类
            // 
            this.分类.DataPropertyName = "出库分类";
            this.分类.HeaderText = "分类";
            this.分类.Name = "分类";
            this.分类.ReadOnly = true;
            // 
            // 店铺
            // 
            this.店铺.DataPropertyName = "店铺名称";
            this.店铺.HeaderText = "店铺";
            this.店铺.Name = "店铺";
            this.店铺.ReadOnly = true;
            // 
            // 客户
            // 
            this.客户.DataPropertyName = "客户名称";
            this.客户.HeaderText = "客户";
            this.客户.Name = "客户";
            this.客户.ReadOnly = true;
            // 
            // 总金额
            // 
            this.总金额.DataPropertyName = "总金额";
            this.总金额.HeaderText = "总金额";
            this.总金额.Name = "总金额";
            this.总金额.ReadOnly = true;
            // 
            // 欠款
            // 
            this.欠款.DataPropertyName = "欠款";
            this.欠款.HeaderText = "欠款";
            this.欠款.Name = "欠款";
            this.欠款.ReadOnly = true;
            // 
            // 备注
            // 
            this.备注.DataPropertyName = "备注";
            this.备注.HeaderText = "备注";
            this.备注.Name = "备注";
            this.备注.ReadOnly = true;
            // 
            // 经手人
            // 
            this.经手人.DataPropertyName = "经手人名称";
            this.经手人.HeaderText = "经手人";
            this.经手人.Name = "经手人";
            this.经手人.ReadOnly = true;
            // 
            // 操作员
            // 
            this.操作员.DataPropertyName = "操作员名称";
            this.操作员.HeaderText = "操作员";
            this.操作员.Name = "操作员";
            this.操作员.ReadOnly = true;
            // 
            // 店铺内码
            // 
            this.店铺内码.DataPropertyName = "店铺内码";
            this.店铺内码.HeaderText = "店铺内码";
            this.店铺内码.Name = "店铺内码";
            this.店铺内码.ReadOnly = true;
            this.店铺内码.Visible = false;
            // 
            // 操作员内码
            // 
            this.操作员内码.DataPropertyName = "操作员内码";
            this.操作员内码.HeaderText = "操作员内码";
            this.操作员内码.Name = "操作员内码";
            this.操作员内码.ReadOnly = true;
            this.操作员内码.Visible = false;
            // 
            // buttonViewBill
            // 
            this.buttonViewBill.Location = new Point(16, 380);
            this.buttonViewBill.Name = "buttonViewBill";
            this.buttonViewBill.Size = new System.Drawing.Size(81, 25);
            this.buttonViewBill.TabIndex = 7;
            this.buttonViewBill.Text = "查看";
            this.buttonViewBill.Click += new EventHandler(this.buttonViewBill_Click);
            // 
            // buttonAdd
            // 
            this.buttonAdd.Location = new Point(103, 380);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(81, 25);
            this.buttonAdd.TabIndex = 8;
            this.buttonAdd.Text = "新增";
            this.buttonAdd.Click += new EventHandler(this.buttonAdd_Click);
            // 
            // buttonModify
            // 
            this.buttonModify.Location = new Point(190, 380);
            this.buttonModify.Name = "buttonModify";
            this.buttonModify.Size = new System.Drawing.Size(81, 25);
            this.buttonModify.TabIndex = 9;
            this.buttonModify.Text = "修改";
            this.buttonModify.Click += new EventHandler(this.buttonModify_Click);
            // 
            // buttonDelete
            // 
            this.buttonDelete.Location = new Point(277, 380);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(81, 25);
            this.buttonDelete.TabIndex = 10;
            this.buttonDelete.Text = "删除";
            this.buttonDelete.Click += new EventHandler(this.buttonDelete_Click);
            // 
            // buttonGetMoney
            // 
            this.buttonGetMoney.Location = new Point(364, 380);
            this.buttonGetMoney.Name = "buttonGetMoney";
            this.buttonGetMoney.Size = new System.Drawing.Size(81, 25);
            this.buttonGetMoney.TabIndex = 11;
            this.buttonGetMoney.Text = "收款";
            this.buttonGetMoney.Click += new EventHandler(this.buttonGetMoney_Click);
            // 
            // buttonQuit
            // 
            this.buttonQuit.DialogResult = DialogResult.Cancel;
            this.buttonQuit.Location = new Point(835, 380);
            this.buttonQuit.Name = "buttonQuit";
            this.buttonQuit.Size = new System.Drawing.Size(81, 25);
            this.buttonQuit.TabIndex = 12;
            this.buttonQuit.Text = "退出";
            // 
            // statusStripState
            // 
            this.statusStripState.Items.AddRange(new ToolStripItem[] { this.toolStripStatusLabelSummary });
            this.statusStripState.Name = "statusStripState";
            // 
            // toolStripStatusLabelSummary
            // 
            this.toolStripStatusLabelSummary.Name = "toolStripStatusLabelSummary";
            this.toolStripStatusLabelSummary.Text = "共 0 张单据 | 总金额合计 0.00元";
            // 
            // tabPageDetail
            // 
            this.tabPageDetail.Controls.Add(this.label4);
            this.tabPageDetail.Controls.Add(this.comboBoxOutBillCategory);
            this.tabPageDetail.Controls.Add(this.label7);
            this.tabPageDetail.Controls.Add(this.textBoxOutBillID);
            this.tabPageDetail.Controls.Add(this.label2);
            this.tabPageDetail.Controls.Add(this.dateTimePickerBillDate);
            this.tabPageDetail.Controls.Add(this.label9);
            this.tabPageDetail.Controls.Add(this.comboBoxWarehouse);
            this.tabPageDetail.Controls.Add(this.buttonManagementWarehouse);
            this.tabPageDetail.Controls.Add(this.label12);
            this.tabPageDetail.Controls.Add(this.userControlCustomer);
            this.tabPageDetail.Controls.Add(this.buttonManagementCustomer);
            this.tabPageDetail.Controls.Add(this.label10);
            this.tabPageDetail.Controls.Add(this.userControlStaff);
            this.tabPageDetail.Controls.Add(this.buttonManagementStaff);
            this.tabPageDetail.Controls.Add(this.buttonBillNew2);
            this.tabPageDetail.Controls.Add(this.label13);
            this.tabPageDetail.Controls.Add(this.userControlMerchandise);
            this.tabPageDetail.Controls.Add(this.buttonManagementMerchandise);
            this.tabPageDetail.Controls.Add(this.label11);
            this.tabPageDetail.Controls.Add(this.textBoxPrice);
            this.tabPageDetail.Controls.Add(this.label3);
            this.tabPageDetail.Controls.Add(this.textBoxAmount);
            this.tabPageDetail.Controls.Add(this.buttonAddDetail);
            this.tabPageDetail.Controls.Add(this.buttonPriceHistory);
            this.tabPageDetail.Controls.Add(this.buttonCost);
            this.tabPageDetail.Controls.Add(this.dataGridViewOutBillDetail);
            this.tabPageDetail.Controls.Add(this.textBox1);
            this.tabPageDetail.Controls.Add(this.textBoxMemo);
            this.tabPageDetail.Controls.Add(this.label5);
            this.tabPageDetail.Controls.Add(this.textBoxTotalAmount);
            this.tabPageDetail.Controls.Add(this.label6);
            this.tabPageDetail.Controls.Add(this.textBoxTotalMoney);
            this.tabPageDetail.Controls.Add(this.label1);
            this.tabPageDetail.Controls.Add(this.textBoxGetMoney);
            this.tabPageDetail.Controls.Add(this.label17);
            this.tabPageDetail.Controls.Add(this.textBoxArrearage);
            this.tabPageDetail.Controls.Add(this.buttonSave);
            this.tabPageDetail.Controls.Add(this.buttonCancel);
            this.tabPageDetail.Location = new Point(4, 22);
            this.tabPageDetail.Name = "tabPageDetail";
            this.tabPageDetail.Size = new System.Drawing.Size(928, 464);
            this.tabPageDetail.TabIndex = 1;
            this.tabPageDetail.Text = "单据详情";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(19, 10);
            this.label4.Name = "label4";
            this.label4.TabIndex = 0;
            this.label4.Text = "出库分类";
            // 
            // comboBoxOutBillCategory
            // 
            this.comboBoxOutBillCategory.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxOutBillCategory.Enabled = false;
            this.comboBoxOutBillCategory.Items.AddRange(new object[] { "销售出库", "报亏出库" });
            this.comboBoxOutBillCategory.Location = new Point(97, 6);
            this.comboBoxOutBillCategory.Name = "comboBoxOutBillCategory";
            this.comboBoxOutBillCategory.Size = new System.Drawing.Size(160, 20);
            this.comboBoxOutBillCategory.TabIndex = 1;
            this.comboBoxOutBillCategory.SelectedIndexChanged += new EventHandler(this.textBoxOutBillID_TextChanged);
            this.comboBoxOutBillCategory.Leave += new EventHandler(this.comboBoxOutBillCategory_Leave);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(281, 10);
            this.label7.Name = "label7";
            this.label7.TabIndex = 2;
            this.label7.Text = "单据编号";
            // 
            // textBoxOutBillID
            // 
            this.textBoxOutBillID.Enabled = false;
            this.textBoxOutBillID.Location = new Point(360, 6);
            this.textBoxOutBillID.Name = "textBoxOutBillID";
            this.textBoxOutBillID.Size = new System.Drawing.Size(124, 21);
            this.textBoxOutBillID.TabIndex = 3;
            this.textBoxOutBillID.TextChanged += new EventHandler(this.textBoxOutBillID_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(490, 10);
            this.label2.Name = "label2";
            this.label2.TabIndex = 4;
            this.label2.Text = "出库日期";
            // 
            // dateTimePickerBillDate
            // 
            this.dateTimePickerBillDate.CustomFormat = "yyyy年MM月dd日 HH时mm分";
            this.dateTimePickerBillDate.Enabled = false;
            this.dateTimePickerBillDate.Format = DateTimePickerFormat.Custom;
            this.dateTimePickerBillDate.Location = new Point(568, 6);
            this.dateTimePickerBillDate.Name = "dateTimePickerBillDate";
            this.dateTimePickerBillDate.Size = new System.Drawing.Size(220, 21);
            this.dateTimePickerBillDate.TabIndex = 5;
            this.dateTimePickerBillDate.ValueChanged += new EventHandler(this.textBoxOutBillID_TextChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new Point(19, 41);
            this.label9.Name = "label9";
            this.label9.TabIndex = 6;
            this.label9.Text = "出库店铺";
            // 
            // comboBoxWarehouse
            // 
            this.comboBoxWarehouse.DataSource = this.店铺BindingSource;
            this.comboBoxWarehouse.DisplayMember = "店铺";
            this.comboBoxWarehouse.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxWarehouse.Enabled = false;
            this.comboBoxWarehouse.Location = new Point(97, 37);
            this.comboBoxWarehouse.Name = "comboBoxWarehouse";
            this.comboBoxWarehouse.Size = new System.Drawing.Size(160, 20);
            this.comboBoxWarehouse.TabIndex = 7;
            this.comboBoxWarehouse.ValueMember = "内码";
            this.comboBoxWarehouse.SelectedIndexChanged += new EventHandler(this.textBoxOutBillID_TextChanged);
            // 
            // buttonManagementWarehouse
            // 
            this.buttonManagementWarehouse.Enabled = false;
            this.buttonManagementWarehouse.Location = new Point(263, 37);
            this.buttonManagementWarehouse.Name = "buttonManagementWarehouse";
            this.buttonManagementWarehouse.Size = new System.Drawing.Size(28, 25);
            this.buttonManagementWarehouse.TabIndex = 8;
            this.buttonManagementWarehouse.Text = "...";
            this.buttonManagementWarehouse.Click += new EventHandler(this.buttonManagementWarehouse_Click);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new Point(297, 41);
            this.label12.Name = "label12";
            this.label12.TabIndex = 9;
            this.label12.Text = "客户";
            // 
            // userControlCustomer
            // 
            this.userControlCustomer.Enabled = false;
            this.userControlCustomer.Location = new Point(360, 38);
            this.userControlCustomer.Name = "userControlCustomer";
            this.userControlCustomer.Size = new System.Drawing.Size(160, 26);
            this.userControlCustomer.TabIndex = 10;
            this.userControlCustomer.Enter += new EventHandler(this.textBoxOutBillID_TextChanged);
            // 
            // buttonManagementCustomer
            // 
            this.buttonManagementCustomer.Enabled = false;
            this.buttonManagementCustomer.Location = new Point(527, 37);
            this.buttonManagementCustomer.Name = "buttonManagementCustomer";
            this.buttonManagementCustomer.Size = new System.Drawing.Size(28, 25);
            this.buttonManagementCustomer.TabIndex = 11;
            this.buttonManagementCustomer.Text = "...";
            this.buttonManagementCustomer.Click += new EventHandler(this.buttonManagementCustomer_Click);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new Point(580, 41);
            this.label10.Name = "label10";
            this.label10.TabIndex = 12;
            this.label10.Text = "经手人";
            // 
            // userControlStaff
            // 
            this.userControlStaff.Enabled = false;
            this.userControlStaff.Location = new Point(643, 38);
            this.userControlStaff.Name = "userControlStaff";
            this.userControlStaff.Size = new System.Drawing.Size(100, 26);
            this.userControlStaff.TabIndex = 13;
            this.userControlStaff.Enter += new EventHandler(this.textBoxOutBillID_TextChanged);
            // 
            // buttonManagementStaff
            // 
            this.buttonManagementStaff.Enabled = false;
            this.buttonManagementStaff.Location = new Point(750, 37);
            this.buttonManagementStaff.Name = "buttonManagementStaff";
            this.buttonManagementStaff.Size = new System.Drawing.Size(28, 25);
            this.buttonManagementStaff.TabIndex = 14;
            this.buttonManagementStaff.Text = "...";
            this.buttonManagementStaff.Click += new EventHandler(this.buttonManagementStaff_Click);
            // 
            // buttonBillNew2
            // 
            this.buttonBillNew2.Location = new Point(836, 37);
            this.buttonBillNew2.Name = "buttonBillNew2";
            this.buttonBillNew2.Size = new System.Drawing.Size(84, 25);
            this.buttonBillNew2.TabIndex = 15;
            this.buttonBillNew2.Text = "新增单据";
            this.buttonBillNew2.Click += new EventHandler(this.buttonBillNew2_Click);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new Point(19, 91);
            this.label13.Name = "label13";
            this.label13.TabIndex = 16;
            this.label13.Text = "出库商品";
            // 
            // userControlMerchandise
            // 
            this.userControlMerchandise.Enabled = false;
            this.userControlMerchandise.Location = new Point(97, 86);
            this.userControlMerchandise.Name = "userControlMerchandise";
            this.userControlMerchandise.Size = new System.Drawing.Size(260, 26);
            this.userControlMerchandise.TabIndex = 17;
            // 
            // buttonManagementMerchandise
            // 
            this.buttonManagementMerchandise.Enabled = false;
            this.buttonManagementMerchandise.Location = new Point(364, 87);
            this.buttonManagementMerchandise.Name = "buttonManagementMerchandise";
            this.buttonManagementMerchandise.Size = new System.Drawing.Size(28, 25);
            this.buttonManagementMerchandise.TabIndex = 18;
            this.buttonManagementMerchandise.Text = "...";
            this.buttonManagementMerchandise.Click += new EventHandler(this.buttonManagementMerchandise_Click);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new Point(404, 91);
            this.label11.Name = "label11";
            this.label11.TabIndex = 19;
            this.label11.Text = "出库单价";
            // 
            // textBoxPrice
            // 
            this.textBoxPrice.Enabled = false;
            this.textBoxPrice.Location = new Point(482, 87);
            this.textBoxPrice.Name = "textBoxPrice";
            this.textBoxPrice.Size = new System.Drawing.Size(108, 21);
            this.textBoxPrice.TabIndex = 20;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(596, 91);
            this.label3.Name = "label3";
            this.label3.TabIndex = 21;
            this.label3.Text = "出库数量";
            // 
            // textBoxAmount
            // 
            this.textBoxAmount.Enabled = false;
            this.textBoxAmount.Location = new Point(674, 87);
            this.textBoxAmount.Name = "textBoxAmount";
            this.textBoxAmount.Size = new System.Drawing.Size(85, 21);
            this.textBoxAmount.TabIndex = 22;
            // 
            // buttonAddDetail
            // 
            this.buttonAddDetail.Enabled = false;
            this.buttonAddDetail.Location = new Point(765, 86);
            this.buttonAddDetail.Name = "buttonAddDetail";
            this.buttonAddDetail.Size = new System.Drawing.Size(84, 25);
            this.buttonAddDetail.TabIndex = 23;
            this.buttonAddDetail.Text = "添加商品";
            this.buttonAddDetail.Click += new EventHandler(this.buttonAddDetail_Click);
            // 
            // buttonPriceHistory
            // 
            this.buttonPriceHistory.Enabled = false;
            this.buttonPriceHistory.Location = new Point(482, 116);
            this.buttonPriceHistory.Name = "buttonPriceHistory";
            this.buttonPriceHistory.Size = new System.Drawing.Size(84, 25);
            this.buttonPriceHistory.TabIndex = 24;
            this.buttonPriceHistory.Text = "历史售价";
            this.buttonPriceHistory.Click += new EventHandler(this.buttonPriceHistory_Click);
            // 
            // buttonCost
            // 
            this.buttonCost.Enabled = false;
            this.buttonCost.Location = new Point(572, 116);
            this.buttonCost.Name = "buttonCost";
            this.buttonCost.Size = new System.Drawing.Size(84, 25);
            this.buttonCost.TabIndex = 25;
            this.buttonCost.Text = "成本价";
            this.buttonCost.Click += new EventHandler(this.buttonCost_Click);
            // 
            // dataGridViewOutBillDetail
            // 
            this.dataGridViewOutBillDetail.AllowUserToAddRows = false;
            this.dataGridViewOutBillDetail.AllowUserToDeleteRows = false;
            this.dataGridViewOutBillDetail.Columns.AddRange(new DataGridViewColumn[] {
            this.商品,
            this.商品内码,
            this.序号,
            this.单价,
            this.数量,
            this.金额,
            this.图片,
            this.修改,
            this.删除,
            this.数据编号});
            this.dataGridViewOutBillDetail.Location = new Point(19, 147);
            this.dataGridViewOutBillDetail.Name = "dataGridViewOutBillDetail";
            this.dataGridViewOutBillDetail.ReadOnly = true;
            this.dataGridViewOutBillDetail.RowHeadersVisible = false;
            this.dataGridViewOutBillDetail.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewOutBillDetail.Size = new System.Drawing.Size(899, 190);
            this.dataGridViewOutBillDetail.TabIndex = 26;
            this.dataGridViewOutBillDetail.CellContentClick += new DataGridViewCellEventHandler(this.dataGridViewOutBillDetail_CellContentClick);
            this.dataGridViewOutBillDetail.RowsAdded += new DataGridViewRowsAddedEventHandler(this.dataGridViewOutBillDetail_RowsAdded);
            this.dataGridViewOutBillDetail.RowsRemoved += new DataGridViewRowsRemovedEventHandler(this.dataGridViewOutBillDetail_RowsRemoved);
            // 
            // 商品
            // 
            this.商品.DataPropertyName = "商品名称";
            this.商品.HeaderText = "商品";
            this.商品.Name = "商品";
            this.商品.ReadOnly = true;
            // 
            // 商品内码
            // 
            this.商品内码.DataPropertyName = "商品";
            this.商品内码.HeaderText = "商品内码";
            this.商品内码.Name = "商品内码";
            this.商品内码.ReadOnly = true;
            this.商品内码.Visible = false;
            // 
            // 序号
            // 
            this.序号.DataPropertyName = "序号";
            this.序号.HeaderText = "序号";
            this.序号.Name = "序号";
            this.序号.ReadOnly = true;
            this.序号.Visible = false;
            // 
            // 单价
            // 
            this.单价.DataPropertyName = "单价";
            this.单价.HeaderText = "单价";
            this.单价.Name = "单价";
            this.单价.ReadOnly = true;
            // 
            // 数量
            // 
            this.数量.DataPropertyName = "数量";
            this.数量.HeaderText = "数量";
            this.数量.Name = "数量";
            this.数量.ReadOnly = true;
            // 
            // 金额
            // 
            this.金额.DataPropertyName = "金额";
            this.金额.HeaderText = "金额";
            this.金额.Name = "金额";
            this.金额.ReadOnly = true;
            // 
            // 图片
            // 
            this.图片.DataPropertyName = "图片";
            this.图片.HeaderText = "图片";
            this.图片.Name = "图片";
            this.图片.ReadOnly = true;
            // 
            // 修改
            // 
            this.修改.DataPropertyName = "修改";
            this.修改.HeaderText = "修改";
            this.修改.Name = "修改";
            this.修改.ReadOnly = true;
            // 
            // 删除
            // 
            this.删除.DataPropertyName = "删除";
            this.删除.HeaderText = "删除";
            this.删除.Name = "删除";
            this.删除.ReadOnly = true;
            // 
            // 数据编号
            // 
            this.数据编号.DataPropertyName = "数据编号";
            this.数据编号.HeaderText = "数据编号";
            this.数据编号.Name = "数据编号";
            this.数据编号.ReadOnly = true;
            this.数据编号.Visible = false;
            // 
            // textBox1
            // 
            this.textBox1.Location = new Point(19, 345);
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(49, 21);
            this.textBox1.TabIndex = 27;
            this.textBox1.TabStop = false;
            this.textBox1.Text = "说明";
            // 
            // textBoxMemo
            // 
            this.textBoxMemo.Enabled = false;
            this.textBoxMemo.Location = new Point(67, 345);
            this.textBoxMemo.Name = "textBoxMemo";
            this.textBoxMemo.Size = new System.Drawing.Size(851, 21);
            this.textBoxMemo.TabIndex = 28;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(19, 383);
            this.label5.Name = "label5";
            this.label5.TabIndex = 29;
            this.label5.Text = "数量合计";
            // 
            // textBoxTotalAmount
            // 
            this.textBoxTotalAmount.Enabled = false;
            this.textBoxTotalAmount.Location = new Point(97, 380);
            this.textBoxTotalAmount.Name = "textBoxTotalAmount";
            this.textBoxTotalAmount.Size = new System.Drawing.Size(126, 21);
            this.textBoxTotalAmount.TabIndex = 30;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(19, 416);
            this.label6.Name = "label6";
            this.label6.TabIndex = 31;
            this.label6.Text = "金额合计";
            // 
            // textBoxTotalMoney
            // 
            this.textBoxTotalMoney.Enabled = false;
            this.textBoxTotalMoney.Location = new Point(97, 413);
            this.textBoxTotalMoney.Name = "textBoxTotalMoney";
            this.textBoxTotalMoney.Size = new System.Drawing.Size(126, 21);
            this.textBoxTotalMoney.TabIndex = 32;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(229, 416);
            this.label1.Name = "label1";
            this.label1.TabIndex = 33;
            this.label1.Text = "收款金额";
            // 
            // textBoxGetMoney
            // 
            this.textBoxGetMoney.Enabled = false;
            this.textBoxGetMoney.Location = new Point(307, 413);
            this.textBoxGetMoney.Name = "textBoxGetMoney";
            this.textBoxGetMoney.Size = new System.Drawing.Size(126, 21);
            this.textBoxGetMoney.TabIndex = 34;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new Point(439, 416);
            this.label17.Name = "label17";
            this.label17.TabIndex = 35;
            this.label17.Text = "欠款金额";
            // 
            // textBoxArrearage
            // 
            this.textBoxArrearage.Enabled = false;
            this.textBoxArrearage.Location = new Point(517, 413);
            this.textBoxArrearage.Name = "textBoxArrearage";
            this.textBoxArrearage.Size = new System.Drawing.Size(126, 21);
            this.textBoxArrearage.TabIndex = 36;
            // 
            // buttonSave
            // 
            this.buttonSave.Enabled = false;
            this.buttonSave.Location = new Point(681, 381);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(116, 55);
            this.buttonSave.TabIndex = 37;
            this.buttonSave.Text = "确认";
            this.buttonSave.Click += new EventHandler(this.buttonSave_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Enabled = false;
            this.buttonCancel.Location = new Point(803, 381);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(116, 55);
            this.buttonCancel.TabIndex = 38;
            this.buttonCancel.Text = "取消";
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
            // 
            // 店铺BindingSource
            // 
            this.店铺BindingSource.DataMember = "店铺";
            this.店铺BindingSource.DataSource = this.dataSetWarehouse;
            // 
            // tabPageSearch
            // 
            this.tabPageSearch.Controls.Add(this.label16);
            this.tabPageSearch.Controls.Add(this.dateTimePickerDateFrom_Search);
            this.tabPageSearch.Controls.Add(this.label15);
            this.tabPageSearch.Controls.Add(this.dateTimePickerDateTo_Search);
            this.tabPageSearch.Controls.Add(this.radioButtonFind1);
            this.tabPageSearch.Controls.Add(this.label18);
            this.tabPageSearch.Controls.Add(this.textBoxKeyword);
            this.tabPageSearch.Controls.Add(this.radioButtonFind2);
            this.tabPageSearch.Controls.Add(this.checkBoxOutCategory_Search);
            this.tabPageSearch.Controls.Add(this.comboBoxOutCategory_Search);
            this.tabPageSearch.Controls.Add(this.checkBoxOutWarehouse_Search);
            this.tabPageSearch.Controls.Add(this.comboBoxWarehouse_Search);
            this.tabPageSearch.Controls.Add(this.checkBoxBillID);
            this.tabPageSearch.Controls.Add(this.textBoxBillID_Search);
            this.tabPageSearch.Controls.Add(this.checkBoxCustomer);
            this.tabPageSearch.Controls.Add(this.userControlCustomer_Search);
            this.tabPageSearch.Controls.Add(this.checkBoxStaff);
            this.tabPageSearch.Controls.Add(this.userControlStaff_Search);
            this.tabPageSearch.Controls.Add(this.checkBoxMerchandise);
            this.tabPageSearch.Controls.Add(this.userControlMerchandise_Search);
            this.tabPageSearch.Controls.Add(this.checkBoxTotalMoney);
            this.tabPageSearch.Controls.Add(this.label20);
            this.tabPageSearch.Controls.Add(this.textBoxTotalMoneyFrom_Search);
            this.tabPageSearch.Controls.Add(this.label24);
            this.tabPageSearch.Controls.Add(this.textBoxTotalMoneyTo_Search);
            this.tabPageSearch.Controls.Add(this.label25);
            this.tabPageSearch.Controls.Add(this.checkBoxArrearage);
            this.tabPageSearch.Controls.Add(this.label22);
            this.tabPageSearch.Controls.Add(this.textBoxArrearageFrom_Search);
            this.tabPageSearch.Controls.Add(this.label21);
            this.tabPageSearch.Controls.Add(this.textBoxArrearageTo_Search);
            this.tabPageSearch.Controls.Add(this.label19);
            this.tabPageSearch.Controls.Add(this.buttonSearch);
            this.tabPageSearch.Controls.Add(this.buttonQuit_Search);
            this.tabPageSearch.Location = new Point(4, 22);
            this.tabPageSearch.Name = "tabPageSearch";
            this.tabPageSearch.Size = new System.Drawing.Size(928, 464);
            this.tabPageSearch.TabIndex = 2;
            this.tabPageSearch.Text = "搜索单据";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new Point(23, 26);
            this.label16.Name = "label16";
            this.label16.TabIndex = 0;
            this.label16.Text = "查找范围：自";
            // 
            // dateTimePickerDateFrom_Search
            // 
            this.dateTimePickerDateFrom_Search.CustomFormat = "yyyy年MM月dd日 HH时mm分";
            this.dateTimePickerDateFrom_Search.Format = DateTimePickerFormat.Custom;
            this.dateTimePickerDateFrom_Search.Location = new Point(135, 22);
            this.dateTimePickerDateFrom_Search.Name = "dateTimePickerDateFrom_Search";
            this.dateTimePickerDateFrom_Search.Size = new System.Drawing.Size(221, 21);
            this.dateTimePickerDateFrom_Search.TabIndex = 1;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new Point(362, 26);
            this.label15.Name = "label15";
            this.label15.TabIndex = 2;
            this.label15.Text = "至";
            // 
            // dateTimePickerDateTo_Search
            // 
            this.dateTimePickerDateTo_Search.CustomFormat = "yyyy年MM月dd日 HH时mm分";
            this.dateTimePickerDateTo_Search.Format = DateTimePickerFormat.Custom;
            this.dateTimePickerDateTo_Search.Location = new Point(394, 22);
            this.dateTimePickerDateTo_Search.Name = "dateTimePickerDateTo_Search";
            this.dateTimePickerDateTo_Search.Size = new System.Drawing.Size(221, 21);
            this.dateTimePickerDateTo_Search.TabIndex = 3;
            // 
            // radioButtonFind1
            // 
            this.radioButtonFind1.Checked = true;
            this.radioButtonFind1.Location = new Point(59, 67);
            this.radioButtonFind1.Name = "radioButtonFind1";
            this.radioButtonFind1.Size = new System.Drawing.Size(92, 25);
            this.radioButtonFind1.TabIndex = 4;
            this.radioButtonFind1.TabStop = true;
            this.radioButtonFind1.Text = "模糊查找";
            this.radioButtonFind1.CheckedChanged += new EventHandler(this.radioButtonFind1_CheckedChanged);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new Point(107, 100);
            this.label18.Name = "label18";
            this.label18.TabIndex = 5;
            this.label18.Text = "查找含有以下关键字的单据";
            // 
            // textBoxKeyword
            // 
            this.textBoxKeyword.Location = new Point(110, 121);
            this.textBoxKeyword.Name = "textBoxKeyword";
            this.textBoxKeyword.Size = new System.Drawing.Size(342, 21);
            this.textBoxKeyword.TabIndex = 6;
            // 
            // radioButtonFind2
            // 
            this.radioButtonFind2.Location = new Point(59, 164);
            this.radioButtonFind2.Name = "radioButtonFind2";
            this.radioButtonFind2.Size = new System.Drawing.Size(92, 25);
            this.radioButtonFind2.TabIndex = 7;
            this.radioButtonFind2.Text = "精确查找";
            this.radioButtonFind2.CheckedChanged += new EventHandler(this.radioButtonFind2_CheckedChanged);
            // 
            // checkBoxOutCategory_Search
            // 
            this.checkBoxOutCategory_Search.Enabled = false;
            this.checkBoxOutCategory_Search.Location = new Point(92, 194);
            this.checkBoxOutCategory_Search.Name = "checkBoxOutCategory_Search";
            this.checkBoxOutCategory_Search.Size = new System.Drawing.Size(93, 25);
            this.checkBoxOutCategory_Search.TabIndex = 8;
            this.checkBoxOutCategory_Search.Text = "出库分类";
            this.checkBoxOutCategory_Search.CheckedChanged += new EventHandler(this.checkBoxOutCategory_Search_CheckedChanged);
            // 
            // comboBoxOutCategory_Search
            // 
            this.comboBoxOutCategory_Search.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxOutCategory_Search.Enabled = false;
            this.comboBoxOutCategory_Search.Items.AddRange(new object[] { "不限", "销售出库", "报亏出库" });
            this.comboBoxOutCategory_Search.Location = new Point(189, 192);
            this.comboBoxOutCategory_Search.Name = "comboBoxOutCategory_Search";
            this.comboBoxOutCategory_Search.Size = new System.Drawing.Size(121, 20);
            this.comboBoxOutCategory_Search.TabIndex = 9;
            // 
            // checkBoxOutWarehouse_Search
            // 
            this.checkBoxOutWarehouse_Search.Enabled = false;
            this.checkBoxOutWarehouse_Search.Location = new Point(395, 194);
            this.checkBoxOutWarehouse_Search.Name = "checkBoxOutWarehouse_Search";
            this.checkBoxOutWarehouse_Search.Size = new System.Drawing.Size(93, 25);
            this.checkBoxOutWarehouse_Search.TabIndex = 10;
            this.checkBoxOutWarehouse_Search.Text = "出库店铺";
            this.checkBoxOutWarehouse_Search.CheckedChanged += new EventHandler(this.checkBoxOutWarehouse_Search_CheckedChanged);
            // 
            // comboBoxWarehouse_Search
            // 
            this.comboBoxWarehouse_Search.DataSource = this.店铺BindingSource;
            this.comboBoxWarehouse_Search.DisplayMember = "店铺";
            this.comboBoxWarehouse_Search.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxWarehouse_Search.Enabled = false;
            this.comboBoxWarehouse_Search.Location = new Point(492, 192);
            this.comboBoxWarehouse_Search.Name = "comboBoxWarehouse_Search";
            this.comboBoxWarehouse_Search.Size = new System.Drawing.Size(284, 20);
            this.comboBoxWarehouse_Search.TabIndex = 11;
            this.comboBoxWarehouse_Search.ValueMember = "内码";
            // 
            // checkBoxBillID
            // 
            this.checkBoxBillID.Enabled = false;
            this.checkBoxBillID.Location = new Point(92, 230);
            this.checkBoxBillID.Name = "checkBoxBillID";
            this.checkBoxBillID.Size = new System.Drawing.Size(93, 25);
            this.checkBoxBillID.TabIndex = 12;
            this.checkBoxBillID.Text = "单据编号";
            this.checkBoxBillID.CheckedChanged += new EventHandler(this.checkBoxBillID_CheckedChanged);
            // 
            // textBoxBillID_Search
            // 
            this.textBoxBillID_Search.Enabled = false;
            this.textBoxBillID_Search.Location = new Point(189, 227);
            this.textBoxBillID_Search.Name = "textBoxBillID_Search";
            this.textBoxBillID_Search.Size = new System.Drawing.Size(121, 21);
            this.textBoxBillID_Search.TabIndex = 13;
            // 
            // checkBoxCustomer
            // 
            this.checkBoxCustomer.Enabled = false;
            this.checkBoxCustomer.Location = new Point(395, 230);
            this.checkBoxCustomer.Name = "checkBoxCustomer";
            this.checkBoxCustomer.Size = new System.Drawing.Size(93, 25);
            this.checkBoxCustomer.TabIndex = 14;
            this.checkBoxCustomer.Text = "客户";
            this.checkBoxCustomer.CheckedChanged += new EventHandler(this.checkBoxCustomer_CheckedChanged);
            // 
            // userControlCustomer_Search
            // 
            this.userControlCustomer_Search.Enabled = false;
            this.userControlCustomer_Search.Location = new Point(492, 227);
            this.userControlCustomer_Search.Name = "userControlCustomer_Search";
            this.userControlCustomer_Search.Size = new System.Drawing.Size(284, 26);
            this.userControlCustomer_Search.TabIndex = 15;
            // 
            // checkBoxStaff
            // 
            this.checkBoxStaff.Enabled = false;
            this.checkBoxStaff.Location = new Point(92, 266);
            this.checkBoxStaff.Name = "checkBoxStaff";
            this.checkBoxStaff.Size = new System.Drawing.Size(93, 25);
            this.checkBoxStaff.TabIndex = 16;
            this.checkBoxStaff.Text = "经手人";
            this.checkBoxStaff.CheckedChanged += new EventHandler(this.checkBoxStaff_CheckedChanged);
            // 
            // userControlStaff_Search
            // 
            this.userControlStaff_Search.Enabled = false;
            this.userControlStaff_Search.Location = new Point(189, 263);
            this.userControlStaff_Search.Name = "userControlStaff_Search";
            this.userControlStaff_Search.Size = new System.Drawing.Size(121, 26);
            this.userControlStaff_Search.TabIndex = 17;
            // 
            // checkBoxMerchandise
            // 
            this.checkBoxMerchandise.Enabled = false;
            this.checkBoxMerchandise.Location = new Point(395, 266);
            this.checkBoxMerchandise.Name = "checkBoxMerchandise";
            this.checkBoxMerchandise.Size = new System.Drawing.Size(93, 25);
            this.checkBoxMerchandise.TabIndex = 18;
            this.checkBoxMerchandise.Text = "包含商品";
            this.checkBoxMerchandise.CheckedChanged += new EventHandler(this.checkBoxMerchandise_CheckedChanged);
            // 
            // userControlMerchandise_Search
            // 
            this.userControlMerchandise_Search.Enabled = false;
            this.userControlMerchandise_Search.Location = new Point(492, 263);
            this.userControlMerchandise_Search.Name = "userControlMerchandise_Search";
            this.userControlMerchandise_Search.Size = new System.Drawing.Size(284, 26);
            this.userControlMerchandise_Search.TabIndex = 19;
            // 
            // checkBoxTotalMoney
            // 
            this.checkBoxTotalMoney.Enabled = false;
            this.checkBoxTotalMoney.Location = new Point(92, 299);
            this.checkBoxTotalMoney.Name = "checkBoxTotalMoney";
            this.checkBoxTotalMoney.Size = new System.Drawing.Size(93, 25);
            this.checkBoxTotalMoney.TabIndex = 20;
            this.checkBoxTotalMoney.Text = "金额合计";
            this.checkBoxTotalMoney.CheckedChanged += new EventHandler(this.checkBoxTotalMoney_CheckedChanged);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new Point(189, 302);
            this.label20.Name = "label20";
            this.label20.TabIndex = 21;
            this.label20.Text = "从";
            // 
            // textBoxTotalMoneyFrom_Search
            // 
            this.textBoxTotalMoneyFrom_Search.Enabled = false;
            this.textBoxTotalMoneyFrom_Search.Location = new Point(219, 299);
            this.textBoxTotalMoneyFrom_Search.Name = "textBoxTotalMoneyFrom_Search";
            this.textBoxTotalMoneyFrom_Search.Size = new System.Drawing.Size(121, 21);
            this.textBoxTotalMoneyFrom_Search.TabIndex = 22;
            this.textBoxTotalMoneyFrom_Search.Leave += new EventHandler(this.textBoxTotalMoneyFrom_Search_Leave);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new Point(346, 302);
            this.label24.Name = "label24";
            this.label24.TabIndex = 23;
            this.label24.Text = "元 到";
            // 
            // textBoxTotalMoneyTo_Search
            // 
            this.textBoxTotalMoneyTo_Search.Enabled = false;
            this.textBoxTotalMoneyTo_Search.Location = new Point(400, 299);
            this.textBoxTotalMoneyTo_Search.Name = "textBoxTotalMoneyTo_Search";
            this.textBoxTotalMoneyTo_Search.Size = new System.Drawing.Size(121, 21);
            this.textBoxTotalMoneyTo_Search.TabIndex = 24;
            this.textBoxTotalMoneyTo_Search.Leave += new EventHandler(this.textBoxTotalMoneyTo_Search_Leave);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new Point(527, 302);
            this.label25.Name = "label25";
            this.label25.TabIndex = 25;
            this.label25.Text = "元";
            // 
            // checkBoxArrearage
            // 
            this.checkBoxArrearage.Enabled = false;
            this.checkBoxArrearage.Location = new Point(92, 335);
            this.checkBoxArrearage.Name = "checkBoxArrearage";
            this.checkBoxArrearage.Size = new System.Drawing.Size(93, 25);
            this.checkBoxArrearage.TabIndex = 26;
            this.checkBoxArrearage.Text = "欠款金额";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new Point(189, 338);
            this.label22.Name = "label22";
            this.label22.TabIndex = 27;
            this.label22.Text = "从";
            // 
            // textBoxArrearageFrom_Search
            // 
            this.textBoxArrearageFrom_Search.Location = new Point(219, 335);
            this.textBoxArrearageFrom_Search.Name = "textBoxArrearageFrom_Search";
            this.textBoxArrearageFrom_Search.Size = new System.Drawing.Size(121, 21);
            this.textBoxArrearageFrom_Search.TabIndex = 28;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new Point(346, 338);
            this.label21.Name = "label21";
            this.label21.TabIndex = 29;
            this.label21.Text = "元 到";
            // 
            // textBoxArrearageTo_Search
            // 
            this.textBoxArrearageTo_Search.Location = new Point(400, 335);
            this.textBoxArrearageTo_Search.Name = "textBoxArrearageTo_Search";
            this.textBoxArrearageTo_Search.Size = new System.Drawing.Size(121, 21);
            this.textBoxArrearageTo_Search.TabIndex = 30;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new Point(527, 338);
            this.label19.Name = "label19";
            this.label19.TabIndex = 31;
            this.label19.Text = "元";
            // 
            // buttonSearch
            // 
            this.buttonSearch.Location = new Point(681, 381);
            this.buttonSearch.Name = "buttonSearch";
            this.buttonSearch.Size = new System.Drawing.Size(116, 55);
            this.buttonSearch.TabIndex = 32;
            this.buttonSearch.Text = "查找";
            this.buttonSearch.Click += new EventHandler(this.buttonSearch_Click);
            // 
            // buttonQuit_Search
            // 
            this.buttonQuit_Search.DialogResult = DialogResult.Cancel;
            this.buttonQuit_Search.Location = new Point(803, 381);
            this.buttonQuit_Search.Name = "buttonQuit_Search";
            this.buttonQuit_Search.Size = new System.Drawing.Size(116, 55);
            this.buttonQuit_Search.TabIndex = 33;
            this.buttonQuit_Search.Text = "退出";
            // 
            // FormDelivering
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(940, 494);
            this.Controls.Add(this.tabControlMain);
            this.KeyPreview = true;
            this.Name = "FormDelivering";
            this.Text = "出库";
            this.Load += new EventHandler(this.FormDelivering_Load);
            this.KeyDown += new KeyEventHandler(this.FormDelivering_KeyDown);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageList.ResumeLayout(false);
            this.tabPageList.PerformLayout();
            this.tabPageDetail.ResumeLayout(false);
            this.tabPageDetail.PerformLayout();
            this.tabPageSearch.ResumeLayout(false);
            this.tabPageSearch.PerformLayout();
            this.statusStripState.ResumeLayout(false);
            this.statusStripState.PerformLayout();
            ((ISupportInitialize)(this.dataGridViewOutBillBase)).EndInit();
            ((ISupportInitialize)(this.dataGridViewOutBillDetail)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
