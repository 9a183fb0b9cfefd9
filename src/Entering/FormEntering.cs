using System;
using System.Linq;
using System.Data;
using System.Drawing;
using System.Data.SqlClient;
using System.Windows.Forms;
using MELNOZO.General;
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
        #region 变量申明
        private Boolean boolFlag;           //程序内部流程控制标志
        private int intIndex;            //控制方法
        private Boolean AlreadyLoaded;           //判断此窗体是否首次加载
        private BillStatusCode BillStatus;      //控制详情页面的动态输入状态

        private string strEnterBillID;      //单据编号 -> 临时变量，用于暂存
        #endregion

        #region 页面初始化

        /// <summary>
        /// 页面初始化
        /// </summary>
        /// <param name="AffairType">BillStatusCode事务类型的枚举值</param>
        /// <param name="TypeOfModify">0：修改详情；1：新建单据</param>
        /// <param name="BillDataRowForModication">单据数据行(修改)</param>
        public FormEntering(BillStatusCode AffairType, int TypeOfModify, DataRow BillDataRowForModication)
        {
            this.BillStatus = AffairType;
            InitializeComponent();

            /// 初始化数据源
            if (TypeOfModify == 0 && BillDataRowForModication != null)
            {
                /// 如果修改，则初始化列表数据源
                initList(BillDataRowForModication);
            }
            else
            {
                /// 否则不初始化列表数据源
                label1ListTip.Visible = false;
                buttonClearSearchReasult.Visible = false;
                statusStripState.Visible = false;
                dataGridViewEnterBillBase.Visible = false;
                buttonViewBill.Enabled = false;
                buttonAdd.Enabled = false;
                buttonModify.Enabled = false;
                buttonDelete.Enabled = false;
                buttonRefresh.Visible = false;
                dateTimePickerDateFrom.Visible = false;
                dateTimePickerDateTo.Visible = false;
                labelBillDateTo.Visible = false;
                label8.Visible = false;
            }

            /// 初始化详情页面
            initDetailArea(BillDataRowForModication);

            //如果是新建
            if (BillStatusCode.新增单据 == this.BillStatus)
            {
                tabPageDetail.Focus();
                textBoxEnterBillID.Text = textBoxEnterBillID.Text + "【暂不保存】";
                textBoxEnterBillID.SelectionStart = textBoxEnterBillID.Text.Length - 6;
                textBoxEnterBillID.SelectionLength = 6;
                textBoxEnterBillID.Select();
            }
        }

        /// <summary>
        /// 首次载入该窗体 执行的方法 如下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormEntering_Load(object sender, EventArgs e)
        {
            AlreadyLoaded = true;

            //程序外观设计
            this.ShowInTaskbar = true;
            this.Size = new System.Drawing.Size(this.Width, this.Height + 40);
            this.ControlBox = false;
            this.AcceptButton = buttonAddDetail;

            //浅蓝背景
            tabPageDetail.BackColor = CommonMethod.BackgroundColorBlue;

            comboBoxWarehouse.SelectedItem = SCXBE00HelperClass.warehouseThis;
            comboBoxWarehouse_Search.SelectedIndex = 0;
            comboBoxEnterCategory_Search.SelectedIndex = 0;

            //单据日期的默认值
            dateTimePickerDateFrom.Value = dateTimePickerDateFrom_Search.Value.AddDays(-7);
            dateTimePickerDateTo.Value = dateTimePickerDateTo_Search.Value.AddDays(7);

            //查找显示出本月第一天零时到最后一天最后时刻的单据
            dateTimePickerDateFrom_Search.Value = new DateTime(
                SCXBE00HelperClass.GetServerDateTime().Year,
                SCXBE00HelperClass.GetServerDateTime().Month, 1, 0, 0, 0);
            dateTimePickerDateTo_Search.Value = new DateTime(SCXBE00HelperClass.GetServerDateTime().Year,
                SCXBE00HelperClass.GetServerDateTime().Month,
                System.DateTime.DaysInMonth(
                    SCXBE00HelperClass.GetServerDateTime().Year,
                    SCXBE00HelperClass.GetServerDateTime().Month), 23, 59, 59);

            ///进入本页面进行浏览操作之前先锁定相关控件和变量并禁用相关按钮
            modalityControl((int)TWbuttonList.ShowThis);
        }
        #endregion

        #region 本地方法

        /// <summary>
        /// 入库单据的金额合计清零
        /// </summary>
        private void initDec()
        {
            textBoxTotalMoney.Text = "0";
            textBoxTotalAmount.Text = "0";
            textBoxPaiedMoney.Text = "0";
            textBoxArrearage.Text = "0";
        }

        /// <summary>
        /// 初始化 列表页
        /// </summary>
        private void initList(DataRow BillDataRowForModification)
        {
            //单据列表中的单据为上一次操作后返回的全部内容
            try
            {
                if (this.入库单TableAdapter.Fill(this.dataSetEnterBillBase.入库单, 0, SCXBE00HelperClass.GetServerDateTime().AddYears(-50), SCXBE00HelperClass.GetServerDateTime().AddMonths(1), "%") == 0)
                {
                    this.Close();
                    return;
                }
                ///如果修改，则选中相关行
                if (BillDataRowForModification != null)
                {
                    for (int i = 0; i < dataGridViewEnterBillBase.Rows.Count; i++)
                    {
                        if (dataGridViewEnterBillBase.Rows[i].Cells[1].Value.ToString().Trim() == BillDataRowForModification["单据内码"].ToString().Trim())
                        {
                            dataGridViewEnterBillBase.Rows[i].Selected = true;
                            break;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                SCXBE00HelperClass.WriteException(exception, "入库");
            }
        }

        /// <summary>
        /// 初始化 详情页
        /// </summary>
        /// <param name="BillDataRow">单据数据行</param>
        private void initDetailArea(DataRow BillDataRow)
        {
            //初始化单据详情列表
            dataGridViewEnterBillDetail.Rows.Clear();

            ///初始化单据ID数据源
            ///新增的时候参数5赋值为"",修改的时候赋值为单据编号；
            try
            {
                if (BillDataRow == null)
                {
                    if (this.入库单TableAdapter.Fill(this.dataSetEnterBillBase.入库单, 3, new System.DateTime(1900, 1, 1), SCXBE00HelperClass.GetServerDateTime(), "") == 0)
                    {
                        MessageBox.Show("没有找到数据！", "提醒");
                    }
                    strEnterBillID = this.dataSetEnterBillBase.入库单[0].单据内码;
                }
                else
                {
                    if (this.入库单TableAdapter.Fill(this.dataSetEnterBillBase.入库单, 3, new System.DateTime(1900, 1, 1), SCXBE00HelperClass.GetServerDateTime(), BillDataRow["单据编号"].ToString().Trim()) == 0)
                    {
                        MessageBox.Show("没有找到数据！", "提醒");
                    }
                    strEnterBillID = this.dataSetEnterBillBase.入库单[0].单据内码;
                }
            }
            catch (Exception exception)
            {
                SCXBE00HelperClass.WriteException(exception, "入库");
            }

            /// 入库商品页面初始化
            foreach (DataRow rowTemp in SCXBE00HelperClass.tableThis.Rows)
            {
                if (rowTemp["入库单据编号"].ToString().Trim() == strEnterBillID.Trim())
                {
                    StaffModal staffModalTemp = new StaffModal(rowTemp["商品编码"].ToString().Trim());
                    MerchandiseModal merchandiseModalTemp = new MerchandiseModal(rowTemp["商品编码"].ToString().Trim());
                    dataGridViewEnterBillDetail.Rows.Add(
                        merchandiseModalTemp.Name,
                        merchandiseModalTemp.ID,
                        rowTemp["商品权限标记ID"],
                        MerchandiseModal.GetMerchandiseLisyPrice(CommonMethod.MerchandisePriceToVendor, rowTemp["商品编码"].ToString().Trim()),
                        rowTemp["商品数量"],
                        MerchandiseModal.GetMerchandiseLisyPrice(CommonMethod.MerchandisePriceToVendor, rowTemp["商品编码"].ToString().Trim()),
                        CommonMethod.ImageViewValue,
                        CommonMethod.ImageModifyValue,
                        CommonMethod.ImageDeleteValue,
                        rowTemp["内码"]);
                }
            }
        }
        #endregion

        #region 页面事件
        /// <summary>
        /// 输入单据编号时 执行的方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBoxEnterBillID_TextChanged(object sender, EventArgs e)
        {
            if (textBoxEnterBillID.Text.EndsWith("【暂不保存】"))
            {
                ///init 商品入库...
                this.Text = "商品入库 -- 单据编号：无编号";
            }
            else
            {
                ///init 商品入库...
                this.Text = "商品入库 -- 单据编号：" + textBoxEnterBillID.Text;
            }
        }

        /// <summary>
        ///获取单据编号文本框焦点时，判断操作类型
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBoxEnterBillID_Enter(object sender, EventArgs e)
        {
            switch (BillStatus)
            {
                case BillStatusCode.新增单据:
                    textBoxEnterBillID.SelectionStart = textBoxEnterBillID.Text.Length - 6;
                    textBoxEnterBillID.SelectionLength = 6;
                    break;
            }
        }

        /// <summary>
        /// 离开单据分类时显示供货商选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxEnterBillCategory_Leave(object sender, EventArgs e)
        {
            userControlVendorVisable(true);
        }

        /// <summary>
        /// 离开商品选择时设置进货价授权按钮的可用性
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void userControlMerchandise_Leave(object sender, EventArgs e)
        {
            MerchandisePriceToVendorButtonEnalbed();
        }

        /// <summary>
        /// 往单据详情列表添加新的入库商品行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonAddDetail_Click(object sender, EventArgs e)
        {
            switch (intIndex)
            {
                case 0: //添加新的单据详情
                    dataGridViewEnterBillDetail.Rows.Add(
                            userControlMerchandise.MerchandiseName,
                            userControlMerchandise.MerchandiseInnerID,
                            0,
                            textBoxPrice.Text,
                            textBoxAmount.Text,
                            Convert.ToDouble(textBoxAmount.Text) * Convert.ToDouble(textBoxPrice.Text),
                            CommonMethod.ImageViewValue,
                            CommonMethod.ImageModifyValue,
                            CommonMethod.ImageDeleteValue,
                            CommonMethod.CreatKeyValue());
                    break;
            }
            SCXBE00HelperClass.ForTextBoxSelectAll(sender, e);
        }

        /// <summary>
        /// 经手人管理按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonManagementStaff_Click(object sender, EventArgs e)
        {
            userControlStaffDo();
        }

        /// <summary>
        /// 店铺管理按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonManagementWarehouse_Click(object sender, EventArgs e)
        {
            userControlDo(comboBoxWarehouse, userControlWarehouseThis);
        }

        /// <summary>
        /// 供货商管理按钮 调用供货商用户控件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonManagementVendor_Click(object sender, EventArgs e)
        {
            switch (intIndex)
            {
                case 2:
                    userControlVendorDo();
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// 商品管理按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonManagementMerchandise_Click(object sender, EventArgs e)
        {
            userControlMerchandiseDo();
        }

        /// <summary>
        /// 新增按钮
        /// 开启新的单据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonBillNew2_Click(object sender, EventArgs e)
        {
            FormEntering theFormEntering = new FormEntering(BillStatusCode.新增单据, 1, null);
            theFormEntering.Text = "新增单据：store_in_新建单据";
            theFormEntering.Location = new Point((SystemInformation.PrimaryMonitorSize.Width - theFormEntering.Width) / 2, (SystemInformation.PrimaryMonitorSize.Height - theFormEntering.Height) / 2);
            theFormEntering.Show();
            //初始化操作的事件类型的状态码
            BillStatus = BillStatusCode.新增单据;
            //输入光标到单据分类
            comboBoxEnterBillCategory.Focus();
        }

        /// <summary>
        /// 取消按钮
        /// 返回单据列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonCancle_Click(object sender, EventArgs e)
        {
            settabPageList();
            buttonClearSearchReasult_Click(null, null);
        }

        /// <summary>
        /// 离开付款金额时检查供货商
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBoxPaiedMoney_Leave(object sender, EventArgs e)
        {
            if (userControlVendor == null || userControlVendor.VendorInnerID==CommonMethod.IDUnbeknown)
            {
                MessageBox.Show("您还没有选择入库商品！", "提醒");
            }
        }

        private void textBoxPaiedMoney_Enter(object sender, EventArgs e)
        {
            textBoxPaiedMoney.SelectionStart = 0;
            textBoxPaiedMoney.SelectionLength = textBoxPaiedMoney.TextLength;
        }
        /// <summary>
        /// 保存操作
        /// 点击保存按钮进入保存   数据库写入  控制显示列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonSave_Click(object sender, EventArgs e)
        {
            String wStrBillID =null;      //单据编号 -> 临时变量，用于暂存
            String wStrWarehouseID = null;          //店铺编号 -> 临时变量，用于暂存
           
            try
          {
            SCXBE00HelperClass.SynchronizationTime();

            initDec();
         
            if (BillStatus == BillStatusCode.新增单据)
            {
                ///提交新增单据的入库单据
                if (this.入库单TableAdapter.ForPrcEnterBillAddOn(new System.DateTime(1900, 1, 1), userControlVendor.VendorInnerID, userControlStaff.StaffInnerID, SCXBE00HelperClass.AntiSQLInject(textBoxMemo.Text), int.Parse(textBoxAmount.Text), decimal.Parse(textBoxTotalMoney.Text), decimal.Parse(textBoxPaiedMoney.Text), decimal.Parse(textBoxArrearage.Text)) == 0)
                {
                    MessageBox.Show("新增入库单据失败！", "提醒");
                }
                if (this.入库单TableAdapter.Fill(this.dataSetEnterBillBase.入库单, 3, new System.DateTime(1900, 1, 1), SCXBE00HelperClass.GetServerDateTime().AddMinutes(0.5), "") == 0)
                {
                    MessageBox.Show("没有找到数据！", "提醒");
                }
                wStrBillID = this.dataSetEnterBillBase.入库单[0].单据内码;
            }
            else ///修改单据的入库单据
            {
                if (this.入库单TableAdapter.ForPrcEnterBillModify(new System.DateTime(1900, 1, 1), strEnterBillID.Trim(), SCXBE00HelperClass.AntiSQLInject(userControlVendor.VendorInnerID), SCXBE00HelperClass.AntiSQLInject(userControlStaff.StaffInnerID), SCXBE00HelperClass.AntiSQLInject(textBoxMemo.Text), int.Parse(textBoxAmount.Text), decimal.Parse(textBoxTotalMoney.Text), decimal.Parse(textBoxPaiedMoney.Text), decimal.Parse(textBoxArrearage.Text)) == 0)
                {
                    MessageBox.Show("修改入库单据失败！", "提醒");
                }
                wStrBillID = strEnterBillID;
            }

                ////提交入库商品
                var links = from r in dataGridViewEnterBillDetail.Rows.Cast<DataGridViewRow>()
                            select (string)r.Cells[9].Value;
                String tmpActualKTC = string.Join(",", links);
                if (BillStatus == BillStatusCode.新增单据)
                {
                    if ((this.入库单TableAdapter.ForPrcEnterBillAddOn2(new System.DateTime(1900, 1, 1),
                        wStrBillID.Trim(),
                        tmpActualKTC,
                        userControlStaff.StaffInnerID,
                        userControlVendor.VendorInnerID,
                        SCXBE00HelperClass.DecString(textBoxPrice.Text.Trim(), "0.00"),//操作单价
                        SCXBE00HelperClass.DecString(textBoxAmount.Text.Trim(), "0"),//操作数量
                        SCXBE00HelperClass.AntiSQLInject(textBoxMemo.Text),
                        wStrWarehouseID,
                        ///如果是新增 则取当前时间
                        SCXBE00HelperClass.GetServerDateTime().AddMinutes(0.5), 0)) == 0)
                    {
                        MessageBox.Show("修改入库单据失败！", "提醒");
                    }
                }
                else
                {
                    if ((this.入库单TableAdapter.ForPrcEnterBillModify2(new System.DateTime(1900, 1, 1), 
                        wStrBillID.Trim(),
                        tmpActualKTC,
                        userControlStaff.StaffInnerID, 
                        userControlVendor.VendorInnerID,
                        SCXBE00HelperClass.DecString(textBoxPrice.Text.Trim(), "0.00"),//操作单价
                        SCXBE00HelperClass.DecString(textBoxAmount.Text.Trim(), "0"),//操作数量
                        SCXBE00HelperClass.AntiSQLInject(textBoxMemo.Text),
                        wStrWarehouseID,
                        System.DateTime.Now, 0)) == 0)
                    {
                        MessageBox.Show("修改入库单据失败！", "提醒");
                    }
                }

                /// 提交操作一旦完成 刷新列表显示全部的入库列表信息
                this.入库单TableAdapter.Fill(this.dataSetEnterBillBase.入库单, 0, SCXBE00HelperClass.GetServerDateTime().AddYears(-50), SCXBE00HelperClass.GetServerDateTime().AddMonths(1), "%");

                ///在保存新建的入货单据之后 系统开启新的功能提示如下
                if (MessageBox.Show("本单据已经保存，是否开启新的入库单据？", "提醒",
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    FormEntering theFormEntering = new FormEntering(BillStatusCode.新增单据, 0, null);
                    theFormEntering.Text = "新增单据：store_in_新建单据";
                    theFormEntering.Location = new Point((SystemInformation.PrimaryMonitorSize.Width - theFormEntering.Width) / 2, (SystemInformation.PrimaryMonitorSize.Height - theFormEntering.Height) / 2);
                    theFormEntering.Show();
                    ///初始化操作的事件类型的状态码
                    BillStatus = BillStatusCode.新增单据;
                    ///列表框中获取焦点
                    settabPageList();
                }
                else
                {
                    /// 列表框中获取焦点
                    settabPageList();
                }
            }
            catch(Exception exception)
            {
                MessageBox.Show(exception.Message);
            }
        }

        /// <summary>
        /// 单据详情列表中链接列点击之后
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewEnterBillDetail_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 7) //修改单据详情
            {
                SCXBE00HelperClass.UpdateMerchandisePriceButton(sender);
            }
            else if (e.ColumnIndex == 8) ///删除商品行
            {
                if (((DataGridView)sender).RowCount >= 1)
                {
                    ///移除被选商品行
                    ((DataGridView)sender).Rows.RemoveAt(((DataGridView)sender).CurrentRow.Index);
                    if (((DataGridView)sender).RowCount == 0)
                    {
                        ///取消商品的权限设置
                        if (userControlMerchandise != null)
                        {
                            userControlMerchandise.Enabled = false;
                        }
                    }
                }
            }
        }

        private void dataGridViewEnterBillDetail_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            calcTotalMoney();
        }

        private void dataGridViewEnterBillDetail_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            calcTotalMoney();
        }
        #endregion

        #region 查找
        private void buttonSearch_Click(object sender, EventArgs e)
        {
            String tmpStr;

            if (BillStatus == 0)
            {
                MessageBox.Show("请选择查询方式！", "提醒");
            }
            else
            {
                if (checkBoxEnterCategory_Search.CheckState == CheckState.Checked)
                {
                    if (comboBoxEnterCategory_Search.Text != "不限")
                    {
                        tmpStr = comboBoxEnterCategory_Search.Text;
                    }
                    else
                    {
                        tmpStr = "%";
                    }
                }
                else
                {
                    tmpStr = "%";
                }

                try
                {
                    if (comboBoxWarehouse.SelectedValue == null)
                    {
                        return;
                    }
                    this.入库单TableAdapter.FillBy1(this.dataSetEnterBillBase.入库单, tmpStr, dateTimePickerDateFrom_Search.Value, dateTimePickerDateTo_Search.Value, textBoxBillID_Search.Text, "%", comboBoxWarehouse.SelectedValue.ToString(), "%", textBoxArrearageFrom_Search.Text, textBoxArrearageTo_Search.Text, textBoxTotalMoneyFrom_Search.Text, textBoxTotalMoneyTo_Search.Text);
                }
                catch (Exception exception)
                {
                    SCXBE00HelperClass.WriteException(exception, "入库");
                }
                if (dataGridViewEnterBillBase.Rows.Count > 0)
                {
                    settabPageList();
                    buttonClearSearchReasult.Visible = true;
                    label1ListTip.Visible = false;
                    statusStripState.Visible = false;
                    dataGridViewEnterBillBase.Visible = true;
                    dataGridViewEnterBillBase.Location = new Point(16, 9);
                    dataGridViewEnterBillBase.Size = new System.Drawing.Size(901, 255 + 120);
                    dataGridViewEnterBillBase.Select();
                    dataGridViewEnterBillBase.Rows[0].Selected = true;
                    System.Windows.Forms.PictureBox picturebox1 = (System.Windows.Forms.PictureBox)this.pictureBoxFunctionLogo;
                    picturebox1.Size = new System.Drawing.Size(108, 108);
                }
            }
        }

        private void buttonQuit_Search_Click(object sender, EventArgs e)
        {
            settabPageList();
        }

        private void buttonClearSearchReasult_Click(object sender, EventArgs e)
        {
            //初始化列表数据源
            initList(null);

            label1ListTip.Visible = true;
            buttonClearSearchReasult.Visible = false;
            statusStripState.Visible = true;
            dataGridViewEnterBillBase.Location = new Point(16, 43);
            dataGridViewEnterBillBase.Size = new System.Drawing.Size(901, 255);
            tabPageList.Focus();
        }

        /// <summary>
        /// 查找方式1  模糊查找
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButtonFind1_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonFind1.Checked == true)
            {
                BillStatus = BillStatusCode.查看单据列表中的单据;
                checkBoxEnterCategory_Search.Enabled = true;
                checkBoxEnterWarehouse_Search.Enabled = true;
                checkBoxVendor.Enabled = true;
                checkBoxStaff.Enabled = true;
                checkBoxBillID.Enabled = true;
                checkBoxMerchandise.Enabled = true;
                checkBoxArrearage.Enabled = true;
                checkBoxTotalMoney.Enabled = true;
                linkLabelCostModeAbstract.Enabled = false;

                textBoxKeyword.Enabled = true;
                textBoxKeyword.Text = "";
                textBoxKeyword.Select();
                buttonSearch.Enabled = true;
            }
        }
        /// <summary>
        /// 查找方式2  精确查找
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButtonFind2_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonFind2.Checked == true)
            {
                BillStatus = BillStatusCode.修改单据列表中的单据;
                checkBoxEnterCategory_Search.Enabled = false;
                comboBoxEnterCategory_Search.Enabled = false;
                comboBoxEnterCategory_Search.Text = "";
                checkBoxEnterWarehouse_Search.Enabled = false;
                comboBoxWarehouse_Search.Enabled = false;
                comboBoxWarehouse_Search.Text = "";
                checkBoxVendor.Enabled = false;
                userControlVendor_Search.Enabled = false;
                checkBoxStaff.Enabled = false;
                userControlStaff_Search.Enabled = false;
                checkBoxBillID.Enabled = false;
                textBoxBillID_Search.Enabled = false;
                textBoxBillID_Search.Text = "";
                checkBoxMerchandise.Enabled = false;
                userControlMerchandise_Search.Enabled = false;
                textBoxBillID_Search.Text = "";
                checkBoxArrearage.Enabled = false;
                textBoxArrearageFrom_Search.Enabled = false;
                textBoxArrearageTo_Search.Enabled = false;
                textBoxArrearageFrom_Search.Text = "";
                textBoxArrearageTo_Search.Text = "";
                checkBoxTotalMoney.Enabled = false;
                textBoxTotalMoneyFrom_Search.Enabled = false;
                textBoxTotalMoneyTo_Search.Enabled = false;
                textBoxTotalMoneyFrom_Search.Text = "";
                textBoxTotalMoneyTo_Search.Text = "";

                linkLabelCostModeAbstract.Enabled = false;

                textBoxKeyword.Enabled = true;
                textBoxKeyword.Text = "";
                textBoxKeyword.Select();
                buttonSearch.Enabled = true;
            }
        }

        /// <summary>
        /// 如果单据查找界面中的选择框开启
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBoxEnterCategory_Search_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxEnterCategory_Search.Checked == true)
            {
                comboBoxEnterCategory_Search.Enabled = true;
                comboBoxEnterCategory_Search.Text = "不限";
            }
            else if (checkBoxEnterCategory_Search.Checked == false)
            {
                comboBoxEnterCategory_Search.Enabled = false;
                comboBoxEnterCategory_Search.Text = "";
            }
        }

        private void checkBoxEnterWarehouse_Search_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxEnterWarehouse_Search.Checked == true)
            {
                comboBoxWarehouse_Search.Enabled = true;
                comboBoxWarehouse_Search.Text = SCXBE00HelperClass.warehouseThis;
            }
            else if (checkBoxEnterWarehouse_Search.Checked == false)
            {
                comboBoxWarehouse_Search.Enabled = false;
                comboBoxWarehouse_Search.Text = "";
            }
        }

        private void checkBoxVendor_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxVendor.Checked == true)
            {
                userControlVendor_Search.Enabled = true;
                userControlVendor_Search.MakeInTotalID = "微W0000";
                userControlVendor_Search.VendorInnerID = "微W0000";
            }
            else if (checkBoxVendor.Checked == false)
            {
                userControlVendor_Search.Enabled = false;
                userControlVendor_Search.MakeInTotalID = "";
                userControlVendor_Search.VendorInnerID = "";
            }
        }

        private void checkBoxStaff_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxStaff.Checked == true)
            {
                userControlStaff_Search.Enabled = true;
                userControlStaff_Search.StaffInnerID = "微S0000";
            }
            else if (checkBoxStaff.Checked == false)
            {
                userControlStaff_Search.Enabled = false;
                userControlStaff_Search.StaffInnerID = "微S0000";
            }
        }

        private void checkBoxBillID_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxBillID.Checked == true)
            {
                textBoxBillID_Search.Enabled = true;
                textBoxBillID_Search.Text = "";
            }
            else if (checkBoxBillID.Checked == false)
            {
                textBoxBillID_Search.Enabled = false;
                textBoxBillID_Search.Text = "";
            }
        }

        private void checkBoxMerchandise_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxMerchandise.Checked == true)
            {
                userControlMerchandise_Search.Enabled = true;
                userControlMerchandise_Search.MerchandiseInnerID = "%";
            }
            else if (checkBoxMerchandise.Checked == false)
            {
                userControlMerchandise_Search.Enabled = false;
                userControlMerchandise_Search.MerchandiseInnerID = "";
            }
        }

        private void checkBoxArrearage_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxArrearage.Checked == true)
            {
                textBoxArrearageFrom_Search.Enabled = true;
                textBoxArrearageTo_Search.Enabled = true;
                textBoxArrearageFrom_Search.Text = "0.00";
                textBoxArrearageTo_Search.Text = "10000.00";
            }
            else if (checkBoxArrearage.Checked == false)
            {
                textBoxArrearageFrom_Search.Enabled = false;
                textBoxArrearageTo_Search.Enabled = false;
                textBoxArrearageFrom_Search.Text = "";
                textBoxArrearageTo_Search.Text = "";
            }
        }

        private void checkBoxTotalMoney_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxTotalMoney.Checked == true)
            {
                textBoxTotalMoneyFrom_Search.Enabled = true;
                textBoxTotalMoneyTo_Search.Enabled = true;
                textBoxTotalMoneyFrom_Search.Text = "0.00";
                textBoxTotalMoneyTo_Search.Text = "10000.00";
            }
            else if (checkBoxTotalMoney.Checked == false)
            {
                textBoxTotalMoneyFrom_Search.Enabled = false;
                textBoxTotalMoneyTo_Search.Enabled = false;
                textBoxTotalMoneyFrom_Search.Text = "";
                textBoxTotalMoneyTo_Search.Text = "";
            }
        }

        private void textBoxArrearageFrom_Search_Leave(object sender, EventArgs e)
        {
            if (SCXBE00HelperClass.isDecimalSortSeries(textBoxArrearageFrom_Search.Text) == false)
            {
                textBoxArrearageFrom_Search.Text = "0.00";
                MessageBox.Show("请输入正确的财务金额数字格式：如0123456.78", "提醒");
            }
            else
            {
                textBoxArrearageFrom_Search.Text = string.Format(string.Format("{0:0.00}", textBoxArrearageFrom_Search.Text));
            }
        }

        private void textBoxArrearageTo_Search_Leave(object sender, EventArgs e)
        {
            if (SCXBE00HelperClass.isDecimalSortSeries(textBoxArrearageTo_Search.Text) == false)
            {
                textBoxArrearageTo_Search.Text = "0.00";
                MessageBox.Show("请输入正确的财务金额数字格式：如0123456.78", "提醒");
            }
            else
            {
                textBoxArrearageTo_Search.Text = string.Format(string.Format("{0:0.00}", textBoxArrearageTo_Search.Text));
            }
        }

        private void textBoxTotalMoneyFrom_Search_Leave(object sender, EventArgs e)
        {
            if (SCXBE00HelperClass.isDecimalSortSeries(textBoxTotalMoneyFrom_Search.Text) == false)
            {
                textBoxTotalMoneyFrom_Search.Text = "0.00";
                MessageBox.Show("请输入正确的财务金额数字格式：如0123456.78", "提醒");
            }
            else
            {
                textBoxTotalMoneyFrom_Search.Text = string.Format(string.Format("{0:0.00}", textBoxTotalMoneyFrom_Search.Text));
            }
        }

        private void textBoxTotalMoneyTo_Search_Leave(object sender, EventArgs e)
        {
            if (SCXBE00HelperClass.isDecimalSortSeries(textBoxTotalMoneyTo_Search.Text) == false)
            {
                textBoxTotalMoneyTo_Search.Text = "0.00";
                MessageBox.Show("请输入正确的财务金额数字格式：如0123456.78", "提醒");
            }
            else
            {
                textBoxTotalMoneyTo_Search.Text = string.Format(string.Format("{0:0.00}", textBoxTotalMoneyTo_Search.Text));
            }
        }

        private void linkLabelCostModeAbstract_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string mesg;

            mesg = CommonMethod.TipOperation("选取模糊查找", "在模糊查找的方式中，若勾选相关栏目,则能实现在此范围进行相关关键字的查询\n若未勾选任何栏目,默认范围是整个数据库。");
            MessageBox.Show(mesg, "模糊查找栏目标记详解");
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string mesg;

            mesg = CommonMethod.TipOperation("查看当下设置", "单据号是用于操作精确查找方式关键字的");
            MessageBox.Show(mesg, "精确查找栏目标记详解");
        }
        #endregion

        #region 单据查看、修改、删除按钮
        private void buttonViewBill_Click(object sender, EventArgs e)
        {
            if (dataGridViewEnterBillBase.SelectedRows.Count == 0)
            {
                MessageBox.Show("请先选择您要操作的单据！", "提醒");
                return;
            }
            SCXBE00HelperClass.RegisterCauseOfAction(SCXBE00HelperClass.GetServerDateTime().AddMinutes(0.5),
                int.Parse(dataGridViewEnterBillBase.CurrentRow.Cells[0].Value.ToString().Trim()), "查看");

            DataRow wDataRow = ((DataRowView)dataGridViewEnterBillBase.Rows[dataGridViewEnterBillBase.CurrentCell.RowIndex].DataBoundItem).Row;

            FormEntering wfrmEntering = new FormEntering(BillStatusCode.查看单据列表中的单据, 0, wDataRow);
            wfrmEntering.Text = "查看单据：store_in_查看单据";
            wfrmEntering.Location = new Point((SystemInformation.PrimaryMonitorSize.Width - wfrmEntering.Width) / 2, (SystemInformation.PrimaryMonitorSize.Height - wfrmEntering.Height) / 2);
            wfrmEntering.Show();
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            if (dataGridViewEnterBillBase.SelectedRows.Count == 0)
            {
                MessageBox.Show("请先选择您要操作的单据！", "提醒");
                return;
            }
            DataRow wDataRow = ((DataRowView)dataGridViewEnterBillBase.Rows[dataGridViewEnterBillBase.CurrentCell.RowIndex].DataBoundItem).Row;
            SCXBE00HelperClass.RegisterCauseOfAction(SCXBE00HelperClass.GetServerDateTime().AddMinutes(0.5),
                int.Parse(dataGridViewEnterBillBase.CurrentRow.Cells[0].Value.ToString().Trim()), "新增");

            FormEntering wfrmEntering = new FormEntering(BillStatusCode.新增单据, 1, wDataRow);
            wfrmEntering.Text = "新增单据：store_in_新建单据";
            wfrmEntering.Location = new Point((SystemInformation.PrimaryMonitorSize.Width - wfrmEntering.Width) / 2, (SystemInformation.PrimaryMonitorSize.Height - wfrmEntering.Height) / 2);
            wfrmEntering.Show();
        }

        private void buttonModify_Click(object sender, EventArgs e)
        {
            if (dataGridViewEnterBillBase.SelectedRows.Count == 0)
            {
                MessageBox.Show("请先选择您要操作的单据！", "提醒");
                return;
            }
            DataRow wDataRow = ((DataRowView)dataGridViewEnterBillBase.Rows[dataGridViewEnterBillBase.CurrentCell.RowIndex].DataBoundItem).Row;
            SCXBE00HelperClass.RegisterCauseOfAction(SCXBE00HelperClass.GetServerDateTime().AddMinutes(0.5),
                int.Parse(dataGridViewEnterBillBase.CurrentRow.Cells[0].Value.ToString().Trim()), "修改");

            FormEntering wfrmEntering = new FormEntering(BillStatusCode.修改单据列表中的单据, 0, wDataRow);
            wfrmEntering.Text = "修改单据：store_in_修改单据";
            wfrmEntering.Location = new Point((SystemInformation.PrimaryMonitorSize.Width - wfrmEntering.Width) / 2, (SystemInformation.PrimaryMonitorSize.Height - wfrmEntering.Height) / 2);
            wfrmEntering.Show();
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            String wStrBillDate=null;
            if (dataGridViewEnterBillBase.SelectedRows.Count == 0)
            {
                MessageBox.Show("请先选择您要操作的单据！", "提醒");
                return;
            }
            DateTime wDatetimeBillDate = DateTime.Parse(dataGridViewEnterBillBase.CurrentRow.Cells[0].Value.ToString().Trim());
            if (DateTime.Compare(wDatetimeBillDate, Convert.ToDateTime("1800-1-1")) >= 0)
            {
                wStrBillDate = wDatetimeBillDate.ToString("yyyy年MM月dd日 HH:mm:ss");
            }
            else
            {
                wStrBillDate = "填写日期";
            }

            if (MessageBox.Show("确定要删除单据【" + wStrBillDate + "】的内容吗？", "提醒",
                MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
            {
                return;
            }

            string prc_result = "";
            if (!AntiSQLInject.F_AntiSQLInject(dataGridViewEnterBillBase.CurrentRow.Cells[1].Value.ToString().Trim(), ref prc_result))
            {
                return;
            }

            if (this.入库单TableAdapter.ForPrcEnterBillAddOnCancel(ref prc_result) == 0)
            {
                if (prc_result != "")
                {
                    MessageBox.Show(prc_result, "提醒");
                }
                else
                {
                    MessageBox.Show("单据删除操作失败！", "提醒");
                }
            }
            this.入库单TableAdapter.Fill(this.dataSetEnterBillBase.入库单, 0, SCXBE00HelperClass.GetServerDateTime().AddYears(-50), SCXBE00HelperClass.GetServerDateTime().AddDays(1), "%");
            SCXBE00HelperClass.RegisterCauseOfAction(SCXBE00HelperClass.GetServerDateTime().AddMinutes(0.5), int.Parse(dataGridViewEnterBillBase.CurrentRow.Cells[0].Value.ToString().Trim()), "删除");
        }

        private void buttonRefresh_Click(object sender, EventArgs e)
        {
            if (dateTimePickerDateFrom.Value > dateTimePickerDateTo.Value)
            {
                MessageBox.Show(CommonMethod.dateTimeAlert, "提醒");
            }
            this.入库单TableAdapter.Fill(this.dataSetEnterBillBase.入库单, 0, dateTimePickerDateFrom.Value, dateTimePickerDateTo.Value, "%");
        }

        private void buttonPayMoney_Click(object sender, EventArgs e)
        {
            if (dataGridViewEnterBillBase.SelectedRows.Count == 0)
            {
                MessageBox.Show("请先选择您要操作的单据！", "提醒");
                return;
            }
            String wStrBillID = dataGridViewEnterBillBase.CurrentRow.Cells[1].Value.ToString().Trim();
            String wStrVendor = dataGridViewEnterBillBase.CurrentRow.Cells[5].Value.ToString();
            int curRowIndex = dataGridViewEnterBillBase.CurrentCell.RowIndex;

            if (MessageBox.Show("是否向" + wStrVendor + "支付【编号为 " + wStrBillID + " 】的入库单据的货物欠款", "提醒",
                MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
            {
                return;
            }

            string prc_result = "";
            if (!AntiSQLInject.F_AntiSQLInject( wStrBillID.Trim(),ref prc_result))
            {
                return;
            }


            if (this.入库单TableAdapter.ForPrcVendorPayMoney(wStrBillID.Trim(), ref prc_result) == 0)
            {
                if (prc_result != "")
                {
                    MessageBox.Show(prc_result, "提醒");
                }
                else
                {
                    MessageBox.Show("入库单据供应商的欠款支付操作失败！", "提醒");
                }
            }
            this.入库单TableAdapter.Fill(this.dataSetEnterBillBase.入库单, 0, SCXBE00HelperClass.GetServerDateTime().AddYears(-50), SCXBE00HelperClass.GetServerDateTime().AddDays(1), "%");
            dataGridViewEnterBillBase.Rows[curRowIndex].Selected = true;
        }
        #endregion

        #region 页面状态控制
        /// <summary>
        /// 切换选项卡时，如在流程中则保持在详情页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tabControlMain_Selecting(object sender, System.Windows.Forms.TabControlCancelEventArgs e)
        {
            if (boolFlag == true)
            {
                tabPageDetail.Select();
            }
        }

        /// <summary>
        /// 设置切换界面时的控件状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tabControlMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (boolFlag == true)
            {
                modalityControl((int)TWbuttonList.ShowThat);
                boolFlag = false;
            }
            switch (tabControlMain.TabIndex)
            {
                //单据详情界面
                case 1:
                    userControlMerchandise.CellCopyFrom(comboBoxWarehouse, userControlVendor, userControlStaff);
                    BillStatus = BillStatusCode.流程中空白状态;
                    comboBoxEnterBillCategory.Focus();
                    break;
            }
        }

        /// <summary>
        /// 锁定或解锁相关控件
        /// </summary>
        /// <param name="ShowCode">控制窗口内的哪个动作按钮恢复正常</param>
        private void modalityControl(int ShowCode)
        {
            /// 控制新建按钮的可用性
            switch (ShowCode)
            {
                case (int)TWbuttonList.ShowTheOne:
                    userControlMerchandise.MerchandiseName = null;
                    userControlMerchandise.MerchandiseInnerID = null;
                    userControlStaff.StaffName = null;
                    userControlStaff.StaffInnerID = null;
                    textBoxMemo.Text = null;
                    comboBoxEnterBillCategory.Text = null;
                    textBoxPaiedMoney.Text = "0";
                    textBoxArrearage.Text = "0";
                    textBoxAmount.Text = "0";
                    textBoxPrice.Text = "0";
                    textBoxEnterBillID.Text = null;
                    comboBoxWarehouse.Text = null;
                    strEnterBillID = null;
                    userControlVendor.VendorName = null;
                    userControlVendor.VendorInnerID = null;
                    dataGridViewEnterBillDetail.Rows.Clear();
                    showThisButton(1, 5);
                    break;

                case (int)TWbuttonList.ShowThat:
                    userControlMerchandise.Enabled = false;
                    dataGridViewEnterBillDetail.Enabled = false;
                    textBoxPrice.Enabled = false;
                    textBoxAmount.Enabled = false;
                    textBoxMemo.Enabled = false;
                    buttonAddDetail.Enabled = false;
                    buttonManagementVendor.Enabled = false;
                    buttonManagementMerchandise.Enabled = false;
                    comboBoxEnterBillCategory.Enabled = false;
                    userControlVendor.Enabled = false;
                    userControlStaff.Enabled = false;
                    comboBoxWarehouse.Enabled = false;
                    buttonManagementWarehouse.Enabled = false;
                    dateTimePickerBillDate.Enabled = false;
                    textBoxTotalAmount.Enabled = false;
                    textBoxTotalMoney.Enabled = false;
                    textBoxPaiedMoney.Enabled = false;
                    textBoxArrearage.Enabled = false;
                    textBoxEnterBillID.Enabled = false;
                    tabPageList.Focus();
                    break;
            }
        }

        /// <summary>
        /// 刷新单据列表并切换到列表页
        /// </summary>
        private void settabPageList()
        {
            //单据列表中重新显示指定日期范围内的单据
            string wStrEnterBillID = "";
            int curRowIndex;            //单据列表中被选择行的行号
            int currentFirstDisplayedScollingRowIndex = 0;      //单据列表中第一个显示行的行号

            //记录单据列表中当前被选中的行和当前可见行顺序
            if (dataGridViewEnterBillBase.Rows.Count != 0)
            {
                curRowIndex = dataGridViewEnterBillBase.SelectedRows[0].Index;
                wStrEnterBillID = dataGridViewEnterBillBase.Rows[curRowIndex].Cells[1].Value.ToString();
                currentFirstDisplayedScollingRowIndex = dataGridViewEnterBillBase.FirstDisplayedScrollingRowIndex;
            }

            this.入库单TableAdapter.Fill(this.dataSetEnterBillBase.入库单, 0,
                dateTimePickerDateFrom.Value, dateTimePickerDateTo.Value, "%");
            if (dataGridViewEnterBillBase.Rows.Count != 0)
            {
                ///恢复原来的显示位置
                if (currentFirstDisplayedScollingRowIndex >= 0 && currentFirstDisplayedScollingRowIndex < dataGridViewEnterBillBase.RowCount)
                {
                    dataGridViewEnterBillBase.FirstDisplayedScrollingRowIndex =
                        currentFirstDisplayedScollingRowIndex;
                }
                for (int i = 0; i < dataGridViewEnterBillBase.Rows.Count; ++i)
                {
                    if (dataGridViewEnterBillBase.Rows[i].Cells[1].Value.ToString().Trim() == wStrEnterBillID.Trim())
                    {
                        dataGridViewEnterBillBase.CurrentCell =
                            dataGridViewEnterBillBase.Rows[i].Cells[dataGridViewEnterBillBase.CurrentCell.ColumnIndex];
                        dataGridViewEnterBillBase.Rows[i].Selected = true;
                        break;
                    }
                }
            }

            boolFlag = true;
            tabControlMain.SelectedIndex = 0;//切换到显示商品入库列表信息的界面中来

            ///切换输入焦点到单据列表
            dataGridViewEnterBillBase.Focus();
        }

        /// <summary>
        /// 根据不同的功能初始单据管理页面
        /// </summary>
        /// <param name="Start">起始功能序号</param>
        /// <param name="End">结束功能序号</param>
        private void showThisButton(int Start, int End)
        {
            for (int p = Start; p <= End; p++)
            {
                switch (p)
                {
                    case 0:
                        #region
                        userControlMerchandise.Enabled = true;
                        dataGridViewEnterBillDetail.Enabled = true;
                        textBoxPrice.Enabled = true;
                        textBoxAmount.Enabled = true;
                        textBoxMemo.Enabled = true;
                        buttonAddDetail.Enabled = true;
                        buttonManagementVendor.Enabled = true;
                        buttonManagementMerchandise.Enabled = true;
                        comboBoxEnterBillCategory.Enabled = true;
                        userControlVendor.Enabled = true;
                        userControlStaff.Enabled = true;
                        comboBoxWarehouse.Enabled = true;
                        buttonManagementWarehouse.Enabled = true;
                        dateTimePickerBillDate.Enabled = true;
                        textBoxTotalAmount.Enabled = true;
                        textBoxTotalMoney.Enabled = true;
                        textBoxPaiedMoney.Enabled = true;
                        textBoxArrearage.Enabled = true;
                        textBoxEnterBillID.Enabled = true;
                        #endregion
                        break;
                    case 1:
                        #region
                        userControlMerchandise.Enabled = false;
                        dataGridViewEnterBillDetail.Enabled = false;
                        textBoxPrice.Enabled = false;
                        textBoxAmount.Enabled = false;
                        textBoxMemo.Enabled = false;
                        buttonAddDetail.Enabled = false;
                        buttonManagementVendor.Enabled = false;
                        buttonManagementMerchandise.Enabled = false;
                        comboBoxEnterBillCategory.Enabled = false;
                        userControlVendor.Enabled = false;
                        userControlStaff.Enabled = false;
                        comboBoxWarehouse.Enabled = false;
                        buttonManagementWarehouse.Enabled = false;
                        dateTimePickerBillDate.Enabled = false;
                        textBoxTotalAmount.Enabled = false;
                        textBoxTotalMoney.Enabled = false;
                        textBoxPaiedMoney.Enabled = false;
                        textBoxArrearage.Enabled = false;
                        textBoxEnterBillID.Enabled = false;
                        #endregion
                        break;
                    case 2:
                        buttonManagementVendor.Enabled = false;
                        userControlVendor.VendorName = null;
                        userControlVendor.VendorInnerID = null;
                        break;
                    case 3:
                        buttonManagementStaff.Enabled = false;
                        userControlStaff.StaffName = null;
                        userControlStaff.StaffInnerID = null;
                        break;
                    case 4:
                        userControlMerchandise.Enabled = false;
                        userControlMerchandise.MerchandiseInnerID = null;
                        userControlMerchandise.MerchandiseName = null;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// 单据金额合计算法
        /// </summary>
        private void calcTotalMoney()
        {
            initDec();
            foreach (DataGridViewRow rowTemp in dataGridViewEnterBillDetail.Rows)
            {
                textBoxTotalMoney.Text = string.Format(string.Format("{0:0.00}",
                    Convert.ToDouble(textBoxTotalMoney.Text) + (Convert.ToInt32(rowTemp.Cells[4].Value) * Convert.ToDouble(rowTemp.Cells[3].Value))));
                this.textBoxTotalAmount.Text = (Convert.ToInt32(textBoxTotalAmount.Text) + Convert.ToInt32(rowTemp.Cells[4].Value)).ToString();
            }
        }
        #endregion

        #region 窗体设计器生成的代码

        private System.ComponentModel.IContainer components = null;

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
            this.buttonClearSearchReasult = new Button();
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
            this.textBoxPaiedMoney = new TextBox();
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
            this.buttonCancle = new Button();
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
            this.linkLabelCostModeAbstract = new LinkLabel();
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
            this.tabPageList.Controls.Add(this.buttonClearSearchReasult);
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
            // buttonClearSearchReasult
            // 
            this.buttonClearSearchReasult.AutoSize = true;
            this.buttonClearSearchReasult.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.buttonClearSearchReasult.Location = new Point(107, 9);
            this.buttonClearSearchReasult.Name = "buttonClearSearchReasult";
            this.buttonClearSearchReasult.Size = new System.Drawing.Size(116, 31);
            this.buttonClearSearchReasult.TabIndex = 0;
            this.buttonClearSearchReasult.Text = "清除搜索结果";
            this.buttonClearSearchReasult.UseVisualStyleBackColor = true;
            this.buttonClearSearchReasult.Visible = false;
            this.buttonClearSearchReasult.Click += new EventHandler(this.buttonClearSearchReasult_Click);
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
            this.tabPageDetail.Controls.Add(this.textBoxPaiedMoney);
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
            this.tabPageDetail.Controls.Add(this.buttonCancle);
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
            // textBoxPaiedMoney
            // 
            this.textBoxPaiedMoney.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.textBoxPaiedMoney.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.textBoxPaiedMoney.Location = new Point(307, 413);
            this.textBoxPaiedMoney.Name = "textBoxPaiedMoney";
            this.textBoxPaiedMoney.Size = new System.Drawing.Size(126, 29);
            this.textBoxPaiedMoney.TabIndex = 16;
            this.textBoxPaiedMoney.TextAlign = HorizontalAlignment.Center;
            this.textBoxPaiedMoney.Leave += new EventHandler(this.textBoxPaiedMoney_Leave);
            this.textBoxPaiedMoney.Enter += new EventHandler(this.textBoxPaiedMoney_Enter);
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
            // buttonCancle
            // 
            this.buttonCancle.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.buttonCancle.BackgroundImageLayout = ImageLayout.Zoom;
            this.buttonCancle.Enabled = false;
            this.buttonCancle.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.buttonCancle.Image = ((Image)(resources.GetObject("buttonCancle.Image")));
            this.buttonCancle.ImageAlign = ContentAlignment.MiddleLeft;
            this.buttonCancle.Location = new Point(803, 381);
            this.buttonCancle.Name = "buttonCancle";
            this.buttonCancle.Size = new System.Drawing.Size(116, 69);
            this.buttonCancle.TabIndex = 19;
            this.buttonCancle.Text = "取消";
            this.buttonCancle.TextAlign = ContentAlignment.MiddleRight;
            this.buttonCancle.UseVisualStyleBackColor = true;
            this.buttonCancle.Click += new EventHandler(this.buttonCancle_Click);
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
            this.tabPageSearch.Controls.Add(this.linkLabelCostModeAbstract);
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
            // linkLabelCostModeAbstract
            // 
            this.linkLabelCostModeAbstract.AutoSize = true;
            this.linkLabelCostModeAbstract.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.linkLabelCostModeAbstract.Location = new Point(155, 69);
            this.linkLabelCostModeAbstract.Name = "linkLabelCostModeAbstract";
            this.linkLabelCostModeAbstract.Size = new System.Drawing.Size(154, 21);
            this.linkLabelCostModeAbstract.TabIndex = 3;
            this.linkLabelCostModeAbstract.TabStop = true;
            this.linkLabelCostModeAbstract.Text = "何时使用模糊查找？";
            this.linkLabelCostModeAbstract.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabelCostModeAbstract_LinkClicked);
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
        private Button buttonClearSearchReasult;
        private Label label1ListTip;
        private Button buttonViewBill;
        private Button buttonAdd;
        private Button buttonModify;
        private Button buttonDelete;
        private Button buttonQuit;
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
        private TextBox textBoxPaiedMoney;
        private Label label1;
        private UserControlMerchandise userControlMerchandise;
        private Button buttonManagementMerchandise;
        private Button buttonBillNew2;
        private UserControlStaff userControlStaff;
        private UserControlVendor userControlVendor;
        private ComboBox comboBoxEnterBillCategory;
        private Label label10;
        private DateTimePicker dateTimePickerBillDate;
        private Label label2;
        private Label label7;
        private TextBox textBoxEnterBillID;
        private TextBox textBoxTotalMoney;
        private TextBox textBox1;
        private Label label6;
        private ComboBox comboBoxWarehouse;
        private BindingSource 店铺BindingSource;
        private DataSetWarehouse dataSetWarehouse;
        private Label label9;
        private Label label4;
        private Label label5;
        private TextBox textBoxTotalAmount;
        private TextBox textBoxMemo;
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
        private Button buttonCancle;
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
        private LinkLabel linkLabelCostModeAbstract;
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
        private MELNOZO.Warehouse.DataSetWarehouseTableAdapters.店铺TableAdapter 店铺TableAdapter;
        private MELNOZO.Entering.DataSetEnterBillBaseTableAdapters.入库单TableAdapter 入库单TableAdapter;

        #endregion
    }
}
