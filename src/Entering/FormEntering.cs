/*
 * Builds the goods-receipt form as three tabs: a bill list filtered by a date range with a summary
 * status bar, a bill detail editor, and a multi-criteria search page. InitializeComponent creates
 * every control, lays it out and wires its events to handlers in this class. Both shop combo boxes
 * draw their items from the one 店铺BindingSource over dataSetWarehouse. The category box, bill
 * number, date, shop, supplier and handler controls on the detail tab all route their change or
 * enter events to textBoxEnterBillID_TextChanged, so one handler sees each header edit.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MELNOZO.Warehouse;
using MELNOZO.Staff;
using MELNOZO.Vendor;
using MELNOZO.Merchandise;

namespace MELNOZO.Entering
{
    /// <summary>
    /// 描    述：入库功能程序界面
    /// </summary>
    public partial class FormEntering : Form
    {
        //窗口是否修改了的标志
        private bool IsModified = false;
        private bool IsModifiedDetail = false;

        /// <summary>
        /// This flag and every permission flag below it starts false, so each right counts as
        /// withheld until it is set.
        /// </summary>
        private bool RIGHT_SYSTEM_BILL_EDITBILLDATE = false;//判断操作员是否拥有修改单据日期的权限
        private bool RIGHT_SYSTEM_BILL_VIEWOTHERBILL = false;//判断操作员是否拥有查看他人所有单据的权限
        private bool RIGHT_SYSTEM_BILL_EDITOTHERBILL = false;//判断操作员是否拥有修改他人所有单据的权限
        private bool RIGHT_SYSTEM_BILL_DELETEOTHERBILL = false;//判断操作员是否拥有删除他人所有单据的权限

        private bool RIGHT_SYSTEM_STAFF = false;//判断操作员是否拥有管理员工资料的权限
        private bool RIGHT_SYSTEM_MERCHANDISE = false;//判断操作员是否拥有管理商品资料的权限
        private bool RIGHT_SYSTEM_WAREHOUSE = false;//判断操作员是否拥有管理店铺资料的权限
        private bool RIGHT_SYSTEM_VENDOR = false;//判断操作员是否拥有管理供货商资料的权限

        /// <summary>
        /// Not initialised here, so it reads as null until a DataSet is assigned.
        /// </summary>
        private DataSet RIGHT_WAREHOUSEDS;

        /// <summary>
        /// Defaults to false, so the form starts in the management role.
        /// </summary>
        private bool isSelectMode;//为真时选择入库单，否则为管理入库单

        #region 窗体设计器生成的代码

        /// <summary>
        /// Both BindingSources are constructed with this container, so they are registered as
        /// components of the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Layout is suspended and each data component's BeginInit is called before properties are
        /// set, and both are undone at the end. Because comboBoxWarehouse and
        /// comboBoxWarehouse_Search share 店铺BindingSource, they share one current position, so
        /// picking a shop in one also moves the other. KeyPreview lets FormEntering_KeyDown see
        /// keys before the focused control does, and CancelButton makes Esc act as buttonQuit.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormEntering));
            this.tabControlMain = new TabControl();
            this.tabPageList = new TabPage();
            this.buttonPayMoney = new Button();
            this.statusStripState = new StatusStrip();
            this.toolStripStatusLabelSummary = new ToolStripStatusLabel();
            this.buttonClearSearchResult = new Button();
            this.label1ListTip = new Label();
            this.buttonViewBill = new Button();
            this.buttonAdd = new Button();
            this.buttonModify = new Button();
            this.buttonDelete = new Button();
            this.buttonQuit = new Button();
            this.dataGridViewEnterBillBase = new DataGridView();
            this.入库日期 = new DataGridViewTextBoxColumn();
            this.单据内码 = new DataGridViewTextBoxColumn();
            this.单据编号 = new DataGridViewTextBoxColumn();
            this.分类 = new DataGridViewTextBoxColumn();
            this.店铺 = new DataGridViewTextBoxColumn();
            this.供货商 = new DataGridViewTextBoxColumn();
            this.总金额 = new DataGridViewTextBoxColumn();
            this.欠款 = new DataGridViewTextBoxColumn();
            this.备注 = new DataGridViewTextBoxColumn();
            this.经手人 = new DataGridViewTextBoxColumn();
            this.操作员 = new DataGridViewTextBoxColumn();
            this.店铺内码 = new DataGridViewTextBoxColumn();
            this.操作员内码 = new DataGridViewTextBoxColumn();
            this.buttonRefresh = new Button();
            this.dateTimePickerDateTo = new DateTimePicker();
            this.dateTimePickerDateFrom = new DateTimePicker();
            this.labelBillDateTo = new Label();
            this.label8 = new Label();
            this.tabPageDetail = new TabPage();
            this.textBoxArrearage = new TextBox();
            this.label17 = new Label();
            this.textBoxPaidMoney = new TextBox();
            this.label1 = new Label();
            this.userControlMerchandise = new UserControlMerchandise();
            this.buttonManagementMerchandise = new Button();
            this.buttonBillNew2 = new Button();
            this.userControlStaff = new UserControlStaff();
            this.userControlVendor = new UserControlVendor();
            this.comboBoxEnterBillCategory = new ComboBox();
            this.label10 = new Label();
            this.dateTimePickerBillDate = new DateTimePicker();
            this.label2 = new Label();
            this.label7 = new Label();
            this.textBoxEnterBillID = new TextBox();
            this.textBoxTotalMoney = new TextBox();
            this.textBox1 = new TextBox();
            this.label6 = new Label();
            this.comboBoxWarehouse = new ComboBox();
            this.店铺BindingSource = new BindingSource(this.components);
            this.dataSetWarehouse = new DataSetWarehouse();
            this.label9 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.textBoxTotalAmount = new TextBox();
            this.textBoxMemo = new TextBox();
            this.dataGridViewEnterBillDetail = new DataGridView();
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
            this.label3 = new Label();
            this.textBoxAmount = new TextBox();
            this.buttonAddDetail = new Button();
            this.buttonManagementStaff = new Button();
            this.buttonManagementWarehouse = new Button();
            this.buttonManagementVendor = new Button();
            this.label11 = new Label();
            this.textBoxPrice = new TextBox();
            this.label12 = new Label();
            this.label13 = new Label();
            this.buttonCancel = new Button();
            this.buttonSave = new Button();
            this.label14 = new Label();
            this.tabPageSearch = new TabPage();
            this.checkBoxArrearage = new CheckBox();
            this.label19 = new Label();
            this.label21 = new Label();
            this.textBoxArrearageTo_Search = new TextBox();
            this.label22 = new Label();
            this.textBoxArrearageFrom_Search = new TextBox();
            this.userControlMerchandise_Search = new UserControlMerchandise();
            this.userControlVendor_Search = new UserControlVendor();
            this.userControlStaff_Search = new UserControlStaff();
            this.linkLabel1 = new LinkLabel();
            this.linkLabelFuzzySearchHelp = new LinkLabel();
            this.checkBoxTotalMoney = new CheckBox();
            this.checkBoxMerchandise = new CheckBox();
            this.checkBoxVendor = new CheckBox();
            this.checkBoxEnterWarehouse_Search = new CheckBox();
            this.checkBoxStaff = new CheckBox();
            this.checkBoxBillID = new CheckBox();
            this.checkBoxEnterCategory_Search = new CheckBox();
            this.label25 = new Label();
            this.label24 = new Label();
            this.textBoxTotalMoneyTo_Search = new TextBox();
            this.label20 = new Label();
            this.textBoxTotalMoneyFrom_Search = new TextBox();
            this.buttonSearch = new Button();
            this.buttonQuit_Search = new Button();
            this.textBoxBillID_Search = new TextBox();
            this.comboBoxWarehouse_Search = new ComboBox();
            this.comboBoxEnterCategory_Search = new ComboBox();
            this.radioButtonFind2 = new RadioButton();
            this.radioButtonFind1 = new RadioButton();
            this.dateTimePickerDateTo_Search = new DateTimePicker();
            this.textBoxKeyword = new TextBox();
            this.label18 = new Label();
            this.dateTimePickerDateFrom_Search = new DateTimePicker();
            this.label15 = new Label();
            this.label16 = new Label();
            this.入库单BindingSource = new BindingSource(this.components);
            this.dataSetEnterBillBase = new DataSetEnterBillBase();
            this.pictureBoxFunctionLogo = new PictureBox();
            this.labelTitle = new Label();
            this.店铺TableAdapter = new MELNOZO.Warehouse.DataSetWarehouseTableAdapters.店铺TableAdapter();
            this.入库单TableAdapter = new MELNOZO.Entering.DataSetEnterBillBaseTableAdapters.入库单TableAdapter();
            this.tabControlMain.SuspendLayout();
            this.tabPageList.SuspendLayout();
            this.statusStripState.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewEnterBillBase)).BeginInit();
            this.tabPageDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.店铺BindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetWarehouse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewEnterBillDetail)).BeginInit();
            this.tabPageSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.入库单BindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetEnterBillBase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFunctionLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControlMain
            // 
            this.tabControlMain.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.tabControlMain.Appearance = TabAppearance.FlatButtons;
            this.tabControlMain.Controls.Add(this.tabPageList);
            this.tabControlMain.Controls.Add(this.tabPageDetail);
            this.tabControlMain.Controls.Add(this.tabPageSearch);
            this.tabControlMain.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.tabControlMain.ItemSize = new System.Drawing.Size(120, 40);
            this.tabControlMain.Location = new Point(2, 54);
            this.tabControlMain.Multiline = true;
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Size = new System.Drawing.Size(938, 509);
            this.tabControlMain.SizeMode = TabSizeMode.Fixed;
            this.tabControlMain.TabIndex = 0;
            this.tabControlMain.Selecting += new TabControlCancelEventHandler(this.tabControlMain_Selecting);
            this.tabControlMain.SelectedIndexChanged += new EventHandler(this.tabControlMain_SelectedIndexChanged);
            // 
            // tabPageList
            // 
            this.tabPageList.Controls.Add(this.buttonPayMoney);
            this.tabPageList.Controls.Add(this.statusStripState);
            this.tabPageList.Controls.Add(this.buttonClearSearchResult);
            this.tabPageList.Controls.Add(this.label1ListTip);
            this.tabPageList.Controls.Add(this.buttonViewBill);
            this.tabPageList.Controls.Add(this.buttonAdd);
            this.tabPageList.Controls.Add(this.buttonModify);
            this.tabPageList.Controls.Add(this.buttonDelete);
            this.tabPageList.Controls.Add(this.buttonQuit);
            this.tabPageList.Controls.Add(this.dataGridViewEnterBillBase);
            this.tabPageList.Controls.Add(this.buttonRefresh);
            this.tabPageList.Controls.Add(this.dateTimePickerDateTo);
            this.tabPageList.Controls.Add(this.dateTimePickerDateFrom);
            this.tabPageList.Controls.Add(this.labelBillDateTo);
            this.tabPageList.Controls.Add(this.label8);
            this.tabPageList.Location = new Point(4, 44);
            this.tabPageList.Name = "tabPageList";
            this.tabPageList.Padding = new Padding(3);
            this.tabPageList.Size = new System.Drawing.Size(930, 461);
            this.tabPageList.TabIndex = 0;
            this.tabPageList.Text = "单据列表";
            this.tabPageList.UseVisualStyleBackColor = true;
            // 
            // buttonPayMoney
            // 
            this.buttonPayMoney.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.buttonPayMoney.AutoSize = true;
            this.buttonPayMoney.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.buttonPayMoney.Location = new Point(364, 399);
            this.buttonPayMoney.Name = "buttonPayMoney";
            this.buttonPayMoney.Size = new System.Drawing.Size(81, 31);
            this.buttonPayMoney.TabIndex = 9;
            this.buttonPayMoney.Text = "付欠款";
            this.buttonPayMoney.UseVisualStyleBackColor = true;
            this.buttonPayMoney.Click += new EventHandler(this.buttonPayMoney_Click);
            // 
            // statusStripState
            // 
            this.statusStripState.Items.AddRange(new ToolStripItem[] {
            this.toolStripStatusLabelSummary});
            this.statusStripState.Location = new Point(3, 436);
            this.statusStripState.Name = "statusStripState";
            this.statusStripState.Size = new System.Drawing.Size(924, 22);
            this.statusStripState.TabIndex = 144;
            this.statusStripState.Text = "状态";
            // 
            // toolStripStatusLabelSummary
            // 
            this.toolStripStatusLabelSummary.Name = "toolStripStatusLabelSummary";
            this.toolStripStatusLabelSummary.Size = new System.Drawing.Size(191, 17);
            this.toolStripStatusLabelSummary.Text = "共 0 张单据 | 总金额合计 0.00元";
            // 
            // buttonClearSearchResult
            // 
            this.buttonClearSearchResult.AutoSize = true;
            this.buttonClearSearchResult.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.buttonClearSearchResult.Location = new Point(107, 9);
            this.buttonClearSearchResult.Name = "buttonClearSearchResult";
            this.buttonClearSearchResult.Size = new System.Drawing.Size(116, 31);
            this.buttonClearSearchResult.TabIndex = 0;
            this.buttonClearSearchResult.Text = "清除搜索结果";
            this.buttonClearSearchResult.UseVisualStyleBackColor = true;
            this.buttonClearSearchResult.Visible = false;
            this.buttonClearSearchResult.Click += new EventHandler(this.buttonClearSearchResult_Click);
            // 
            // label1ListTip
            // 
            this.label1ListTip.AutoSize = true;
            this.label1ListTip.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label1ListTip.Location = new Point(13, 14);
            this.label1ListTip.Name = "label1ListTip";
            this.label1ListTip.Size = new System.Drawing.Size(90, 21);
            this.label1ListTip.TabIndex = 143;
            this.label1ListTip.Text = "列表范围：";
            // 
            // buttonViewBill
            // 
            this.buttonViewBill.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.buttonViewBill.AutoSize = true;
            this.buttonViewBill.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.buttonViewBill.Location = new Point(16, 399);
            this.buttonViewBill.Name = "buttonViewBill";
            this.buttonViewBill.Size = new System.Drawing.Size(81, 31);
            this.buttonViewBill.TabIndex = 5;
            this.buttonViewBill.Text = "查看";
            this.buttonViewBill.UseVisualStyleBackColor = true;
            this.buttonViewBill.Click += new EventHandler(this.buttonViewBill_Click);
            // 
            // buttonAdd
            // 
            this.buttonAdd.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.buttonAdd.AutoSize = true;
            this.buttonAdd.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.buttonAdd.Location = new Point(103, 399);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(81, 31);
            this.buttonAdd.TabIndex = 6;
            this.buttonAdd.Text = "新增";
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new EventHandler(this.buttonAdd_Click);
            // 
            // buttonModify
            // 
            this.buttonModify.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.buttonModify.AutoSize = true;
            this.buttonModify.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.buttonModify.Location = new Point(190, 399);
            this.buttonModify.Name = "buttonModify";
            this.buttonModify.Size = new System.Drawing.Size(81, 31);
            this.buttonModify.TabIndex = 7;
            this.buttonModify.Text = "修改";
            this.buttonModify.UseVisualStyleBackColor = true;
            this.buttonModify.Click += new EventHandler(this.buttonModify_Click);
            // 
            // buttonDelete
            // 
            this.buttonDelete.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.buttonDelete.AutoSize = true;
            this.buttonDelete.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.buttonDelete.Location = new Point(277, 399);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(81, 31);
            this.buttonDelete.TabIndex = 8;
            this.buttonDelete.Text = "删除";
            this.buttonDelete.UseVisualStyleBackColor = true;
            this.buttonDelete.Click += new EventHandler(this.buttonDelete_Click);
            // 
            // buttonQuit
            // 
            this.buttonQuit.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.buttonQuit.AutoSize = true;
            this.buttonQuit.DialogResult = DialogResult.Cancel;
            this.buttonQuit.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.buttonQuit.Location = new Point(836, 399);
            this.buttonQuit.Name = "buttonQuit";
            this.buttonQuit.Size = new System.Drawing.Size(81, 31);
            this.buttonQuit.TabIndex = 10;
            this.buttonQuit.Text = "退出";
            this.buttonQuit.UseVisualStyleBackColor = true;
            this.buttonQuit.Click += new EventHandler(this.buttonQuit_Click);
            // 
            // dataGridViewEnterBillBase
            // 
            this.dataGridViewEnterBillBase.AllowUserToAddRows = false;
            this.dataGridViewEnterBillBase.AllowUserToDeleteRows = false;
            this.dataGridViewEnterBillBase.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.dataGridViewEnterBillBase.BackgroundColor = SystemColors.ControlLightLight;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = SystemColors.Control;
            dataGridViewCellStyle1.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.dataGridViewEnterBillBase.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewEnterBillBase.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewEnterBillBase.Columns.AddRange(new DataGridViewColumn[] {
            this.入库日期,
            this.单据内码,
            this.单据编号,
            this.分类,
            this.店铺,
            this.供货商,
            this.总金额,
            this.欠款,
            this.备注,
            this.经手人,
            this.操作员,
            this.店铺内码,
            this.操作员内码});
            this.dataGridViewEnterBillBase.Location = new Point(16, 43);
            this.dataGridViewEnterBillBase.MultiSelect = false;
            this.dataGridViewEnterBillBase.Name = "dataGridViewEnterBillBase";
            this.dataGridViewEnterBillBase.ReadOnly = true;
            this.dataGridViewEnterBillBase.RowHeadersVisible = false;
            this.dataGridViewEnterBillBase.RowHeadersWidth = 21;
            this.dataGridViewEnterBillBase.RowTemplate.Height = 23;
            this.dataGridViewEnterBillBase.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewEnterBillBase.Size = new System.Drawing.Size(901, 353);
            this.dataGridViewEnterBillBase.TabIndex = 4;
            this.dataGridViewEnterBillBase.CellDoubleClick += new DataGridViewCellEventHandler(this.dataGridViewEnterBillBase_CellDoubleClick);
            this.dataGridViewEnterBillBase.RowsAdded += new DataGridViewRowsAddedEventHandler(this.dataGridViewEnterBillBase_RowsAdded);
            this.dataGridViewEnterBillBase.RowsRemoved += new DataGridViewRowsRemovedEventHandler(this.dataGridViewEnterBillBase_RowsRemoved);
            // 
            // 入库日期
            // 
            this.入库日期.DataPropertyName = "入库日期";
            this.入库日期.FillWeight = 130F;
            this.入库日期.HeaderText = "入库日期";
            this.入库日期.Name = "入库日期";
            this.入库日期.ReadOnly = true;
            this.入库日期.Width = 130;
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
            this.单据编号.FillWeight = 120F;
            this.单据编号.HeaderText = "单据编号";
            this.单据编号.Name = "单据编号";
            this.单据编号.ReadOnly = true;
            this.单据编号.Width = 120;
            // 
            // 分类
            // 
            this.分类.DataPropertyName = "入库分类";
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
            // 供货商
            // 
            this.供货商.DataPropertyName = "供货商名称";
            this.供货商.HeaderText = "供货商";
            this.供货商.Name = "供货商";
            this.供货商.ReadOnly = true;
            // 
            // 总金额
            // 
            this.总金额.DataPropertyName = "总金额";
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "C2";
            dataGridViewCellStyle2.NullValue = null;
            this.总金额.DefaultCellStyle = dataGridViewCellStyle2;
            this.总金额.HeaderText = "总金额";
            this.总金额.Name = "总金额";
            this.总金额.ReadOnly = true;
            // 
            // 欠款
            // 
            this.欠款.DataPropertyName = "欠款";
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "C2";
            this.欠款.DefaultCellStyle = dataGridViewCellStyle3;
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
            // buttonRefresh
            // 
            this.buttonRefresh.AutoSize = true;
            this.buttonRefresh.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.buttonRefresh.Location = new Point(586, 9);
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.Size = new System.Drawing.Size(80, 31);
            this.buttonRefresh.TabIndex = 3;
            this.buttonRefresh.Text = "刷新";
            this.buttonRefresh.UseVisualStyleBackColor = true;
            this.buttonRefresh.Click += new EventHandler(this.buttonRefresh_Click);
            // 
            // dateTimePickerDateTo
            // 
            this.dateTimePickerDateTo.CustomFormat = "yyyy年MM月dd日 HH时mm分";
            this.dateTimePickerDateTo.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.dateTimePickerDateTo.Format = DateTimePickerFormat.Custom;
            this.dateTimePickerDateTo.Location = new Point(363, 10);
            this.dateTimePickerDateTo.Name = "dateTimePickerDateTo";
            this.dateTimePickerDateTo.Size = new System.Drawing.Size(217, 29);
            this.dateTimePickerDateTo.TabIndex = 2;
            // 
            // dateTimePickerDateFrom
            // 
            this.dateTimePickerDateFrom.CustomFormat = "yyyy年MM月dd日 HH时mm分";
            this.dateTimePickerDateFrom.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.dateTimePickerDateFrom.Format = DateTimePickerFormat.Custom;
            this.dateTimePickerDateFrom.Location = new Point(107, 10);
            this.dateTimePickerDateFrom.Name = "dateTimePickerDateFrom";
            this.dateTimePickerDateFrom.Size = new System.Drawing.Size(218, 29);
            this.dateTimePickerDateFrom.TabIndex = 1;
            // 
            // labelBillDateTo
            // 
            this.labelBillDateTo.AutoSize = true;
            this.labelBillDateTo.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.labelBillDateTo.Location = new Point(331, 14);
            this.labelBillDateTo.Name = "labelBillDateTo";
            this.labelBillDateTo.Size = new System.Drawing.Size(26, 21);
            this.labelBillDateTo.TabIndex = 134;
            this.labelBillDateTo.Text = "至";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label8.Location = new Point(110, 14);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(26, 21);
            this.label8.TabIndex = 134;
            this.label8.Text = "自";
            // 
            // tabPageDetail
            // 
            this.tabPageDetail.Controls.Add(this.textBoxArrearage);
            this.tabPageDetail.Controls.Add(this.label17);
            this.tabPageDetail.Controls.Add(this.textBoxPaidMoney);
            this.tabPageDetail.Controls.Add(this.label1);
            this.tabPageDetail.Controls.Add(this.userControlMerchandise);
            this.tabPageDetail.Controls.Add(this.buttonManagementMerchandise);
            this.tabPageDetail.Controls.Add(this.buttonBillNew2);
            this.tabPageDetail.Controls.Add(this.userControlStaff);
            this.tabPageDetail.Controls.Add(this.userControlVendor);
            this.tabPageDetail.Controls.Add(this.comboBoxEnterBillCategory);
            this.tabPageDetail.Controls.Add(this.label10);
            this.tabPageDetail.Controls.Add(this.dateTimePickerBillDate);
            this.tabPageDetail.Controls.Add(this.label2);
            this.tabPageDetail.Controls.Add(this.label7);
            this.tabPageDetail.Controls.Add(this.textBoxEnterBillID);
            this.tabPageDetail.Controls.Add(this.textBoxTotalMoney);
            this.tabPageDetail.Controls.Add(this.textBox1);
            this.tabPageDetail.Controls.Add(this.label6);
            this.tabPageDetail.Controls.Add(this.comboBoxWarehouse);
            this.tabPageDetail.Controls.Add(this.label9);
            this.tabPageDetail.Controls.Add(this.label4);
            this.tabPageDetail.Controls.Add(this.label5);
            this.tabPageDetail.Controls.Add(this.textBoxTotalAmount);
            this.tabPageDetail.Controls.Add(this.textBoxMemo);
            this.tabPageDetail.Controls.Add(this.dataGridViewEnterBillDetail);
            this.tabPageDetail.Controls.Add(this.label3);
            this.tabPageDetail.Controls.Add(this.textBoxAmount);
            this.tabPageDetail.Controls.Add(this.buttonAddDetail);
            this.tabPageDetail.Controls.Add(this.buttonManagementStaff);
            this.tabPageDetail.Controls.Add(this.buttonManagementWarehouse);
            this.tabPageDetail.Controls.Add(this.buttonManagementVendor);
            this.tabPageDetail.Controls.Add(this.label11);
            this.tabPageDetail.Controls.Add(this.textBoxPrice);
            this.tabPageDetail.Controls.Add(this.label12);
            this.tabPageDetail.Controls.Add(this.label13);
            this.tabPageDetail.Controls.Add(this.buttonCancel);
            this.tabPageDetail.Controls.Add(this.buttonSave);
            this.tabPageDetail.Controls.Add(this.label14);
            this.tabPageDetail.Location = new Point(4, 44);
            this.tabPageDetail.Name = "tabPageDetail";
            this.tabPageDetail.Padding = new Padding(3);
            this.tabPageDetail.Size = new System.Drawing.Size(930, 461);
            this.tabPageDetail.TabIndex = 1;
            this.tabPageDetail.Text = "单据详情";
            this.tabPageDetail.UseVisualStyleBackColor = true;
            // 
            // textBoxArrearage
            // 
            this.textBoxArrearage.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.textBoxArrearage.Enabled = false;
            this.textBoxArrearage.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.textBoxArrearage.Location = new Point(517, 413);
            this.textBoxArrearage.Name = "textBoxArrearage";
            this.textBoxArrearage.Size = new System.Drawing.Size(126, 29);
            this.textBoxArrearage.TabIndex = 17;
            this.textBoxArrearage.TextAlign = HorizontalAlignment.Center;
            // 
            // label17
            // 
            this.label17.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.label17.AutoSize = true;
            this.label17.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label17.Location = new Point(439, 417);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(74, 21);
            this.label17.TabIndex = 176;
            this.label17.Text = "欠款金额";
            // 
            // textBoxPaidMoney
            // 
            this.textBoxPaidMoney.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.textBoxPaidMoney.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.textBoxPaidMoney.Location = new Point(307, 413);
            this.textBoxPaidMoney.Name = "textBoxPaidMoney";
            this.textBoxPaidMoney.Size = new System.Drawing.Size(126, 29);
            this.textBoxPaidMoney.TabIndex = 16;
            this.textBoxPaidMoney.TextAlign = HorizontalAlignment.Center;
            this.textBoxPaidMoney.Leave += new EventHandler(this.textBoxPaidMoney_Leave);
            this.textBoxPaidMoney.Enter += new EventHandler(this.textBoxPaidMoney_Enter);
            // 
            // label1
            // 
            this.label1.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new Point(229, 417);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(74, 21);
            this.label1.TabIndex = 174;
            this.label1.Text = "付款金额";
            // 
            // userControlMerchandise
            // 
            this.userControlMerchandise.BackColor = SystemColors.ControlLightLight;
            this.userControlMerchandise.BorderStyle = BorderStyle.Fixed3D;
            this.userControlMerchandise.Enabled = false;
            this.userControlMerchandise.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.userControlMerchandise.Location = new Point(97, 86);
            this.userControlMerchandise.Margin = new Padding(4);
            this.userControlMerchandise.MerchandiseInnerID = "";
            this.userControlMerchandise.MerchandiseName = "";
            this.userControlMerchandise.MerchandiseShowCategory = "%";
            this.userControlMerchandise.MerchandiseShowNotSaleState = "%";
            this.userControlMerchandise.Name = "userControlMerchandise";
            this.userControlMerchandise.Size = new System.Drawing.Size(260, 30);
            this.userControlMerchandise.TabIndex = 9;
            this.userControlMerchandise.Leave += new EventHandler(this.userControlMerchandise_Leave);
            // 
            // buttonManagementMerchandise
            // 
            this.buttonManagementMerchandise.Enabled = false;
            this.buttonManagementMerchandise.Font = new Font("微软雅黑", 9F);
            this.buttonManagementMerchandise.Location = new Point(364, 87);
            this.buttonManagementMerchandise.Name = "buttonManagementMerchandise";
            this.buttonManagementMerchandise.Size = new System.Drawing.Size(28, 28);
            this.buttonManagementMerchandise.TabIndex = 10;
            this.buttonManagementMerchandise.Text = "...";
            this.buttonManagementMerchandise.UseVisualStyleBackColor = true;
            this.buttonManagementMerchandise.Click += new EventHandler(this.buttonManagementMerchandise_Click);
            // 
            // buttonBillNew2
            // 
            this.buttonBillNew2.AutoSize = true;
            this.buttonBillNew2.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.buttonBillNew2.Location = new Point(836, 35);
            this.buttonBillNew2.Name = "buttonBillNew2";
            this.buttonBillNew2.Size = new System.Drawing.Size(84, 31);
            this.buttonBillNew2.TabIndex = 20;
            this.buttonBillNew2.Text = "新增单据";
            this.buttonBillNew2.UseVisualStyleBackColor = true;
            this.buttonBillNew2.Click += new EventHandler(this.buttonBillNew2_Click);
            // 
            // userControlStaff
            // 
            this.userControlStaff.BackColor = SystemColors.ControlLightLight;
            this.userControlStaff.BorderStyle = BorderStyle.Fixed3D;
            this.userControlStaff.Enabled = false;
            this.userControlStaff.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.userControlStaff.Location = new Point(643, 38);
            this.userControlStaff.Margin = new Padding(4);
            this.userControlStaff.Name = "userControlStaff";
            this.userControlStaff.Size = new System.Drawing.Size(100, 27);
            this.userControlStaff.StaffInnerID = "";
            this.userControlStaff.StaffName = "";
            this.userControlStaff.TabIndex = 7;
            this.userControlStaff.Enter += new EventHandler(this.textBoxEnterBillID_TextChanged);
            // 
            // userControlVendor
            // 
            this.userControlVendor.BackColor = SystemColors.ControlLightLight;
            this.userControlVendor.BorderStyle = BorderStyle.Fixed3D;
            this.userControlVendor.Enabled = false;
            this.userControlVendor.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.userControlVendor.Location = new Point(360, 38);
            this.userControlVendor.Margin = new Padding(4);
            this.userControlVendor.Name = "userControlVendor";
            this.userControlVendor.Size = new System.Drawing.Size(160, 26);
            this.userControlVendor.TabIndex = 5;
            this.userControlVendor.VendorInnerID = "";
            this.userControlVendor.VendorName = "";
            this.userControlVendor.Enter += new EventHandler(this.textBoxEnterBillID_TextChanged);
            // 
            // comboBoxEnterBillCategory
            // 
            this.comboBoxEnterBillCategory.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.comboBoxEnterBillCategory.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxEnterBillCategory.Enabled = false;
            this.comboBoxEnterBillCategory.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.comboBoxEnterBillCategory.FormattingEnabled = true;
            this.comboBoxEnterBillCategory.Items.AddRange(new object[] {
            "进货入库",
            "报盈入库",
            "初始化入库"});
            this.comboBoxEnterBillCategory.Location = new Point(97, 6);
            this.comboBoxEnterBillCategory.Name = "comboBoxEnterBillCategory";
            this.comboBoxEnterBillCategory.Size = new System.Drawing.Size(160, 29);
            this.comboBoxEnterBillCategory.TabIndex = 0;
            this.comboBoxEnterBillCategory.SelectedIndexChanged += new EventHandler(this.textBoxEnterBillID_TextChanged);
            this.comboBoxEnterBillCategory.Leave += new EventHandler(this.comboBoxEnterBillCategory_Leave);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label10.Location = new Point(580, 41);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(58, 21);
            this.label10.TabIndex = 170;
            this.label10.Text = "经手人";
            // 
            // dateTimePickerBillDate
            // 
            this.dateTimePickerBillDate.CustomFormat = "yyyy年MM月dd日 HH时mm分";
            this.dateTimePickerBillDate.Enabled = false;
            this.dateTimePickerBillDate.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.dateTimePickerBillDate.Format = DateTimePickerFormat.Custom;
            this.dateTimePickerBillDate.Location = new Point(568, 6);
            this.dateTimePickerBillDate.Name = "dateTimePickerBillDate";
            this.dateTimePickerBillDate.Size = new System.Drawing.Size(220, 29);
            this.dateTimePickerBillDate.TabIndex = 2;
            this.dateTimePickerBillDate.ValueChanged += new EventHandler(this.textBoxEnterBillID_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new Point(490, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(74, 21);
            this.label2.TabIndex = 167;
            this.label2.Text = "入库日期";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label7.Location = new Point(281, 10);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(74, 21);
            this.label7.TabIndex = 166;
            this.label7.Text = "单据编号";
            // 
            // textBoxEnterBillID
            // 
            this.textBoxEnterBillID.Enabled = false;
            this.textBoxEnterBillID.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.textBoxEnterBillID.Location = new Point(360, 6);
            this.textBoxEnterBillID.Name = "textBoxEnterBillID";
            this.textBoxEnterBillID.Size = new System.Drawing.Size(124, 29);
            this.textBoxEnterBillID.TabIndex = 1;
            this.textBoxEnterBillID.TextChanged += new EventHandler(this.textBoxEnterBillID_TextChanged);
            this.textBoxEnterBillID.Enter += new EventHandler(this.textBoxEnterBillID_Enter);
            // 
            // textBoxTotalMoney
            // 
            this.textBoxTotalMoney.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.textBoxTotalMoney.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.textBoxTotalMoney.Location = new Point(97, 413);
            this.textBoxTotalMoney.Name = "textBoxTotalMoney";
            this.textBoxTotalMoney.ReadOnly = true;
            this.textBoxTotalMoney.Size = new System.Drawing.Size(126, 29);
            this.textBoxTotalMoney.TabIndex = 0;
            this.textBoxTotalMoney.TabStop = false;
            this.textBoxTotalMoney.TextAlign = HorizontalAlignment.Center;
            // 
            // textBox1
            // 
            this.textBox1.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.textBox1.BackColor = SystemColors.Window;
            this.textBox1.BorderStyle = BorderStyle.FixedSingle;
            this.textBox1.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.textBox1.Location = new Point(19, 343);
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(49, 29);
            this.textBox1.TabIndex = 0;
            this.textBox1.TabStop = false;
            this.textBox1.Text = "说明";
            this.textBox1.TextAlign = HorizontalAlignment.Center;
            // 
            // label6
            // 
            this.label6.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.label6.AutoSize = true;
            this.label6.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label6.Location = new Point(19, 417);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(74, 21);
            this.label6.TabIndex = 163;
            this.label6.Text = "金额合计";
            // 
            // comboBoxWarehouse
            // 
            this.comboBoxWarehouse.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.comboBoxWarehouse.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.comboBoxWarehouse.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.comboBoxWarehouse.DataSource = this.店铺BindingSource;
            this.comboBoxWarehouse.DisplayMember = "店铺";
            this.comboBoxWarehouse.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxWarehouse.Enabled = false;
            this.comboBoxWarehouse.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.comboBoxWarehouse.FormattingEnabled = true;
            this.comboBoxWarehouse.Location = new Point(97, 37);
            this.comboBoxWarehouse.Name = "comboBoxWarehouse";
            this.comboBoxWarehouse.Size = new System.Drawing.Size(160, 29);
            this.comboBoxWarehouse.TabIndex = 3;
            this.comboBoxWarehouse.ValueMember = "内码";
            this.comboBoxWarehouse.SelectedIndexChanged += new EventHandler(this.textBoxEnterBillID_TextChanged);
            // 
            // 店铺BindingSource
            // 
            this.店铺BindingSource.DataMember = "店铺";
            this.店铺BindingSource.DataSource = this.dataSetWarehouse;
            // 
            // dataSetWarehouse
            // 
            this.dataSetWarehouse.DataSetName = "DataSetWarehouse";
            this.dataSetWarehouse.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            // 
            // label9
            // 
            this.label9.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.label9.AutoSize = true;
            this.label9.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label9.Location = new Point(19, 41);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(74, 21);
            this.label9.TabIndex = 161;
            this.label9.Text = "入库店铺";
            // 
            // label4
            // 
            this.label4.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new Point(19, 10);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(74, 21);
            this.label4.TabIndex = 162;
            this.label4.Text = "入库分类";
            // 
            // label5
            // 
            this.label5.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.label5.AutoSize = true;
            this.label5.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label5.Location = new Point(19, 385);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(74, 21);
            this.label5.TabIndex = 159;
            this.label5.Text = "数量合计";
            // 
            // textBoxTotalAmount
            // 
            this.textBoxTotalAmount.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.textBoxTotalAmount.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.textBoxTotalAmount.Location = new Point(97, 381);
            this.textBoxTotalAmount.Name = "textBoxTotalAmount";
            this.textBoxTotalAmount.ReadOnly = true;
            this.textBoxTotalAmount.Size = new System.Drawing.Size(126, 29);
            this.textBoxTotalAmount.TabIndex = 0;
            this.textBoxTotalAmount.TabStop = false;
            this.textBoxTotalAmount.TextAlign = HorizontalAlignment.Center;
            // 
            // textBoxMemo
            // 
            this.textBoxMemo.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right)));
            this.textBoxMemo.BorderStyle = BorderStyle.FixedSingle;
            this.textBoxMemo.Enabled = false;
            this.textBoxMemo.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.textBoxMemo.Location = new Point(67, 343);
            this.textBoxMemo.Name = "textBoxMemo";
            this.textBoxMemo.Size = new System.Drawing.Size(851, 29);
            this.textBoxMemo.TabIndex = 15;
            // 
            // dataGridViewEnterBillDetail
            // 
            this.dataGridViewEnterBillDetail.AllowUserToAddRows = false;
            this.dataGridViewEnterBillDetail.AllowUserToDeleteRows = false;
            this.dataGridViewEnterBillDetail.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.dataGridViewEnterBillDetail.BackgroundColor = SystemColors.ControlLightLight;
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = SystemColors.Control;
            dataGridViewCellStyle4.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
            this.dataGridViewEnterBillDetail.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewEnterBillDetail.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewEnterBillDetail.Columns.AddRange(new DataGridViewColumn[] {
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
            this.dataGridViewEnterBillDetail.Location = new Point(19, 122);
            this.dataGridViewEnterBillDetail.Name = "dataGridViewEnterBillDetail";
            this.dataGridViewEnterBillDetail.ReadOnly = true;
            this.dataGridViewEnterBillDetail.RowHeadersVisible = false;
            this.dataGridViewEnterBillDetail.RowHeadersWidth = 8;
            dataGridViewCellStyle5.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.dataGridViewEnterBillDetail.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridViewEnterBillDetail.RowTemplate.Height = 23;
            this.dataGridViewEnterBillDetail.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewEnterBillDetail.Size = new System.Drawing.Size(899, 222);
            this.dataGridViewEnterBillDetail.TabIndex = 14;
            this.dataGridViewEnterBillDetail.RowsAdded += new DataGridViewRowsAddedEventHandler(this.dataGridViewEnterBillDetail_RowsAdded);
            this.dataGridViewEnterBillDetail.RowsRemoved += new DataGridViewRowsRemovedEventHandler(this.dataGridViewEnterBillDetail_RowsRemoved);
            this.dataGridViewEnterBillDetail.CellContentClick += new DataGridViewCellEventHandler(this.dataGridViewEnterBillDetail_CellContentClick);
            // 
            // 商品
            // 
            this.商品.DataPropertyName = "商品名称";
            this.商品.FillWeight = 210F;
            this.商品.HeaderText = "商品";
            this.商品.Name = "商品";
            this.商品.ReadOnly = true;
            this.商品.Width = 210;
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
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.序号.DefaultCellStyle = dataGridViewCellStyle6;
            this.序号.HeaderText = "序号";
            this.序号.Name = "序号";
            this.序号.ReadOnly = true;
            this.序号.Visible = false;
            this.序号.Width = 70;
            // 
            // 单价
            // 
            this.单价.DataPropertyName = "单价";
            dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Format = "C2";
            dataGridViewCellStyle7.NullValue = null;
            this.单价.DefaultCellStyle = dataGridViewCellStyle7;
            this.单价.FillWeight = 150F;
            this.单价.HeaderText = "单价";
            this.单价.Name = "单价";
            this.单价.ReadOnly = true;
            this.单价.Width = 150;
            // 
            // 数量
            // 
            this.数量.DataPropertyName = "数量";
            dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle8.NullValue = null;
            this.数量.DefaultCellStyle = dataGridViewCellStyle8;
            this.数量.HeaderText = "数量";
            this.数量.Name = "数量";
            this.数量.ReadOnly = true;
            // 
            // 金额
            // 
            this.金额.DataPropertyName = "金额";
            dataGridViewCellStyle9.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle9.Format = "C2";
            this.金额.DefaultCellStyle = dataGridViewCellStyle9;
            this.金额.FillWeight = 150F;
            this.金额.HeaderText = "金额";
            this.金额.Name = "金额";
            this.金额.ReadOnly = true;
            this.金额.Width = 150;
            // 
            // 图片
            // 
            this.图片.DataPropertyName = "图片";
            this.图片.FillWeight = 90F;
            this.图片.HeaderText = "图片";
            this.图片.Name = "图片";
            this.图片.ReadOnly = true;
            this.图片.Resizable = DataGridViewTriState.True;
            this.图片.Width = 90;
            // 
            // 修改
            // 
            this.修改.DataPropertyName = "修改";
            this.修改.FillWeight = 90F;
            this.修改.HeaderText = "修改";
            this.修改.Name = "修改";
            this.修改.ReadOnly = true;
            this.修改.Text = "修改";
            this.修改.Width = 90;
            // 
            // 删除
            // 
            this.删除.DataPropertyName = "删除";
            this.删除.FillWeight = 90F;
            this.删除.HeaderText = "删除";
            this.删除.Name = "删除";
            this.删除.ReadOnly = true;
            this.删除.Text = "删除";
            this.删除.Width = 90;
            // 
            // 数据编号
            // 
            this.数据编号.DataPropertyName = "数据编号";
            this.数据编号.HeaderText = "数据编号";
            this.数据编号.Name = "数据编号";
            this.数据编号.ReadOnly = true;
            this.数据编号.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new Point(596, 91);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(74, 21);
            this.label3.TabIndex = 160;
            this.label3.Text = "入库数量";
            // 
            // textBoxAmount
            // 
            this.textBoxAmount.Enabled = false;
            this.textBoxAmount.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.textBoxAmount.Location = new Point(674, 87);
            this.textBoxAmount.Name = "textBoxAmount";
            this.textBoxAmount.Size = new System.Drawing.Size(85, 29);
            this.textBoxAmount.TabIndex = 12;
            this.textBoxAmount.TextAlign = HorizontalAlignment.Center;
            // 
            // buttonAddDetail
            // 
            this.buttonAddDetail.AutoSize = true;
            this.buttonAddDetail.Enabled = false;
            this.buttonAddDetail.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.buttonAddDetail.Location = new Point(765, 86);
            this.buttonAddDetail.Name = "buttonAddDetail";
            this.buttonAddDetail.Size = new System.Drawing.Size(84, 31);
            this.buttonAddDetail.TabIndex = 13;
            this.buttonAddDetail.Text = "添加商品";
            this.buttonAddDetail.UseVisualStyleBackColor = true;
            this.buttonAddDetail.Click += new EventHandler(this.buttonAddDetail_Click);
            // 
            // buttonManagementStaff
            // 
            this.buttonManagementStaff.Enabled = false;
            this.buttonManagementStaff.Font = new Font("微软雅黑", 9F);
            this.buttonManagementStaff.Location = new Point(750, 37);
            this.buttonManagementStaff.Name = "buttonManagementStaff";
            this.buttonManagementStaff.Size = new System.Drawing.Size(28, 28);
            this.buttonManagementStaff.TabIndex = 8;
            this.buttonManagementStaff.Text = "...";
            this.buttonManagementStaff.UseVisualStyleBackColor = true;
            this.buttonManagementStaff.Click += new EventHandler(this.buttonManagementStaff_Click);
            // 
            // buttonManagementWarehouse
            // 
            this.buttonManagementWarehouse.Enabled = false;
            this.buttonManagementWarehouse.Font = new Font("微软雅黑", 9F);
            this.buttonManagementWarehouse.Location = new Point(263, 37);
            this.buttonManagementWarehouse.Name = "buttonManagementWarehouse";
            this.buttonManagementWarehouse.Size = new System.Drawing.Size(28, 28);
            this.buttonManagementWarehouse.TabIndex = 4;
            this.buttonManagementWarehouse.Text = "...";
            this.buttonManagementWarehouse.UseVisualStyleBackColor = true;
            this.buttonManagementWarehouse.Click += new EventHandler(this.buttonManagementWarehouse_Click);
            // 
            // buttonManagementVendor
            // 
            this.buttonManagementVendor.Enabled = false;
            this.buttonManagementVendor.Font = new Font("微软雅黑", 9F);
            this.buttonManagementVendor.Location = new Point(527, 37);
            this.buttonManagementVendor.Name = "buttonManagementVendor";
            this.buttonManagementVendor.Size = new System.Drawing.Size(28, 28);
            this.buttonManagementVendor.TabIndex = 6;
            this.buttonManagementVendor.Text = "...";
            this.buttonManagementVendor.UseVisualStyleBackColor = true;
            this.buttonManagementVendor.Click += new EventHandler(this.buttonManagementVendor_Click);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label11.Location = new Point(404, 91);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(74, 21);
            this.label11.TabIndex = 158;
            this.label11.Text = "入库单价";
            // 
            // textBoxPrice
            // 
            this.textBoxPrice.Enabled = false;
            this.textBoxPrice.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.textBoxPrice.Location = new Point(482, 87);
            this.textBoxPrice.Name = "textBoxPrice";
            this.textBoxPrice.Size = new System.Drawing.Size(108, 29);
            this.textBoxPrice.TabIndex = 11;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label12.Location = new Point(297, 41);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(58, 21);
            this.label12.TabIndex = 157;
            this.label12.Text = "供货商";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label13.Location = new Point(19, 91);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(74, 21);
            this.label13.TabIndex = 156;
            this.label13.Text = "入库商品";
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.buttonCancel.BackgroundImageLayout = ImageLayout.Zoom;
            this.buttonCancel.Enabled = false;
            this.buttonCancel.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.buttonCancel.Image = ((Image)(resources.GetObject("buttonCancel.Image")));
            this.buttonCancel.ImageAlign = ContentAlignment.MiddleLeft;
            this.buttonCancel.Location = new Point(803, 381);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(116, 69);
            this.buttonCancel.TabIndex = 19;
            this.buttonCancel.Text = "取消";
            this.buttonCancel.TextAlign = ContentAlignment.MiddleRight;
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
            // 
            // buttonSave
            // 
            this.buttonSave.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.buttonSave.BackgroundImageLayout = ImageLayout.Zoom;
            this.buttonSave.Enabled = false;
            this.buttonSave.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.buttonSave.Image = ((Image)(resources.GetObject("buttonSave.Image")));
            this.buttonSave.ImageAlign = ContentAlignment.MiddleLeft;
            this.buttonSave.Location = new Point(681, 381);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(116, 69);
            this.buttonSave.TabIndex = 18;
            this.buttonSave.Text = "确认";
            this.buttonSave.TextAlign = ContentAlignment.MiddleRight;
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new EventHandler(this.buttonSave_Click);
            // 
            // label14
            // 
            this.label14.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.label14.AutoSize = true;
            this.label14.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label14.Location = new Point(14, 61);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(904, 16);
            this.label14.TabIndex = 172;
            this.label14.Text = "________________________________________________________________________________________________________________";
            // 
            // tabPageSearch
            // 
            this.tabPageSearch.Controls.Add(this.checkBoxArrearage);
            this.tabPageSearch.Controls.Add(this.label19);
            this.tabPageSearch.Controls.Add(this.label21);
            this.tabPageSearch.Controls.Add(this.textBoxArrearageTo_Search);
            this.tabPageSearch.Controls.Add(this.label22);
            this.tabPageSearch.Controls.Add(this.textBoxArrearageFrom_Search);
            this.tabPageSearch.Controls.Add(this.userControlMerchandise_Search);
            this.tabPageSearch.Controls.Add(this.userControlVendor_Search);
            this.tabPageSearch.Controls.Add(this.userControlStaff_Search);
            this.tabPageSearch.Controls.Add(this.linkLabel1);
            this.tabPageSearch.Controls.Add(this.linkLabelFuzzySearchHelp);
            this.tabPageSearch.Controls.Add(this.checkBoxTotalMoney);
            this.tabPageSearch.Controls.Add(this.checkBoxMerchandise);
            this.tabPageSearch.Controls.Add(this.checkBoxVendor);
            this.tabPageSearch.Controls.Add(this.checkBoxEnterWarehouse_Search);
            this.tabPageSearch.Controls.Add(this.checkBoxStaff);
            this.tabPageSearch.Controls.Add(this.checkBoxBillID);
            this.tabPageSearch.Controls.Add(this.checkBoxEnterCategory_Search);
            this.tabPageSearch.Controls.Add(this.label25);
            this.tabPageSearch.Controls.Add(this.label24);
            this.tabPageSearch.Controls.Add(this.textBoxTotalMoneyTo_Search);
            this.tabPageSearch.Controls.Add(this.label20);
            this.tabPageSearch.Controls.Add(this.textBoxTotalMoneyFrom_Search);
            this.tabPageSearch.Controls.Add(this.buttonSearch);
            this.tabPageSearch.Controls.Add(this.buttonQuit_Search);
            this.tabPageSearch.Controls.Add(this.textBoxBillID_Search);
            this.tabPageSearch.Controls.Add(this.comboBoxWarehouse_Search);
            this.tabPageSearch.Controls.Add(this.comboBoxEnterCategory_Search);
            this.tabPageSearch.Controls.Add(this.radioButtonFind2);
            this.tabPageSearch.Controls.Add(this.radioButtonFind1);
            this.tabPageSearch.Controls.Add(this.dateTimePickerDateTo_Search);
            this.tabPageSearch.Controls.Add(this.textBoxKeyword);
            this.tabPageSearch.Controls.Add(this.label18);
            this.tabPageSearch.Controls.Add(this.dateTimePickerDateFrom_Search);
            this.tabPageSearch.Controls.Add(this.label15);
            this.tabPageSearch.Controls.Add(this.label16);
            this.tabPageSearch.Location = new Point(4, 44);
            this.tabPageSearch.Name = "tabPageSearch";
            this.tabPageSearch.Size = new System.Drawing.Size(930, 461);
            this.tabPageSearch.TabIndex = 2;
            this.tabPageSearch.Text = "单据查找";
            this.tabPageSearch.UseVisualStyleBackColor = true;
            // 
            // checkBoxArrearage
            // 
            this.checkBoxArrearage.AutoSize = true;
            this.checkBoxArrearage.Enabled = false;
            this.checkBoxArrearage.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.checkBoxArrearage.Location = new Point(92, 334);
            this.checkBoxArrearage.Name = "checkBoxArrearage";
            this.checkBoxArrearage.Size = new System.Drawing.Size(93, 25);
            this.checkBoxArrearage.TabIndex = 22;
            this.checkBoxArrearage.Text = "欠款金额";
            this.checkBoxArrearage.UseVisualStyleBackColor = true;
            this.checkBoxArrearage.CheckedChanged += new EventHandler(this.checkBoxArrearage_CheckedChanged);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label19.Location = new Point(527, 336);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(26, 21);
            this.label19.TabIndex = 192;
            this.label19.Text = "元";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label21.Location = new Point(346, 336);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(47, 21);
            this.label21.TabIndex = 191;
            this.label21.Text = "元 到";
            // 
            // textBoxArrearageTo_Search
            // 
            this.textBoxArrearageTo_Search.Enabled = false;
            this.textBoxArrearageTo_Search.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.textBoxArrearageTo_Search.Location = new Point(400, 332);
            this.textBoxArrearageTo_Search.Name = "textBoxArrearageTo_Search";
            this.textBoxArrearageTo_Search.Size = new System.Drawing.Size(121, 29);
            this.textBoxArrearageTo_Search.TabIndex = 24;
            this.textBoxArrearageTo_Search.Leave += new EventHandler(this.textBoxArrearageTo_Search_Leave);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label22.Location = new Point(189, 336);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(26, 21);
            this.label22.TabIndex = 190;
            this.label22.Text = "从";
            // 
            // textBoxArrearageFrom_Search
            // 
            this.textBoxArrearageFrom_Search.Enabled = false;
            this.textBoxArrearageFrom_Search.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.textBoxArrearageFrom_Search.Location = new Point(219, 332);
            this.textBoxArrearageFrom_Search.Name = "textBoxArrearageFrom_Search";
            this.textBoxArrearageFrom_Search.Size = new System.Drawing.Size(121, 29);
            this.textBoxArrearageFrom_Search.TabIndex = 23;
            this.textBoxArrearageFrom_Search.Leave += new EventHandler(this.textBoxArrearageFrom_Search_Leave);
            // 
            // userControlMerchandise_Search
            // 
            this.userControlMerchandise_Search.BackColor = SystemColors.ControlLightLight;
            this.userControlMerchandise_Search.BorderStyle = BorderStyle.Fixed3D;
            this.userControlMerchandise_Search.Enabled = false;
            this.userControlMerchandise_Search.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.userControlMerchandise_Search.Location = new Point(492, 263);
            this.userControlMerchandise_Search.Margin = new Padding(4);
            this.userControlMerchandise_Search.MerchandiseInnerID = "";
            this.userControlMerchandise_Search.MerchandiseName = "";
            this.userControlMerchandise_Search.MerchandiseShowCategory = "%";
            this.userControlMerchandise_Search.MerchandiseShowNotSaleState = "%";
            this.userControlMerchandise_Search.Name = "userControlMerchandise_Search";
            this.userControlMerchandise_Search.Size = new System.Drawing.Size(284, 26);
            this.userControlMerchandise_Search.TabIndex = 18;
            // 
            // userControlVendor_Search
            // 
            this.userControlVendor_Search.BackColor = SystemColors.ControlLightLight;
            this.userControlVendor_Search.BorderStyle = BorderStyle.Fixed3D;
            this.userControlVendor_Search.Enabled = false;
            this.userControlVendor_Search.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.userControlVendor_Search.Location = new Point(492, 227);
            this.userControlVendor_Search.Margin = new Padding(4);
            this.userControlVendor_Search.Name = "userControlVendor_Search";
            this.userControlVendor_Search.Size = new System.Drawing.Size(284, 26);
            this.userControlVendor_Search.TabIndex = 14;
            this.userControlVendor_Search.VendorInnerID = "";
            this.userControlVendor_Search.VendorName = "";
            // 
            // userControlStaff_Search
            // 
            this.userControlStaff_Search.BackColor = SystemColors.ControlLightLight;
            this.userControlStaff_Search.BorderStyle = BorderStyle.Fixed3D;
            this.userControlStaff_Search.Enabled = false;
            this.userControlStaff_Search.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.userControlStaff_Search.Location = new Point(189, 263);
            this.userControlStaff_Search.Margin = new Padding(4);
            this.userControlStaff_Search.Name = "userControlStaff_Search";
            this.userControlStaff_Search.Size = new System.Drawing.Size(121, 26);
            this.userControlStaff_Search.StaffInnerID = "";
            this.userControlStaff_Search.StaffName = "";
            this.userControlStaff_Search.TabIndex = 16;
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.linkLabel1.Location = new Point(155, 166);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(154, 21);
            this.linkLabel1.TabIndex = 6;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "何时使用精确查找？";
            this.linkLabel1.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // linkLabelFuzzySearchHelp
            // 
            this.linkLabelFuzzySearchHelp.AutoSize = true;
            this.linkLabelFuzzySearchHelp.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.linkLabelFuzzySearchHelp.Location = new Point(155, 69);
            this.linkLabelFuzzySearchHelp.Name = "linkLabelFuzzySearchHelp";
            this.linkLabelFuzzySearchHelp.Size = new System.Drawing.Size(154, 21);
            this.linkLabelFuzzySearchHelp.TabIndex = 3;
            this.linkLabelFuzzySearchHelp.TabStop = true;
            this.linkLabelFuzzySearchHelp.Text = "何时使用模糊查找？";
            this.linkLabelFuzzySearchHelp.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabelFuzzySearchHelp_LinkClicked);
            // 
            // checkBoxTotalMoney
            // 
            this.checkBoxTotalMoney.AutoSize = true;
            this.checkBoxTotalMoney.Enabled = false;
            this.checkBoxTotalMoney.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.checkBoxTotalMoney.Location = new Point(92, 299);
            this.checkBoxTotalMoney.Name = "checkBoxTotalMoney";
            this.checkBoxTotalMoney.Size = new System.Drawing.Size(93, 25);
            this.checkBoxTotalMoney.TabIndex = 19;
            this.checkBoxTotalMoney.Text = "金额合计";
            this.checkBoxTotalMoney.UseVisualStyleBackColor = true;
            this.checkBoxTotalMoney.CheckedChanged += new EventHandler(this.checkBoxTotalMoney_CheckedChanged);
            // 
            // checkBoxMerchandise
            // 
            this.checkBoxMerchandise.AutoSize = true;
            this.checkBoxMerchandise.Enabled = false;
            this.checkBoxMerchandise.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.checkBoxMerchandise.Location = new Point(395, 266);
            this.checkBoxMerchandise.Name = "checkBoxMerchandise";
            this.checkBoxMerchandise.Size = new System.Drawing.Size(93, 25);
            this.checkBoxMerchandise.TabIndex = 17;
            this.checkBoxMerchandise.Text = "包含商品";
            this.checkBoxMerchandise.UseVisualStyleBackColor = true;
            this.checkBoxMerchandise.CheckedChanged += new EventHandler(this.checkBoxMerchandise_CheckedChanged);
            // 
            // checkBoxVendor
            // 
            this.checkBoxVendor.AutoSize = true;
            this.checkBoxVendor.Enabled = false;
            this.checkBoxVendor.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.checkBoxVendor.Location = new Point(395, 230);
            this.checkBoxVendor.Name = "checkBoxVendor";
            this.checkBoxVendor.Size = new System.Drawing.Size(77, 25);
            this.checkBoxVendor.TabIndex = 13;
            this.checkBoxVendor.Text = "供货商";
            this.checkBoxVendor.UseVisualStyleBackColor = true;
            this.checkBoxVendor.CheckedChanged += new EventHandler(this.checkBoxVendor_CheckedChanged);
            // 
            // checkBoxEnterWarehouse_Search
            // 
            this.checkBoxEnterWarehouse_Search.AutoSize = true;
            this.checkBoxEnterWarehouse_Search.Enabled = false;
            this.checkBoxEnterWarehouse_Search.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.checkBoxEnterWarehouse_Search.Location = new Point(395, 194);
            this.checkBoxEnterWarehouse_Search.Name = "checkBoxEnterWarehouse_Search";
            this.checkBoxEnterWarehouse_Search.Size = new System.Drawing.Size(93, 25);
            this.checkBoxEnterWarehouse_Search.TabIndex = 9;
            this.checkBoxEnterWarehouse_Search.Text = "入库店铺";
            this.checkBoxEnterWarehouse_Search.UseVisualStyleBackColor = true;
            this.checkBoxEnterWarehouse_Search.CheckedChanged += new EventHandler(this.checkBoxEnterWarehouse_Search_CheckedChanged);
            // 
            // checkBoxStaff
            // 
            this.checkBoxStaff.AutoSize = true;
            this.checkBoxStaff.Enabled = false;
            this.checkBoxStaff.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.checkBoxStaff.Location = new Point(92, 266);
            this.checkBoxStaff.Name = "checkBoxStaff";
            this.checkBoxStaff.Size = new System.Drawing.Size(77, 25);
            this.checkBoxStaff.TabIndex = 15;
            this.checkBoxStaff.Text = "经手人";
            this.checkBoxStaff.UseVisualStyleBackColor = true;
            this.checkBoxStaff.CheckedChanged += new EventHandler(this.checkBoxStaff_CheckedChanged);
            // 
            // checkBoxBillID
            // 
            this.checkBoxBillID.AutoSize = true;
            this.checkBoxBillID.Enabled = false;
            this.checkBoxBillID.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.checkBoxBillID.Location = new Point(92, 230);
            this.checkBoxBillID.Name = "checkBoxBillID";
            this.checkBoxBillID.Size = new System.Drawing.Size(93, 25);
            this.checkBoxBillID.TabIndex = 11;
            this.checkBoxBillID.Text = "单据编号";
            this.checkBoxBillID.UseVisualStyleBackColor = true;
            this.checkBoxBillID.CheckedChanged += new EventHandler(this.checkBoxBillID_CheckedChanged);
            // 
            // checkBoxEnterCategory_Search
            // 
            this.checkBoxEnterCategory_Search.AutoSize = true;
            this.checkBoxEnterCategory_Search.Enabled = false;
            this.checkBoxEnterCategory_Search.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.checkBoxEnterCategory_Search.Location = new Point(92, 194);
            this.checkBoxEnterCategory_Search.Name = "checkBoxEnterCategory_Search";
            this.checkBoxEnterCategory_Search.Size = new System.Drawing.Size(93, 25);
            this.checkBoxEnterCategory_Search.TabIndex = 7;
            this.checkBoxEnterCategory_Search.Text = "入库分类";
            this.checkBoxEnterCategory_Search.UseVisualStyleBackColor = true;
            this.checkBoxEnterCategory_Search.CheckedChanged += new EventHandler(this.checkBoxEnterCategory_Search_CheckedChanged);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label25.Location = new Point(527, 301);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(26, 21);
            this.label25.TabIndex = 186;
            this.label25.Text = "元";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label24.Location = new Point(346, 301);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(47, 21);
            this.label24.TabIndex = 185;
            this.label24.Text = "元 到";
            // 
            // textBoxTotalMoneyTo_Search
            // 
            this.textBoxTotalMoneyTo_Search.Enabled = false;
            this.textBoxTotalMoneyTo_Search.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.textBoxTotalMoneyTo_Search.Location = new Point(400, 297);
            this.textBoxTotalMoneyTo_Search.Name = "textBoxTotalMoneyTo_Search";
            this.textBoxTotalMoneyTo_Search.Size = new System.Drawing.Size(121, 29);
            this.textBoxTotalMoneyTo_Search.TabIndex = 21;
            this.textBoxTotalMoneyTo_Search.Leave += new EventHandler(this.textBoxTotalMoneyTo_Search_Leave);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label20.Location = new Point(189, 301);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(26, 21);
            this.label20.TabIndex = 183;
            this.label20.Text = "从";
            // 
            // textBoxTotalMoneyFrom_Search
            // 
            this.textBoxTotalMoneyFrom_Search.Enabled = false;
            this.textBoxTotalMoneyFrom_Search.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.textBoxTotalMoneyFrom_Search.Location = new Point(219, 297);
            this.textBoxTotalMoneyFrom_Search.Name = "textBoxTotalMoneyFrom_Search";
            this.textBoxTotalMoneyFrom_Search.Size = new System.Drawing.Size(121, 29);
            this.textBoxTotalMoneyFrom_Search.TabIndex = 20;
            this.textBoxTotalMoneyFrom_Search.Leave += new EventHandler(this.textBoxTotalMoneyFrom_Search_Leave);
            // 
            // buttonSearch
            // 
            this.buttonSearch.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.buttonSearch.BackgroundImageLayout = ImageLayout.Zoom;
            this.buttonSearch.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.buttonSearch.Image = ((Image)(resources.GetObject("buttonSearch.Image")));
            this.buttonSearch.ImageAlign = ContentAlignment.MiddleLeft;
            this.buttonSearch.Location = new Point(681, 381);
            this.buttonSearch.Name = "buttonSearch";
            this.buttonSearch.Size = new System.Drawing.Size(116, 69);
            this.buttonSearch.TabIndex = 25;
            this.buttonSearch.Text = "查找";
            this.buttonSearch.TextAlign = ContentAlignment.MiddleRight;
            this.buttonSearch.UseVisualStyleBackColor = true;
            this.buttonSearch.Click += new EventHandler(this.buttonSearch_Click);
            // 
            // buttonQuit_Search
            // 
            this.buttonQuit_Search.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.buttonQuit_Search.BackgroundImageLayout = ImageLayout.Zoom;
            this.buttonQuit_Search.DialogResult = DialogResult.Cancel;
            this.buttonQuit_Search.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.buttonQuit_Search.Image = ((Image)(resources.GetObject("buttonQuit_Search.Image")));
            this.buttonQuit_Search.ImageAlign = ContentAlignment.MiddleLeft;
            this.buttonQuit_Search.Location = new Point(803, 381);
            this.buttonQuit_Search.Name = "buttonQuit_Search";
            this.buttonQuit_Search.Size = new System.Drawing.Size(116, 69);
            this.buttonQuit_Search.TabIndex = 26;
            this.buttonQuit_Search.Text = "退出";
            this.buttonQuit_Search.TextAlign = ContentAlignment.MiddleRight;
            this.buttonQuit_Search.UseVisualStyleBackColor = true;
            this.buttonQuit_Search.Click += new EventHandler(this.buttonQuit_Search_Click);
            // 
            // textBoxBillID_Search
            // 
            this.textBoxBillID_Search.Enabled = false;
            this.textBoxBillID_Search.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.textBoxBillID_Search.Location = new Point(189, 227);
            this.textBoxBillID_Search.Name = "textBoxBillID_Search";
            this.textBoxBillID_Search.Size = new System.Drawing.Size(121, 29);
            this.textBoxBillID_Search.TabIndex = 12;
            // 
            // comboBoxWarehouse_Search
            // 
            this.comboBoxWarehouse_Search.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.comboBoxWarehouse_Search.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.comboBoxWarehouse_Search.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.comboBoxWarehouse_Search.DataSource = this.店铺BindingSource;
            this.comboBoxWarehouse_Search.DisplayMember = "店铺";
            this.comboBoxWarehouse_Search.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxWarehouse_Search.Enabled = false;
            this.comboBoxWarehouse_Search.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.comboBoxWarehouse_Search.FormattingEnabled = true;
            this.comboBoxWarehouse_Search.Location = new Point(492, 192);
            this.comboBoxWarehouse_Search.Name = "comboBoxWarehouse_Search";
            this.comboBoxWarehouse_Search.Size = new System.Drawing.Size(284, 29);
            this.comboBoxWarehouse_Search.TabIndex = 10;
            this.comboBoxWarehouse_Search.ValueMember = "内码";
            // 
            // comboBoxEnterCategory_Search
            // 
            this.comboBoxEnterCategory_Search.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.comboBoxEnterCategory_Search.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxEnterCategory_Search.Enabled = false;
            this.comboBoxEnterCategory_Search.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.comboBoxEnterCategory_Search.FormattingEnabled = true;
            this.comboBoxEnterCategory_Search.Items.AddRange(new object[] {
            "不限",
            "进货入库",
            "报盈入库",
            "初始化入库"});
            this.comboBoxEnterCategory_Search.Location = new Point(189, 192);
            this.comboBoxEnterCategory_Search.Name = "comboBoxEnterCategory_Search";
            this.comboBoxEnterCategory_Search.Size = new System.Drawing.Size(121, 29);
            this.comboBoxEnterCategory_Search.TabIndex = 8;
            // 
            // radioButtonFind2
            // 
            this.radioButtonFind2.AutoSize = true;
            this.radioButtonFind2.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.radioButtonFind2.Location = new Point(59, 164);
            this.radioButtonFind2.Name = "radioButtonFind2";
            this.radioButtonFind2.Size = new System.Drawing.Size(92, 25);
            this.radioButtonFind2.TabIndex = 5;
            this.radioButtonFind2.Text = "精确查找";
            this.radioButtonFind2.UseVisualStyleBackColor = true;
            this.radioButtonFind2.CheckedChanged += new EventHandler(this.radioButtonFind2_CheckedChanged);
            // 
            // radioButtonFind1
            // 
            this.radioButtonFind1.AutoSize = true;
            this.radioButtonFind1.Checked = true;
            this.radioButtonFind1.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.radioButtonFind1.Location = new Point(59, 67);
            this.radioButtonFind1.Name = "radioButtonFind1";
            this.radioButtonFind1.Size = new System.Drawing.Size(92, 25);
            this.radioButtonFind1.TabIndex = 2;
            this.radioButtonFind1.TabStop = true;
            this.radioButtonFind1.Text = "模糊查找";
            this.radioButtonFind1.UseVisualStyleBackColor = true;
            this.radioButtonFind1.CheckedChanged += new EventHandler(this.radioButtonFind1_CheckedChanged);
            // 
            // dateTimePickerDateTo_Search
            // 
            this.dateTimePickerDateTo_Search.CustomFormat = "yyyy年MM月dd日 HH时mm分";
            this.dateTimePickerDateTo_Search.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.dateTimePickerDateTo_Search.Format = DateTimePickerFormat.Custom;
            this.dateTimePickerDateTo_Search.Location = new Point(394, 22);
            this.dateTimePickerDateTo_Search.Name = "dateTimePickerDateTo_Search";
            this.dateTimePickerDateTo_Search.Size = new System.Drawing.Size(221, 29);
            this.dateTimePickerDateTo_Search.TabIndex = 1;
            // 
            // textBoxKeyword
            // 
            this.textBoxKeyword.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.textBoxKeyword.Location = new Point(110, 121);
            this.textBoxKeyword.Name = "textBoxKeyword";
            this.textBoxKeyword.Size = new System.Drawing.Size(342, 29);
            this.textBoxKeyword.TabIndex = 4;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label18.Location = new Point(107, 100);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(202, 21);
            this.label18.TabIndex = 156;
            this.label18.Text = "查找含有以下关键字的单据";
            // 
            // dateTimePickerDateFrom_Search
            // 
            this.dateTimePickerDateFrom_Search.CustomFormat = "yyyy年MM月dd日 HH时mm分";
            this.dateTimePickerDateFrom_Search.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.dateTimePickerDateFrom_Search.Format = DateTimePickerFormat.Custom;
            this.dateTimePickerDateFrom_Search.Location = new Point(135, 22);
            this.dateTimePickerDateFrom_Search.Name = "dateTimePickerDateFrom_Search";
            this.dateTimePickerDateFrom_Search.Size = new System.Drawing.Size(221, 29);
            this.dateTimePickerDateFrom_Search.TabIndex = 0;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label15.Location = new Point(362, 26);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(26, 21);
            this.label15.TabIndex = 137;
            this.label15.Text = "至";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label16.Location = new Point(23, 26);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(106, 21);
            this.label16.TabIndex = 138;
            this.label16.Text = "查找范围：自";
            // 
            // 入库单BindingSource
            // 
            this.入库单BindingSource.DataMember = "入库单";
            this.入库单BindingSource.DataSource = this.dataSetEnterBillBase;
            // 
            // dataSetEnterBillBase
            // 
            this.dataSetEnterBillBase.DataSetName = "DataSetEnterBillBase";
            this.dataSetEnterBillBase.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            // 
            // pictureBoxFunctionLogo
            // 
            this.pictureBoxFunctionLogo.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.pictureBoxFunctionLogo.Image = ((Image)(resources.GetObject("pictureBoxFunctionLogo.Image")));
            this.pictureBoxFunctionLogo.InitialImage = null;
            this.pictureBoxFunctionLogo.Location = new Point(809, 3);
            this.pictureBoxFunctionLogo.Name = "pictureBoxFunctionLogo";
            this.pictureBoxFunctionLogo.Size = new System.Drawing.Size(128, 128);
            this.pictureBoxFunctionLogo.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBoxFunctionLogo.TabIndex = 123;
            this.pictureBoxFunctionLogo.TabStop = false;
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new Font("微软雅黑", 26.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.labelTitle.ForeColor = Color.Blue;
            this.labelTitle.Location = new Point(390, 8);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(160, 46);
            this.labelTitle.TabIndex = 124;
            this.labelTitle.Text = "商品入库";
            // 
            // 店铺TableAdapter
            // 
            this.店铺TableAdapter.ClearBeforeFill = true;
            // 
            // 入库单TableAdapter
            // 
            this.入库单TableAdapter.ClearBeforeFill = true;
            // 
            // FormEntering
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buttonQuit;
            this.ClientSize = new System.Drawing.Size(940, 564);
            this.Controls.Add(this.pictureBoxFunctionLogo);
            this.Controls.Add(this.tabControlMain);
            this.Controls.Add(this.labelTitle);
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormEntering";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "入库";
            this.Load += new EventHandler(this.FormEntering_Load);
            this.FormClosing += new FormClosingEventHandler(this.FormEntering_FormClosing);
            this.KeyDown += new KeyEventHandler(this.FormEntering_KeyDown);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageList.ResumeLayout(false);
            this.tabPageList.PerformLayout();
            this.statusStripState.ResumeLayout(false);
            this.statusStripState.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewEnterBillBase)).EndInit();
            this.tabPageDetail.ResumeLayout(false);
            this.tabPageDetail.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.店铺BindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetWarehouse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewEnterBillDetail)).EndInit();
            this.tabPageSearch.ResumeLayout(false);
            this.tabPageSearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.入库单BindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetEnterBillBase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFunctionLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private TabControl tabControlMain;
        private TabPage tabPageList;
        private Button buttonPayMoney;
        private StatusStrip statusStripState;
        private ToolStripStatusLabel toolStripStatusLabelSummary;
        private Button buttonClearSearchResult;
        private Label label1ListTip;
        private Button buttonViewBill;
        private Button buttonAdd;
        private Button buttonModify;
        private Button buttonDelete;
        private Button buttonQuit;
        /// <summary>
        /// This grid is read-only, uses full-row select and has MultiSelect off, so at most one
        /// bill row is selected. Its hidden columns 单据内码, 店铺内码 and 操作员内码 hold key values next to
        /// the visible names.
        /// </summary>
        private DataGridView dataGridViewEnterBillBase;
        private DataGridViewTextBoxColumn 入库日期;
        private DataGridViewTextBoxColumn 单据内码;
        private DataGridViewTextBoxColumn 单据编号;
        private DataGridViewTextBoxColumn 分类;
        private DataGridViewTextBoxColumn 店铺;
        private DataGridViewTextBoxColumn 供货商;
        private DataGridViewTextBoxColumn 总金额;
        private DataGridViewTextBoxColumn 欠款;
        private DataGridViewTextBoxColumn 备注;
        private DataGridViewTextBoxColumn 经手人;
        private DataGridViewTextBoxColumn 操作员;
        private DataGridViewTextBoxColumn 店铺内码;
        private DataGridViewTextBoxColumn 操作员内码;
        private Button buttonRefresh;
        private DateTimePicker dateTimePickerDateTo;
        private DateTimePicker dateTimePickerDateFrom;
        private Label labelBillDateTo;
        private Label label8;
        private TabPage tabPageDetail;
        private TextBox textBoxArrearage;
        private Label label17;
        private TextBox textBoxPaidMoney;
        private Label label1;
        private UserControlMerchandise userControlMerchandise;
        private Button buttonManagementMerchandise;
        private Button buttonBillNew2;
        private UserControlStaff userControlStaff;
        private UserControlVendor userControlVendor;
        /// <summary>
        /// The item order is 进货入库, 报盈入库, 初始化入库, at indexes 0 to 2.
        /// </summary>
        private ComboBox comboBoxEnterBillCategory;
        private Label label10;
        private DateTimePicker dateTimePickerBillDate;
        private Label label2;
        private Label label7;
        private TextBox textBoxEnterBillID;
        private TextBox textBoxTotalMoney;
        private TextBox textBox1;
        private Label label6;
        /// <summary>
        /// Shows the 店铺 field of each row, while SelectedValue returns that row's 内码.
        /// </summary>
        private ComboBox comboBoxWarehouse;
        private BindingSource 店铺BindingSource;
        private DataSetWarehouse dataSetWarehouse;
        private Label label9;
        private Label label4;
        private Label label5;
        private TextBox textBoxTotalAmount;
        private TextBox textBoxMemo;
        /// <summary>
        /// The 商品 column displays 商品名称, and the hidden 商品内码 column binds to the 商品 field. Clicks on
        /// the 图片, 修改 and 删除 link columns arrive through CellContentClick.
        /// </summary>
        private DataGridView dataGridViewEnterBillDetail;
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
        private Label label3;
        private TextBox textBoxAmount;
        private Button buttonAddDetail;
        private Button buttonManagementStaff;
        private Button buttonManagementWarehouse;
        private Button buttonManagementVendor;
        private Label label11;
        private TextBox textBoxPrice;
        private Label label12;
        private Label label13;
        private Button buttonCancel;
        private Button buttonSave;
        private Label label14;
        private TabPage tabPageSearch;
        private CheckBox checkBoxArrearage;
        private Label label19;
        private Label label21;
        private TextBox textBoxArrearageTo_Search;
        private Label label22;
        private TextBox textBoxArrearageFrom_Search;
        private UserControlMerchandise userControlMerchandise_Search;
        private UserControlVendor userControlVendor_Search;
        private UserControlStaff userControlStaff_Search;
        private LinkLabel linkLabel1;
        private LinkLabel linkLabelFuzzySearchHelp;
        private CheckBox checkBoxTotalMoney;
        private CheckBox checkBoxMerchandise;
        private CheckBox checkBoxVendor;
        private CheckBox checkBoxEnterWarehouse_Search;
        private CheckBox checkBoxStaff;
        private CheckBox checkBoxBillID;
        private CheckBox checkBoxEnterCategory_Search;
        private Label label25;
        private Label label24;
        private TextBox textBoxTotalMoneyTo_Search;
        private Label label20;
        private TextBox textBoxTotalMoneyFrom_Search;
        private Button buttonSearch;
        private Button buttonQuit_Search;
        private TextBox textBoxBillID_Search;
        private ComboBox comboBoxWarehouse_Search;
        /// <summary>
        /// 不限 is inserted first, so each category sits one index higher than in
        /// comboBoxEnterBillCategory. For example, 进货入库 is index 1 here but index 0 there.
        /// </summary>
        private ComboBox comboBoxEnterCategory_Search;
        private RadioButton radioButtonFind2;
        private RadioButton radioButtonFind1;
        private DateTimePicker dateTimePickerDateTo_Search;
        private TextBox textBoxKeyword;
        private Label label18;
        private DateTimePicker dateTimePickerDateFrom_Search;
        private Label label15;
        private Label label16;
        private BindingSource 入库单BindingSource;
        private DataSetEnterBillBase dataSetEnterBillBase;
        private PictureBox pictureBoxFunctionLogo;
        private Label labelTitle;
        /// <summary>
        /// Both adapters set ClearBeforeFill to true, so a Fill replaces the table's rows instead
        /// of appending to them.
        /// </summary>
        private MELNOZO.Warehouse.DataSetWarehouseTableAdapters.店铺TableAdapter 店铺TableAdapter;
        private MELNOZO.Entering.DataSetEnterBillBaseTableAdapters.入库单TableAdapter 入库单TableAdapter;

        #endregion
    }
}
