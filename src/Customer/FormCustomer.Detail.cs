/*
 * Implements the customer list, the detail editor and the purchase history on the customer form.
 * showCustomerInfo copies the selected customer from the bound grid into the detail controls and
 * records the OldCustomer* fields. Saving reads the controls through GetData, writes the database
 * with a parameterised OleDb insert or update, and then patches the cached dataSetCustomer and the
 * display set customerShowDS so the lists match without a full reload. Deleting marks the row with
 * 有效 set to 否 through the table adapter and then refills the cache. Purchase history loads the
 * sale bills for OldCustomerID and replaces each bill number with a merchandise summary.
 * EnableButton and EnableDetail toggle the controls, and EnableButton also applies authorization
 * checks that can close the form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using MELNOZO.Common;
using MELNOZO.StaticData;
using System.Data.OleDb;
using System.Threading;


namespace MELNOZO.Customer
{
    public partial class FormCustomer : Form
    {
        /// <summary>
        /// Appends one display row to showCustomerDS for each row of CustomerDS, copying 手机电话, 内码
        /// and 客户 and building 生日 from the three birth columns. The target table is not cleared
        /// first, so the caller must empty it to avoid duplicates. If an exception occurs, rows
        /// added before it stay in place and a message box reports it.
        /// </summary>
        private void CopyDS(DataSet CustomerDS, DataSet showCustomerDS)
        {
            try
            {
                for (int i = 0; i < CustomerDS.Tables[0].Rows.Count; i++)
                {
                    DataRow dr = showCustomerDS.Tables[0].NewRow();
                    dr["手机电话"] = CustomerDS.Tables[0].Rows[i]["手机电话"];
                    dr["内码"] = CustomerDS.Tables[0].Rows[i]["内码"];
                    dr["客户"] = CustomerDS.Tables[0].Rows[i]["客户"];
                    dr["生日"] = GetBirthDayString(CustomerDS.Tables[0].Rows[i]["出生年份"].ToString(), CustomerDS.Tables[0].Rows[i]["出生月份"].ToString(), CustomerDS.Tables[0].Rows[i]["出生日期"].ToString());
                    showCustomerDS.Tables[0].Rows.Add(dr);
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(this, "错误代码：201006301855。加载客户列表异常。\n" + ex.ToString(), "加载异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Joins the birth parts into a display string, leaving out any part that is empty. For
        /// example, ("1980", "5", "12") gives "1980-5-12", ("", "5", "12") gives "5-12" and
        /// ("1980", "", "12") gives "1980-". The day is only written when the month is present, so
        /// ("1980", "5", "") gives "1980-5-".
        /// </summary>
        private string GetBirthDayString(string Year, string Month, string Day)
        {
            string str = "";
            if (!Year.Equals(""))
            {
                str = str + Year + "-";
            }
            if (!Month.Equals(""))
            {
                str = str + Month + "-" + Day;
            }
            return str;
        }

        //显示客户资料。
        private void showCustomerInfo()
        {
            // CurrentCellAddress.Y is -1 when the grid has no current cell, so nothing is loaded
            // in that case.
            int i = this.dataGridViewCustomerShowList.CurrentCellAddress.Y;
            string CustomerID;
            string CustomerName;
            int row;

            if (i >= 0)
            {
                CustomerID = this.dataGridViewCustomerShowList["内码", i].Value.ToString().Trim();
                CustomerName = this.dataGridViewCustomerShowList["名称", i].Value.ToString().Trim();
                // The display grid only holds the summary columns, so the full record is found by
                // a linear search of dataGridViewCustomer on its 内码1 column. The first match is
                // used and the loop stops.
                for (row = 0; row < this.dataGridViewCustomer.Rows.Count; row++)
                {
                    if ((this.dataGridViewCustomer["内码1", row].Value.ToString().Trim().Equals(CustomerID)))
                    {
                        // OldCustomerID, OldCustomerPhone and OldCustomerName record what was
                        // loaded. SaveDetail uses OldCustomerID to choose between insert and
                        // update, buttonSave_Click compares the name for its permission check, and
                        // showOneCustomerSaleHistory queries by the ID.
                        this.OldCustomerID = CustomerID;
                        this.OldCustomerPhone = this.dataGridViewCustomer["手机电话DataGridViewTextBoxColumn", row].Value.ToString().Trim();
                        // OldCustomerName comes from the display grid's 名称 column, while the name
                        // text box is filled from the full grid's 客户 column.
                        this.OldCustomerName = CustomerName;
                        this.textBoxCustomerID.Text = CustomerID;
                        this.textBoxName.Text = this.dataGridViewCustomer["客户DataGridViewTextBoxColumn", row].Value.ToString().Trim();
                        this.textBoxPhone.Text = this.dataGridViewCustomer["手机电话DataGridViewTextBoxColumn", row].Value.ToString().Trim();
                        this.comboBoxSex.SelectedItem = this.dataGridViewCustomer["性别DataGridViewTextBoxColumn", row].Value.ToString().Trim();
                        this.comboBoxYear.SelectedItem = this.dataGridViewCustomer["出生年份DataGridViewTextBoxColumn", row].Value.ToString().Trim();
                        this.comboBoxMonth.SelectedItem = this.dataGridViewCustomer["出生月份DataGridViewTextBoxColumn", row].Value.ToString().Trim();
                        this.comboBoxDay.SelectedItem = this.dataGridViewCustomer["出生日期DataGridViewTextBoxColumn", row].Value.ToString().Trim();
                        this.textBoxRegion.Text = this.dataGridViewCustomer["地区DataGridViewTextBoxColumn", row].Value.ToString().Trim();
                        this.textBoxMemo.Text = this.dataGridViewCustomer["备注DataGridViewTextBoxColumn", row].Value.ToString().Trim();
                        // The check box is ticked only when the stored text is exactly 是 after
                        // trimming. Any other value, including an empty one, leaves it unticked.
                        this.checkBoxAllowArrearage.Checked = this.dataGridViewCustomer["是否允许欠款DataGridViewTextBoxColumn", row].Value.ToString().Trim().Equals("是");
                        // Convert.ToInt32 throws FormatException on an empty or non-numeric 帐期.
                        // NumericUpDown.Value throws ArgumentOutOfRangeException when the number
                        // is outside the control's Minimum and Maximum. This method catches
                        // neither exception.
                        this.numericUpDown1.Value = Convert.ToInt32(this.dataGridViewCustomer["帐期DataGridViewTextBoxColumn", row].Value.ToString().Trim());
                        this.userControlStaff1.StaffInnerID = this.dataGridViewCustomer["业务员DataGridViewTextBoxColumn", row].Value.ToString().Trim();
                        break;
                    }
                }
            }
        }

        //选择指定客户的历史消费。
        private void showOneCustomerSaleHistory()
        {
            // DataSet.Clear removes the rows but keeps the schema, so the columns 日期, 消费金额 and
            // 消费项目 stay in place for the rows added below.
            this.customerSaleHistoryDS.Clear();
            DataSet CustomerSaleDS = new DataSet();

            // When the query fails, the history table stays empty but is still bound below, so the
            // grid shows no rows instead of the previous customer's history.
            if (GetCustomerSaleBaseDS(OldCustomerID, ref CustomerSaleDS))
            {
                for (int i = 0; i < CustomerSaleDS.Tables[0].Rows.Count; i++)
                {
                    DataRow dr = this.customerSaleHistoryDS.Tables[0].NewRow();
                    dr["日期"] = CustomerSaleDS.Tables[0].Rows[i]["单据时间"];
                    dr["消费金额"] = CustomerSaleDS.Tables[0].Rows[i]["商品总价"];
                    // At this point 消费项目 holds the raw bill number. showSaleItemInfo reads it back
                    // as the bill ID and replaces it with a merchandise description, so it must be
                    // written before the thread starts.
                    dr["消费项目"] = CustomerSaleDS.Tables[0].Rows[i]["单据编号"].ToString();
                    this.customerSaleHistoryDS.Tables[0].Rows.Add(dr);
                }
            }
            // The grid is rebound after the rows are filled, and the table name is taken from the
            // data set so it does not have to be hard-coded.
            this.dataGridViewSaleHistory.DataSource = this.customerSaleHistoryDS;
            this.dataGridViewSaleHistory.DataMember = this.customerSaleHistoryDS.Tables[0].TableName;

            //利用线程，提前加载线程中运行耗时的操作。
            Thread td = new Thread(showSaleItemInfo);
            // A background thread does not keep the process alive, so closing the application does
            // not wait for this load to finish.
            td.IsBackground = true;
            td.Start();

        }

        //加载消费项目。
        private void showSaleItemInfo()
        {
            // 绑定到列表的行只能在界面线程中改动（同统计线程）；窗口已关闭就不再加载
            try
            {
            // The whole loop is marshalled to the UI thread through Invoke. The thread therefore
            // only schedules the work, and each database lookup in getSaleMerchandiseInfo runs on
            // the UI thread one bill at a time.
            this.Invoke(new MethodInvoker(delegate
            {
            for (int i = 0; i < customerSaleHistoryDS.Tables[0].Rows.Count; i++)
            {
                string BillID = customerSaleHistoryDS.Tables[0].Rows[i]["消费项目"].ToString();
                // Replaces the bill number in place with the summary text. When a bill has no
                // valid detail lines, or its query fails, the cell becomes an empty string.
                customerSaleHistoryDS.Tables[0].Rows[i]["消费项目"] = getSaleMerchandiseInfo(BillID);
            }
            }));
            }
            catch (InvalidOperationException)
            {
            }
        }

        //由单据编号获取一个指定客户的消费详情。
        private string getSaleMerchandiseInfo(string BillID)
        {
            // Builds one fragment per detail line in the form "商品：<name> 数量：<qty> " with a
            // trailing space. A bill with two lines produces two fragments joined together.
            string info = "";
            using (OleDbConnection con = new OleDbConnection(ClassSystemSetting.ConnectionString))
            {
                try
                {
                    con.Open();
                    DataSet myDS = new DataSet();
                    // Joins the bill detail lines with the merchandise table on both 用户编号 and 商品 =
                    // 内码, so a product name is only taken from the same user's catalogue. Only
                    // lines whose 有效 is 是 are included.
                    OleDbDataAdapter myAdapter = new OleDbDataAdapter("select Merchandise.商品,数量 from 出库单详情 Bill,商品 Merchandise " +
                        " where Bill.单据编号=@BillID and Bill.有效='是' " +
                        "and Bill.用户编号=Merchandise.用户编号 and Bill.商品=Merchandise.内码"
                        , con);
                    // OleDbCommand binds parameters by the order they are added, not by name, so
                    // the @ names here only mark the positions in the SQL text.
                    myAdapter.SelectCommand.Parameters.Add("@BillID", OleDbType.Char);
                    myAdapter.SelectCommand.Parameters["@BillID"].Value = BillID;
                    myAdapter.Fill(myDS);
                    for (int i = 0; i < myDS.Tables[0].Rows.Count; i++)
                    {
                        // The "0.####" format drops trailing zeros and keeps at most four
                        // decimals: 2.5000 is shown as 2.5 and 3 as 3. decimal.Parse throws a
                        // FormatException when 数量 is empty, and the catch below handles only
                        // OleDbException.
                        info = info + "商品：" + myDS.Tables[0].Rows[i]["商品"].ToString() + " 数量："
                            + decimal.Parse(myDS.Tables[0].Rows[i]["数量"].ToString()).ToString("0.####") + " ";
                    }
                }
                catch (OleDbException ex)
                {
                    // This message box has no owner window, unlike the other error messages in
                    // this file.
                    MessageBox.Show("错误代码：201006292255。获得客户消费单据。\n" + ex.ToString(), "加载异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    // The using block also disposes the connection. This explicit Close only runs
                    // while the connection is still open.
                    if (con.State == System.Data.ConnectionState.Open)
                    {
                        con.Close();
                    }
                }
            }
            return info;
        }

        //向数据库获得指定客户的历史消费，用于客户管理中的售货统计功能。
        private bool GetCustomerSaleBaseDS(string customerID, ref DataSet tempBaseDS)
        {
            // Returns true only when Fill completed. The caller then reads Tables[0] of the data
            // set it passed in, which Fill creates on first use.
            bool flag = false;
            using (OleDbConnection con = new OleDbConnection(ClassSystemSetting.ConnectionString))
            {
                try
                {
                    con.Open();
                    // Selects only bills whose 出库分类 is 销售出库 and whose 有效 is 是, so other outbound
                    // types and cancelled bills are left out of the history.
                    OleDbDataAdapter myAdapter = new OleDbDataAdapter("select 单据编号,单据时间,商品总价 from 出库单  where 客户=@Customer and 出库分类='销售出库' and 有效='是'", con);
                    myAdapter.SelectCommand.Parameters.Add("@Customer", OleDbType.Char);
                    myAdapter.SelectCommand.Parameters["@Customer"].Value = customerID;
                    myAdapter.Fill(tempBaseDS);
                    flag = true;
                }
                catch (System.Data.OleDb.OleDbException ex)
                {
                    MessageBox.Show(this, "错误代码：201006292255。获得客户消费单据。\n" + ex.ToString(), "加载异常", MessageBoxButtons.OK, MessageBoxIcon.Error);

                }
                finally
                {
                    if (con.State == System.Data.ConnectionState.Open)
                    {
                        con.Close();
                    }
                }
            }
            return flag;
        }

        //返回用于显示销售统计详情的数据集。
        private DataSet getCustomerSaleHistoryDS()
        {
            // Builds an empty single-table schema for the history grid. The column names must stay
            // exactly as showOneCustomerSaleHistory and showSaleItemInfo write them. 消费项目 is a
            // string column because it first holds a bill number and later a description.
            DataSet tempDS = new DataSet();
            DataTable tempDataTable = new DataTable();
            DataColumn tempColumn;
            tempColumn = new DataColumn("日期", System.Type.GetType("System.DateTime"));
            tempDataTable.Columns.Add(tempColumn);
            tempColumn = new DataColumn("消费金额", System.Type.GetType("System.Decimal"));
            tempDataTable.Columns.Add(tempColumn);
            tempColumn = new DataColumn("消费项目", System.Type.GetType("System.String"));
            tempDataTable.Columns.Add(tempColumn);
            tempDS.Tables.Add(tempDataTable);
            return tempDS;
        }

        //控制按钮的使能状态。
        private void EnableButton(bool state)
        {
            // Select mode skips both checks below. Otherwise the form stays usable only while
            // Authorize_PastDue is false and either a USB key or a network login has been found.
            if (!ClassLocalSetting.Authorize_PastDue || SelectMode) //在授权期限内，一切功能均可用。
            {
                if (ClassLocalSetting.USBKeyFound || ClassLocalSetting.Authorize_NetworkLoginned || SelectMode)
                {
                    // Each button is enabled only when both the requested state and the matching
                    // right flag are true, so passing true cannot enable an action the user has no
                    // right to use.
                    this.buttonAdd.Enabled = state && Right_ADD;
                    this.buttonModify.Enabled = state && Right_EDIT;
                    this.buttonDelete.Enabled = state && Right_DELETE;
                    this.dataGridViewCustomerShowList.Enabled = state;
                }
                else
                {
                    // This branch closes the form even when state is false, so any call to
                    // EnableButton may end the form when the checks fail.
                    MessageBox.Show(this, "网络连接失败，请检查网络设置，连通网络后重新打开本功能。", "网络故障", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.Close();
                }
            }
            else//超出授权期限，各种操作都不能做。
            {
                MessageBox.Show(this, "您的帐号已过期，您不能再继续使用本功能。", "帐号过期", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.Close();
            }
        }
        //控制详情框和按钮的使能状态。
        private void EnableDetail(bool state)
        {
            this.textBoxName.Enabled = state;
            this.textBoxPhone.Enabled = state;

            this.comboBoxSex.Enabled = state;
            this.comboBoxYear.Enabled = state;
            this.comboBoxMonth.Enabled = state;
            this.comboBoxDay.Enabled = state;
            this.textBoxRegion.Enabled = state;
            this.textBoxMemo.Enabled = state;
            this.buttonSave.Enabled = state;
            this.buttonCancel.Enabled = state;
            this.checkBoxAllowArrearage.Enabled = state;
            // The payment-term spinner is enabled only when editing is on and the 是否允许欠款 check box
            // is ticked. It is evaluated once per call, so it must be refreshed whenever the check
            // box changes.
            this.numericUpDown1.Enabled = state && checkBoxAllowArrearage.Checked;
            this.userControlStaff1.Enabled = state;
        }
        private void buttonViewCustomer_Click(object sender, EventArgs e)
        {
            // An empty CustomerState means view only. It is set before the tab switch so that any
            // handler running on the tab change already sees the new mode.
            CustomerState = "";
            tabControlMain.SelectedTab = tabControlMain.TabPages["tabPageDetail"];
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            CustomerState = "新增客户";
            tabControlMain.SelectedTab = tabControlMain.TabPages["tabPageDetail"];
        }

        private void buttonModify_Click(object sender, EventArgs e)
        {
            int i = this.dataGridViewCustomerShowList.CurrentCellAddress.Y;
            if (i >= 0)
            {
                // The walk-in entry is recognised here by its 名称 column being the string 散客, and
                // it cannot be opened for editing.
                if (this.dataGridViewCustomerShowList["名称", i].Value.ToString() == "散客")
                {
                    MessageBox.Show(this, "不能修改“散客”。", "操作无效", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                CustomerState = "编辑客户";
                tabControlMain.SelectedTab = tabControlMain.TabPages["tabPageDetail"];
            }
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            int i = this.dataGridViewCustomerShowList.CurrentCellAddress.Y;
            if (i >= 0)
            {
                // The confirmation text shows the phone number in brackets followed by the name,
                // for example "[13800000000]张三".
                string dataShow = "[" + this.dataGridViewCustomerShowList["手机", i].Value.ToString().Trim() + "]" + this.dataGridViewCustomerShowList["名称", i].Value.ToString().Trim();
                string customerID = this.dataGridViewCustomerShowList["内码", i].Value.ToString().Trim();
                // For deletion, the walk-in entry is recognised by its 内码 being the string 散客.
                if (customerID == "散客")
                {
                    MessageBox.Show(this, "不能删除“散客”。", "操作无效", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                //计算下一行的客户 内码。
                string nextRowCustomerID = GetNextRowCustomerID();

                if (MessageBox.Show(this, "您确定要删除客户“" + dataShow + "”的信息吗？", "删除提示", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                {
                    DataRow[] tempRows;
                    // The row filter is built by quoting customerID inside single quotes in a
                    // DataTable.Select expression.
                    tempRows = this.dataSetCustomer.Tables[0].Select("内码='" + customerID + "'");

                    if (tempRows.Length > 0)
                    {
                        // This is a soft delete: the row stays in the database with 有效 set to 否,
                        // and the update time and client ID are stamped on it so the change can be
                        // traced to this machine.
                        tempRows[0]["有效"] = "否";
                        tempRows[0]["更新时间"] = System.DateTime.Now;
                        tempRows[0]["客户端标识"] = ClassLocalSetting.LocalMachineID;
                        // Update writes every pending change in dataSetCustomer, not only this
                        // row. The following Fill reloads the 客户 table for the current UserID so
                        // the cache matches the database again.
                        客户TableAdapter.Update(this.dataSetCustomer);
                        客户TableAdapter.Connection.ConnectionString = ClassSystemSetting.ConnectionString;
                        客户TableAdapter.Fill(this.dataSetCustomer.客户, ClassLocalSetting.UserID);
                        DataRow[] tempShowRows = this.customerShowDS.Tables[0].Select("内码='" + customerID + "'");
                        if (tempShowRows.Length > 0)
                        {
                            // Only the display row is removed directly. The cached 客户 table was
                            // refilled above and is not edited here.
                            this.customerShowDS.Tables[0].Rows.Remove(tempShowRows[0]);
                            SelectRow(nextRowCustomerID);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the ID of the row that should receive the selection after the current one is
        /// deleted. This is the next row, or the previous row when the current row is the last one.
        /// For example, with 5 rows, current row 2 gives row 3's ID and current row 4 gives row 3's
        /// ID. With a single row, the result is an empty string.
        /// </summary>
        private string GetNextRowCustomerID()
        {
            string tempID = "";
            int i = this.dataGridViewCustomerShowList.CurrentCellAddress.Y;
            if (i >= this.dataGridViewCustomerShowList.RowCount - 1)
            {
                if (i > 0)
                {
                    tempID = this.dataGridViewCustomerShowList["内码", i - 1].Value.ToString();
                }
            }
            else
            {
                tempID = this.dataGridViewCustomerShowList["内码", i + 1].Value.ToString();
            }
            return tempID;
        }

        //选中指定的客户。
        private void SelectRow(String customerID)
        {
            // Linear scan of the display grid. The first row whose 内码 equals customerID becomes
            // current, using column 1 of that row as the current cell.
            for (int i = 0; i < this.dataGridViewCustomerShowList.RowCount; i++)
            {
                string ID = this.dataGridViewCustomerShowList["内码", i].Value.ToString();
                // When customerID is empty, no row with a non-empty 内码 matches, so the current
                // cell is left where it was.
                if (ID == customerID)
                {
                    this.dataGridViewCustomerShowList.CurrentCell = this.dataGridViewCustomerShowList[1, i];
                    break;
                }
            }
        }

        private void buttonAddNewCustomer_Click(object sender, EventArgs e)
        {
            // When there are unsaved edits, the user must confirm that they are discarded. The
            // question wording depends on whether the pending change is a new customer or an edit
            // of the customer recorded in OldCustomerPhone and OldCustomerName.
            if (IsModified)
            {
                if (CustomerState == "新增客户")
                {
                    if (MessageBox.Show(this, "是否取消新增的客户？", "确认是否取消", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        CustomerState = "新增客户";
                        // The tab handler is called directly with null arguments because the
                        // detail tab is already selected, so the mode is re-applied without an
                        // actual tab change.
                        tabControlMain_SelectedIndexChanged(null, null);
                    }
                }
                else
                {
                    string tempInfo = "[" + OldCustomerPhone + "]" + OldCustomerName;
                    if (MessageBox.Show(this, "是否取消对客户“" + tempInfo + "”的修改？", "确认是否取消", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        CustomerState = "新增客户";
                        tabControlMain_SelectedIndexChanged(null, null);
                    }
                }
            }
            else
            {
                CustomerState = "新增客户";
                tabControlMain_SelectedIndexChanged(null, null);
            }
        }

        private void FormCustomer_KeyDown(object sender, KeyEventArgs e)
        {
            Keys key = e.KeyCode;
            switch (key)
            {
                case Keys.Enter:
                    {
                        // Turns Enter into Tab so the user can move through the input fields with
                        // the Enter key. SendKeys.Send queues the key to the active application.
                        System.Windows.Forms.SendKeys.Send("{Tab}");
                        break;
                    }
            }
        }

        //保存客户详情。
        private void buttonSave_Click(object sender, EventArgs e)
        {
            // Any name that differs from the one loaded requires the add right, even while editing
            // an existing customer. A user without Right_ADD can therefore change other fields but
            // not the name.
            if ((OldCustomerName != this.textBoxName.Text.Trim()) && (!Right_ADD))
            {
                MessageBox.Show(this, "您输入了一个新的客户名称，这要求您拥有新增客户的权限。\n\n您没有新增客户的权限，请与管理员联系。", "拒绝访问", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Nothing is written unless DataValid returns true.
            if (DataValid())
            {
                SaveDetail();
            }
        }

        private bool SaveDetail()
        {
            bool flag = false;
            // The ID is captured before the save so that SelectRow can restore the selection to
            // this customer after the lists change.
            string textCustomerID = this.textBoxCustomerID.Text.Trim();
            // An empty OldCustomerID means no existing customer was loaded, so the record is
            // inserted. Otherwise it is updated. InsertDetail sets OldCustomerID on success, so a
            // second save of the same form becomes an update.
            if (OldCustomerID == "")
            {
                flag = InsertDetail();
            }
            else
            {
                flag = UpdateDetail();
            }

            if (flag)
            {
                CustomerState = "";
                IsModified = false;
                EnableDetail(false);
                // EnableButton re-runs the authorization checks and can close the form at this
                // point.
                EnableButton(true);
                SelectRow(textCustomerID);
                MessageBox.Show(this, "客户信息保存成功。", "保存成功", MessageBoxButtons.OK, MessageBoxIcon.Information);
                tabControlMain.SelectedIndex = 0;
                // The list is reloaded through buttonShowAll_Click after switching back to the
                // first tab, so the selection set just above may be replaced by that reload.
                buttonShowAll_Click(null, null);
            }
            return flag;
        }

        private bool InsertDetail()
        {
            bool flag = false;
            try
            {
                string customerID = "";
                string customerName = "";
                string telephone = "";
                string sex = "";
                string year = "";
                string month = "";
                string day = "";
                string region = "";
                string memo = "";
                // These defaults are overwritten by GetData. 是否允许欠款 defaults to 是 if GetData does
                // not set it.
                string allowArrearage = "是";
                string saleMan = "";
                int delayDays = 0;

                GetData(ref customerID, ref customerName, ref telephone, ref sex, ref year, ref month, ref day, ref region, ref memo, ref allowArrearage, ref delayDays, ref saleMan);
                // Each record gets a fresh 数据编号 from ClassCommon.NewDataID, and the 拼音码 is derived
                // from the customer name so searches can match it.
                string dataID = ClassCommon.NewDataID();
                System.DateTime currentDateTime = System.DateTime.Now;
                string pinyinMa = ClassCommon.ChineseCap(customerName);

                // int.Parse throws a FormatException on an empty or non-numeric year, month or
                // day. The catch below turns that into an error message and returns false, and the
                // insert is never attempted.
                if (InsertNewCustomer(dataID, customerID, customerName, pinyinMa, telephone, sex, region, int.Parse(year), int.Parse(month), int.Parse(day), memo, currentDateTime, allowArrearage, delayDays, saleMan))
                {
                    // The cache row mirrors the values just inserted, so the local list matches
                    // the database without a refill.
                    DataRow laterDR = this.dataSetCustomer.Tables["客户"].NewRow();
                    laterDR["内码"] = customerID;
                    laterDR["客户"] = customerName;
                    laterDR["拼音码"] = pinyinMa;
                    laterDR["手机电话"] = telephone;
                    laterDR["性别"] = sex;
                    laterDR["地区"] = region;
                    laterDR["出生年份"] = year;
                    laterDR["出生月份"] = month;
                    laterDR["出生日期"] = day;
                    laterDR["用户编号"] = ClassLocalSetting.UserID;
                    laterDR["数据编号"] = dataID;
                    laterDR["有效"] = "是";
                    laterDR["更新时间"] = currentDateTime;
                    laterDR["客户端标识"] = ClassLocalSetting.LocalMachineID;
                    laterDR["是否允许欠款"] = allowArrearage;
                    laterDR["帐期"] = delayDays;
                    laterDR["业务员"] = saleMan;

                    this.dataSetCustomer.Tables["客户"].Rows.Add(laterDR);

                    // The display row uses the same birthday format as CopyDS, so new customers
                    // look the same as loaded ones.
                    DataRow showRow = this.customerShowDS.Tables[0].NewRow();
                    showRow["内码"] = customerID;
                    showRow["客户"] = customerName;
                    showRow["手机电话"] = telephone;
                    showRow["生日"] = GetBirthDayString(year, month, day);
                    this.customerShowDS.Tables[0].Rows.Add(showRow);
                    // Recording the new customer as the loaded one makes the next save an update
                    // instead of a second insert.
                    OldCustomerID = customerID;
                    OldCustomerPhone = telephone;
                    OldCustomerName = customerName;
                    flag = true;
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "写入数据库失败，错误代码：201006290003。请参考以下信息：\n\n" + ex.Message, "更新失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return flag;
        }

        private bool InsertNewCustomer(string dataID, string customerID, string customerName, string pinyinMa, string telephone, string sex,
            string region, int birthYear, int birthMonth, int birthDay,string memo,System.DateTime insertDT,string allowArrearage,int delayDays,string saleMan)
        {
            bool flag = false;
            string userID = ClassLocalSetting.UserID;
            string LocalMachineID = ClassLocalSetting.LocalMachineID;

            using (OleDbConnection con = new OleDbConnection(ClassSystemSetting.ConnectionString))
            {
                try
                {
                    con.Open();
                    // Seventeen columns are written. 有效 does not appear in this column list, while
                    // the cache row above sets it to 是.
                    string sqlStr = "insert into 客户(用户编号,数据编号,内码,客户,拼音码,手机电话,性别,地区,出生年份,出生月份,出生日期,备注,是否允许欠款" +
                        ",帐期,业务员,更新时间,客户端标识) values(@userID,@dataID,@customerID,@customerName,@pinyinMa,@telephone" +
                        ",@sex,@region,@birthYear,@birthMonth,@birthDay,@memo,@allowArrearage,@delayDays,@saleMan,@insertDT,@localMachineID)";
                    using (OleDbCommand dcmd = new OleDbCommand(sqlStr, con))
                    {
                        // Parameters are added in exactly the order their placeholders appear in
                        // the VALUES list, because OleDbCommand binds them by position. Reordering
                        // either list silently shifts values into the wrong columns.
                        dcmd.Parameters.Add("@userID", OleDbType.Char);
                        dcmd.Parameters.Add("@dataID", OleDbType.Char);
                        dcmd.Parameters.Add("@customerID", OleDbType.Char);
                        dcmd.Parameters.Add("@customerName", OleDbType.Char);
                        dcmd.Parameters.Add("@pinyinMa", OleDbType.Char);
                        dcmd.Parameters.Add("@telephone", OleDbType.Char);
                        dcmd.Parameters.Add("@sex", OleDbType.Char);
                        dcmd.Parameters.Add("@region", OleDbType.Char);
                        dcmd.Parameters.Add("@birthYear", OleDbType.Integer);
                        dcmd.Parameters.Add("@birthMonth", OleDbType.Integer);
                        dcmd.Parameters.Add("@birthDay", OleDbType.Integer);
                        dcmd.Parameters.Add("@memo", OleDbType.Char);
                        dcmd.Parameters.Add("@allowArrearage", OleDbType.Char);
                        dcmd.Parameters.Add("@delayDays", OleDbType.Integer);
                        dcmd.Parameters.Add("@saleMan", OleDbType.Char);
                        dcmd.Parameters.Add("@insertDT", OleDbType.Date);
                        dcmd.Parameters.Add("@localMachineID", OleDbType.Char);

                        dcmd.Parameters["@userID"].Value = userID;
                        dcmd.Parameters["@dataID"].Value = dataID;
                        dcmd.Parameters["@customerID"].Value = customerID;
                        dcmd.Parameters["@customerName"].Value = customerName;
                        dcmd.Parameters["@pinyinMa"].Value = pinyinMa;
                        dcmd.Parameters["@telephone"].Value = telephone;
                        dcmd.Parameters["@sex"].Value = sex;
                        dcmd.Parameters["@region"].Value = region;
                        dcmd.Parameters["@birthYear"].Value = birthYear;
                        dcmd.Parameters["@birthMonth"].Value = birthMonth;
                        dcmd.Parameters["@birthDay"].Value = birthDay;
                        dcmd.Parameters["@memo"].Value = memo;
                        dcmd.Parameters["@allowArrearage"].Value = allowArrearage;
                        dcmd.Parameters["@delayDays"].Value = delayDays;
                        dcmd.Parameters["@saleMan"].Value = saleMan;
                        dcmd.Parameters["@insertDT"].Value = insertDT;
                        dcmd.Parameters["@localMachineID"].Value = LocalMachineID;

                        // Success requires at least one affected row. Zero rows is reported with
                        // its own error code, separate from the exception path.
                        if (dcmd.ExecuteNonQuery() > 0)
                        {
                            flag = true;
                        }
                        else
                        {
                            MessageBox.Show(this, "写入数据库失败，错误代码：201008070056。", "写入失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
                catch (System.Data.OleDb.OleDbException ex)
                {
                    MessageBox.Show(this, "写入数据库失败，错误代码：201008070055。请参考以下信息：\n\n" + ex.Message, "写入失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    // Close and Dispose run even when the insert fails. The using block then
                    // disposes the connection again, which has no further effect.
                    con.Close();
                    con.Dispose();
                }
            }
            return flag;
        }

        private bool UpdateDetail()
        {
            bool flag = false;
            string customerID = "";
            string customerName = "";
            string telephone = "";
            string sex = "";
            string year = "";
            string month = "";
            string day = "";
            string region = "";
            string memo = "";
            string allowArrearage = "是";
            string saleMan = "";
            int delayDays = 0;

            // GetData overwrites the defaults above with the form's values. Both the pinyin code
            // and the timestamp are computed once, so the database and the cache receive identical
            // values.
            GetData(ref customerID, ref customerName, ref telephone, ref sex, ref year, ref month, ref day, ref region, ref memo, ref allowArrearage, ref delayDays, ref saleMan);
            string pinyinMa = ClassCommon.ChineseCap(customerName);
            System.DateTime currentDateTime = System.DateTime.Now;
            try
            {
                // The cache row is located by OldCustomerID, while the database row is matched by
                // the customerID returned from GetData. If no cache row has OldCustomerID, no
                // database update is attempted and false is returned with no message.
                for (int i = 0; i < this.dataSetCustomer.Tables["客户"].Rows.Count; i++)
                {
                    string ID = this.dataSetCustomer.Tables["客户"].Rows[i]["内码"].ToString();
                    if (ID == OldCustomerID)
                    {
                        // int.Parse throws here for an empty or non-numeric birth part, and the
                        // outer catch reports it as an update failure.
                        if (UpdateCustomerDetail(customerID, customerName, pinyinMa, telephone, sex, region, int.Parse(year), int.Parse(month), int.Parse(day), memo, currentDateTime, allowArrearage, delayDays, saleMan))
                        {
                            // The cached row is patched field by field only after the database
                            // update succeeds, so a failed update leaves the cache unchanged.
                            this.dataSetCustomer.Tables["客户"].Rows[i]["客户"] = customerName;
                            this.dataSetCustomer.Tables["客户"].Rows[i]["拼音码"] = pinyinMa;
                            this.dataSetCustomer.Tables["客户"].Rows[i]["手机电话"] = telephone;
                            this.dataSetCustomer.Tables["客户"].Rows[i]["性别"] = sex;
                            this.dataSetCustomer.Tables["客户"].Rows[i]["地区"] = region;
                            this.dataSetCustomer.Tables["客户"].Rows[i]["备注"] = memo;
                            this.dataSetCustomer.Tables["客户"].Rows[i]["是否允许欠款"] = allowArrearage;
                            this.dataSetCustomer.Tables["客户"].Rows[i]["业务员"] = saleMan;
                            this.dataSetCustomer.Tables["客户"].Rows[i]["帐期"] = delayDays;
                            this.dataSetCustomer.Tables["客户"].Rows[i]["出生年份"] = year;
                            this.dataSetCustomer.Tables["客户"].Rows[i]["出生月份"] = month;
                            this.dataSetCustomer.Tables["客户"].Rows[i]["出生日期"] = day;
                            this.dataSetCustomer.Tables["客户"].Rows[i]["更新时间"] = currentDateTime;
                            this.dataSetCustomer.Tables["客户"].Rows[i]["客户端标识"] = ClassLocalSetting.LocalMachineID;
                            // The display row, found by the old ID, is refreshed to match the new
                            // phone, name and birthday.
                            DataRow[] tempShowRows = this.customerShowDS.Tables[0].Select("内码='" + OldCustomerID + "'");
                            if (tempShowRows.Length > 0)
                            {
                                tempShowRows[0]["手机电话"] = telephone;
                                tempShowRows[0]["客户"] = customerName;
                                tempShowRows[0]["内码"] = OldCustomerID;
                                tempShowRows[0]["生日"] = GetBirthDayString(year, month, day);
                            }
                            flag = true;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "写入数据库失败，错误代码：201006290004。请参考以下信息：\n\n" + ex.Message, "更新失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return flag;
        }

        private bool UpdateCustomerDetail(string customerID, string customerName, string pinyinMa, string telephone, string sex, string region, int birthYear, int birthMonth, int birthDay, string memo, System.DateTime updateDT,
            string allowArrearage, int delayDays, string saleMan)
        {
            bool flag = false;
            string userID = ClassLocalSetting.UserID;
            string LocalMachineID = ClassLocalSetting.LocalMachineID;
            // The parameter placeholders appear in SET order followed by the WHERE pair. The Add
            // calls below must follow this same order because OleDbCommand binds by position.
            string commStr = "update 客户 set 客户=@customerName,拼音码=@pinyinMa,手机电话=@telephone,性别=@sex,地区=@region" +
                ",出生年份=@birthYear,出生月份=@birthMonth,出生日期=@birthDay,备注=@memo" +
                ",是否允许欠款=@allowArrearage,帐期=@delayDays,业务员=@saleMan" +
                ",更新时间=@updateDT,客户端标识=@localMachineID where 用户编号=@userID and 内码=@customerID";
            using (OleDbConnection myConn = new OleDbConnection(ClassSystemSetting.ConnectionString))
            {
                try
                {
                    myConn.Open();
                    OleDbCommand myCommand = new OleDbCommand(commStr, myConn);
                    try
                    {
                        myCommand.Parameters.Add("@customerName", OleDbType.Char).Value = customerName;
                        myCommand.Parameters.Add("@pinyinMa", OleDbType.Char).Value = pinyinMa;
                        myCommand.Parameters.Add("@telephone", OleDbType.Char).Value = telephone;
                        myCommand.Parameters.Add("@sex", OleDbType.Char).Value = sex;
                        myCommand.Parameters.Add("@region", OleDbType.Char).Value = region;
                        myCommand.Parameters.Add("@birthYear", OleDbType.Integer).Value = birthYear;
                        myCommand.Parameters.Add("@birthMonth", OleDbType.Integer).Value = birthMonth;
                        myCommand.Parameters.Add("@birthDay", OleDbType.Integer).Value = birthDay;
                        myCommand.Parameters.Add("@memo", OleDbType.Char).Value = memo;
                        myCommand.Parameters.Add("@allowArrearage", OleDbType.Char).Value = allowArrearage;
                        myCommand.Parameters.Add("@delayDays", OleDbType.Integer).Value = delayDays;
                        myCommand.Parameters.Add("@saleMan", OleDbType.Char).Value = saleMan;
                        myCommand.Parameters.Add("@updateDT", OleDbType.Date).Value = updateDT;
                        myCommand.Parameters.Add("@localMachineID", OleDbType.Char).Value = LocalMachineID;
                        // 用户编号 and 内码 come last because they are the final two placeholders, in
                        // the WHERE clause.
                        myCommand.Parameters.Add("@userID", OleDbType.Char).Value = userID;
                        myCommand.Parameters.Add("@customerID", OleDbType.Char).Value = customerID;

                        // Zero affected rows means no row matched this user and customer ID. It is
                        // reported with its own error code and returns false.
                        if (myCommand.ExecuteNonQuery() > 0)
                        {
                            flag = true;
                        }
                        else
                        {
                            MessageBox.Show(this, "更新数据库失败，错误代码：201008071128。", "更新失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    finally
                    {
                        // The command is created outside this try, so it is never null at this
                        // point, and it is disposed whether or not the update runs.
                        if (myCommand != null)
                            myCommand.Dispose();
                    }

                }
                catch (OleDbException ex)
                {
                    MessageBox.Show(this, "更新数据库失败，错误代码：201008071125。请参考以下信息：\n\n" + ex.Message, "更新失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    myConn.Close();
                    myConn.Dispose();
                }
            }
            return flag;
        }
    }
}
