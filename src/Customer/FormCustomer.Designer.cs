using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MELNOZO.Merchandise;
using MELNOZO.Staff;
using MELNOZO.Warehouse;

namespace MELNOZO.Customer
{
    public partial class FormCustomer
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
            this.statusStripState = new StatusStrip();
            this.toolStripStatusLabelSummary = new ToolStripStatusLabel();
            this.buttonShowAll = new Button();
            this.buttonViewCustomer = new Button();
            this.buttonAdd = new Button();
            this.buttonModify = new Button();
            this.buttonDelete = new Button();
            this.buttonSendMessage = new Button();
            this.buttonMassSendMessage = new Button();
            this.buttonQuit = new Button();
            this.dataGridViewCustomerShowList = new DataGridView();
            this.手机 = new DataGridViewTextBoxColumn();
            this.名称 = new DataGridViewTextBoxColumn();
            this.内码 = new DataGridViewTextBoxColumn();
            this.生日 = new DataGridViewTextBoxColumn();
            this.初次消费日期 = new DataGridViewTextBoxColumn();
            this.消费次数 = new DataGridViewTextBoxColumn();
            this.消费总额 = new DataGridViewTextBoxColumn();
            this.单均消费额 = new DataGridViewTextBoxColumn();
            this.欠款总额 = new DataGridViewTextBoxColumn();
            this.过期欠款 = new DataGridViewTextBoxColumn();
            this.tabPageDetail = new TabPage();
            this.label1 = new Label();
            this.textBoxCustomerID = new TextBox();
            this.label27 = new Label();
            this.textBoxName = new TextBox();
            this.label13 = new Label();
            this.textBoxPhone = new TextBox();
            this.label2 = new Label();
            this.comboBoxSex = new ComboBox();
            this.label3 = new Label();
            this.comboBoxYear = new ComboBox();
            this.comboBoxMonth = new ComboBox();
            this.comboBoxDay = new ComboBox();
            this.label12 = new Label();
            this.textBoxRegion = new TextBox();
            this.label6 = new Label();
            this.textBoxMemo = new TextBox();
            this.checkBoxAllowArrearage = new CheckBox();
            this.label32 = new Label();
            this.numericUpDown1 = new NumericUpDown();
            this.label33 = new Label();
            this.userControlStaff1 = new UserControlStaff();
            this.label9 = new Label();
            this.dataGridViewSaleHistory = new DataGridView();
            this.日期 = new DataGridViewTextBoxColumn();
            this.消费金额 = new DataGridViewTextBoxColumn();
            this.消费项目 = new DataGridViewTextBoxColumn();
            this.dataGridViewCustomer = new DataGridView();
            this.内码1 = new DataGridViewTextBoxColumn();
            this.客户DataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.手机电话DataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.性别DataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.地区DataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.出生年份DataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.出生月份DataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.出生日期DataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.备注DataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.是否允许欠款DataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.帐期DataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.业务员DataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.客户BindingSource = new BindingSource(this.components);
            this.dataSetCustomer = new DataSetCustomer();
            this.buttonAddNewCustomer = new Button();
            this.buttonSave = new Button();
            this.buttonCancel = new Button();
            this.tabPageSearch = new TabPage();
            this.radioButtonFind1 = new RadioButton();
            this.textBoxKeyword = new TextBox();
            this.radioButtonFind2 = new RadioButton();
            this.checkBoxSaleDate = new CheckBox();
            this.dateTimePickerDateFrom = new DateTimePicker();
            this.dateTimePickerDateTo = new DateTimePicker();
            this.checkBoxMerchandise = new CheckBox();
            this.userControlMerchandise_Search = new UserControlMerchandise();
            this.checkBoxWarehouse = new CheckBox();
            this.comboBoxWarehouse_Search = new ComboBox();
            this.店铺BindingSource = new BindingSource(this.components);
            this.dataSetWarehouse = new DataSetWarehouse();
            this.buttonWarehouseManagement_Search = new Button();
            this.checkBoxStaff = new CheckBox();
            this.userControlStaff = new UserControlStaff();
            this.checkBoxBillID = new CheckBox();
            this.textBoxBillID_Search = new TextBox();
            this.checkBoxBillMoney = new CheckBox();
            this.textBoxBillMoneyFrom_Search = new TextBox();
            this.textBoxBillMoneyTo_Search = new TextBox();
            this.checkBoxTotalMoney = new CheckBox();
            this.textBoxTotalMoneyFrom_Search = new TextBox();
            this.textBoxTotalMoneyTo_Search = new TextBox();
            this.checkBoxRegion_Search = new CheckBox();
            this.textBoxRegion_Search = new TextBox();
            this.checkBoxAge_Search = new CheckBox();
            this.numericUpDownAgeFrom = new NumericUpDown();
            this.numericUpDownAgeTo = new NumericUpDown();
            this.checkBoxBirthDay_Search = new CheckBox();
            this.comboBoxBirthMonthFrom_Search = new ComboBox();
            this.comboBoxBirthDayFrom_Search = new ComboBox();
            this.comboBoxBirthMonthTo_Search = new ComboBox();
            this.comboBoxBirthDayTo_Search = new ComboBox();
            this.buttonSearch = new Button();
            this.dataSetStaff = new DataSetStaff();
            this.客户TableAdapter = new MELNOZO.Customer.DataSetCustomerTableAdapters.客户TableAdapter();
            this.员工TableAdapter = new MELNOZO.Staff.DataSetStaffTableAdapters.员工TableAdapter();
            this.店铺TableAdapter = new MELNOZO.Warehouse.DataSetWarehouseTableAdapters.店铺TableAdapter();
            this.backgroundWorker = new BackgroundWorker();
            this.backgroundWorkerOneCustomerStatistics = new BackgroundWorker();
            this.tabControlMain.SuspendLayout();
            this.tabPageList.SuspendLayout();
            this.statusStripState.SuspendLayout();
            ((ISupportInitialize)(this.dataGridViewCustomerShowList)).BeginInit();
            this.tabPageDetail.SuspendLayout();
            ((ISupportInitialize)(this.numericUpDown1)).BeginInit();
            ((ISupportInitialize)(this.dataGridViewSaleHistory)).BeginInit();
            ((ISupportInitialize)(this.dataGridViewCustomer)).BeginInit();
            ((ISupportInitialize)(this.客户BindingSource)).BeginInit();
            ((ISupportInitialize)(this.dataSetCustomer)).BeginInit();
            this.tabPageSearch.SuspendLayout();
            ((ISupportInitialize)(this.店铺BindingSource)).BeginInit();
            ((ISupportInitialize)(this.dataSetWarehouse)).BeginInit();
            ((ISupportInitialize)(this.numericUpDownAgeFrom)).BeginInit();
            ((ISupportInitialize)(this.numericUpDownAgeTo)).BeginInit();
            ((ISupportInitialize)(this.dataSetStaff)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageList);
            this.tabControlMain.Controls.Add(this.tabPageDetail);
            this.tabControlMain.Controls.Add(this.tabPageSearch);
            this.tabControlMain.Dock = DockStyle.Fill;
            this.tabControlMain.Location = new Point(0, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Size = new System.Drawing.Size(800, 560);
            this.tabControlMain.TabIndex = 0;
            this.tabControlMain.Selecting += new TabControlCancelEventHandler(this.tabControlMain_Selecting);
            this.tabControlMain.SelectedIndexChanged += new EventHandler(this.tabControlMain_SelectedIndexChanged);
            // 
            // tabPageList
            // 
            this.tabPageList.Controls.Add(this.statusStripState);
            this.tabPageList.Controls.Add(this.buttonShowAll);
            this.tabPageList.Controls.Add(this.dataGridViewCustomerShowList);
            this.tabPageList.Controls.Add(this.buttonViewCustomer);
            this.tabPageList.Controls.Add(this.buttonAdd);
            this.tabPageList.Controls.Add(this.buttonModify);
            this.tabPageList.Controls.Add(this.buttonDelete);
            this.tabPageList.Controls.Add(this.buttonSendMessage);
            this.tabPageList.Controls.Add(this.buttonMassSendMessage);
            this.tabPageList.Controls.Add(this.buttonQuit);
            this.tabPageList.Location = new Point(4, 22);
            this.tabPageList.Name = "tabPageList";
            this.tabPageList.Size = new System.Drawing.Size(792, 534);
            this.tabPageList.TabIndex = 0;
            this.tabPageList.Text = "客户列表";
            // 
            // statusStripState
            // 
            this.statusStripState.Items.AddRange(new ToolStripItem[] {
            this.toolStripStatusLabelSummary});
            this.statusStripState.Location = new Point(0, 512);
            this.statusStripState.Name = "statusStripState";
            this.statusStripState.Size = new System.Drawing.Size(792, 22);
            this.statusStripState.TabIndex = 9;
            // 
            // toolStripStatusLabelSummary
            // 
            this.toolStripStatusLabelSummary.Name = "toolStripStatusLabelSummary";
            this.toolStripStatusLabelSummary.Text = "共计 0 位客户";
            // 
            // buttonShowAll
            // 
            this.buttonShowAll.Location = new Point(8, 8);
            this.buttonShowAll.Name = "buttonShowAll";
            this.buttonShowAll.Size = new System.Drawing.Size(75, 25);
            this.buttonShowAll.TabIndex = 0;
            this.buttonShowAll.Text = "全部";
            this.buttonShowAll.Click += new EventHandler(this.buttonShowAll_Click);
            // 
            // dataGridViewCustomerShowList
            // 
            this.dataGridViewCustomerShowList.AllowUserToAddRows = false;
            this.dataGridViewCustomerShowList.AllowUserToDeleteRows = false;
            this.dataGridViewCustomerShowList.Columns.AddRange(new DataGridViewColumn[] {
            this.手机,
            this.名称,
            this.内码,
            this.生日,
            this.初次消费日期,
            this.消费次数,
            this.消费总额,
            this.单均消费额,
            this.欠款总额,
            this.过期欠款});
            this.dataGridViewCustomerShowList.Location = new Point(8, 40);
            this.dataGridViewCustomerShowList.MultiSelect = false;
            this.dataGridViewCustomerShowList.Name = "dataGridViewCustomerShowList";
            this.dataGridViewCustomerShowList.ReadOnly = true;
            this.dataGridViewCustomerShowList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewCustomerShowList.Size = new System.Drawing.Size(776, 420);
            this.dataGridViewCustomerShowList.TabIndex = 1;
            this.dataGridViewCustomerShowList.RowsAdded += new DataGridViewRowsAddedEventHandler(this.dataGridViewCustomerShowList_RowsAdded);
            this.dataGridViewCustomerShowList.RowsRemoved += new DataGridViewRowsRemovedEventHandler(this.dataGridViewCustomerShowList_RowsRemoved);
            // 
            // 手机
            // 
            this.手机.DataPropertyName = "手机电话";
            this.手机.HeaderText = "手机";
            this.手机.Name = "手机";
            this.手机.ReadOnly = true;
            // 
            // 名称
            // 
            this.名称.DataPropertyName = "客户";
            this.名称.HeaderText = "名称";
            this.名称.Name = "名称";
            this.名称.ReadOnly = true;
            // 
            // 内码
            // 
            this.内码.DataPropertyName = "内码";
            this.内码.HeaderText = "内码";
            this.内码.Name = "内码";
            this.内码.ReadOnly = true;
            this.内码.Visible = false;
            // 
            // 生日
            // 
            this.生日.DataPropertyName = "生日";
            this.生日.HeaderText = "生日";
            this.生日.Name = "生日";
            this.生日.ReadOnly = true;
            // 
            // 初次消费日期
            // 
            this.初次消费日期.DataPropertyName = "初次消费日期";
            this.初次消费日期.HeaderText = "初次消费日期";
            this.初次消费日期.Name = "初次消费日期";
            this.初次消费日期.ReadOnly = true;
            // 
            // 消费次数
            // 
            this.消费次数.DataPropertyName = "消费次数";
            this.消费次数.HeaderText = "消费次数";
            this.消费次数.Name = "消费次数";
            this.消费次数.ReadOnly = true;
            // 
            // 消费总额
            // 
            this.消费总额.DataPropertyName = "消费总额";
            this.消费总额.HeaderText = "消费总额";
            this.消费总额.Name = "消费总额";
            this.消费总额.ReadOnly = true;
            // 
            // 单均消费额
            // 
            this.单均消费额.DataPropertyName = "单均消费额";
            this.单均消费额.HeaderText = "单均消费额";
            this.单均消费额.Name = "单均消费额";
            this.单均消费额.ReadOnly = true;
            // 
            // 欠款总额
            // 
            this.欠款总额.DataPropertyName = "欠款总额";
            this.欠款总额.HeaderText = "欠款总额";
            this.欠款总额.Name = "欠款总额";
            this.欠款总额.ReadOnly = true;
            // 
            // 过期欠款
            // 
            this.过期欠款.DataPropertyName = "过期欠款";
            this.过期欠款.HeaderText = "过期欠款";
            this.过期欠款.Name = "过期欠款";
            this.过期欠款.ReadOnly = true;
            // 
            // buttonViewCustomer
            // 
            this.buttonViewCustomer.Location = new Point(8, 470);
            this.buttonViewCustomer.Name = "buttonViewCustomer";
            this.buttonViewCustomer.Size = new System.Drawing.Size(75, 25);
            this.buttonViewCustomer.TabIndex = 2;
            this.buttonViewCustomer.Text = "查看";
            this.buttonViewCustomer.Click += new EventHandler(this.buttonViewCustomer_Click);
            // 
            // buttonAdd
            // 
            this.buttonAdd.Location = new Point(90, 470);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(75, 25);
            this.buttonAdd.TabIndex = 3;
            this.buttonAdd.Text = "新增";
            this.buttonAdd.Click += new EventHandler(this.buttonAdd_Click);
            // 
            // buttonModify
            // 
            this.buttonModify.Location = new Point(172, 470);
            this.buttonModify.Name = "buttonModify";
            this.buttonModify.Size = new System.Drawing.Size(75, 25);
            this.buttonModify.TabIndex = 4;
            this.buttonModify.Text = "修改";
            this.buttonModify.Click += new EventHandler(this.buttonModify_Click);
            // 
            // buttonDelete
            // 
            this.buttonDelete.Location = new Point(254, 470);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(75, 25);
            this.buttonDelete.TabIndex = 5;
            this.buttonDelete.Text = "删除";
            this.buttonDelete.Click += new EventHandler(this.buttonDelete_Click);
            // 
            // buttonSendMessage
            // 
            this.buttonSendMessage.Location = new Point(336, 470);
            this.buttonSendMessage.Name = "buttonSendMessage";
            this.buttonSendMessage.Size = new System.Drawing.Size(75, 25);
            this.buttonSendMessage.TabIndex = 6;
            this.buttonSendMessage.Text = "发短信";
            // 
            // buttonMassSendMessage
            // 
            this.buttonMassSendMessage.Location = new Point(418, 470);
            this.buttonMassSendMessage.Name = "buttonMassSendMessage";
            this.buttonMassSendMessage.Size = new System.Drawing.Size(75, 25);
            this.buttonMassSendMessage.TabIndex = 7;
            this.buttonMassSendMessage.Text = "群发短信";
            // 
            // buttonQuit
            // 
            this.buttonQuit.Location = new Point(709, 470);
            this.buttonQuit.Name = "buttonQuit";
            this.buttonQuit.Size = new System.Drawing.Size(75, 25);
            this.buttonQuit.TabIndex = 8;
            this.buttonQuit.Text = "退出";
            this.buttonQuit.Click += new EventHandler(this.buttonQuit_Click);
            // 
            // tabPageDetail
            // 
            this.tabPageDetail.Controls.Add(this.label1);
            this.tabPageDetail.Controls.Add(this.textBoxCustomerID);
            this.tabPageDetail.Controls.Add(this.label27);
            this.tabPageDetail.Controls.Add(this.textBoxName);
            this.tabPageDetail.Controls.Add(this.label13);
            this.tabPageDetail.Controls.Add(this.textBoxPhone);
            this.tabPageDetail.Controls.Add(this.label2);
            this.tabPageDetail.Controls.Add(this.comboBoxSex);
            this.tabPageDetail.Controls.Add(this.label3);
            this.tabPageDetail.Controls.Add(this.comboBoxYear);
            this.tabPageDetail.Controls.Add(this.comboBoxMonth);
            this.tabPageDetail.Controls.Add(this.comboBoxDay);
            this.tabPageDetail.Controls.Add(this.label12);
            this.tabPageDetail.Controls.Add(this.textBoxRegion);
            this.tabPageDetail.Controls.Add(this.label6);
            this.tabPageDetail.Controls.Add(this.textBoxMemo);
            this.tabPageDetail.Controls.Add(this.checkBoxAllowArrearage);
            this.tabPageDetail.Controls.Add(this.label32);
            this.tabPageDetail.Controls.Add(this.numericUpDown1);
            this.tabPageDetail.Controls.Add(this.label33);
            this.tabPageDetail.Controls.Add(this.userControlStaff1);
            this.tabPageDetail.Controls.Add(this.label9);
            this.tabPageDetail.Controls.Add(this.dataGridViewSaleHistory);
            this.tabPageDetail.Controls.Add(this.dataGridViewCustomer);
            this.tabPageDetail.Controls.Add(this.buttonAddNewCustomer);
            this.tabPageDetail.Controls.Add(this.buttonSave);
            this.tabPageDetail.Controls.Add(this.buttonCancel);
            this.tabPageDetail.Location = new Point(4, 22);
            this.tabPageDetail.Name = "tabPageDetail";
            this.tabPageDetail.Size = new System.Drawing.Size(792, 534);
            this.tabPageDetail.TabIndex = 1;
            this.tabPageDetail.Text = "客户详情";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(8, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 17;
            this.label1.Text = "内码";
            // 
            // textBoxCustomerID
            // 
            this.textBoxCustomerID.Location = new Point(80, 8);
            this.textBoxCustomerID.Name = "textBoxCustomerID";
            this.textBoxCustomerID.ReadOnly = true;
            this.textBoxCustomerID.Size = new System.Drawing.Size(200, 21);
            this.textBoxCustomerID.TabIndex = 0;
            this.textBoxCustomerID.TabStop = false;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new Point(8, 40);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(53, 12);
            this.label27.TabIndex = 18;
            this.label27.Text = "客户名称";
            // 
            // textBoxName
            // 
            this.textBoxName.Enabled = false;
            this.textBoxName.Location = new Point(80, 36);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(200, 21);
            this.textBoxName.TabIndex = 1;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new Point(8, 68);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(53, 12);
            this.label13.TabIndex = 19;
            this.label13.Text = "客户手机";
            // 
            // textBoxPhone
            // 
            this.textBoxPhone.Enabled = false;
            this.textBoxPhone.Location = new Point(80, 64);
            this.textBoxPhone.Name = "textBoxPhone";
            this.textBoxPhone.Size = new System.Drawing.Size(200, 21);
            this.textBoxPhone.TabIndex = 2;
            this.textBoxPhone.TextChanged += new EventHandler(this.textBoxPhone_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(8, 96);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 12);
            this.label2.TabIndex = 20;
            this.label2.Text = "性别";
            // 
            // comboBoxSex
            // 
            this.comboBoxSex.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxSex.Enabled = false;
            this.comboBoxSex.Items.AddRange(new object[] {
            "男",
            "女"});
            this.comboBoxSex.Location = new Point(80, 92);
            this.comboBoxSex.Name = "comboBoxSex";
            this.comboBoxSex.Size = new System.Drawing.Size(80, 20);
            this.comboBoxSex.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(8, 124);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 12);
            this.label3.TabIndex = 21;
            this.label3.Text = "生日";
            // 
            // comboBoxYear
            // 
            this.comboBoxYear.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxYear.Enabled = false;
            this.comboBoxYear.Items.AddRange(new object[] {
            "1940", "1941", "1942", "1943", "1944", "1945", "1946", "1947", "1948", "1949",
            "1950", "1951", "1952", "1953", "1954", "1955", "1956", "1957", "1958", "1959",
            "1960", "1961", "1962", "1963", "1964", "1965", "1966", "1967", "1968", "1969",
            "1970", "1971", "1972", "1973", "1974", "1975", "1976", "1977", "1978", "1979",
            "1980", "1981", "1982", "1983", "1984", "1985", "1986", "1987", "1988", "1989",
            "1990", "1991", "1992", "1993", "1994", "1995", "1996", "1997", "1998", "1999",
            "2000", "2001", "2002", "2003", "2004", "2005", "2006", "2007", "2008", "2009",
            "2010", "2011", "2012", "2013", "2014", "2015", "2016", "2017", "2018", "2019",
            "2020"});
            this.comboBoxYear.Location = new Point(80, 120);
            this.comboBoxYear.Name = "comboBoxYear";
            this.comboBoxYear.Size = new System.Drawing.Size(80, 20);
            this.comboBoxYear.TabIndex = 4;
            // 
            // comboBoxMonth
            // 
            this.comboBoxMonth.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxMonth.Enabled = false;
            this.comboBoxMonth.Items.AddRange(new object[] {
            "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12"});
            this.comboBoxMonth.Location = new Point(168, 120);
            this.comboBoxMonth.Name = "comboBoxMonth";
            this.comboBoxMonth.Size = new System.Drawing.Size(50, 20);
            this.comboBoxMonth.TabIndex = 5;
            this.comboBoxMonth.SelectedIndexChanged += new EventHandler(this.comboBoxMonth_SelectedIndexChanged);
            // 
            // comboBoxDay
            // 
            this.comboBoxDay.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxDay.Enabled = false;
            this.comboBoxDay.Items.AddRange(new object[] {
            "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12", "13", "14", "15", "16",
            "17", "18", "19", "20", "21", "22", "23", "24", "25", "26", "27", "28", "29", "30", "31"});
            this.comboBoxDay.Location = new Point(226, 120);
            this.comboBoxDay.Name = "comboBoxDay";
            this.comboBoxDay.Size = new System.Drawing.Size(54, 20);
            this.comboBoxDay.TabIndex = 6;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new Point(8, 152);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(29, 12);
            this.label12.TabIndex = 22;
            this.label12.Text = "地区";
            // 
            // textBoxRegion
            // 
            this.textBoxRegion.Enabled = false;
            this.textBoxRegion.Location = new Point(80, 148);
            this.textBoxRegion.Name = "textBoxRegion";
            this.textBoxRegion.Size = new System.Drawing.Size(200, 21);
            this.textBoxRegion.TabIndex = 7;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(8, 180);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(29, 12);
            this.label6.TabIndex = 23;
            this.label6.Text = "备注";
            // 
            // textBoxMemo
            // 
            this.textBoxMemo.Enabled = false;
            this.textBoxMemo.Location = new Point(80, 176);
            this.textBoxMemo.Name = "textBoxMemo";
            this.textBoxMemo.Size = new System.Drawing.Size(400, 21);
            this.textBoxMemo.TabIndex = 8;
            // 
            // checkBoxAllowArrearage
            // 
            this.checkBoxAllowArrearage.Enabled = false;
            this.checkBoxAllowArrearage.Location = new Point(8, 204);
            this.checkBoxAllowArrearage.Name = "checkBoxAllowArrearage";
            this.checkBoxAllowArrearage.Size = new System.Drawing.Size(100, 20);
            this.checkBoxAllowArrearage.TabIndex = 9;
            this.checkBoxAllowArrearage.Text = "允许欠款";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new Point(116, 208);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(29, 12);
            this.label32.TabIndex = 24;
            this.label32.Text = "帐期";
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.Enabled = false;
            this.numericUpDown1.Location = new Point(152, 204);
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new System.Drawing.Size(60, 21);
            this.numericUpDown1.TabIndex = 10;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new Point(8, 236);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(41, 12);
            this.label33.TabIndex = 25;
            this.label33.Text = "业务员";
            // 
            // userControlStaff1
            // 
            this.userControlStaff1.Enabled = false;
            this.userControlStaff1.Location = new Point(80, 232);
            this.userControlStaff1.Name = "userControlStaff1";
            this.userControlStaff1.Size = new System.Drawing.Size(200, 20);
            this.userControlStaff1.TabIndex = 11;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new Point(8, 264);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(53, 12);
            this.label9.TabIndex = 26;
            this.label9.Text = "消费记录";
            // 
            // dataGridViewSaleHistory
            // 
            this.dataGridViewSaleHistory.AllowUserToAddRows = false;
            this.dataGridViewSaleHistory.AllowUserToDeleteRows = false;
            this.dataGridViewSaleHistory.Columns.AddRange(new DataGridViewColumn[] {
            this.日期,
            this.消费金额,
            this.消费项目});
            this.dataGridViewSaleHistory.Location = new Point(8, 284);
            this.dataGridViewSaleHistory.Name = "dataGridViewSaleHistory";
            this.dataGridViewSaleHistory.ReadOnly = true;
            this.dataGridViewSaleHistory.Size = new System.Drawing.Size(776, 176);
            this.dataGridViewSaleHistory.TabIndex = 12;
            // 
            // 日期
            // 
            this.日期.DataPropertyName = "日期";
            this.日期.HeaderText = "日期";
            this.日期.Name = "日期";
            this.日期.ReadOnly = true;
            // 
            // 消费金额
            // 
            this.消费金额.DataPropertyName = "消费金额";
            this.消费金额.HeaderText = "消费金额";
            this.消费金额.Name = "消费金额";
            this.消费金额.ReadOnly = true;
            // 
            // 消费项目
            // 
            this.消费项目.DataPropertyName = "消费项目";
            this.消费项目.HeaderText = "消费项目";
            this.消费项目.Name = "消费项目";
            this.消费项目.ReadOnly = true;
            this.消费项目.Width = 500;
            // 
            // dataGridViewCustomer
            // 
            this.dataGridViewCustomer.AllowUserToAddRows = false;
            this.dataGridViewCustomer.AllowUserToDeleteRows = false;
            this.dataGridViewCustomer.Columns.AddRange(new DataGridViewColumn[] {
            this.内码1,
            this.客户DataGridViewTextBoxColumn,
            this.手机电话DataGridViewTextBoxColumn,
            this.性别DataGridViewTextBoxColumn,
            this.地区DataGridViewTextBoxColumn,
            this.出生年份DataGridViewTextBoxColumn,
            this.出生月份DataGridViewTextBoxColumn,
            this.出生日期DataGridViewTextBoxColumn,
            this.备注DataGridViewTextBoxColumn,
            this.是否允许欠款DataGridViewTextBoxColumn,
            this.帐期DataGridViewTextBoxColumn,
            this.业务员DataGridViewTextBoxColumn});
            this.dataGridViewCustomer.DataSource = this.客户BindingSource;
            this.dataGridViewCustomer.Location = new Point(600, 8);
            this.dataGridViewCustomer.Name = "dataGridViewCustomer";
            this.dataGridViewCustomer.ReadOnly = true;
            this.dataGridViewCustomer.Size = new System.Drawing.Size(100, 50);
            this.dataGridViewCustomer.TabIndex = 16;
            this.dataGridViewCustomer.Visible = false;
            // 
            // 内码1
            // 
            this.内码1.DataPropertyName = "内码";
            this.内码1.HeaderText = "内码";
            this.内码1.Name = "内码1";
            // 
            // 客户DataGridViewTextBoxColumn
            // 
            this.客户DataGridViewTextBoxColumn.DataPropertyName = "客户";
            this.客户DataGridViewTextBoxColumn.HeaderText = "客户";
            this.客户DataGridViewTextBoxColumn.Name = "客户DataGridViewTextBoxColumn";
            // 
            // 手机电话DataGridViewTextBoxColumn
            // 
            this.手机电话DataGridViewTextBoxColumn.DataPropertyName = "手机电话";
            this.手机电话DataGridViewTextBoxColumn.HeaderText = "手机电话";
            this.手机电话DataGridViewTextBoxColumn.Name = "手机电话DataGridViewTextBoxColumn";
            // 
            // 性别DataGridViewTextBoxColumn
            // 
            this.性别DataGridViewTextBoxColumn.DataPropertyName = "性别";
            this.性别DataGridViewTextBoxColumn.HeaderText = "性别";
            this.性别DataGridViewTextBoxColumn.Name = "性别DataGridViewTextBoxColumn";
            // 
            // 地区DataGridViewTextBoxColumn
            // 
            this.地区DataGridViewTextBoxColumn.DataPropertyName = "地区";
            this.地区DataGridViewTextBoxColumn.HeaderText = "地区";
            this.地区DataGridViewTextBoxColumn.Name = "地区DataGridViewTextBoxColumn";
            // 
            // 出生年份DataGridViewTextBoxColumn
            // 
            this.出生年份DataGridViewTextBoxColumn.DataPropertyName = "出生年份";
            this.出生年份DataGridViewTextBoxColumn.HeaderText = "出生年份";
            this.出生年份DataGridViewTextBoxColumn.Name = "出生年份DataGridViewTextBoxColumn";
            // 
            // 出生月份DataGridViewTextBoxColumn
            // 
            this.出生月份DataGridViewTextBoxColumn.DataPropertyName = "出生月份";
            this.出生月份DataGridViewTextBoxColumn.HeaderText = "出生月份";
            this.出生月份DataGridViewTextBoxColumn.Name = "出生月份DataGridViewTextBoxColumn";
            // 
            // 出生日期DataGridViewTextBoxColumn
            // 
            this.出生日期DataGridViewTextBoxColumn.DataPropertyName = "出生日期";
            this.出生日期DataGridViewTextBoxColumn.HeaderText = "出生日期";
            this.出生日期DataGridViewTextBoxColumn.Name = "出生日期DataGridViewTextBoxColumn";
            // 
            // 备注DataGridViewTextBoxColumn
            // 
            this.备注DataGridViewTextBoxColumn.DataPropertyName = "备注";
            this.备注DataGridViewTextBoxColumn.HeaderText = "备注";
            this.备注DataGridViewTextBoxColumn.Name = "备注DataGridViewTextBoxColumn";
            // 
            // 是否允许欠款DataGridViewTextBoxColumn
            // 
            this.是否允许欠款DataGridViewTextBoxColumn.DataPropertyName = "是否允许欠款";
            this.是否允许欠款DataGridViewTextBoxColumn.HeaderText = "是否允许欠款";
            this.是否允许欠款DataGridViewTextBoxColumn.Name = "是否允许欠款DataGridViewTextBoxColumn";
            // 
            // 帐期DataGridViewTextBoxColumn
            // 
            this.帐期DataGridViewTextBoxColumn.DataPropertyName = "帐期";
            this.帐期DataGridViewTextBoxColumn.HeaderText = "帐期";
            this.帐期DataGridViewTextBoxColumn.Name = "帐期DataGridViewTextBoxColumn";
            // 
            // 业务员DataGridViewTextBoxColumn
            // 
            this.业务员DataGridViewTextBoxColumn.DataPropertyName = "业务员";
            this.业务员DataGridViewTextBoxColumn.HeaderText = "业务员";
            this.业务员DataGridViewTextBoxColumn.Name = "业务员DataGridViewTextBoxColumn";
            // 
            // 客户BindingSource
            // 
            this.客户BindingSource.DataMember = "客户";
            this.客户BindingSource.DataSource = this.dataSetCustomer;
            // 
            // buttonAddNewCustomer
            // 
            this.buttonAddNewCustomer.Location = new Point(8, 470);
            this.buttonAddNewCustomer.Name = "buttonAddNewCustomer";
            this.buttonAddNewCustomer.Size = new System.Drawing.Size(75, 25);
            this.buttonAddNewCustomer.TabIndex = 13;
            this.buttonAddNewCustomer.Text = "再新增";
            this.buttonAddNewCustomer.Click += new EventHandler(this.buttonAddNewCustomer_Click);
            // 
            // buttonSave
            // 
            this.buttonSave.Enabled = false;
            this.buttonSave.Location = new Point(627, 470);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(75, 25);
            this.buttonSave.TabIndex = 14;
            this.buttonSave.Text = "保存";
            this.buttonSave.Click += new EventHandler(this.buttonSave_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Enabled = false;
            this.buttonCancel.Location = new Point(709, 470);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 25);
            this.buttonCancel.TabIndex = 15;
            this.buttonCancel.Text = "取消";
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
            // 
            // tabPageSearch
            // 
            this.tabPageSearch.Controls.Add(this.radioButtonFind1);
            this.tabPageSearch.Controls.Add(this.textBoxKeyword);
            this.tabPageSearch.Controls.Add(this.radioButtonFind2);
            this.tabPageSearch.Controls.Add(this.checkBoxSaleDate);
            this.tabPageSearch.Controls.Add(this.dateTimePickerDateFrom);
            this.tabPageSearch.Controls.Add(this.dateTimePickerDateTo);
            this.tabPageSearch.Controls.Add(this.checkBoxMerchandise);
            this.tabPageSearch.Controls.Add(this.userControlMerchandise_Search);
            this.tabPageSearch.Controls.Add(this.checkBoxWarehouse);
            this.tabPageSearch.Controls.Add(this.comboBoxWarehouse_Search);
            this.tabPageSearch.Controls.Add(this.buttonWarehouseManagement_Search);
            this.tabPageSearch.Controls.Add(this.checkBoxStaff);
            this.tabPageSearch.Controls.Add(this.userControlStaff);
            this.tabPageSearch.Controls.Add(this.checkBoxBillID);
            this.tabPageSearch.Controls.Add(this.textBoxBillID_Search);
            this.tabPageSearch.Controls.Add(this.checkBoxBillMoney);
            this.tabPageSearch.Controls.Add(this.textBoxBillMoneyFrom_Search);
            this.tabPageSearch.Controls.Add(this.textBoxBillMoneyTo_Search);
            this.tabPageSearch.Controls.Add(this.checkBoxTotalMoney);
            this.tabPageSearch.Controls.Add(this.textBoxTotalMoneyFrom_Search);
            this.tabPageSearch.Controls.Add(this.textBoxTotalMoneyTo_Search);
            this.tabPageSearch.Controls.Add(this.checkBoxRegion_Search);
            this.tabPageSearch.Controls.Add(this.textBoxRegion_Search);
            this.tabPageSearch.Controls.Add(this.checkBoxAge_Search);
            this.tabPageSearch.Controls.Add(this.numericUpDownAgeFrom);
            this.tabPageSearch.Controls.Add(this.numericUpDownAgeTo);
            this.tabPageSearch.Controls.Add(this.checkBoxBirthDay_Search);
            this.tabPageSearch.Controls.Add(this.comboBoxBirthMonthFrom_Search);
            this.tabPageSearch.Controls.Add(this.comboBoxBirthDayFrom_Search);
            this.tabPageSearch.Controls.Add(this.comboBoxBirthMonthTo_Search);
            this.tabPageSearch.Controls.Add(this.comboBoxBirthDayTo_Search);
            this.tabPageSearch.Controls.Add(this.buttonSearch);
            this.tabPageSearch.Location = new Point(4, 22);
            this.tabPageSearch.Name = "tabPageSearch";
            this.tabPageSearch.Size = new System.Drawing.Size(792, 534);
            this.tabPageSearch.TabIndex = 2;
            this.tabPageSearch.Text = "查找客户";
            // 
            // radioButtonFind1
            // 
            this.radioButtonFind1.Location = new Point(8, 8);
            this.radioButtonFind1.Name = "radioButtonFind1";
            this.radioButtonFind1.Size = new System.Drawing.Size(100, 20);
            this.radioButtonFind1.TabIndex = 0;
            this.radioButtonFind1.Text = "按关键字";
            this.radioButtonFind1.CheckedChanged += new EventHandler(this.radioButtonFind1_CheckedChanged);
            // 
            // textBoxKeyword
            // 
            this.textBoxKeyword.Location = new Point(140, 8);
            this.textBoxKeyword.Name = "textBoxKeyword";
            this.textBoxKeyword.Size = new System.Drawing.Size(300, 21);
            this.textBoxKeyword.TabIndex = 1;
            // 
            // radioButtonFind2
            // 
            this.radioButtonFind2.Location = new Point(8, 40);
            this.radioButtonFind2.Name = "radioButtonFind2";
            this.radioButtonFind2.Size = new System.Drawing.Size(100, 20);
            this.radioButtonFind2.TabIndex = 2;
            this.radioButtonFind2.Text = "按条件";
            this.radioButtonFind2.CheckedChanged += new EventHandler(this.radioButtonFind2_CheckedChanged);
            // 
            // checkBoxSaleDate
            // 
            this.checkBoxSaleDate.Enabled = false;
            this.checkBoxSaleDate.Location = new Point(30, 70);
            this.checkBoxSaleDate.Name = "checkBoxSaleDate";
            this.checkBoxSaleDate.Size = new System.Drawing.Size(100, 20);
            this.checkBoxSaleDate.TabIndex = 3;
            this.checkBoxSaleDate.Text = "消费日期";
            this.checkBoxSaleDate.CheckedChanged += new EventHandler(this.checkBoxSaleDate_CheckedChanged);
            // 
            // dateTimePickerDateFrom
            // 
            this.dateTimePickerDateFrom.Enabled = false;
            this.dateTimePickerDateFrom.Location = new Point(140, 70);
            this.dateTimePickerDateFrom.Name = "dateTimePickerDateFrom";
            this.dateTimePickerDateFrom.Size = new System.Drawing.Size(150, 21);
            this.dateTimePickerDateFrom.TabIndex = 4;
            // 
            // dateTimePickerDateTo
            // 
            this.dateTimePickerDateTo.Enabled = false;
            this.dateTimePickerDateTo.Location = new Point(300, 70);
            this.dateTimePickerDateTo.Name = "dateTimePickerDateTo";
            this.dateTimePickerDateTo.Size = new System.Drawing.Size(150, 21);
            this.dateTimePickerDateTo.TabIndex = 5;
            // 
            // checkBoxMerchandise
            // 
            this.checkBoxMerchandise.Enabled = false;
            this.checkBoxMerchandise.Location = new Point(30, 100);
            this.checkBoxMerchandise.Name = "checkBoxMerchandise";
            this.checkBoxMerchandise.Size = new System.Drawing.Size(100, 20);
            this.checkBoxMerchandise.TabIndex = 6;
            this.checkBoxMerchandise.Text = "购买商品";
            this.checkBoxMerchandise.CheckedChanged += new EventHandler(this.checkBoxMerchandise_CheckedChanged);
            // 
            // userControlMerchandise_Search
            // 
            this.userControlMerchandise_Search.Enabled = false;
            this.userControlMerchandise_Search.Location = new Point(140, 100);
            this.userControlMerchandise_Search.Name = "userControlMerchandise_Search";
            this.userControlMerchandise_Search.Size = new System.Drawing.Size(150, 20);
            this.userControlMerchandise_Search.TabIndex = 7;
            // 
            // checkBoxWarehouse
            // 
            this.checkBoxWarehouse.Enabled = false;
            this.checkBoxWarehouse.Location = new Point(30, 130);
            this.checkBoxWarehouse.Name = "checkBoxWarehouse";
            this.checkBoxWarehouse.Size = new System.Drawing.Size(100, 20);
            this.checkBoxWarehouse.TabIndex = 8;
            this.checkBoxWarehouse.Text = "店铺";
            this.checkBoxWarehouse.CheckedChanged += new EventHandler(this.checkBoxWarehouse_CheckedChanged);
            // 
            // comboBoxWarehouse_Search
            // 
            this.comboBoxWarehouse_Search.DataSource = this.店铺BindingSource;
            this.comboBoxWarehouse_Search.DisplayMember = "店铺";
            this.comboBoxWarehouse_Search.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxWarehouse_Search.Enabled = false;
            this.comboBoxWarehouse_Search.Location = new Point(140, 130);
            this.comboBoxWarehouse_Search.Name = "comboBoxWarehouse_Search";
            this.comboBoxWarehouse_Search.Size = new System.Drawing.Size(150, 20);
            this.comboBoxWarehouse_Search.TabIndex = 9;
            this.comboBoxWarehouse_Search.ValueMember = "内码";
            // 
            // 店铺BindingSource
            // 
            this.店铺BindingSource.DataMember = "店铺";
            this.店铺BindingSource.DataSource = this.dataSetWarehouse;
            // 
            // buttonWarehouseManagement_Search
            // 
            this.buttonWarehouseManagement_Search.Enabled = false;
            this.buttonWarehouseManagement_Search.Location = new Point(300, 128);
            this.buttonWarehouseManagement_Search.Name = "buttonWarehouseManagement_Search";
            this.buttonWarehouseManagement_Search.Size = new System.Drawing.Size(75, 25);
            this.buttonWarehouseManagement_Search.TabIndex = 10;
            this.buttonWarehouseManagement_Search.Text = "管理";
            // 
            // checkBoxStaff
            // 
            this.checkBoxStaff.Enabled = false;
            this.checkBoxStaff.Location = new Point(30, 160);
            this.checkBoxStaff.Name = "checkBoxStaff";
            this.checkBoxStaff.Size = new System.Drawing.Size(100, 20);
            this.checkBoxStaff.TabIndex = 11;
            this.checkBoxStaff.Text = "销售员";
            this.checkBoxStaff.CheckedChanged += new EventHandler(this.checkBoxStaff_CheckedChanged);
            // 
            // userControlStaff
            // 
            this.userControlStaff.Enabled = false;
            this.userControlStaff.Location = new Point(140, 160);
            this.userControlStaff.Name = "userControlStaff";
            this.userControlStaff.Size = new System.Drawing.Size(150, 20);
            this.userControlStaff.TabIndex = 12;
            // 
            // checkBoxBillID
            // 
            this.checkBoxBillID.Enabled = false;
            this.checkBoxBillID.Location = new Point(30, 190);
            this.checkBoxBillID.Name = "checkBoxBillID";
            this.checkBoxBillID.Size = new System.Drawing.Size(100, 20);
            this.checkBoxBillID.TabIndex = 13;
            this.checkBoxBillID.Text = "单据编号";
            this.checkBoxBillID.CheckedChanged += new EventHandler(this.checkBoxBillID_CheckedChanged);
            // 
            // textBoxBillID_Search
            // 
            this.textBoxBillID_Search.Enabled = false;
            this.textBoxBillID_Search.Location = new Point(140, 190);
            this.textBoxBillID_Search.Name = "textBoxBillID_Search";
            this.textBoxBillID_Search.Size = new System.Drawing.Size(150, 21);
            this.textBoxBillID_Search.TabIndex = 14;
            // 
            // checkBoxBillMoney
            // 
            this.checkBoxBillMoney.Enabled = false;
            this.checkBoxBillMoney.Location = new Point(30, 220);
            this.checkBoxBillMoney.Name = "checkBoxBillMoney";
            this.checkBoxBillMoney.Size = new System.Drawing.Size(100, 20);
            this.checkBoxBillMoney.TabIndex = 15;
            this.checkBoxBillMoney.Text = "单据金额";
            this.checkBoxBillMoney.CheckedChanged += new EventHandler(this.checkBoxBillMoney_CheckedChanged);
            // 
            // textBoxBillMoneyFrom_Search
            // 
            this.textBoxBillMoneyFrom_Search.Enabled = false;
            this.textBoxBillMoneyFrom_Search.Location = new Point(140, 220);
            this.textBoxBillMoneyFrom_Search.Name = "textBoxBillMoneyFrom_Search";
            this.textBoxBillMoneyFrom_Search.Size = new System.Drawing.Size(150, 21);
            this.textBoxBillMoneyFrom_Search.TabIndex = 16;
            // 
            // textBoxBillMoneyTo_Search
            // 
            this.textBoxBillMoneyTo_Search.Enabled = false;
            this.textBoxBillMoneyTo_Search.Location = new Point(300, 220);
            this.textBoxBillMoneyTo_Search.Name = "textBoxBillMoneyTo_Search";
            this.textBoxBillMoneyTo_Search.Size = new System.Drawing.Size(150, 21);
            this.textBoxBillMoneyTo_Search.TabIndex = 17;
            // 
            // checkBoxTotalMoney
            // 
            this.checkBoxTotalMoney.Enabled = false;
            this.checkBoxTotalMoney.Location = new Point(30, 250);
            this.checkBoxTotalMoney.Name = "checkBoxTotalMoney";
            this.checkBoxTotalMoney.Size = new System.Drawing.Size(100, 20);
            this.checkBoxTotalMoney.TabIndex = 18;
            this.checkBoxTotalMoney.Text = "消费总额";
            this.checkBoxTotalMoney.CheckedChanged += new EventHandler(this.checkBoxTotalMoney_CheckedChanged);
            // 
            // textBoxTotalMoneyFrom_Search
            // 
            this.textBoxTotalMoneyFrom_Search.Enabled = false;
            this.textBoxTotalMoneyFrom_Search.Location = new Point(140, 250);
            this.textBoxTotalMoneyFrom_Search.Name = "textBoxTotalMoneyFrom_Search";
            this.textBoxTotalMoneyFrom_Search.Size = new System.Drawing.Size(150, 21);
            this.textBoxTotalMoneyFrom_Search.TabIndex = 19;
            // 
            // textBoxTotalMoneyTo_Search
            // 
            this.textBoxTotalMoneyTo_Search.Enabled = false;
            this.textBoxTotalMoneyTo_Search.Location = new Point(300, 250);
            this.textBoxTotalMoneyTo_Search.Name = "textBoxTotalMoneyTo_Search";
            this.textBoxTotalMoneyTo_Search.Size = new System.Drawing.Size(150, 21);
            this.textBoxTotalMoneyTo_Search.TabIndex = 20;
            // 
            // checkBoxRegion_Search
            // 
            this.checkBoxRegion_Search.Enabled = false;
            this.checkBoxRegion_Search.Location = new Point(30, 280);
            this.checkBoxRegion_Search.Name = "checkBoxRegion_Search";
            this.checkBoxRegion_Search.Size = new System.Drawing.Size(100, 20);
            this.checkBoxRegion_Search.TabIndex = 21;
            this.checkBoxRegion_Search.Text = "地区";
            this.checkBoxRegion_Search.CheckedChanged += new EventHandler(this.checkBoxRegion_Search_CheckedChanged);
            // 
            // textBoxRegion_Search
            // 
            this.textBoxRegion_Search.Enabled = false;
            this.textBoxRegion_Search.Location = new Point(140, 280);
            this.textBoxRegion_Search.Name = "textBoxRegion_Search";
            this.textBoxRegion_Search.Size = new System.Drawing.Size(150, 21);
            this.textBoxRegion_Search.TabIndex = 22;
            // 
            // checkBoxAge_Search
            // 
            this.checkBoxAge_Search.Enabled = false;
            this.checkBoxAge_Search.Location = new Point(30, 310);
            this.checkBoxAge_Search.Name = "checkBoxAge_Search";
            this.checkBoxAge_Search.Size = new System.Drawing.Size(100, 20);
            this.checkBoxAge_Search.TabIndex = 23;
            this.checkBoxAge_Search.Text = "年龄";
            this.checkBoxAge_Search.CheckedChanged += new EventHandler(this.checkBoxAge_Search_CheckedChanged);
            // 
            // numericUpDownAgeFrom
            // 
            this.numericUpDownAgeFrom.Enabled = false;
            this.numericUpDownAgeFrom.Location = new Point(140, 310);
            this.numericUpDownAgeFrom.Name = "numericUpDownAgeFrom";
            this.numericUpDownAgeFrom.Size = new System.Drawing.Size(60, 21);
            this.numericUpDownAgeFrom.TabIndex = 24;
            // 
            // numericUpDownAgeTo
            // 
            this.numericUpDownAgeTo.Enabled = false;
            this.numericUpDownAgeTo.Location = new Point(300, 310);
            this.numericUpDownAgeTo.Name = "numericUpDownAgeTo";
            this.numericUpDownAgeTo.Size = new System.Drawing.Size(60, 21);
            this.numericUpDownAgeTo.TabIndex = 25;
            // 
            // checkBoxBirthDay_Search
            // 
            this.checkBoxBirthDay_Search.Enabled = false;
            this.checkBoxBirthDay_Search.Location = new Point(30, 340);
            this.checkBoxBirthDay_Search.Name = "checkBoxBirthDay_Search";
            this.checkBoxBirthDay_Search.Size = new System.Drawing.Size(100, 20);
            this.checkBoxBirthDay_Search.TabIndex = 26;
            this.checkBoxBirthDay_Search.Text = "生日";
            this.checkBoxBirthDay_Search.CheckedChanged += new EventHandler(this.checkBoxBirthDay_Search_CheckedChanged);
            // 
            // comboBoxBirthMonthFrom_Search
            // 
            this.comboBoxBirthMonthFrom_Search.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxBirthMonthFrom_Search.Enabled = false;
            this.comboBoxBirthMonthFrom_Search.Items.AddRange(new object[] {
            "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12"});
            this.comboBoxBirthMonthFrom_Search.Location = new Point(140, 340);
            this.comboBoxBirthMonthFrom_Search.Name = "comboBoxBirthMonthFrom_Search";
            this.comboBoxBirthMonthFrom_Search.Size = new System.Drawing.Size(50, 20);
            this.comboBoxBirthMonthFrom_Search.TabIndex = 27;
            this.comboBoxBirthMonthFrom_Search.SelectedIndexChanged += new EventHandler(this.comboBoxBirthMonthFrom_Search_SelectedIndexChanged);
            // 
            // comboBoxBirthDayFrom_Search
            // 
            this.comboBoxBirthDayFrom_Search.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxBirthDayFrom_Search.Enabled = false;
            this.comboBoxBirthDayFrom_Search.Items.AddRange(new object[] {
            "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12", "13", "14", "15", "16",
            "17", "18", "19", "20", "21", "22", "23", "24", "25", "26", "27", "28", "29", "30", "31"});
            this.comboBoxBirthDayFrom_Search.Location = new Point(196, 340);
            this.comboBoxBirthDayFrom_Search.Name = "comboBoxBirthDayFrom_Search";
            this.comboBoxBirthDayFrom_Search.Size = new System.Drawing.Size(50, 20);
            this.comboBoxBirthDayFrom_Search.TabIndex = 28;
            // 
            // comboBoxBirthMonthTo_Search
            // 
            this.comboBoxBirthMonthTo_Search.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxBirthMonthTo_Search.Enabled = false;
            this.comboBoxBirthMonthTo_Search.Items.AddRange(new object[] {
            "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12"});
            this.comboBoxBirthMonthTo_Search.Location = new Point(300, 340);
            this.comboBoxBirthMonthTo_Search.Name = "comboBoxBirthMonthTo_Search";
            this.comboBoxBirthMonthTo_Search.Size = new System.Drawing.Size(50, 20);
            this.comboBoxBirthMonthTo_Search.TabIndex = 29;
            this.comboBoxBirthMonthTo_Search.SelectedIndexChanged += new EventHandler(this.comboBoxBirthMonthTo_Search_SelectedIndexChanged);
            // 
            // comboBoxBirthDayTo_Search
            // 
            this.comboBoxBirthDayTo_Search.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxBirthDayTo_Search.Enabled = false;
            this.comboBoxBirthDayTo_Search.Items.AddRange(new object[] {
            "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12", "13", "14", "15", "16",
            "17", "18", "19", "20", "21", "22", "23", "24", "25", "26", "27", "28", "29", "30", "31"});
            this.comboBoxBirthDayTo_Search.Location = new Point(356, 340);
            this.comboBoxBirthDayTo_Search.Name = "comboBoxBirthDayTo_Search";
            this.comboBoxBirthDayTo_Search.Size = new System.Drawing.Size(50, 20);
            this.comboBoxBirthDayTo_Search.TabIndex = 30;
            // 
            // buttonSearch
            // 
            this.buttonSearch.Location = new Point(140, 380);
            this.buttonSearch.Name = "buttonSearch";
            this.buttonSearch.Size = new System.Drawing.Size(75, 25);
            this.buttonSearch.TabIndex = 31;
            this.buttonSearch.Text = "查找";
            this.buttonSearch.Click += new EventHandler(this.buttonSearch_Click);
            // 
            // 客户TableAdapter
            // 
            this.客户TableAdapter.ClearBeforeFill = true;
            // 
            // 员工TableAdapter
            // 
            this.员工TableAdapter.ClearBeforeFill = true;
            // 
            // 店铺TableAdapter
            // 
            this.店铺TableAdapter.ClearBeforeFill = true;
            // 
            // backgroundWorker
            // 
            this.backgroundWorker.DoWork += new DoWorkEventHandler(this.backgroundWorker_DoWork);
            // 
            // backgroundWorkerOneCustomerStatistics
            // 
            this.backgroundWorkerOneCustomerStatistics.DoWork += new DoWorkEventHandler(this.backgroundWorkerOneCustomerStatistics_DoWork);
            // 
            // FormCustomer
            // 
            this.ClientSize = new System.Drawing.Size(800, 560);
            this.Controls.Add(this.tabControlMain);
            this.KeyPreview = true;
            this.Name = "FormCustomer";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "客户资料";
            this.Load += new EventHandler(this.FormCustomer_Load);
            this.FormClosing += new FormClosingEventHandler(this.FormCustomer_FormClosing);
            this.KeyDown += new KeyEventHandler(this.FormCustomer_KeyDown);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageList.ResumeLayout(false);
            this.tabPageList.PerformLayout();
            this.statusStripState.ResumeLayout(false);
            this.statusStripState.PerformLayout();
            ((ISupportInitialize)(this.dataGridViewCustomerShowList)).EndInit();
            this.tabPageDetail.ResumeLayout(false);
            this.tabPageDetail.PerformLayout();
            ((ISupportInitialize)(this.numericUpDown1)).EndInit();
            ((ISupportInitialize)(this.dataGridViewSaleHistory)).EndInit();
            ((ISupportInitialize)(this.dataGridViewCustomer)).EndInit();
            ((ISupportInitialize)(this.客户BindingSource)).EndInit();
            ((ISupportInitialize)(this.dataSetCustomer)).EndInit();
            this.tabPageSearch.ResumeLayout(false);
            this.tabPageSearch.PerformLayout();
            ((ISupportInitialize)(this.店铺BindingSource)).EndInit();
            ((ISupportInitialize)(this.dataSetWarehouse)).EndInit();
            ((ISupportInitialize)(this.numericUpDownAgeFrom)).EndInit();
            ((ISupportInitialize)(this.numericUpDownAgeTo)).EndInit();
            ((ISupportInitialize)(this.dataSetStaff)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
