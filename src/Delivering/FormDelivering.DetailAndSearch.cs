/*
 * Edits the detail lines of a delivery bill, keeps the summary totals of the detail and bill grids
 * current, opens the pick-lists for warehouse, customer, staff and merchandise, and searches saved
 * bills. A detail line first passes DetailDataValid. It is then either appended by AddDetailToList
 * or written back into the row that the grid's "修改" link recorded in ModifyMerchandiseID and
 * ModifyRowIndex. Both paths compare the quantity with the selected warehouse balance, unless the
 * merchandise's total category is "服务". Search runs either a keyword LIKE query or a parameterized
 * query built by GetSelectString, then filters the rows in memory by arrearage and by contained
 * merchandise. The surviving rows are copied into dataSetOutBillBase and shown through
 * DealWithArrearage and ViewBillList.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MELNOZO.StaticData;
using System.Data.OleDb;
using System.Data;
using MELNOZO.Common;
using System.Drawing.Imaging;
using MELNOZO.Merchandise;
using System.Drawing.Printing;

namespace MELNOZO.Delivering
{
    public partial class FormDelivering : Form
    {

        #region 单据明细

        /// <summary>
        /// An empty ModifyMerchandiseID means add mode. Any other value was set, together with
        /// ModifyRowIndex, by the "修改" link in dataGridViewOutBillDetail_CellContentClick, and this
        /// click then saves the form values into that row. The input boxes are cleared only on
        /// success, so after a rejected quantity the user can correct the value and click again.
        /// </summary>
        private void buttonAddDetail_Click(object sender, EventArgs e)
        {
            if (DetailDataValid())
            {
                //新增商品
                if (ModifyMerchandiseID.Equals(""))
                {
                    // On failure AddDetailToList has already shown the stock message, so nothing
                    // more is done here and the inputs stay filled.
                    if (AddDetailToList())
                    {
                        // Marks the detail list as changed, separately from IsModified, which
                        // tracks the bill header.
                        IsModifiedDetail = true;
                        userControlMerchandise.MerchandiseName = "";
                        userControlMerchandise.MerchandiseInnerID = "";
                        textBoxPrice.Text = "";
                        textBoxAmount.Text = "";
                    }

                }
                //修改商品
                else
                {
                    // 店铺库存的验证
                    DataSet ds = (DataSet)dataGridViewOutBillDetail.DataSource;
                    // The grid row index captured at click time is used directly as the DataTable
                    // row index. The grid and table order must therefore match between the "修改"
                    // click and this save.
                    int index = ModifyRowIndex;
                    // The quantity text has already passed the number check in DetailDataValid
                    // before this parse runs.
                    decimal amountNow = decimal.Parse(textBoxAmount.Text.Trim());

                    bool isService = false;
                    string curMerchandiseInnerID = userControlMerchandise.MerchandiseInnerID;
                    // Merchandise whose total category is "服务" skips the stock comparison below.
                    if (ClassSystemSelect.GetMerchandiseTotalCategory(curMerchandiseInnerID).Equals("服务"))
                    {
                        isService = true;
                    }

                    string reposID = comboBoxWarehouse.SelectedValue.ToString().Trim();
                    string reposName = comboBoxWarehouse.Text.Trim();
                    // Current stock of the merchandise now chosen, in the warehouse now selected
                    // in the combo box.
                    decimal repositoryBalance = ClassSystemSelect.GetMerchandiseBalance(curMerchandiseInnerID, reposID);

                    // When the row keeps the same merchandise, its old quantity is counted as
                    // available again. Example: balance 3, old row quantity 5, new quantity 7
                    // gives 3 + 5 = 8 ≥ 7, so the edit passes. If the merchandise was switched,
                    // there is no add-back: a balance of 3 against 7 fails.
                    if (ModifyMerchandiseID.Equals(curMerchandiseInnerID))
                    {
                        repositoryBalance = repositoryBalance + decimal.Parse(ds.Tables[0].Rows[index]["数量"].ToString());

                    }

                    // Equal stock passes because the test is ">=". A service item passes whatever
                    // the balance is.
                    if (repositoryBalance >= amountNow || isService)
                    {
                        //清除修改标记
                        ModifyMerchandiseID = "";
                        // The marker was reset just above, so the next click on the add button
                        // adds a new line instead of editing this one.
                        ds.Tables[0].Rows[index]["商品"] = userControlMerchandise.MerchandiseInnerID;
                        ds.Tables[0].Rows[index]["商品名称"] = userControlMerchandise.MerchandiseName;
                        ds.Tables[0].Rows[index]["单价"] = decimal.Parse(textBoxPrice.Text.Trim());
                        ds.Tables[0].Rows[index]["数量"] = decimal.Parse(textBoxAmount.Text.Trim());
                        // The amount is recomputed from the typed price and quantity, for example
                        // 12.50 × 4 = 50.00.
                        ds.Tables[0].Rows[index]["金额"]
                            = decimal.Parse(textBoxPrice.Text.Trim()) * decimal.Parse(textBoxAmount.Text.Trim());
                        // Editing cells of an existing row adds no grid row, so no RowsAdded event
                        // will refresh the totals. The call is made explicitly here.
                        RefreshDetailSummary();
                        IsModifiedDetail = true;
                        userControlMerchandise.MerchandiseName = "";
                        userControlMerchandise.MerchandiseInnerID = "";
                        textBoxPrice.Text = "";
                        textBoxAmount.Text = "";
                    }
                    else
                    {
                        // On shortfall the row and ModifyMerchandiseID stay unchanged, so the next
                        // click retries the same row.
                        MessageBox.Show(this, "商品“" + userControlMerchandise.MerchandiseName + "”在店铺“" + reposName + "”的当前库存为 " +
                            repositoryBalance.ToString() + "个，请重新输入商品的数量。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }

                }

            }
        }

        //添加至明细列表
        private bool AddDetailToList()
        {
            // Returns true only when a new row was appended. The stock check compares only this
            // line's quantity with the warehouse balance. Quantities already entered in other rows
            // for the same merchandise are not added in, and the same merchandise can appear in
            // several rows.
            bool isOK = false;
            string merchandiseInnerID = userControlMerchandise.MerchandiseInnerID.Trim();
            string merchandiseName = userControlMerchandise.MerchandiseName.Trim();
            decimal price = decimal.Parse(textBoxPrice.Text.Trim());
            decimal amount = decimal.Parse(textBoxAmount.Text.Trim());

            // 店铺库存的验证
            bool isService = false;
            if (ClassSystemSelect.GetMerchandiseTotalCategory(merchandiseInnerID).Equals("服务"))
            {
                isService = true;
            }

            string reposID = comboBoxWarehouse.SelectedValue.ToString().Trim();
            string reposName = comboBoxWarehouse.Text.Trim();
            decimal repositoryBalance = ClassSystemSelect.GetMerchandiseBalance(merchandiseInnerID, reposID);

            // Same rule as in edit mode: enough stock (equality allowed) or a "服务" item lets the
            // row through.
            if (repositoryBalance >= amount || isService)
            {
                DataSet ds;
                //添加进入出库单明细缓存
                if (dataGridViewOutBillDetail.Rows.Count > 0)
                {
                    // While the grid shows rows, the new line is added to the DataSet that is
                    // already bound, so the earlier lines stay.
                    ds = (DataSet)dataGridViewOutBillDetail.DataSource;
                }
                else
                {
                    // With an empty grid, including after every row was deleted, a fresh
                    // DataSetOutBillDetail is built. The "商品名称" display column is added to it so
                    // the row below can hold the merchandise name.
                    ds = new DataSetOutBillDetail();
                    DataColumn col = new DataColumn("商品名称", typeof(string));
                    ds.Tables[0].Columns.Add(col);
                }
                DataRow row = ds.Tables[0].NewRow();
                row["用户编号"] = ClassLocalSetting.SystemOption.UserID;
                // Every line gets its own data ID from ClassCommon.NewDataID, which is also the
                // value the delete link later reads from the "数据编号" column.
                row["数据编号"] = ClassCommon.NewDataID();
                row["商品"] = merchandiseInnerID;
                row["商品名称"] = merchandiseName;
                row["单价"] = price;
                row["数量"] = amount;
                row["金额"] = price * amount;
                // "是" marks the line as valid. Deleting a line of a saved bill sets this flag to
                // "否" in the database through updateDetailBillState.
                row["有效"] = "是";
                row["更新时间"] = System.DateTime.Now;
                // Stores the picture location that the "图片" column click later passes to
                // FormMerchandisePicture.
                row["图片"] = getMerchandisePicURL(merchandiseInnerID);
                // The "修改" and "删除" values are the link texts that
                // dataGridViewOutBillDetail_CellContentClick matches by column name.
                row["修改"] = "修改";
                row["删除"] = "删除";
                ds.Tables[0].Rows.Add(row);
                // Rebinding the grid to the set shows the new row. DataMember selects the set's
                // first table by name.
                dataGridViewOutBillDetail.DataSource = ds;
                dataGridViewOutBillDetail.DataMember = ds.Tables[0].TableName;
                // Moves the current cell to the new last row so the user sees what was just added.
                dataGridViewOutBillDetail.CurrentCell = dataGridViewOutBillDetail[0, dataGridViewOutBillDetail.Rows.Count - 1];
                RefreshDetailSummary();//Mono 的表格绑定数据时不引发 RowsAdded
                isOK = true;
            }
            else
            {
                MessageBox.Show(this, "商品“" + merchandiseName + "”在店铺“" + reposName + "”的当前库存为 " +
                    repositoryBalance.ToString() + "个，请重新输入商品的数量。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            return isOK;
        }

        //验证明细数据的合法性
        private bool DetailDataValid()
        {
            // Checks run in a fixed order: merchandise, price, quantity, then warehouse. Each
            // block is guarded by allValid, so only the first failure shows a message and gets
            // focus. Price and quantity only have to be valid numbers; zero or negative values are
            // not rejected here.
            bool allValid = true;

            //商品编码或名称是否为空和是否有效
            if (allValid)
            {
                // An empty name and a name that ExistMerchandiseName does not know get different
                // messages. Both return focus to the merchandise control.
                if (userControlMerchandise.MerchandiseName.Equals(""))
                {
                    allValid = false;
                    MessageBox.Show(this, "必须输入商品的名称。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    userControlMerchandise.Focus();
                }
                else if (!userControlMerchandise.ExistMerchandiseName(userControlMerchandise.MerchandiseName))
                {
                    allValid = false;
                    MessageBox.Show(this, "您输入商品的名称并不存在，请核实。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    userControlMerchandise.Focus();
                }
            }

            //验证数据类型
            if (allValid)
            {
                #region allValid

                string tempSTR = textBoxPrice.Text.Trim();

                // An empty price gets its own message; otherwise ClassCommon.IsValidNumber
                // decides. An invalid entry is selected so it can be retyped.
                if (tempSTR.Equals(""))
                {
                    allValid = false;
                    MessageBox.Show(this, "请输入商品的单价。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    textBoxPrice.Focus();
                }
                else if (!ClassCommon.IsValidNumber(tempSTR))
                {
                    allValid = false;
                    MessageBox.Show(this, "您输入商品的单价不是有效数字，请重新输入。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    textBoxPrice.Focus();
                    textBoxPrice.SelectAll();
                }

                #endregion // allValid
            }

            if (allValid)
            {
                // The quantity follows the same two steps as the price, with its own messages.
                string tempSTR = textBoxAmount.Text.Trim();

                if (tempSTR.Equals(""))
                {
                    allValid = false;
                    MessageBox.Show(this, "请输入商品的数量。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    textBoxAmount.Focus();
                }
                else if (!ClassCommon.IsValidNumber(tempSTR))
                {
                    allValid = false;
                    MessageBox.Show(this, "您输入商品的数量不是有效数字，请重新输入。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    textBoxAmount.Focus();
                    textBoxAmount.SelectAll();
                }
            }

            //添加明细店铺验证
            if (allValid && comboBoxWarehouse.Text.Equals(""))
            {
                // The warehouse is checked last because the stock check in the add and edit paths
                // reads comboBoxWarehouse.SelectedValue.
                allValid = false;
                MessageBox.Show(this, "请选择出库店铺。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                comboBoxWarehouse.Focus();
            }

            return allValid;
        }
        //单据编号改变时标记单据已修改
        private void textBoxOutBillID_TextChanged(object sender, EventArgs e)
        {
            // An enabled comboBoxOutBillCategory is used throughout as the sign that the bill is
            // editable. IsUserOperate keeps programmatic loading of the bill number from marking
            // the bill as modified.
            if (comboBoxOutBillCategory.Enabled)
            {
                if (IsUserOperate)
                {
                    IsModified = true;
                }
            }
        }

        //单据详情表格单击事件
        private void dataGridViewOutBillDetail_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // A header cell reports index -1 for its row or column; such clicks are ignored.
            if (e.RowIndex < 0 || e.ColumnIndex < 0)//标题单元格
            {
                return;
            }
            #region 编辑
            // Editing and deleting are allowed only while the bill is editable. Viewing the
            // picture below works in every state.
            if (comboBoxOutBillCategory.Enabled)
            {
                //编辑明细
                if (dataGridViewOutBillDetail.Columns[e.ColumnIndex].Name.Equals("修改"))
                {
                    // Loads the clicked line into the input controls and records the merchandise
                    // ID and row index that put buttonAddDetail_Click into edit mode.
                    userControlMerchandise.MerchandiseInnerID = dataGridViewOutBillDetail["商品内码", e.RowIndex].Value.ToString().Trim();
                    ModifyMerchandiseID = userControlMerchandise.MerchandiseInnerID;
                    ModifyRowIndex = e.RowIndex;


                    // The price is shown with two decimals. The quantity is shown with up to six
                    // decimals and no trailing zeros, so 3.500000 appears as "3.5".
                    textBoxPrice.Text = decimal.Parse(dataGridViewOutBillDetail["单价", e.RowIndex].Value.ToString().Trim()).ToString("0.00");
                    textBoxAmount.Text = decimal.Parse(dataGridViewOutBillDetail["数量", e.RowIndex].Value.ToString().Trim()).ToString("0.######");
                }
                //删除明细
                if (dataGridViewOutBillDetail.Columns[e.ColumnIndex].Name.Equals("删除"))
                {
                    // For a bill in "修改" state, the detail is first marked "否" in the database,
                    // and the row is removed only when updateDetailBillState returns true. For a
                    // bill that has not been saved, the row is simply removed.
                    bool canDelete = false;
                    //非新增单据，修改数据库中单据详情状态，否则删除该行
                    if (BillState.Equals("修改"))
                    {
                        string billDetailID = dataGridViewOutBillDetail["数据编号", e.RowIndex].Value.ToString();
                        canDelete = updateDetailBillState(BillInnerID, billDetailID, "否");
                    }
                    else
                    {
                        canDelete = true;
                    }

                    //执行删除，刷新列表
                    if (canDelete)
                    {
                        DataSet ds = (DataSet)dataGridViewOutBillDetail.DataSource;
                        // Removing the table row raises RowsRemoved, which refreshes the totals
                        // while IsUserOperate is set.
                        ds.Tables[0].Rows.RemoveAt(e.RowIndex);
                    }
                }
            }
            #endregion

            //查看图片
            if (dataGridViewOutBillDetail.Columns[e.ColumnIndex].Name.Equals("图片"))
            {
                // The stored picture location from AddDetailToList is passed straight to the
                // viewer.
                string pic = dataGridViewOutBillDetail["图片", e.RowIndex].Value.ToString();
                FormMerchandisePicture frmPicture = new FormMerchandisePicture(pic);
                frmPicture.ShowDialog(this);
                // A form shown with ShowDialog is not disposed when it closes, so it is disposed
                // here.
                frmPicture.Dispose();
            }
        }

        //单据表格添加列时，刷新统计指标
        private void dataGridViewOutBillBase_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // Any row added to the bill grid recomputes the count and total shown in the status
            // bar.
            RefreshBaseSummary();
        }

        //刷新单据表格统计指标
        private void RefreshBaseSummary()
        {
            // Counts every grid row and sums the non-null "总金额" values. For example, bills of 100
            // and 50.5 give "共 2 张单据 | 总金额合计 150.5元". The sum is printed without a format string.
            int count = dataGridViewOutBillBase.Rows.Count;
            decimal moneyAmount = 0.0M;

            for (int i = 0; i < dataGridViewOutBillBase.Rows.Count; i++)
            {
                if (dataGridViewOutBillBase["总金额", i].Value != null)
                {
                    moneyAmount += decimal.Parse(dataGridViewOutBillBase["总金额", i].Value.ToString());
                }
            }
            toolStripStatusLabelSummary.Text = "共 " + count.ToString() + " 张单据 | 总金额合计 " + moneyAmount.ToString() + "元";
        }

        //单据表格删除列时，刷新统计指标
        private void dataGridViewOutBillBase_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            // Removing bill rows, for example when a new search result is bound, recomputes the
            // status bar totals.
            RefreshBaseSummary();
        }

        //单据详情列表添加行时，更新统计指标
        private void dataGridViewOutBillDetail_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // Adding rows to the detail grid recomputes the quantity and money totals.
            RefreshDetailSummary();
        }

        //刷新单据详情列表统计指标
        private void RefreshDetailSummary()
        {
            // Sums "数量" and "金额" over all detail rows and skips null cells. Example: quantities
            // 2.5 and 1 with amounts 25 and 5 show "3.5" and "30.00".
            decimal amount = 0M;
            decimal money = 0.0M;
            for (int i = 0; i < dataGridViewOutBillDetail.Rows.Count; i++)
            {
                if (dataGridViewOutBillDetail["数量", i].Value != null)
                {
                    amount = amount + decimal.Parse(dataGridViewOutBillDetail["数量", i].Value.ToString());

                }
                if (dataGridViewOutBillDetail["金额", i].Value != null)
                {
                    money += decimal.Parse(dataGridViewOutBillDetail["金额", i].Value.ToString());
                }
            }
            this.textBoxTotalAmount.Text = amount.ToString("0.######");
            this.textBoxTotalMoney.Text = money.ToString("0.00");
        }

        /// <summary>
        /// Detail totals are refreshed after a row delete, but only while IsUserOperate is set.
        /// </summary>
        private void dataGridViewOutBillDetail_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            if (IsUserOperate)//Mono 的表格绑定数据时也引发 RowsRemoved，此时不刷新
                RefreshDetailSummary();
        }

        //成本价
        private void buttonCost_Click(object sender, EventArgs e)
        {
            // This check uses the inner ID rather than the name, so a typed name that did not
            // resolve to an ID is rejected here as well.
            if (userControlMerchandise.MerchandiseInnerID.Equals(""))
            {
                MessageBox.Show(this, "必须输入商品的名称。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                userControlMerchandise.Focus();
                return;
            }
            // The cost price comes from ClassSystemSelect and is shown only in a message box; the
            // price box is not changed.
            decimal costPrice = ClassSystemSelect.GetMerchandiseCostPrice(userControlMerchandise.MerchandiseInnerID);
            MessageBox.Show(this, "商品“" + userControlMerchandise.MerchandiseName + "”的成本价为 " + costPrice.ToString("0.00") + " 元。", "成本价", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        //历史售价：该客户购买该商品的有效出库单明细，新的在前
        private void buttonPriceHistory_Click(object sender, EventArgs e)
        {
            // The query is filtered by the current user, the customer in userControlCustomer and
            // the merchandise in the input control. Only bills and details whose "有效" value is "是"
            // are included.
            if (userControlMerchandise.MerchandiseInnerID.Equals(""))
            {
                MessageBox.Show(this, "必须输入商品的名称。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                userControlMerchandise.Focus();
                return;
            }
            DataSet historyDS = new DataSet();
            using (OleDbConnection conn = new OleDbConnection(ClassSystemSetting.ConnectionString))
            {
                try
                {
                    conn.Open();
                    OleDbDataAdapter adapter = new OleDbDataAdapter("select 出库单.单据时间,出库单详情.单价,出库单详情.数量 from 出库单,出库单详情"
                        + " where 出库单.用户编号=出库单详情.用户编号 and 出库单.单据内码=出库单详情.单据内码 and 出库单.用户编号=@UserID"
                        + " and 出库单.客户=@Customer and 出库单详情.商品=@Merchandise and 出库单.有效='是' and 出库单详情.有效='是'"
                        + " order by 出库单.单据时间 desc", conn);
                    // OleDb binds parameters by position, so these three Add calls must stay in
                    // the order UserID, Customer, Merchandise to match the placeholders. A null
                    // user ID is sent as an empty string.
                    adapter.SelectCommand.Parameters.Add("@UserID", OleDbType.Char).Value = ClassLocalSetting.UserID ?? "";
                    adapter.SelectCommand.Parameters.Add("@Customer", OleDbType.Char).Value = userControlCustomer.CustomerInnerID;
                    adapter.SelectCommand.Parameters.Add("@Merchandise", OleDbType.Char).Value = userControlMerchandise.MerchandiseInnerID;
                    adapter.Fill(historyDS);
                }
                catch (OleDbException ex)
                {
                    // On a database error the method returns after showing the exception, and no
                    // history box appears.
                    MessageBox.Show(this, "查询历史售价发生异常。\n" + ex.ToString(), "查询异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            string history = "";
            // Builds one text line per row: the bill date as yyyy-MM-dd, the price with two
            // decimals and the quantity with up to six decimals. Rows arrive newest first.
            foreach (DataRow row in historyDS.Tables[0].Rows)
            {
                history += Convert.ToDateTime(row["单据时间"]).ToString("yyyy-MM-dd") + "  单价 " + Convert.ToDecimal(row["单价"]).ToString("0.00")
                    + "  数量 " + Convert.ToDecimal(row["数量"]).ToString("0.######") + "\n";
            }
            // No rows leave the text empty, so a "no purchase record" message naming the customer
            // and merchandise is shown instead.
            if (history.Equals(""))
            {
                history = "客户“" + userControlCustomer.CustomerName + "”没有购买商品“" + userControlMerchandise.MerchandiseName + "”的记录。";
            }
            MessageBox.Show(this, history, "历史售价", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        #endregion // 单据明细

        #region 管理店铺、客户、员工、商品

        /// <summary>
        /// Each of the four management buttons follows the same sequence. It hides this form while
        /// the picker runs modally, shows this form again, and reloads the lists so entries added
        /// in the picker appear. It then reads the picked item from form.Tag, which is null when
        /// nothing was picked, before disposing the picker.
        /// </summary>
        private void buttonManagementWarehouse_Click(object sender, EventArgs e)
        {
            this.Hide();
            Warehouse.FormWarehouse form = new MELNOZO.Warehouse.FormWarehouse("选择");
            form.ShowDialog();
            this.Show();
            //刷新店铺列表
            this.FillWarehouse();

            //取得可能返回的店铺
            ClassWarehouse tempWarehouse = (ClassWarehouse)form.Tag;
            // The warehouse is selected only after FillWarehouse has reloaded the combo box, so a
            // warehouse that was just added can be found by its ID.
            if (null != tempWarehouse)
            {
                this.comboBoxWarehouse.SelectedValue = tempWarehouse.ID;
            }
            form.Dispose();
        }

        private void buttonManagementCustomer_Click(object sender, EventArgs e)
        {
            this.Hide();
            Customer.FormCustomer form = new MELNOZO.Customer.FormCustomer("选择");
            form.ShowDialog();
            this.Show();
            //刷新客户列表
            this.userControlCustomer.LoadData(ClassLocalSetting.UserID);
            // The customer list of the search page is reloaded too, so both customer controls
            // offer the same entries.
            this.userControlCustomer_Search.LoadData(ClassLocalSetting.UserID);

            //取得可能返回的客户
            ClassCustomer tempCustomer = (ClassCustomer)form.Tag;
            if (null != tempCustomer)
            {
                // Only the customer control of the bill page receives the pick; the search control
                // keeps its own value.
                this.userControlCustomer.CustomerInnerID = tempCustomer.ID;
            }
            form.Dispose();
        }

        private void buttonManagementStaff_Click(object sender, EventArgs e)
        {
            this.Hide();
            Staff.FormStaff form = new MELNOZO.Staff.FormStaff("选择");
            form.ShowDialog();
            this.Show();
            //刷新员工列表
            this.userControlStaff.LoadData(ClassLocalSetting.UserID);
            // The staff lists of the bill page and the search page are both reloaded. Only the
            // bill page's staff control is set from the pick below.
            this.userControlStaff_Search.LoadData(ClassLocalSetting.UserID);

            //取得可能返回的员工
            ClassStaff tempStaff = (ClassStaff)form.Tag;
            if (null != tempStaff)
            {
                this.userControlStaff.StaffInnerID = tempStaff.ID;
            }
            form.Dispose();
        }

        private void buttonManagementMerchandise_Click(object sender, EventArgs e)
        {
            this.Hide();
            Merchandise.FormMerchandise form = new MELNOZO.Merchandise.FormMerchandise("选择");
            form.ShowDialog();
            this.Show();
            //刷新商品列表
            this.userControlMerchandise.LoadData(ClassLocalSetting.UserID);
            // Both merchandise controls are reloaded. The pick goes into the detail input control,
            // ready for buttonAddDetail_Click.
            this.userControlMerchandise_Search.LoadData(ClassLocalSetting.UserID);

            //取得可能返回的商品
            ClassMerchandise tempMerchandise = (ClassMerchandise)form.Tag;
            if (null != tempMerchandise)
            {
                this.userControlMerchandise.MerchandiseInnerID = tempMerchandise.ID;
            }
            form.Dispose();
        }

        #endregion // 管理店铺、客户、员工、商品



        #region 搜索单据
        //关键字搜索选项卡
        private void radioButtonFind1_CheckedChanged(object sender, EventArgs e)
        {
            //启用/禁用关键字搜索选项卡
            textBoxKeyword.Enabled = radioButtonFind1.Checked;
            // Switching search mode fires both radio handlers. This one enables the keyword box
            // only in keyword mode and moves focus to it.
            textBoxKeyword.Focus();
        }

        //高级搜索选项卡
        private void radioButtonFind2_CheckedChanged(object sender, EventArgs e)
        {
            //启用/禁用高级搜索选项卡
            checkBoxOutCategory_Search.Enabled = radioButtonFind2.Checked;
            // The criterion check boxes of advanced search are usable only while advanced mode is
            // on.
            checkBoxOutWarehouse_Search.Enabled = radioButtonFind2.Checked;
            checkBoxBillID.Enabled = radioButtonFind2.Checked;
            checkBoxCustomer.Enabled = radioButtonFind2.Checked;
            checkBoxStaff.Enabled = radioButtonFind2.Checked;
            checkBoxMerchandise.Enabled = radioButtonFind2.Checked;
            checkBoxTotalMoney.Enabled = radioButtonFind2.Checked;
            checkBoxArrearage.Enabled = radioButtonFind2.Checked;

            // When leaving advanced mode, every criterion input is disabled directly, whatever its
            // check box shows.
            if (!radioButtonFind2.Checked)
            {
                comboBoxOutCategory_Search.Enabled = false;
                comboBoxWarehouse_Search.Enabled = false;
                textBoxBillID_Search.Enabled = false;
                userControlCustomer_Search.Enabled = false;
                userControlStaff_Search.Enabled = false;
                userControlMerchandise_Search.Enabled = false;
                textBoxTotalMoneyFrom_Search.Enabled = false;
                textBoxTotalMoneyTo_Search.Enabled = false;
            }
            else
            {
                // When entering advanced mode, each check box handler is replayed so every input
                // again follows its own check box. The handlers ignore sender and e, so null is
                // passed. Each handler calls Focus, so the last control in this sequence that can
                // take focus keeps it.
                checkBoxOutCategory_Search_CheckedChanged(null, null);
                checkBoxOutWarehouse_Search_CheckedChanged(null, null);
                checkBoxBillID_CheckedChanged(null, null);
                checkBoxCustomer_CheckedChanged(null, null);
                checkBoxStaff_CheckedChanged(null, null);
                checkBoxMerchandise_CheckedChanged(null, null);
                checkBoxTotalMoney_CheckedChanged(null, null);
            }
        }
        //高级搜索相关控件
        private void checkBoxOutCategory_Search_CheckedChanged(object sender, EventArgs e)
        {
            //启用出库分类搜索
            comboBoxOutCategory_Search.Enabled = checkBoxOutCategory_Search.Checked;

            //设置为第一项
            if (comboBoxOutCategory_Search.Text.Trim().Equals(""))
            {
                // An empty category combo is set to its first item, so the LIKE criterion in
                // GetSelectString never receives blank text.
                comboBoxOutCategory_Search.SelectedIndex = 0;
            }

            //获取焦点
            comboBoxOutCategory_Search.Focus();
        }

        private void checkBoxOutWarehouse_Search_CheckedChanged(object sender, EventArgs e)
        {
            comboBoxWarehouse_Search.Enabled = checkBoxOutWarehouse_Search.Checked;
            // The warehouse, bill ID and staff criteria only enable their input and focus it.
            comboBoxWarehouse_Search.Focus();
        }
        private void checkBoxBillID_CheckedChanged(object sender, EventArgs e)
        {
            textBoxBillID_Search.Enabled = checkBoxBillID.Checked;
            textBoxBillID_Search.Focus();
        }
        private void checkBoxCustomer_CheckedChanged(object sender, EventArgs e)
        {
            //启用客户搜索
            userControlCustomer_Search.Enabled = checkBoxCustomer.Checked;
            userControlCustomer_Search.Focus();

            //显示控件
            userControlCustomer_Search.BringToFront();
        }

        private void checkBoxStaff_CheckedChanged(object sender, EventArgs e)
        {
            userControlStaff_Search.Enabled = checkBoxStaff.Checked;
            userControlStaff_Search.Focus();
        }

        private void checkBoxMerchandise_CheckedChanged(object sender, EventArgs e)
        {
            //启用商品搜索
            userControlMerchandise_Search.Enabled = checkBoxMerchandise.Checked;
            userControlMerchandise_Search.Focus();

            //显示控件
            userControlMerchandise_Search.BringToFront();
        }
        private void checkBoxTotalMoney_CheckedChanged(object sender, EventArgs e)
        {
            //启用总金额搜索
            textBoxTotalMoneyFrom_Search.Enabled = checkBoxTotalMoney.Checked;
            // Both bounds of the total amount range are switched together; focus goes to the lower
            // bound.
            textBoxTotalMoneyTo_Search.Enabled = checkBoxTotalMoney.Checked;
            textBoxTotalMoneyFrom_Search.Focus();
        }
        private void textBoxTotalMoneyFrom_Search_Leave(object sender, EventArgs e)
        {
            string tempSTR = textBoxTotalMoneyFrom_Search.Text.Trim();

            // A blank lower bound is written back as "0", so the box never stays empty after
            // leaving it.
            if (tempSTR.Equals(""))
            {
                tempSTR = "0";
                textBoxTotalMoneyFrom_Search.Text = tempSTR;
            }

            try
            {
                // The parse only checks the text. On failure focus returns to the box with its
                // text selected, but the value is not changed.
                decimal.Parse(tempSTR);
            }
            catch
            {
                MessageBox.Show(this, "您输入的不是有效数字，请重新输入！", "数据不合法",
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                textBoxTotalMoneyFrom_Search.Focus();
                textBoxTotalMoneyFrom_Search.SelectAll();
            }
        }

        private void textBoxTotalMoneyTo_Search_Leave(object sender, EventArgs e)
        {
            string tempSTR = textBoxTotalMoneyTo_Search.Text.Trim();

            // The upper bound box follows the same rule: blank becomes "0". GetSelectString then
            // reads "0" as an upper bound of zero, not as no limit.
            if (tempSTR.Equals(""))
            {
                tempSTR = "0";
                textBoxTotalMoneyTo_Search.Text = tempSTR;
            }

            try
            {
                decimal.Parse(tempSTR);
            }
            catch
            {
                MessageBox.Show(this, "您输入的不是有效数字，请重新输入！", "数据不合法",
                     MessageBoxButtons.OK, MessageBoxIcon.Hand);
                textBoxTotalMoneyTo_Search.Focus();
                textBoxTotalMoneyTo_Search.SelectAll();
            }
        }

        //搜索按钮
        private void buttonSearch_Click(object sender, EventArgs e)
        {
            //关键字搜索
            if (radioButtonFind1.Checked)
            {
                // Keyword mode requires text. Advanced mode runs even with no criterion checked,
                // which returns every valid bill in the date range.
                string tempKeyword = textBoxKeyword.Text.Trim();
                if (!tempKeyword.Equals(""))
                {
                    SelectBillByKeyWord(tempKeyword);
                }
                else
                {
                    MessageBox.Show(this, "请输入查询条件！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    textBoxKeyword.Focus();
                }
            }

            //高级搜索
            else if (radioButtonFind2.Checked)
            {
                selectBillByFilterString();
            }
        }

        //关键字搜索
        private void SelectBillByKeyWord(string keyword)
        {
            // Wrapping the keyword in "%" makes each LIKE a contains match, so "abc" becomes
            // "%abc%".
            keyword = "%" + keyword + "%";
            using (OleDbConnection conn = new OleDbConnection(ClassSystemSetting.ConnectionString))
            {
                try
                {
                    conn.Open();
                    //查询相应内码的数据
                    DataSet selectDS = new DataSet();
                    // The joins to 客户, 店铺 and 员工 let the keyword match their names. They are inner
                    // joins, so a bill is returned only when its customer, warehouse and staff
                    // rows exist for the same user. The date range starts at the From day and ends
                    // before the day after the To day, so the whole To day is included.
                    OleDbDataAdapter readBillAdapter = new OleDbDataAdapter(
                        "select 出库单.* from 出库单, 客户, 店铺, 员工"
                         + " where 出库单.用户编号=客户.用户编号 and 出库单.客户=客户.内码"
                         + " and 出库单.用户编号=店铺.用户编号 and 出库单.店铺=店铺.内码"
                         + " and 出库单.用户编号=员工.用户编号 and 出库单.经手人=员工.内码"
                         + " and 出库单.用户编号=@UserID"
                         + " and 出库单.单据时间>=#" + DateTime.Parse(dateTimePickerDateFrom_Search.Value.ToString("yyyy-MM-dd")).ToString()
                         + "# and 出库单.单据时间<#" + (DateTime.Parse(dateTimePickerDateTo_Search.Value.ToString("yyyy-MM-dd")).AddDays(1.0)).ToString()
                         + "#   and 出库单.有效='是' and (店铺.店铺 like @keyword"
                         + " or 出库单.出库分类 like @keyword"
                         + " or 出库单.单据编号 like @keyword"
                         + " or 客户.客户 like @keyword"
                         + " or 员工.姓名 like @keyword"
                         + " or 出库单.备注 like @keyword) ", conn);

                    readBillAdapter.SelectCommand.Parameters.Add("@UserID", OleDbType.Char);
                    readBillAdapter.SelectCommand.Parameters["@UserID"].Value = ClassLocalSetting.UserID;
                    readBillAdapter.SelectCommand.Parameters.Add("@keyword", OleDbType.Char);
                    readBillAdapter.SelectCommand.Parameters["@keyword"].Value = keyword;

                    readBillAdapter.Fill(selectDS);

                    // The bill list is replaced only when something was found. With no match, the
                    // current list stays and the keyword is selected for retyping.
                    if (selectDS.Tables[0].Rows.Count > 0)
                    {
                        // The shared dataSetOutBillBase is cleared and refilled by ImportRow,
                        // which copies each row's values into the existing table.
                        dataSetOutBillBase.Clear();
                        //获得数据
                        for (int i = 0; i < selectDS.Tables[0].Rows.Count; i++)
                        {
                            dataSetOutBillBase.Tables[0].ImportRow(selectDS.Tables[0].Rows[i]);

                        }
                        // DealWithArrearage works on dataSetOutBillBase before ViewBillList builds
                        // the display set from it, so the order of these two calls matters.
                        DealWithArrearage();
                        ViewBillList();
                        tabControlMain.SelectedTab = tabControlMain.TabPages["tabPageList"];
                        // Switches the list page into search-result mode: the clear button is
                        // shown, and the date range pickers and refresh button of the normal list
                        // are hidden.
                        buttonClearSearchResult.Visible = true;
                        label1ListTip.Text = "搜索结果：";
                        labelBillDateTo.Visible = false;
                        dateTimePickerDateFrom.Visible = false;
                        dateTimePickerDateTo.Visible = false;
                        buttonRefresh.Visible = false;
                    }
                    else
                    {
                        MessageBox.Show(this, "没有搜索到任何单据!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        textBoxKeyword.Focus();
                        textBoxKeyword.SelectAll();
                    }
                }
                catch (OleDbException ex)
                {
                    MessageBox.Show(this, "错误代码：2010070413301。查询出库单发生异常。\n" + ex.ToString(),
                        "查询异常", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                finally
                {
                    // Closes the connection on every path, including after a reported error.
                    if (conn.State == ConnectionState.Open)
                    {
                        conn.Close();
                    }
                }
            }
        }

        private void ViewBillList()
        {
            // The grid is bound to the set that GetBillBaseShowDS returns through ref, not to
            // dataSetOutBillBase itself.
            DataSet ds = new DataSet();
            GetBillBaseShowDS(dataSetOutBillBase, ref ds);
            dataGridViewOutBillBase.DataSource = ds;
            dataGridViewOutBillBase.DataMember = ds.Tables[0].TableName;
            RefreshBaseSummary();//Mono 的表格绑定数据时不引发 RowsAdded
        }

        //根据欠款范围字段筛选
        private void SelectByArrearageFilter(ref DataSet DS)
        {
            // Runs only when the arrearage criterion is checked. Both bounds are inclusive and
            // default to 0 and decimal.MaxValue. Example: From "100" with To empty keeps bills
            // owing 100 or more. A bill with negative arrearage is dropped unless a negative From
            // is typed.
            if (checkBoxArrearage.Checked)
            {
                decimal ArrearageFrom = 0.00M;
                decimal ArrearageTo = decimal.MaxValue;//上限为空时不限

                try
                {
                    if (textBoxArrearageFrom_Search.Text != "")
                    {
                        ArrearageFrom = decimal.Parse(textBoxArrearageFrom_Search.Text);
                    }
                    if (textBoxArrearageTo_Search.Text != "")
                    {
                        ArrearageTo = decimal.Parse(textBoxArrearageTo_Search.Text);
                    }
                }
                catch
                {
                    MessageBox.Show(this, "您输入的不是有效数字，请重新输入！", "数据不合法", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    // Invalid bound text empties the result, so no list that ignores the arrearage
                    // criterion is shown.
                    DS.Clear();//不显示未按欠款筛选的结果
                    return;
                }
                if (DS.Tables.Count > 0)
                {
                    using (OleDbConnection conn = new OleDbConnection(ClassSystemSetting.ConnectionString))
                    {
                        try
                        {
                            conn.Open();
                            OleDbCommand comm = new OleDbCommand("", conn);
                            decimal Arrearage = 0.0M;
                            //找到出库单的欠款金额（通过调用找单据的还款方法）
                            for (int i = 0; i < DS.Tables[0].Rows.Count; )
                            {
                                // Passes the bill's inner ID and its amount still unpaid after the
                                // first payment to GetArrearageByDeliverBillID. For example, a
                                // total of 500 with a first payment of 200 passes 300. The command
                                // on this one connection is shared by ref for all rows.
                                Arrearage = GetArrearageByDeliverBillID(DS.Tables[0].Rows[i]["单据内码"].ToString(), Convert
                                    .ToDecimal(DS.Tables[0].Rows[i]["商品总价"]) - Convert.ToDecimal(DS.Tables[0].Rows[i]["初次付款金额"]), ref comm);

                                if (Arrearage < ArrearageFrom || Arrearage > ArrearageTo)
                                {
                                    //将表格中对应的行删除
                                    DS.Tables[0].Rows.RemoveAt(i);
                                }
                                else
                                {
                                    i++;
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            MessageBox.Show(this, "查询欠款信息失败。\n" + e.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            // On any failure the partly filtered table is cleared, so the caller
                            // sees no rows.
                            DS.Clear();//不显示只筛选了一部分的结果
                        }
                        finally
                        {
                            conn.Close();
                            conn.Dispose();
                        }
                    }
                }
            }
        }

        private void selectBillByFilterString()
        {
            // The three lists run in parallel: entry i of each list describes one query parameter.
            // GetSelectString fills them in the order the placeholders appear in the SQL.
            DataSet tempDS = new DataSet();
            List<string> paraNameList = new List<string> { };
            List<string> paraValueList = new List<string> { };
            List<OleDbType> paraType = new List<OleDbType> { };
            string selectString = GetSelectString(ref paraNameList, ref paraValueList, ref paraType);
            // A false result means GetSelectedBill has already shown the database error, so
            // nothing else is done.
            if (GetSelectedBill(selectString, paraNameList, paraValueList, paraType, ref tempDS))
            {
                if (tempDS.Tables[0].Rows.Count > 0)
                {
                    // The arrearage filter may remove rows or clear the table, so the merchandise
                    // filter and the row check below both work on what remains.
                    SelectByArrearageFilter(ref tempDS);
                    #region 根据商品筛选
                    if (checkBoxMerchandise.Checked)
                    {
                        //获取搜索商品
                        string searchMerchandiseInnerID = userControlMerchandise_Search.MerchandiseInnerID;
                        //筛选搜索商品
                        for (int i = 0; i < tempDS.Tables[0].Rows.Count; i++)
                        {
                            // Each remaining bill costs one ContainMerchandise query on its own
                            // connection.
                            string curBillInnerID = tempDS.Tables[0].Rows[i]["单据内码"].ToString().Trim();

                            //筛选
                            if (!ContainMerchandise(curBillInnerID, searchMerchandiseInnerID))
                            {
                                // After a removal, i is stepped back so the row that moved into
                                // this index is checked next.
                                tempDS.Tables[0].Rows.RemoveAt(i);
                                i--;
                            }
                        }
                        //筛选后判空
                        if (tempDS.Tables[0].Rows.Count <= 0)
                        {
                            // This message covers only the case where the merchandise filter
                            // removed the last row.
                            MessageBox.Show(this, "没有符合条件的单据。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                    #endregion

                    // The result is copied into dataSetOutBillBase and shown in search-result
                    // mode, the same way as in SelectBillByKeyWord.
                    if (tempDS.Tables[0].Rows.Count > 0)
                    {
                        //显示查询到的单据信息
                        dataSetOutBillBase.Clear();
                        for (int i = 0; i < tempDS.Tables[0].Rows.Count; i++)
                        {
                            dataSetOutBillBase.Tables[0].ImportRow(tempDS.Tables[0].Rows[i]);

                        }
                        DealWithArrearage();
                        ViewBillList();
                        tabControlMain.SelectedTab = tabControlMain.TabPages["tabPageList"];
                        buttonClearSearchResult.Visible = true;
                        label1ListTip.Text = "搜索结果：";
                        labelBillDateTo.Visible = false;
                        dateTimePickerDateFrom.Visible = false;
                        dateTimePickerDateTo.Visible = false;
                        buttonRefresh.Visible = false;
                    }
                }
                else
                {
                    // This message is for a query that returned no rows at all, before any
                    // in-memory filtering.
                    MessageBox.Show(this, "没有符合条件的单据。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        //根据精确查找的条件构建查询语句及其参数
        private string GetSelectString(ref List<string> paraNameList, ref List<string> paraValueList, ref List<OleDbType> paraType)
        {
            // Base conditions are the current user, "有效" equal to "是", and a date range from the
            // From day up to, but not including, the day after the To day. The dates are written
            // as #yyyy-MM-dd# literals. Every checked criterion appends its clause and one entry
            // to each list in the order of its placeholder, because OleDb binds parameters by
            // position.
            string selectString = "select * from 出库单 where 用户编号=@UserID and 有效='是' "
                + " and 单据时间>=#" + dateTimePickerDateFrom_Search.Value.ToString("yyyy-MM-dd")
                + "# and 单据时间<#" + dateTimePickerDateTo_Search.Value.AddDays(1).ToString("yyyy-MM-dd") + "# ";
            paraNameList.Add("@UserID");
            paraValueList.Add(ClassLocalSetting.UserID ?? "");
            paraType.Add(OleDbType.Char);

            //出库分类
            if (checkBoxOutCategory_Search.Checked)
            {
                string tempCategory = comboBoxOutCategory_Search.Text.Trim();
                if (tempCategory.Equals("不限"))
                {
                    // "不限" becomes "%", which matches any category. Other text has no wildcards,
                    // so the LIKE compares it exactly.
                    tempCategory = "%";
                }
                selectString = selectString + " and 出库分类 like @OutCategory ";
                paraNameList.Add("@OutCategory");
                paraValueList.Add(tempCategory);
                paraType.Add(OleDbType.Char);
            }

            //出库店铺
            if (checkBoxOutWarehouse_Search.Checked)
            {
                selectString = selectString + " and 店铺=@Warehouse ";
                paraNameList.Add("@Warehouse");
                // The warehouse criterion compares the bill's 店铺 column with the combo's
                // SelectedValue, not with its display text.
                paraValueList.Add(comboBoxWarehouse_Search.SelectedValue.ToString().Trim());
                paraType.Add(OleDbType.Char);
            }

            //单据编号
            if (checkBoxBillID.Checked)
            {
                selectString = selectString + " and 单据编号=@BillID ";
                paraNameList.Add("@BillID");
                paraValueList.Add(textBoxBillID_Search.Text.Trim());
                paraType.Add(OleDbType.Char);
            }

            //客户
            if (checkBoxCustomer.Checked)
            {
                selectString = selectString + " and 客户=@Customer ";
                paraNameList.Add("@Customer");
                // The customer and staff criteria compare the bill's stored inner IDs with the IDs
                // held by the search controls.
                paraValueList.Add(userControlCustomer_Search.CustomerInnerID);
                paraType.Add(OleDbType.Char);
            }

            //经手人
            if (checkBoxStaff.Checked)
            {
                selectString = selectString + " and 经手人=@Staff ";
                paraNameList.Add("@Staff");
                paraValueList.Add(userControlStaff_Search.StaffInnerID.Trim());
                paraType.Add(OleDbType.Char);
            }

            //总金额
            if (checkBoxTotalMoney.Checked)
            {
                // Both bounds are inclusive. A blank From becomes "0.0" and a blank To becomes
                // decimal.MaxValue as text, so 0 ≤ 商品总价 ≤ 1000 when only "1000" is typed. Both are
                // passed as strings with OleDbType.Decimal.
                string tempTotalMoneyFrom = textBoxTotalMoneyFrom_Search.Text.Trim();
                if (tempTotalMoneyFrom.Equals(""))
                {
                    tempTotalMoneyFrom = "0.0";
                }
                string tempTotalMoneyTo = textBoxTotalMoneyTo_Search.Text.Trim();
                if (tempTotalMoneyTo.Equals(""))
                {
                    tempTotalMoneyTo = decimal.MaxValue.ToString();//上限为空时不限
                }
                selectString = selectString + " and 商品总价>=@TotalMoneyFrom and 商品总价<=@TotalMoneyTo ";
                paraNameList.Add("@TotalMoneyFrom");
                paraValueList.Add(tempTotalMoneyFrom);
                paraType.Add(OleDbType.Decimal);
                paraNameList.Add("@TotalMoneyTo");
                paraValueList.Add(tempTotalMoneyTo);
                paraType.Add(OleDbType.Decimal);
            }

            return selectString;
        }

        //做出最终要查询的单据行
        private bool GetSelectedBill(string selectString, List<string> paraNameList, List<string> paraValueList,
            List<OleDbType> paraType, ref DataSet tempDS)
        {
            // Returns true only when Fill completed. The caller's DataSet receives the rows in its
            // first table.
            bool success = false;
            using (OleDbConnection conn = new OleDbConnection(ClassSystemSetting.ConnectionString))
            {
                try
                {
                    conn.Open();
                    OleDbDataAdapter adapter = new OleDbDataAdapter(selectString, conn);
                    //添加参数病进行赋值
                    for (int i = 0; i < paraNameList.Count; i++)
                    {
                        // Parameters are added in list order, which matches the order of the
                        // placeholders in selectString.
                        adapter.SelectCommand.Parameters.Add(paraNameList[i], paraType[i]);
                        adapter.SelectCommand.Parameters[paraNameList[i]].Value = paraValueList[i];
                    }
                    adapter.Fill(tempDS);
                    success = true;

                }
                catch (OleDbException ex)
                {
                    MessageBox.Show(this, "错误代码：201007041448。查询出库单发生异常。\n" + ex.ToString(), "查询异常", MessageBoxButtons.OK,
                    MessageBoxIcon.Hand);
                }
                finally
                {
                    if (conn.State == ConnectionState.Open)
                    {
                        conn.Close();
                    }
                }

            }
            return success;
        }

        //判断出库单是否包含某个商品
        private bool ContainMerchandise(string tempBillInnerID, string merchandiseInnerID)
        {
            // Counts the valid detail lines of one bill that carry the merchandise. On a database
            // error a message is shown and false is returned, so the caller drops that bill.
            bool contain = false;
            using (OleDbConnection conn = new OleDbConnection(ClassSystemSetting.ConnectionString))
            {
                try
                {
                    conn.Open();
                    OleDbCommand comm = new OleDbCommand("select count(*) from 出库单详情 " +
                        " where 用户编号=@UserID and 单据内码 = @tempBillInnerID and 有效='是' and 商品=@merchandiseInnerID"
                        , conn);
                    comm.Parameters.Add("@UserID", OleDbType.Char);
                    comm.Parameters.Add("@tempBillInnerID", OleDbType.Char);
                    comm.Parameters.Add("@merchandiseInnerID", OleDbType.Char);
                    comm.Parameters["@UserID"].Value = ClassLocalSetting.SystemOption.UserID;
                    comm.Parameters["@tempBillInnerID"].Value = tempBillInnerID;
                    comm.Parameters["@merchandiseInnerID"].Value = merchandiseInnerID;
                    object value = comm.ExecuteScalar();
                    // A null or DBNull scalar counts as not contained; only a count above zero
                    // returns true.
                    if (value != null && !Convert.IsDBNull(value) && int.Parse(value.ToString()) > 0)
                    {
                        contain = true;
                    }
                }
                catch (OleDbException ex)
                {
                    MessageBox.Show("错误代码：201007041446。查询单据时发生错误。\n" + ex.ToString(), "加载异常", MessageBoxButtons.OK,
                        MessageBoxIcon.Hand);
                }
                finally
                {
                    if (conn.State == ConnectionState.Open)
                    {
                        conn.Close();
                    }
                }
            }
            return contain;
        }
        #endregion // 搜索单据



    }
}
