/*
 * Runs the stock-in bill form's grid clicks, running totals, search panel and closing prompt. The
 * keyword search matches one LIKE pattern against shop, category, bill number, vendor, staff name
 * and remark. The combined search works in stages: GetSelectString builds SQL and three parallel
 * parameter lists from the ticked checkboxes, GetSelectedBill runs that SQL, and
 * SelectByArrearageFilter and ContainMerchandise then remove rows before the results replace
 * dataSetEnterBillBase. Row add and remove events on both grids recompute the summaries, so any
 * code that changes the bound rows also updates the totals. Each query method opens and closes its
 * own OleDb connection, and the shown queries filter on the current user's ID.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using MELNOZO.StaticData;
using MELNOZO.Warehouse;
using MELNOZO.Merchandise;
using MELNOZO.Common;

namespace MELNOZO.Entering
{
    partial class FormEntering
    {
        #region "数据表控件"

        /// <summary>
        /// 数据表按钮点击：数据表内编辑或删除
        /// </summary>
        private void dataGridViewEnterBillDetail_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Negative indexes mean a header cell was clicked, and no column or row value can be
            // read for those.
            if (e.RowIndex < 0 || e.ColumnIndex < 0)//标题单元格
            {
                return;
            }
            // The enabled state of the category combo acts as the "bill is editable" switch, so
            // edit and delete only work while it is enabled. The picture column below works in
            // either state.
            if (true == this.comboBoxEnterBillCategory.Enabled)
            {
                if (this.dataGridViewEnterBillDetail.Columns[e.ColumnIndex].Name.Equals("修改"))
                {
                    //如果是编辑：在编辑区加载数据
                    this.userControlMerchandise.MerchandiseInnerID = this.dataGridViewEnterBillDetail["商品内码", e.RowIndex].Value.ToString().Trim();
                    // ModifyMerchandiseID and ModifyRowIndex record which grid row the editing
                    // area now holds, so a later save can replace that row instead of appending a
                    // new one.
                    this.ModifyMerchandiseID = this.userControlMerchandise.MerchandiseInnerID;
                    this.ModifyRowIndex = e.RowIndex;
                    // The stored values are reformatted for display: a price of "12.5" shows as
                    // "12.50". A quantity of "3.500000" shows as "3.5", because "0.######" keeps
                    // up to six decimals and drops trailing zeros.
                    this.textBoxPrice.Text = decimal.Parse(this.dataGridViewEnterBillDetail["单价", e.RowIndex].Value.ToString().Trim()).ToString("0.00");
                    this.textBoxAmount.Text = decimal.Parse(this.dataGridViewEnterBillDetail["数量", e.RowIndex].Value.ToString().Trim()).ToString("0.######");
                }
                else if (this.dataGridViewEnterBillDetail.Columns[e.ColumnIndex].Name.Equals("删除"))
                {
                    //如果是删除
                    bool sign = false;
                    //如果单据状态是修改：
                    if (this.BillState.Equals("修改"))
                    {
                        // A bill already in the database has persisted detail rows, so the row is
                        // located by its 数据编号 and flagged as invalid ("否") there first. The grid
                        // row is removed only if that update reports success.
                        string id = this.dataGridViewEnterBillDetail["数据编号", e.RowIndex].Value.ToString();
                        sign = updateDetailBillState(this.BillInnerID, id, "否");
                    }
                    else
                    {
                        // A new bill has nothing stored yet, so the row can be dropped straight
                        // from the grid's data.
                        sign = true;
                    }

                    if (sign)
                    {
                        // The grid's DataSource must be a DataSet whose first table backs the
                        // grid. RemoveAt uses the clicked grid index, so grid order must match
                        // table order. Removing the row raises RowsRemoved, which refreshes the
                        // detail totals.
                        DataSet dsTemp = (DataSet)this.dataGridViewEnterBillDetail.DataSource;
                        dsTemp.Tables[0].Rows.RemoveAt(e.RowIndex);
                    }
                }
            }

            if (this.dataGridViewEnterBillDetail.Columns[e.ColumnIndex].Name.Equals("图片"))
            {
                //开启图片窗体
                string pictureURL = this.dataGridViewEnterBillDetail["图片", e.RowIndex].Value.ToString();
                // The dialog is shown modally and disposed as soon as it closes, so each click
                // creates a new picture window.
                Merchandise.FormMerchandisePicture form = new Merchandise.FormMerchandisePicture(pictureURL);
                form.ShowDialog(this);
                form.Dispose();
            }
        }
        #endregion

        #region "数据列表控制"

        #region "数据表清单"

        /// <summary>
        /// 数据表：行添加事件 --> 计算统计信息
        /// </summary>
        private void dataGridViewEnterBillBase_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // The summary is recomputed over all rows rather than just the added ones, so the
            // event arguments are not needed.
            this.RefreshBaseSummary();
        }

        /// <summary>
        /// 刷新状态栏统计信息
        /// </summary>
        private void RefreshBaseSummary()
        {
            // Every grid row is counted as a bill, including rows whose 总金额 is null or
            // unparseable.
            int billAmount = this.dataGridViewEnterBillBase.Rows.Count;
            decimal totalMoney = 0.0m;
            for (int i = 0; i < this.dataGridViewEnterBillBase.Rows.Count; i++)
            {
                decimal money = 0M;
                if (null != this.dataGridViewEnterBillBase["总金额", i].Value)
                {
                    // TryParse sets money to zero on failure, so text that is not a number adds
                    // nothing. For example, rows "100.5", null and "abc" give 3 bills and a total
                    // of 100.5.
                    decimal.TryParse(this.dataGridViewEnterBillBase["总金额", i].Value.ToString(), out money);
                }
                totalMoney = totalMoney + money;
            }
            this.toolStripStatusLabelSummary.Text = "共 " + billAmount.ToString() + " 张单据 | 总金额合计 " + totalMoney.ToString() + "元";
        }

        /// <summary>
        /// 数据表：行删除事件 --> 计算统计信息
        /// </summary>
        private void dataGridViewEnterBillBase_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            // Removal triggers the same full recount, so the status bar stays in step after search
            // results replace the list.
            this.RefreshBaseSummary();
        }
        #endregion

        #region "单据详情列表"

        /// <summary>
        /// 数据表：行添加事件 --> 计算统计信息
        /// </summary>
        private void dataGridViewEnterBillDetail_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // Added rows trigger a full recount of the quantity and money totals in the detail
            // text boxes.
            this.RefreshDetailSummary();
        }

        /// <summary>
        /// 刷新状态栏统计信息
        /// </summary>
        private void RefreshDetailSummary()
        {
            // Unlike the bill-list summary, this one uses decimal.Parse, so every non-null 数量 and
            // 金额 cell must hold a parseable number. Null cells are skipped.
            decimal totalAmount = 0.0M;
            decimal totalMoney = 0.0M;
            for (int i = 0; i < this.dataGridViewEnterBillDetail.Rows.Count; i++)
            {
                if (null != this.dataGridViewEnterBillDetail["数量", i].Value)
                {
                    totalAmount = totalAmount + decimal.Parse(this.dataGridViewEnterBillDetail["数量", i].Value.ToString());
                }
                if (null != this.dataGridViewEnterBillDetail["金额", i].Value)
                {
                    totalMoney = totalMoney + decimal.Parse(this.dataGridViewEnterBillDetail["金额", i].Value.ToString());
                }
            }

            // Quantities keep up to six decimals without trailing zeros, while money always shows
            // two. For example, quantities 2 and 0.25 show "2.25", and a money total of 30 shows
            // "30.00".
            this.textBoxTotalAmount.Text = totalAmount.ToString("0.######");
            this.textBoxTotalMoney.Text = totalMoney.ToString("0.00");
        }


        /// <summary>
        /// Deleting a detail row recomputes the totals from the remaining rows, so the totals drop
        /// back to zero when the grid empties.
        /// </summary>
        private void dataGridViewEnterBillDetail_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            this.RefreshDetailSummary();
        }
        #endregion
        #endregion

        #region "条件控制"

        /// <summary>
        /// 模糊查找多选框改变事件
        /// </summary>
        private void radioButtonFind1_CheckedChanged(object sender, EventArgs e)
        {
            // The keyword box is usable only in fuzzy mode. Focus is moved there so the user can
            // type immediately after switching.
            this.textBoxKeyword.Enabled = this.radioButtonFind1.Checked;
            this.textBoxKeyword.Focus();
        }

        /// <summary>
        /// 精确查找多选框改变事件
        /// </summary>
        private void radioButtonFind2_CheckedChanged(object sender, EventArgs e)
        {
            // The filter checkboxes follow the exact-search radio button, but the inputs behind
            // them are handled separately below.
            this.checkBoxEnterCategory_Search.Enabled = this.radioButtonFind2.Checked;
            this.checkBoxEnterWarehouse_Search.Enabled = this.radioButtonFind2.Checked;
            this.checkBoxBillID.Enabled = this.radioButtonFind2.Checked;
            this.checkBoxVendor.Enabled = this.radioButtonFind2.Checked;
            this.checkBoxStaff.Enabled = this.radioButtonFind2.Checked;
            this.checkBoxMerchandise.Enabled = this.radioButtonFind2.Checked;
            this.checkBoxTotalMoney.Enabled = this.radioButtonFind2.Checked;

            //-------增加欠款筛选-------------------
            this.checkBoxArrearage.Enabled = this.radioButtonFind2.Checked;
            //-------增加欠款筛选-------------------

            if (false == this.radioButtonFind2.Checked)
            {
                // Leaving exact mode disables every filter input regardless of its checkbox, so
                // none of them looks active while fuzzy search is selected.
                this.comboBoxEnterCategory_Search.Enabled = false;
                this.comboBoxWarehouse_Search.Enabled = false;
                this.textBoxBillID_Search.Enabled = false;
                this.userControlVendor_Search.Enabled = false;
                this.userControlStaff_Search.Enabled = false;
                this.userControlMerchandise_Search.Enabled = false;
                this.textBoxTotalMoneyFrom_Search.Enabled = false;
                this.textBoxTotalMoneyTo_Search.Enabled = false;
            }
            else
            {
                // Re-entering exact mode replays each checkbox handler with null arguments. Each
                // input's enabled state then matches its own checkbox again, instead of all inputs
                // becoming enabled together.
                this.checkBoxEnterCategory_Search_CheckedChanged(null, null);
                this.checkBoxEnterWarehouse_Search_CheckedChanged(null, null);
                this.checkBoxBillID_CheckedChanged(null, null);
                this.checkBoxVendor_CheckedChanged(null, null);
                this.checkBoxStaff_CheckedChanged(null, null);
                this.checkBoxMerchandise_CheckedChanged(null, null);
                this.checkBoxTotalMoney_CheckedChanged(null, null);
            }

        }

        /// <summary>
        /// 精确查找--入库类别查找姚多选框改变事件
        /// </summary>
        private void checkBoxEnterCategory_Search_CheckedChanged(object sender, EventArgs e)
        {
            //根据多选框状态：确定是否启用“入库类别筛选条件”
            this.comboBoxEnterCategory_Search.Enabled = this.checkBoxEnterCategory_Search.Checked;
            // An empty category combo is set to its first item, so enabling this filter always
            // leaves a value for GetSelectString to read.
            if (this.comboBoxEnterCategory_Search.Text.Trim().Equals(""))
            {
                this.comboBoxEnterCategory_Search.SelectedIndex = 0;
            }
            //设置焦点
            this.comboBoxEnterCategory_Search.Focus();
        }

        /// <summary>
        /// 精确查找--入库店铺查找姚多选框改变事件
        /// </summary>
        private void checkBoxEnterWarehouse_Search_CheckedChanged(object sender, EventArgs e)
        {
            //根据多选框状态：确定是否启用“入库店铺筛选条件”
            this.comboBoxWarehouse_Search.Enabled = this.checkBoxEnterWarehouse_Search.Checked;
            //设置焦点
            this.comboBoxWarehouse_Search.Focus();
        }

        /// <summary>
        /// 精确查找--单据编号查找姚多选框改变事件
        /// </summary>
        private void checkBoxBillID_CheckedChanged(object sender, EventArgs e)
        {
            //根据多选框状态：确定是否启用“单据编号筛选条件”
            this.textBoxBillID_Search.Enabled = this.checkBoxBillID.Checked;
            //设置焦点
            this.textBoxBillID_Search.Focus();
        }

        /// <summary>
        /// 精确查找--供货商查找姚多选框改变事件
        /// </summary>
        private void checkBoxVendor_CheckedChanged(object sender, EventArgs e)
        {
            //根据多选框状态：确定是否启用“供货商筛选条件”
            this.userControlVendor_Search.Enabled = this.checkBoxVendor.Checked;
            //设置焦点
            this.userControlVendor_Search.Focus();
            //将“供货商列表”显示在表面
            this.userControlVendor.BringToFront();
        }

        /// <summary>
        /// 精确查找--经手人查找姚多选框改变事件
        /// </summary>
        private void checkBoxStaff_CheckedChanged(object sender, EventArgs e)
        {
            //根据多选框状态：确定是否启用“经手人筛选条件”
            this.userControlStaff_Search.Enabled = this.checkBoxStaff.Checked;
            //设置焦点
            this.userControlStaff_Search.Focus();
        }

        /// <summary>
        /// 精确查找--商品查找姚多选框改变事件
        /// </summary>
        private void checkBoxMerchandise_CheckedChanged(object sender, EventArgs e)
        {
            //根据多选框状态：确定是否启用“商品筛选条件”
            this.userControlMerchandise_Search.Enabled = this.checkBoxMerchandise.Checked;
            //设置焦点
            this.userControlMerchandise_Search.Focus();
            //将“商品列表”显示在表面
            this.userControlMerchandise.BringToFront();
        }

        /// <summary>
        /// 精确查找--总金额查找姚多选框改变事件
        /// </summary>
        private void checkBoxTotalMoney_CheckedChanged(object sender, EventArgs e)
        {
            //根据多选框状态：确定是否启用“总金额筛选条件”
            this.textBoxTotalMoneyFrom_Search.Enabled = this.checkBoxTotalMoney.Checked;
            // Both bounds share one checkbox, so the range is always enabled or disabled as a
            // pair.
            this.textBoxTotalMoneyTo_Search.Enabled = this.checkBoxTotalMoney.Checked;
            //设置焦点
            this.textBoxTotalMoneyFrom_Search.Focus();
        }

        /// <summary>
        /// 校验总金额下限编辑框事件--检查输入的金额是否为合法的数字
        /// </summary>
        private void textBoxTotalMoneyFrom_Search_Leave(object sender, EventArgs e)
        {
            // Runs when the lower-bound box loses focus. A blank box is written back as "0", so
            // the field always holds a number or the text the user just typed.
            string tempStr = this.textBoxTotalMoneyFrom_Search.Text.Trim();

            if (tempStr.Equals(""))
            {
                tempStr = "0";
                this.textBoxTotalMoneyFrom_Search.Text = tempStr;
            }
            try
            {
                // The parse exists only to test the text; its value is discarded. Invalid text
                // stays in the box after the message, and focus returns to it.
                decimal.Parse(tempStr);
            }
            catch
            {
                MessageBox.Show(this, "您输入的不是有效数字，请重新输入！", "数据不合法", MessageBoxButtons.OK, MessageBoxIcon.Error);
                //将输入焦点设置到原处
                this.textBoxTotalMoneyFrom_Search.Focus();
                this.textBoxTotalMoneyFrom_Search.SelectAll();
            }
        }

        /// <summary>
        /// 校验总金额上限编辑框事件--检查输入的金额是否为合法的数字
        /// </summary>
        private void textBoxTotalMoneyTo_Search_Leave(object sender, EventArgs e)
        {
            // The upper bound gets the same treatment. Because a blank is replaced with "0" here,
            // GetSelectString only applies its unlimited upper bound when this box is blank and
            // was never left while blank.
            string tempStr = this.textBoxTotalMoneyTo_Search.Text.Trim();

            if (tempStr.Equals(""))
            {
                tempStr = "0";
                this.textBoxTotalMoneyTo_Search.Text = tempStr;
            }
            try
            {
                // The parse only validates; GetSelectString later reads the text again and passes
                // it as a Decimal parameter.
                decimal.Parse(tempStr);
            }
            catch
            {
                MessageBox.Show(this, "您输入的不是有效数字，请重新输入！", "数据不合法", MessageBoxButtons.OK, MessageBoxIcon.Error);
                //将输入焦点设置到原处
                this.textBoxTotalMoneyTo_Search.Focus();
                this.textBoxTotalMoneyTo_Search.SelectAll();
            }
        }


        #endregion

        #region "条件查找"

        /// <summary>
        /// “查找”按钮点击事件
        /// </summary>
        private void buttonSearch_Click(object sender, EventArgs e)
        {
            // Only one of the two radio buttons drives the search. If neither is checked, the
            // click does nothing.
            if (this.radioButtonFind1.Checked)
            {
                string tempKeyword = this.textBoxKeyword.Text.Trim();

                // An empty keyword would become "%%" and match every bill in the date range, so
                // the search is refused with a prompt instead.
                if (!tempKeyword.Equals(""))
                {
                    //根据模糊查询条件“tempKeyword”查找“单据清单” 修改对应的dataSetEnterBillBase变量，buttonRefresh不可见
                    SelectBillByKeyWord(tempKeyword);
                }
                else
                {
                    //弹出提示
                    MessageBox.Show(this, "请输入查询条件！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Focus returns to the keyword box so the user can type the missing condition.
                    this.textBoxKeyword.Focus();
                }
            }
            else if (this.radioButtonFind2.Checked)
            {
                //根据组合查询条件查找“单据清单” 修改对应的dataSetEnterBillBase变量，buttonClearSearchResult可见
                this.selectBillByFilterString();
            }
        }

        /// <summary>
        /// 根据关键字模糊查找并显示出入库单
        /// </summary>
        /// <param name="keyword">查找的关键字</param>
        private void SelectBillByKeyWord(string keyword)
        {
            // Wrapping the keyword in "%" makes each LIKE test a substring match. For example,
            // "abc" becomes "%abc%".
            keyword = "%" + keyword + "%";

            //建立连接
            using (OleDbConnection conn = new OleDbConnection(ClassSystemSetting.ConnectionString))
            {
                try
                {
                    //打开数据库连接
                    conn.Open();
                    //创建临时DataSet
                    DataSet tempDataSet = new DataSet();
                    // The inner joins to vendor, shop and staff mean that a bill is returned only
                    // when all three rows exist for the same user.
                    OleDbDataAdapter tempDataAdapter = new OleDbDataAdapter("select 入库单.* " +
                        "from 入库单, 供货商, 店铺, 员工 " +
                         " where 入库单.用户编号=供货商.用户编号 and 入库单.供货商=供货商.内码 " +
                         " and 入库单.用户编号=店铺.用户编号 and 入库单.店铺=店铺.内码 " +
                         " and 入库单.用户编号=员工.用户编号 and 入库单.经手人=员工.内码 " +
                         " and 入库单.有效='是' " +
                         " and 入库单.用户编号=@UserID " +
                        //修改BUG --> 查找出错“时间从...到从””
                         " and 入库单.单据时间>=#" + DateTime.Parse(this.dateTimePickerDateFrom_Search.Value.ToString("yyyy-MM-dd")).ToString()
                        + "# and 入库单.单据时间<#" + DateTime.Parse(this.dateTimePickerDateTo_Search.Value.ToString("yyyy-MM-dd")).AddDays(1).ToString()
                        + "#  " +
                        "  and (店铺.店铺 like @keyword " +
                        " or 入库单.入库分类 like @keyword " +
                        " or 入库单.单据编号 like @keyword " +
                        " or 供货商.供货商 like @keyword " +
                        " or 员工.姓名 like @keyword " +
                        " or 入库单.备注 like @keyword) ", conn);
                    //设置参数信息
                    tempDataAdapter.SelectCommand.Parameters.Add("@UserID", OleDbType.Char);
                    // A null user ID is replaced with an empty string before being bound as the
                    // parameter value.
                    tempDataAdapter.SelectCommand.Parameters["@UserID"].Value = ClassLocalSetting.UserID ?? "";
                    tempDataAdapter.SelectCommand.Parameters.Add("@keyword", OleDbType.Char);
                    tempDataAdapter.SelectCommand.Parameters["@keyword"].Value = keyword;
                    //开始查找
                    tempDataAdapter.Fill(tempDataSet);

                    //如果找到：
                    if (tempDataSet.Tables[0].Rows.Count > 0)
                    {
                        //清空原有的数据
                        this.dataSetEnterBillBase.Clear();
                        //新增数据行
                        for (int i = 0; i < tempDataSet.Tables[0].Rows.Count; i++)
                        {
                            // ImportRow copies each found row into the form's existing table, so
                            // the list keeps its own schema and bindings instead of being swapped
                            // for the temporary DataSet.
                            this.dataSetEnterBillBase.Tables[0].ImportRow(tempDataSet.Tables[0].Rows[i]);
                        }
                        // The arrearage handling runs after all rows are imported and before the
                        // list is redrawn, so the displayed list reflects it.
                        DealWithArrearage();
                        //显示修改之后的单据清单
                        this.ViewBillList();
                        //将输入焦点设置到数据列
                        this.tabControlMain.SelectedTab = this.tabControlMain.TabPages["tabPageList"];

                        //将button设置为可见
                        this.buttonClearSearchResult.Visible = true;
                        // The tip label, the visible clear button and the hidden refresh controls
                        // mark the list as a search result rather than the date-range listing.
                        this.label1ListTip.Text = "搜索结果：";
                        //屏蔽刷新相关的控件
                        this.labelBillDateTo.Visible = false;
                        this.dateTimePickerDateFrom.Visible = false;
                        this.dateTimePickerDateTo.Visible = false;
                        buttonRefresh.Visible = false;
                    }
                    else
                    {
                        //弹出提示
                        MessageBox.Show(this, "没有搜索到任何单据!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        //将输入焦点设置到“编号查找”的编辑框
                        this.textBoxKeyword.Focus();
                        // When nothing matches, the current list is left unchanged and the keyword
                        // is selected so it can be retyped.
                        this.textBoxKeyword.SelectAll();
                    }
                }
                catch (OleDbException ex)
                {
                    // Only OleDbException is caught here; any other exception thrown inside the
                    // try leaves the method.
                    MessageBox.Show(this, "错误代码：2010070413301。查询入库单发生异常。\n" + ex.ToString(), "查询异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    //关闭数据库
                    if (conn.State.Equals(ConnectionState.Open))
                    {
                        // The explicit Close runs in finally, and the using block also disposes
                        // the connection on exit.
                        conn.Close();
                    }
                }
            }
        }

        /// <summary>
        /// 欠款设置满足条件的数据记录
        /// </summary>
        /// <param name="DS">待筛选的结果集</param>
        private void SelectByArrearageFilter(ref DataSet DS)
        {
            // Runs only when the arrearage checkbox is ticked; otherwise the DataSet passes
            // through unchanged.
            if (true == this.checkBoxArrearage.Checked)
            {
                //创建连接对象
                //连接数据库：单据表
                decimal leftlimit = 0.0m;
                // A blank lower bound means 0, so a negative arrearage is filtered out unless a
                // lower bound below zero is typed.
                decimal rightlimit = decimal.MaxValue;//上限为空时不限

                //检测查找条件中的最大值和最小值
                try
                {
                    if (this.textBoxArrearageFrom_Search.Text != "")
                    {
                        // Both bounds are parsed before any row is touched, so invalid text in
                        // either box stops the filter before it reaches the database.
                        leftlimit = decimal.Parse(this.textBoxArrearageFrom_Search.Text);
                    }
                    if (this.textBoxArrearageTo_Search.Text != "")
                    {
                        rightlimit = decimal.Parse(this.textBoxArrearageTo_Search.Text);
                    }
                }
                catch
                {
                    MessageBox.Show(this, "您输入的不是有效数字，请重新输入！", "数据不合法", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Clearing the DataSet makes the caller see zero rows, so an unfiltered result
                    // is never shown as if it had been filtered.
                    DS.Clear();//不显示未按欠款筛选的结果
                    return;
                }


                // A DataSet with no tables, such as one just cleared of tables, is skipped, since
                // Tables[0] would not exist.
                if (DS.Tables.Count > 0)
                {
                    using (OleDbConnection conn = new OleDbConnection(ClassSystemSetting.ConnectionString))
                    {
                        try
                        {
                            //打开数据库
                            conn.Open();

                            // One command object on one open connection is passed by reference to
                            // GetArrearageByEnterBillID for every row, instead of opening a
                            // connection per bill.
                            OleDbCommand aCommand = new OleDbCommand("", conn);
                            decimal tempArrearage = 0.0m;

                            //逐条记录校对
                            for (int i = 0; i < DS.Tables[0].Rows.Count; )
                            {
                                // The amount passed is the bill's goods total minus its first
                                // payment. For example, 500 with 200 paid up front gives 300;
                                // GetArrearageByEnterBillID returns the arrearage for that bill.
                                tempArrearage = GetArrearageByEnterBillID(DS.Tables[0].Rows[i]["单据内码"].ToString(), Convert.ToDecimal(DS.Tables[0].Rows[i]["商品总价"]) - Convert.ToDecimal(DS.Tables[0].Rows[i]["初次付款金额"]), ref aCommand);
                                // The computed arrearage is stored in the row's 欠款 column before
                                // the range test, so kept rows carry the value into the list.
                                DS.Tables[0].Rows[i]["欠款"] = tempArrearage;

                                // Both bounds are inclusive. With bounds 0 to 100, arrearages of 0
                                // and 100 are kept and 150 is removed.
                                if ((tempArrearage < leftlimit) || (tempArrearage > rightlimit))
                                {
                                    // The index is not advanced after a removal, because the next
                                    // row has shifted into position i.
                                    DS.Tables[0].Rows.RemoveAt(i);

                                }
                                else
                                {
                                    i++;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(this, "查询欠款信息失败。\n" + ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            // On any failure partway through, the whole result is cleared so that
                            // a list filtered on only some rows is never shown.
                            DS.Clear();//不显示只筛选了一部分的结果
                        }
                        finally
                        {
                            // Close and Dispose run explicitly here as well as through the using
                            // block.
                            conn.Close();
                            conn.Dispose();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 根据“精确查找”的条件增加相应的条件并重新查找
        /// </summary>
        private void selectBillByFilterString()
        {
            //搜索结果集
            DataSet tempDS = new DataSet();
            // The three lists stay parallel by index: entry k of each holds the name, value and
            // type of one parameter.
            List<string> paraNameList = new List<string>();
            List<string> paraValueList = new List<string>();
            List<OleDbType> paraType = new List<OleDbType>();
            string selectString = GetSelectString(ref paraNameList, ref paraValueList, ref paraType);
            // A false return means the query failed and a message has already been shown, so
            // nothing else happens.
            if (GetSelectedBill(selectString, paraNameList, paraValueList, paraType, ref tempDS))
            {
                // The zero-row check comes before the in-memory filters, so their extra queries
                // run only when the base query found bills.
                if (tempDS.Tables[0].Rows.Count <= 0)
                {
                    MessageBox.Show(this, "没有符合条件的单据。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    // The arrearage filter runs first and can clear the DataSet entirely. The
                    // checks below then see zero rows and leave the current list unchanged.
                    SelectByArrearageFilter(ref tempDS);//增加欠款筛选
                    //如果需要查找商品
                    if (this.checkBoxMerchandise.Checked)
                    {
                        // The merchandise filter is applied in memory, one bill at a time, because
                        // the SQL from GetSelectString covers only columns of the bill table.
                        string tempMerchandiseInnerID = this.userControlMerchandise_Search.MerchandiseInnerID;
                        for (int i = 0; i < tempDS.Tables[0].Rows.Count; i++)
                        {
                            // Each bill costs one ContainMerchandise call, and each call opens its
                            // own connection.
                            string tempBillInnerID = tempDS.Tables[0].Rows[i]["单据内码"].ToString().Trim();
                            if (!ContainMerchandise(tempBillInnerID, tempMerchandiseInnerID))
                            {
                                // After RemoveAt, i is decremented so the loop's increment
                                // revisits the same index, which now holds the next row. For rows
                                // A, B, C with B removed at i=1, i becomes 0 and then 1 again,
                                // which is C.
                                tempDS.Tables[0].Rows.RemoveAt(i);
                                i--;
                            }
                        }
                        if (tempDS.Tables[0].Rows.Count <= 0)
                        {
                            // This message appears only when the merchandise filter removed every
                            // remaining row.
                            MessageBox.Show(this, "没有符合条件的供货商。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    // Imports, arrearage handling and list display follow the same sequence as the
                    // keyword search, so both paths leave the form in the same search-result
                    // state.
                    if (tempDS.Tables[0].Rows.Count > 0)
                    {
                        //清空原有的数据
                        this.dataSetEnterBillBase.Clear();
                        //新增数据行
                        for (int i = 0; i < tempDS.Tables[0].Rows.Count; i++)
                        {
                            // ImportRow copies values into the existing bound table rather than
                            // replacing it.
                            this.dataSetEnterBillBase.Tables[0].ImportRow(tempDS.Tables[0].Rows[i]);
                        }
                        DealWithArrearage();
                        //显示修改之后的单据清单
                        this.ViewBillList();
                        //将输入焦点设置到数据列
                        this.tabControlMain.SelectedTab = this.tabControlMain.TabPages["tabPageList"];

                        //将button设置为可见
                        this.buttonClearSearchResult.Visible = true;
                        // These visibility changes mirror the keyword search, and they stay in
                        // effect until the clear-result button restores the normal listing.
                        this.label1ListTip.Text = "搜索结果：";

                        //屏蔽刷新相关的控件
                        this.labelBillDateTo.Visible = false;
                        this.dateTimePickerDateFrom.Visible = false;
                        this.dateTimePickerDateTo.Visible = false;
                        // With the refresh controls hidden, the date-range listing cannot
                        // overwrite the search results.
                        this.buttonRefresh.Visible = false;
                    }
                }
            }
        }

        /// <summary>
        /// 根据查找条件在数据库中查找入库单
        /// </summary>
        /// <param name="selectString">SQL查椅语句[单据表]</param>
        /// <param name="paraNameList">参数名集合</param>
        /// <param name="paraValueList">参数值集合</param>
        /// <param name="paraType">参数类型集合</param>
        /// <param name="tempDS">结果集</param>
        /// <returns>操作是否成功</returns>
        private bool GetSelectedBill(string selectString, List<string> paraNameList, List<string> paraValueList, List<OleDbType> paraType, ref DataSet tempDS)
        {
            // The method stays false unless Fill completes, so the caller can tell a failed query
            // from one that ran but found nothing.
            bool sign = false;
            // The using block disposes the connection even if Fill throws an exception other than
            // OleDbException.
            using (OleDbConnection conn = new OleDbConnection(ClassSystemSetting.ConnectionString))
            {
                try
                {
                    //打开数据库连接
                    conn.Open();
                    //创建临时DataSet
                    OleDbDataAdapter tempDataAdapter = new OleDbDataAdapter(selectString, conn);
                    //设置参数信息
                    for (int i = 0; i < paraNameList.Count; i++)
                    {
                        // Parameters are added in list order. Every value is supplied as a string,
                        // including the two Decimal-typed total-money bounds.
                        tempDataAdapter.SelectCommand.Parameters.Add(paraNameList[i], paraType[i]);
                        // Each parameter is looked up again by its name to set the value. The name
                        // and type lists must therefore have at least as many entries as the name
                        // list.
                        tempDataAdapter.SelectCommand.Parameters[paraNameList[i]].Value = paraValueList[i];
                    }
                    //开始查找
                    tempDataAdapter.Fill(tempDS);
                    // Fill creates Tables[0] in tempDS, which the caller indexes without checking.
                    sign = true;
                }
                catch (OleDbException ex)
                {
                    MessageBox.Show(this, "错误代码：201007041448。查询入库单发生异常。\n" + ex.ToString(), "查询异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    //关闭数据库
                    if (conn.State.Equals(ConnectionState.Open))
                    {
                        // The connection is closed only if it actually opened, since an Open
                        // failure leaves it in another state.
                        conn.Close();
                    }
                }
            }
            // Returns the success flag; on failure tempDS may have no tables.
            return sign;
        }
        /// <summary>
        /// 检查当前入库单中，是否包含指定的商品
        /// </summary>
        /// <param name="tempBillInnerID">当前入库单内码</param>
        /// <param name="merchandiseID">包含的商品</param>
        /// <returns>是否符合条件</returns>
        private bool ContainMerchandise(string tempBillInnerID, string merchandiseID)
        {
            // Any outcome other than a positive count, including a failed query, leaves the result
            // false.
            bool sign = false;

            //建立连接
            using (OleDbConnection conn = new OleDbConnection(ClassSystemSetting.ConnectionString))
            {
                try
                {
                    //打开数据库
                    conn.Open();
                    // Counts the valid (有效='是') detail rows of one bill that refer to the given
                    // merchandise for this user.
                    OleDbCommand aCommand = new OleDbCommand("select count(*) from 入库单详情 "
                        + " where 用户编号=@UserID  and 单据内码 = @tempBillInnerID and 有效='是' and 商品=@merchandiseID", conn);
                    aCommand.Parameters.Add("@UserID", OleDbType.Char);
                    aCommand.Parameters.Add("@tempBillInnerID", OleDbType.Char);
                    aCommand.Parameters.Add("@merchandiseID", OleDbType.Char);
                    // This query takes its user ID from ClassLocalSetting.SystemOption.UserID,
                    // while the other queries here use ClassLocalSetting.UserID.
                    aCommand.Parameters["@UserID"].Value = ClassLocalSetting.SystemOption.UserID;
                    aCommand.Parameters["@tempBillInnerID"].Value = tempBillInnerID;
                    aCommand.Parameters["@merchandiseID"].Value = merchandiseID;
                    object obj = aCommand.ExecuteScalar();
                    // ExecuteScalar may return null or DBNull, so both are ruled out before
                    // parsing the count.
                    if ((null != obj) && (!Convert.IsDBNull(obj)) && int.Parse(obj.ToString()) > 0)
                    {
                        sign = true;
                    }
                }
                catch (OleDbException ex)
                {
                    // After this message the method returns false, so the caller drops the bill as
                    // if it lacked the merchandise.
                    MessageBox.Show("错误代码：201007041446。查询单据时发生错误。\n" + ex.ToString(), "加载异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    if (conn.State.Equals(ConnectionState.Open))
                    {
                        conn.Close();
                    }
                }
            }
            // Only true when at least one matching valid detail row exists.
            return sign;
        }

        /// <summary>
        /// 根据查找条件构建数据库查找字符串
        /// </summary>
        /// <param name="paraNameList">输出的参数名列表</param>
        /// <param name="paraValueList">输出的参数值列表</param>
        /// <param name="paraType">输出的参数类型</param>
        /// <returns>查找语句</returns>
        private string GetSelectString(ref List<string> paraNameList, ref List<string> paraValueList, ref List<OleDbType> paraType)
        {
            //添加临时“查询语句”
            string unchangedSelectString = "select * from 入库单 " +
                 " where 用户编号=@UserID and 有效='是' ";
            // The user ID is always the first parameter because its placeholder comes first in the
            // base SQL.
            paraNameList.Add("@UserID");
            // A null user ID becomes an empty string, which matches no user's bills.
            paraValueList.Add(ClassLocalSetting.UserID ?? "");
            paraType.Add(OleDbType.Char);

            // The search dates are written into the SQL as #...# literals instead of being bound
            // as parameters. The end date is moved forward one day and compared with "<" so the
            // whole last day is included.
            string selectString = unchangedSelectString + " and 单据时间>=#" + this.dateTimePickerDateFrom_Search.Value.ToString("yyyy-MM-dd")
                        + "# and 单据时间<#" + this.dateTimePickerDateTo_Search.Value.AddDays(1).ToString("yyyy-MM-dd")
                        + "# ";
            //如果“入库分类”的“筛选条件”被选中
            if (this.checkBoxEnterCategory_Search.Checked)
            {
                // Each optional clause adds its placeholder to the SQL and its name, value and
                // type to the three lists in the same step. This keeps the lists in the order the
                // placeholders appear in the text.
                selectString = selectString + " and 入库分类 like @EnterCategory ";
                paraNameList.Add("@EnterCategory");
                string tempTag = this.comboBoxEnterCategory_Search.Text.Trim();
                // "不限" is turned into the LIKE wildcard "%", so the clause keeps its parameter but
                // matches every category.
                if (tempTag.Equals("不限"))
                {
                    tempTag = "%";
                }
                paraValueList.Add(tempTag);
                paraType.Add(OleDbType.Char);
            }

            //如果“入库店铺”的“筛选条件”被选中
            if (this.checkBoxEnterWarehouse_Search.Checked)
            {
                selectString = selectString + " and 店铺 = @Warehouse ";
                paraNameList.Add("@Warehouse");
                // Matches the shop by the combo's SelectedValue, the shop's internal code, rather
                // than its display text.
                paraValueList.Add(this.comboBoxWarehouse_Search.SelectedValue.ToString().Trim());
                paraType.Add(OleDbType.Char);
            }

            //如果“单据编号”的“筛选条件”被选中
            if (this.checkBoxBillID.Checked)
            {
                // The bill number must match exactly, with no wildcards, unlike the keyword
                // search.
                selectString = selectString + " and 单据编号=@BillID ";
                paraNameList.Add("@BillID");
                paraValueList.Add(this.textBoxBillID_Search.Text.Trim());
                paraType.Add(OleDbType.Char);
            }

            //如果“供货商”的“筛选条件”被选中
            if (this.checkBoxVendor.Checked)
            {
                selectString = selectString + " and 供货商=@Vendor ";
                paraNameList.Add("@Vendor");
                // The vendor is matched by the inner ID from the search vendor control, and that
                // value is not trimmed.
                paraValueList.Add(this.userControlVendor_Search.VendorInnerID);
                paraType.Add(OleDbType.Char);
            }

            //如果“经手人”的“筛选条件”被选中
            if (this.checkBoxStaff.Checked)
            {
                selectString = selectString + " and 经手人=@Staff ";
                paraNameList.Add("@Staff");
                // The staff inner ID is trimmed before it is bound.
                paraValueList.Add(this.userControlStaff_Search.StaffInnerID.Trim());
                paraType.Add(OleDbType.Char);
            }

            //如果“总金额”的“筛选条件”被选中
            if (this.checkBoxTotalMoney.Checked)
            {
                // Blank bounds are filled in here, separately from the Leave validators, so the
                // range still works if the boxes were never entered.
                string tempTotalMoneyFrom = this.textBoxTotalMoneyFrom_Search.Text.Trim();
                if (tempTotalMoneyFrom.Equals(""))
                {
                    tempTotalMoneyFrom = "0.0";
                }
                string tempTotalMoneyTo = this.textBoxTotalMoneyTo_Search.Text.Trim();
                if (tempTotalMoneyTo.Equals(""))
                {
                    // A blank upper bound becomes decimal.MaxValue as text, so only the lower
                    // bound then limits the goods total.
                    tempTotalMoneyTo = decimal.MaxValue.ToString();//上限为空时不限
                }
                // Both comparisons are inclusive. A range of 100 to 200 keeps bills whose 商品总价 is
                // exactly 100 or 200.
                selectString = selectString + " and 商品总价 >=@totalMoneyFrom and 商品总价<=@totalMoneyTo ";
                paraNameList.Add("@totalMoneyFrom");
                paraValueList.Add(tempTotalMoneyFrom);
                paraType.Add(OleDbType.Decimal);
                paraNameList.Add("@totalMoneyTo");
                paraValueList.Add(tempTotalMoneyTo);
                paraType.Add(OleDbType.Decimal);
            }
            //返回查找结果
            return selectString;
        }
        /// <summary>
        /// “取消”按钮点击
        /// </summary>
        private void buttonQuit_Search_Click(object sender, EventArgs e)
        {
            // Closing goes through FormEntering_FormClosing, so unsaved bill changes are still
            // prompted for.
            this.Close();
        }
        #endregion

        #region "窗体事件"

        /// <summary>
        /// 窗体关闭事件：提示保持修改
        /// </summary>
        private void FormEntering_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The prompt appears only when the bill has unsaved changes; otherwise the form closes
            // silently.
            if (this.IsModified)
            {
                // Bills that have no inner ID yet are named in the prompt by the number typed in
                // the bill-number box.
                string tempBillID = this.BillInnerID;
                if (tempBillID.Equals(""))
                {
                    tempBillID = this.textBoxEnterBillID.Text.Trim();
                }
                // Yes tries to save, No closes and discards the changes, and Cancel keeps the form
                // open.
                DialogResult keyResult = MessageBox.Show(this, "是否保存对单据“" + tempBillID + "”的修改？", "保存提示"
                    , MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (keyResult == DialogResult.Yes)
                {
                    // Validation runs before saving. Invalid data cancels the close and shows the
                    // detail tab so the user can correct it.
                    if (this.DataValid())
                    {
                        if (!this.SaveDetail())
                        {
                            // A failed save also cancels the close, so changes are never lost just
                            // because the save reported failure.
                            e.Cancel = true;
                            // IsUserOperate is cleared only while the tab is switched in code, and
                            // then set back to true.
                            this.IsUserOperate = false;
                            this.tabControlMain.SelectedTab = this.tabControlMain.TabPages["tabPageDetail"];
                            this.IsUserOperate = true;
                        }
                    }
                    else
                    {
                        this.IsUserOperate = false;
                        this.tabControlMain.SelectedTab = this.tabControlMain.TabPages["tabPageDetail"];
                        this.IsUserOperate = true;
                        e.Cancel = true;
                    }
                }
                else if (keyResult == DialogResult.Cancel)
                {
                    // Cancel keeps the form open without saving or discarding anything.
                    e.Cancel = true;
                }
            }
        }
        #endregion

        #region "选项卡：详细信息"

        /// <summary>
        /// 商品控件--离开事件
        /// </summary>
        private void userControlMerchandise_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 单据编号编辑框鼠标进入：如果编辑框里面没有信息，生成新的单据号码
        /// </summary>
        private void textBoxEnterBillID_Enter(object sender, EventArgs e)
        {

            // A number is generated only when the box is empty, so entering the box never
            // overwrites an existing bill number.
            if (this.textBoxEnterBillID.Text.Trim().Equals(""))
            {
                // The prefix follows the bill category: "BY" for 报盈入库, "CSH" for 初始化入库, and "JH"
                // for any other category. GetNewBillID builds the number from this prefix.
                string tempStr = "JH";
                if (this.comboBoxEnterBillCategory.Text.Equals("报盈入库"))
                {
                    tempStr = "BY";
                }
                else if (this.comboBoxEnterBillCategory.Text.Equals("初始化入库"))
                {
                    tempStr = "CSH";
                }
                //设置单据编号编辑框的状态
                this.textBoxEnterBillID.Text = GetNewBillID(tempStr);
            }
        }

        #region "查询条件中的按钮响应"

        //<response to the button on the pages>

        /// <summary>
        /// 点击按钮：管理供货商
        /// </summary>
        private void buttonManagementVendor_Click(object sender, EventArgs e)
        {
            // This form is hidden while the vendor manager runs modally, and is shown again once
            // the manager closes.
            this.Hide();
            Vendor.FormVendor form = new MELNOZO.Vendor.FormVendor("选择");
            form.ShowDialog();
            this.Show();
            //刷新供货商列表
            this.userControlVendor.LoadData(ClassLocalSetting.UserID);
            this.userControlVendor_Search.LoadData(ClassLocalSetting.UserID);

            //取得可能返回的供货商信息
            ClassVendor tempVendor = (ClassVendor)form.Tag;
            if (null != tempVendor)
            {
                // The selection is applied only to the editing-area control, after the reload, so
                // it refers to the refreshed list.
                this.userControlVendor.VendorInnerID = tempVendor.ID;
            }
            // The form is disposed only after its Tag has been read.
            form.Dispose();
        }

        /// <summary>
        /// 点击按钮：管理员工
        /// </summary>
        private void buttonManagementStaff_Click(object sender, EventArgs e)
        {
            // Follows the same hide, pick, reload and select sequence as the vendor button.
            this.Hide();
            Staff.FormStaff form = new MELNOZO.Staff.FormStaff("选择");
            form.ShowDialog();
            this.Show();
            //刷新员工列表
            this.userControlStaff.LoadData(ClassLocalSetting.UserID);
            // Both staff lists are reloaded so the search filter also sees any changes made in the
            // manager.
            this.userControlStaff_Search.LoadData(ClassLocalSetting.UserID);

            //取得可能返回的员工信息
            ClassStaff tempStaff = (ClassStaff)form.Tag;
            if (null != tempStaff)
            {
                // A returned staff member becomes the bill's handler in the editing area only.
                this.userControlStaff.StaffInnerID = tempStaff.ID;
            }
            form.Dispose();
        }

        /// <summary>
        /// 点击按钮：管理商品
        /// </summary>
        private void buttonManagementMerchandise_Click(object sender, EventArgs e)
        {
            // Same sequence for merchandise; the picker is opened in "选择" mode.
            this.Hide();
            Merchandise.FormMerchandise form = new MELNOZO.Merchandise.FormMerchandise("选择");
            form.ShowDialog();
            this.Show();
            //刷新商品列表
            this.userControlMerchandise.LoadData(ClassLocalSetting.UserID);
            // Both merchandise controls reload, keeping the detail entry and the merchandise
            // search filter consistent.
            this.userControlMerchandise_Search.LoadData(ClassLocalSetting.UserID);

            //取得可能返回的商品
            ClassMerchandise tempMerchandise = (ClassMerchandise)form.Tag;
            if (null != tempMerchandise)
            {
                // Selecting the returned merchandise fills the editing area but does not add a
                // detail row.
                this.userControlMerchandise.MerchandiseInnerID = tempMerchandise.ID;
            }
            form.Dispose();
        }

        /// <summary>
        /// 点击按钮：管理店铺
        /// </summary>
        private void buttonManagementWarehouse_Click(object sender, EventArgs e)
        {
            // The shop picker follows the same sequence, but the reload goes through FillWarehouse
            // instead of a user control.
            this.Hide();
            Warehouse.FormWarehouse form = new MELNOZO.Warehouse.FormWarehouse("选择");
            form.ShowDialog();
            this.Show();
            //刷新店铺列表
            this.FillWarehouse();

            //取得可能返回的店铺
            ClassWarehouse tempWarehouse = (ClassWarehouse)form.Tag;
            if (null != tempWarehouse)
            {
                // The shop is selected by its ID through SelectedValue.
                this.comboBoxWarehouse.SelectedValue = tempWarehouse.ID;
            }
            form.Dispose();
        }
        #endregion

        #region "单据为模糊查询和精确查询，增加了链接"

        /// <summary>
        /// linklabel 是何时该使用模糊查询
        /// </summary>
        private void linkLabelFuzzySearchHelp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Shows fixed help text in a modal question-and-answer dialog.
            string tempTitle = "何时使用模糊查找？";
            string tempContent = "当只能提供入库单据的某些信息时使用。可输入单据编号、分类、店铺、供货商、备注、经手人的信息进行查找。";
            // The help text lists the fields the keyword search in SelectBillByKeyWord actually
            // matches.
            FormQANDA form = new FormQANDA(tempTitle, tempContent);
            form.ShowDialog();
        }

        /// <summary>
        /// linklabel 是何时该使用精确查询
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Same dialog with help text for exact search.
            string tempTitle = "何时使用精确查找？";
            string tempContent = "当可以准确提供某项查找内容时使用。提供的查找内容越多，查找结果越精确。";
            // A new help form is created on each click.
            FormQANDA form = new FormQANDA(tempTitle, tempContent);
            form.ShowDialog();
        }
        #endregion
        #endregion

        #region "首次付款界面控制"

        /// <summary>
        /// Entering the paid box prefills it with the full total and selects it, so typing replaces
        /// the suggested full payment.
        /// </summary>
        private void textBoxPaidMoney_Enter(object sender, EventArgs e)
        {
            // With no total yet there is nothing to suggest, so the paid box is emptied.
            if (this.textBoxTotalMoney.Text == "")
            {
                this.textBoxPaidMoney.Text = "";
            }

            else
            {
                // Selecting the whole text means the first keystroke overwrites the prefilled
                // total.
                this.textBoxPaidMoney.Text = this.textBoxTotalMoney.Text;
                this.textBoxPaidMoney.SelectAll();
            }
        }

        /// <summary>
        /// Recomputes the arrearage when the paid box loses focus, but only when both amounts are
        /// present and pass ClassCommon.IsValidNumber.
        /// </summary>
        private void textBoxPaidMoney_Leave(object sender, EventArgs e)
        {
            // Any blank or invalid amount skips the calculation, leaving the arrearage box as it
            // was.
            if (this.textBoxTotalMoney.Text.Trim() != "" && this.textBoxPaidMoney.Text.Trim() != "" && ClassCommon.IsValidNumber(this.textBoxTotalMoney.Text.Trim()) && ClassCommon.IsValidNumber(this.textBoxPaidMoney.Text.Trim()))
            {
                decimal totalValue = Convert.ToDecimal(this.textBoxTotalMoney.Text.Trim());
                decimal paidValue = Convert.ToDecimal(this.textBoxPaidMoney.Text.Trim());
                // The arrearage is total minus paid. For example, a total of 100.00 with 30 paid
                // gives "70.00".
                decimal arrearage = totalValue - paidValue;

                // Overpayment would give a negative result, so the box is not updated and keeps
                // its previous value.
                if (arrearage >= 0)
                {
                    this.textBoxArrearage.Text = arrearage.ToString();
                }
            }

            // An empty arrearage box is set to "0.0", so the field is never left blank after the
            // paid box loses focus.
            if (this.textBoxArrearage.Text == "")
            {
                this.textBoxArrearage.Text = "0.0";
            }
        }
        #endregion
    }
}
