/*
 * Reads, checks and guards the customer detail page, and runs the customer searches that fill the
 * list page. Saving goes through DataValid, which runs the field checks in a fixed order and stops
 * at the first failure; name and phone uniqueness are checked by counting rows in the 客户 table.
 * Edits are tracked in shared state (IsModified, CustomerState, the Old* fields and
 * IsUserOperate), which the cancel button, tab handlers and FormClosing read to decide whether to
 * prompt, reset or block. Keyword search, filter search and "show all" each load rows, copy them
 * into customerShowDS, start backgroundWorker if it is idle and switch to the list tab. Each row
 * added to or removed from the grid recomputes the status-bar summary.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using MELNOZO.Common;
using MELNOZO.StaticData;
using MELNOZO.Merchandise;
using MELNOZO.Staff;

namespace MELNOZO.Customer
{
    public partial class FormCustomer : Form
    {
        #region Variable

        /// <summary>
        /// 获取详细页面的数据
        /// </summary>
        /// <param name="customerID">客户编号</param>
        /// <param name="name">客户名称</param>
        /// <param name="telephone">客户电话</param>
        /// <param name="sex">客户性别</param>
        /// <param name="BirthYear">客户生日年份</param>
        /// <param name="BirthMonth">客户生日月份</param>
        /// <param name="BirthDay">客户生日日期</param>
        /// <param name="Region">客户地区</param>
        /// <param name="Memo">备注</param>
        /// <param name="allowArrearage">是否能欠款</param>
        /// <param name="delayDays">延迟付款天数</param>
        /// <param name="saleMan">销售员</param>

        private void GetData(ref string customerID, ref string name, ref string telephone, ref string sex, ref string BirthYear,
            ref string BirthMonth, ref string BirthDay, ref string Region, ref string Memo, ref string allowArrearage, ref int delayDays,ref string saleMan)
        {
            // Copies every detail field, trimmed, into the caller's ref variables so one call
            // yields a full record. The birth year, month and day come back as combo box text, not
            // numbers.
            customerID = textBoxCustomerID.Text.Trim();
            name = textBoxName.Text.Trim();
            telephone = textBoxPhone.Text.Trim();
            sex = comboBoxSex.Text.Trim();
            BirthYear = comboBoxYear.Text.Trim();
            BirthMonth = comboBoxMonth.Text.Trim();
            BirthDay = comboBoxDay.Text.Trim();
            Region = textBoxRegion.Text.Trim();
            Memo = textBoxMemo.Text.Trim();
            // Arrearage is stored as the text "是" or "否". The delay days are taken from the
            // spinner only while the box is checked. Otherwise the value is forced to 0, even
            // though the spinner may still show its default of 30.
            if (checkBoxAllowArrearage.Checked)
            {
                allowArrearage = "是";
                // Convert.ToInt32 on a decimal rounds to the nearest whole number rather than
                // truncating.
                delayDays = Convert.ToInt32(numericUpDown1.Value);
            }
            else
            {
                allowArrearage = "否";
                delayDays = 0;
            }
            // StaffInnerID is the empty string when no salesman has been picked; CheckSaleManValid
            // rejects that case before saving.
            saleMan = userControlStaff1.StaffInnerID;
        }

        #endregion

        #region Event

        /// <summary>
        /// 取消
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Without unsaved edits the page is left at once. With edits the user must confirm,
            // and answering No leaves the page in edit mode. The wording differs for a new
            // customer and an existing one.
            if (IsModified)
            {
                if (CustomerState == "新增客户")
                {
                    if (MessageBox.Show(this, "是否取消新增的客户？", "确认是否取消", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // tabControlMain_Selecting cancels any tab switch while textBoxName is
                        // enabled. So CustomerState is cleared first, and the handler is called
                        // directly while the detail tab is still selected, so it runs its
                        // read-only branch. Only then is SelectedIndex moved to the first tab.
                        IsModified = false;
                        CustomerState = "";
                        tabControlMain_SelectedIndexChanged(null, null);
                        tabControlMain.SelectedIndex = 0;
                    }
                }
                else
                {
                    // An existing customer is named by the values loaded before editing, e.g.
                    // "[phone]name", so the prompt still shows the old identity if the user has
                    // typed over it.
                    string temp = "[" + OldCustomerPhone + "]" + OldCustomerName;
                    if (MessageBox.Show(this, "是否取消对客户“" + temp + "”的修改？", "确认是否取消", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        IsModified = false;
                        CustomerState = "";
                        tabControlMain_SelectedIndexChanged(null, null);
                        tabControlMain.SelectedIndex = 0;
                    }
                }
            }
            else
            {
                // Nothing was modified, so the page is reset and left without asking.
                CustomerState = "";
                tabControlMain_SelectedIndexChanged(null, null);
                tabControlMain.SelectedIndex = 0;
            }
        }
        
        /// <summary>
        /// 检查该客户数据的合法性
        /// </summary>
        /// <returns>返回true或false，true为一切正确，false为数据不合法</returns>
        private bool DataValid()
        {
            // Each check runs only if every earlier one passed. So at most one message appears,
            // and focus lands on the first bad field in the order name, phone, region, memo, due
            // days, salesman. The initial true is overwritten by the first check.
            bool state = true;
            state = checkNameValid();
            if (state)
            {
                state = checkPhoneValid();
            }
            if (state)
            {
                state = checkRegionValid();
            }
            if (state)
            {
                state = checkMemoValid();
            }
            if (state)
            {
                state = CheckArrearageDueDaysValid();
            }
            if (state)
            {
                state = CheckSaleManValid();
            }
            return state;
        }

        /// <summary>
        /// 检查销售员的合法性
        /// </summary>
        /// <returns>true为合法，false为不合法</returns>
        private bool CheckSaleManValid()
        {
            bool state = true;
            // Unlike the text checks, this shows no message. It only moves focus to the staff
            // picker, so DataValid can return false with nothing shown to the user.
            if (userControlStaff1.StaffInnerID == "")
            {
                state = false;
                userControlStaff1.Focus();
            }
            return state;
        }

        /// <summary>
        /// 检查允许欠款天数的合法性
        /// </summary>
        /// <returns>true为合法，false为不合法</returns>
        private bool CheckArrearageDueDaysValid()
        {
            bool state = true;
            // Only negative values are rejected, so 0 is accepted. When arrearage is not allowed
            // the spinner is ignored, matching GetData, which stores 0 in that case.
            if (checkBoxAllowArrearage.Checked && numericUpDown1.Value < 0)
            {
                state = false;
                numericUpDown1.Focus();
            }
            return state;
        }

        /// <summary>
        /// 检查客户名称是否合法
        /// </summary>
        /// <returns>true为合法，false为不合法</returns>
        private bool checkNameValid()
        {
            bool state=true;
            string error = "";
            string newName = textBoxName.Text.Trim();
            // Length bounds 0 and 50 are passed, so an empty name is not rejected here. The
            // message text comes back through error and is shown as is.
            if (!ClassCommon.ValidString(newName, 0, 50, "客户名称", ref error))
            {
                state = false;
                MessageBox.Show(this, error, "数据无效", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                textBoxName.SelectAll();
                textBoxName.Focus();
            }
            // The database lookup is skipped when the name equals OldCustomerName, so an edited
            // customer may keep its own name. It is also skipped for an empty name, so several
            // customers can share a blank name. For a new customer OldCustomerName is "", so every
            // non-empty name is looked up.
            if (state && !OldCustomerName.Equals(newName) &&!newName.Equals(""))
            {
                state = IsNameUnused(newName);
                if (!state)
                {
                    MessageBox.Show(this, "您输入的客户的名称已经存在，请核实后重新录入。", "数据无效", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    textBoxName.SelectAll();
                    textBoxName.Focus();
                }
            }

            return state;
        }

        /// <summary>
        /// 判断客户名称是否存在
        /// </summary>
        /// <param name="newName">新的客户名称</param>
        /// <returns>true为不存在，false为存在</returns>
        private bool IsNameUnused(string newName)
        {
            bool state = true;
            // Only rows with 有效='是' are counted, so a name held only by rows with another 有效 value
            // can be reused. The count is not limited by 用户编号.
            using (OleDbConnection conn = new OleDbConnection(ClassSystemSetting.ConnectionString))
            {
                try
                {
                    conn.Open();
                    OleDbCommand cmd = new OleDbCommand("select count(*) from 客户  where 客户=@Customer and 有效='是'", conn);
                    cmd.Parameters.Add("@Customer", OleDbType.Char);
                    cmd.Parameters["@Customer"].Value = newName;
                    object objCount = cmd.ExecuteScalar();
                    // A null or DBNull scalar is treated as a count of zero. Any count above zero
                    // means the name is taken.
                    if (objCount != null && !Convert.IsDBNull(objCount) && int.Parse(objCount.ToString()) > 0)
                    {
                        state = false;
                    }
                }
                catch (OleDbException ex)
                {
                    // On a database error the message is shown and state stays true, so the caller
                    // treats the name as unused and validation goes on.
                    MessageBox.Show("错误代码：201006300906。检查顾客是否存在发生异常。\n" + ex.ToString(), "加载异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    // The connection is closed explicitly here and disposed again when the using
                    // block ends.
                    if (conn.State == ConnectionState.Open)
                    {
                        conn.Close();
                    }
                }
            }
            return state;
        }


        /// <summary>
        /// 检查客户手机是否合法
        /// </summary>
        /// <returns>true为客户手机合法，false为客户手机不合法</returns>
        private bool checkPhoneValid()
        {
            bool state = true;
            string error = "";
            string phone = textBoxPhone.Text.Trim();
            // A minimum length of 1 makes the phone required, unlike name, region and memo.
            if (!ClassCommon.ValidString(phone, 1, 50, "客户手机", ref error))
            {
                state = false;
                MessageBox.Show(this, error, "数据无效", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                // The phone is looked up for a new customer (empty OldCustomerID) or when the
                // number differs from the one loaded. Editing other fields of an existing customer
                // with an unchanged phone skips the query.
                if (OldCustomerID.Equals("") || !OldCustomerPhone.Equals(phone))
                {
                    if (IsPhoneExist(phone))
                    {
                        state = false;
                        MessageBox.Show(this, "您输入的客户手机已经存在。", "数据无效", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }

            // Selecting and focusing is done once here for both failure kinds, whether the length
            // is bad or the number is a duplicate.
            if (!state)
            {
                textBoxPhone.SelectAll();
                textBoxPhone.Focus();
            }
            return state;
        }

        /// <summary>
        /// 判断客户手机是否存在
        /// </summary>
        /// <param name="phone">客户手机</param>
        /// <returns>true表示存在，false表示不存在</returns>
        private bool IsPhoneExist(string phone)
        {
            // The sense is the reverse of IsNameUnused: true means the phone is taken. The default
            // false means a database error lets the phone pass as new.
            bool state = false;
            using (OleDbConnection conn = new OleDbConnection(ClassSystemSetting.ConnectionString))
            {
                try
                {
                    conn.Open();
                    OleDbCommand cmd = new OleDbCommand("select count(*) from 客户  where 手机电话=@phone and 有效='是'", conn);
                    cmd.Parameters.Add("@phone", OleDbType.Char);
                    cmd.Parameters["@phone"].Value = phone;
                    object objCount = cmd.ExecuteScalar();
                    // A null or DBNull result counts as zero; any positive count marks the phone
                    // as existing among rows with 有效='是'.
                    if (objCount != null && !Convert.IsDBNull(objCount) && int.Parse(objCount.ToString()) > 0)
                    {
                        state = true;
                    }
                }
                catch (OleDbException ex)
                {
                    MessageBox.Show("错误代码：201007121700。检查顾客手机存在发生异常。\n" + ex.ToString(), "加载异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    if (conn.State == ConnectionState.Open)
                    {
                        conn.Close();
                    }
                }
            }
            return state;
        }


        /// <summary>
        /// 检查地区的合法性
        /// </summary>
        /// <returns>地区是否合法，true为合法，false为不合法</returns>
        private bool checkRegionValid()
        {
            bool state=true;
            string error = "";
            string region = textBoxRegion.Text.Trim();
            // Region is optional, with lengths 0 to 50 allowed.
            if (!ClassCommon.ValidString(region,0,50,"地区",ref error))
            {
                state = false;
                MessageBox.Show(this, error, "数据无效", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                textBoxRegion.SelectAll();
                textBoxRegion.Focus();

            }
            return state;
        }

        /// <summary>
        /// 检查备注
        /// </summary>
        /// <returns>备注是否合法，true或false，true为备注合法，false为备注合不合法</returns>
        private bool checkMemoValid()
        {
            bool state=true;
            string error = "";
            // Memo allows up to 200 characters, and an empty memo passes.
            if (!ClassCommon.ValidString(textBoxMemo.Text.Trim(),0,200,"备注",ref error))
            {
                state = false;
                MessageBox.Show(this, error, "数据无效", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                textBoxMemo.SelectAll();
                textBoxMemo.Focus();
            }
            return state;

        }

        /// <summary>
        /// 选择的标签更改时发生的事件处理
        /// </summary>
        private void tabControlMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Code that switches tabs itself clears IsUserOperate around the switch, as
            // FormClosing does, so this handler does not reload or reset the detail fields.
            if (!IsUserOperate) { return; } 
            // Only arriving on the detail tab matters. Moving to any other tab does nothing here.
            if (tabControlMain.SelectedTab.Name == "tabPageDetail")
            {
                // For a new customer the page is reset to defaults. This means a fresh ID from
                // ClassCommon.NewDataID, empty texts, the first item of each birth combo and 30 in
                // the days spinner. The Old* fields are cleared so the later name and phone checks
                // treat every value as new.
                if (CustomerState.Equals("新增客户"))
                {                                      
                    customerSaleHistoryDS.Clear();
                    EnableButton(false);
                    EnableDetail(true);
                    textBoxCustomerID.Text = ClassCommon.NewDataID();
                    textBoxName.Text = "";
                    textBoxPhone.Text = "";
                    textBoxPhone.Focus();
                    customerSaleHistoryDS.Clear();
                    comboBoxYear.SelectedItem = comboBoxYear.Items[0];
                    comboBoxMonth.SelectedItem = comboBoxMonth.Items[0];
                    comboBoxDay.SelectedItem = comboBoxDay.Items[0];
                    textBoxRegion.Text = "";
                    textBoxMemo.Text = "";
                    checkBoxAllowArrearage.Checked = false;
                    // The spinner shows 30 while arrearage is unchecked. GetData still saves 0
                    // unless the box is checked before saving.
                    numericUpDown1.Value = 30;
                    OldCustomerID = "";
                    OldCustomerName = "";
                    OldCustomerPhone = "";
                    // Setting textBoxPhone.Text above raises textBoxPhone_TextChanged, which marks
                    // the form modified while the box is enabled. So the flag is cleared only
                    // after all fields are reset.
                    IsModified = false;
                }
                else if (CustomerState.Equals("编辑客户"))
                {
                    // The selected customer and its sale history are loaded first, and then the
                    // fields are made editable, with the phone selected for typing over.
                    showCustomerInfo();
                    showOneCustomerSaleHistory();
                    EnableButton(false);
                    EnableDetail(true);
                    textBoxPhone.Focus();
                    textBoxPhone.SelectAll();                
                }
                else 
                {
                    // Any other state, including the empty state set by cancel, shows the selected
                    // customer read-only with the list buttons enabled.
                    EnableButton(true);
                    EnableDetail(false);
                    showCustomerInfo();
                    showOneCustomerSaleHistory();                    
                }
            }
        }

        /// <summary>
        /// 刷新统计
        /// </summary>
        private void RefreshSummary()
        {
            // RowCount covers every grid row. The total is formatted with two decimals, e.g. 20
            // becomes "20.00".
            int totalCount = dataGridViewCustomerShowList.RowCount;
            decimal totalMoney = GetTotalMoney();
            toolStripStatusLabelSummary.Text = "共计 "+totalCount.ToString()+" 位客户 | 消费金额合计 "+totalMoney.ToString("0.00")+"元";
        }

        /// <summary>
        /// 得到列表中顾客的消费总额
        /// </summary>
        /// <returns>消费总额</returns>
        private decimal GetTotalMoney()
        {
            decimal total = 0.0M;

            // Sums the "消费总额" column, skipping null and empty cells. For example, cells 12.5,
            // empty and 7.5 give 20. A non-numeric cell text makes decimal.Parse throw.
            for (int i = 0; i < dataGridViewCustomerShowList.Rows.Count; i++)
            {
                if (dataGridViewCustomerShowList["消费总额", i].Value != null && !dataGridViewCustomerShowList["消费总额", i].Value.ToString().Equals(""))
                {
                    total += decimal.Parse(dataGridViewCustomerShowList["消费总额", i].Value.ToString());
                }
            }
            return total;
        }

        /// <summary>
        /// 数据网格的数据发生变化时发生的事件处理
        /// </summary>
        private void dataGridViewCustomerShowList_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // Runs once per RowsAdded event, so a load that raises several events recomputes the
            // summary each time.
            RefreshSummary();
        }

        /// <summary>
        /// 数据网格的数据发生变化时发生的事件处理
        /// </summary>
        private void dataGridViewCustomerShowList_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            // Keeps the count and total current when rows leave the grid, e.g. when the list is
            // cleared before a new search.
            RefreshSummary();
        }

        /// <summary>
        /// 文本改变事件处理
        /// </summary>
        private void textBoxPhone_TextChanged(object sender, EventArgs e)
        {
            // Only changes made while the box is enabled count as edits. Text filled in while the
            // page is read-only, with the box disabled, leaves IsModified alone.
            if (textBoxPhone.Enabled)
            {
                IsModified = true;
            }

        }

        /// <summary>
        /// 退出按钮事件处理
        /// </summary>
        private void buttonQuit_Click(object sender, EventArgs e)
        {
            ClassCustomer classCustomer = null;
            // CurrentCellAddress.Y is -1 when the grid has no current cell. Tag then stays null,
            // so whoever reads Tag after the form closes gets no customer.
            int selectRowIndex = dataGridViewCustomerShowList.CurrentCellAddress.Y;
            if (selectRowIndex >= 0)
            {
                classCustomer = new ClassCustomer();
                // The ID and name are read from the "内码" and "名称" columns of the current row and
                // handed back through the form's Tag.
                classCustomer.ID = dataGridViewCustomerShowList["内码", selectRowIndex].Value.ToString();
                classCustomer.Name = dataGridViewCustomerShowList["名称", selectRowIndex].Value.ToString();
            }
            Tag = classCustomer;
            // Close raises FormClosing, which may still cancel the close when there are unsaved
            // edits.
            this.Close();
        }
        
        /// <summary>
        /// 窗口退出的时候发生的事件处理
        /// </summary>
        private void FormCustomer_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Yes saves and closes only if SaveDetail succeeds. No closes and drops the edits.
            // Cancel keeps the form open.
            if (IsModified)
            {
                // A new customer has no old name, so the name currently typed is shown in the
                // prompt instead.
                string temp = OldCustomerName;
                if (temp.Equals(""))
                {
                    temp = textBoxName.Text.Trim();
                }
                DialogResult result = MessageBox.Show(this, "是否保存对客户“" + temp + "”的修改？", "保存提示", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    if (!SaveDetail())
                    {
                        // IsUserOperate is cleared around the tab switch so
                        // tabControlMain_SelectedIndexChanged does not reload or reset the failed
                        // edits. The close is then cancelled so the user can correct them.
                        IsUserOperate = false;
                        tabControlMain.SelectedTab = tabControlMain.TabPages["tabPageDetail"];
                        IsUserOperate = true;
                        e.Cancel = true; 
                    }
                }
                else if (result == DialogResult.Cancel)
                {
                    e.Cancel = true;
                }
            }
        }

        private void backgroundWorkerOneCustomerStatistics_DoWork(object sender, DoWorkEventArgs e)
        {

        }


        /// <summary>
        /// 为了保证后面天数的合法性
        /// </summary>
        private void comboBoxMonth_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Keeps the day list at 31, 30 or 29 items by adding or removing items at its end.
            // February allows day 29 in every year. This relies on the items being "1" to "N" in
            // order, so index 29 is "30" and index 30 is "31". int.Parse throws if the month text
            // is not a number.
            int month = int.Parse(comboBoxMonth.Text.Trim());
            switch (month)
            {
                case 1:
                case 3:
                case 5:
                case 7:
                case 8:
                case 10:
                case 12:
                    // For example, moving from February (29 items) to March adds "30" and "31",
                    // and moving from April (30 items) adds only "31".
                    if (comboBoxDay.Items.Count == 29)
                    {
                        comboBoxDay.Items.Add("30");
                        comboBoxDay.Items.Add("31");
                    }
                    else if (comboBoxDay.Items.Count == 30)
                    {
                        comboBoxDay.Items.Add("31");
                    }
                    break;
                case 2:
                    if (comboBoxDay.Items.Count == 31)
                    {
                        // Index 30 is removed before index 29, because removing 29 first would
                        // shift "31" down and leave index 30 out of range.
                        comboBoxDay.Items.RemoveAt(30);
                        comboBoxDay.Items.RemoveAt(29);
                    }
                    else if (comboBoxDay.Items.Count == 30)
                    {
                        comboBoxDay.Items.RemoveAt(29);
                    }
                    break;
                case 4:
                case 6:
                case 9:
                case 11:
                    // These two ifs are independent. Coming from 31 items, one is removed, and the
                    // count of 30 then skips the second if. Coming from February's 29 items, "30"
                    // is added.
                    if (comboBoxDay.Items.Count == 31)
                    {
                        comboBoxDay.Items.RemoveAt(30);
                    }
                    if (comboBoxDay.Items.Count == 29)
                    {
                        comboBoxDay.Items.Add("30");
                    }
                    break;
            }        
        }


        /// <summary>
        /// 标签切换之前发生的事件处理
        /// </summary>
        private void tabControlMain_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // While the detail fields are editable, every tab switch the user tries is cancelled,
            // so edits must end through save or cancel.
            if (textBoxName.Enabled)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// 关键字选项改变时发生的事件
        /// </summary>
        private void radioButtonFind1_CheckedChanged(object sender, EventArgs e)
        {
            // The keyword box is usable only in keyword mode.
            textBoxKeyword.Enabled = radioButtonFind1.Checked;
        }

        /// <summary>
        /// 过滤条件选择改变时发生的事件
        /// </summary>        
        private void radioButtonFind2_CheckedChanged(object sender, EventArgs e)
        {
            // Each filter checkbox follows the filter-mode radio button. Leaving filter mode
            // disables every filter input regardless of its checkbox.
            checkBoxSaleDate.Enabled = radioButtonFind2.Checked;
            checkBoxMerchandise.Enabled = radioButtonFind2.Checked;
            checkBoxWarehouse.Enabled = radioButtonFind2.Checked;
            checkBoxStaff.Enabled = radioButtonFind2.Checked;
            checkBoxBillID.Enabled = radioButtonFind2.Checked;
            checkBoxBillMoney.Enabled = radioButtonFind2.Checked;
            checkBoxTotalMoney.Enabled = radioButtonFind2.Checked;
            checkBoxRegion_Search.Enabled = radioButtonFind2.Checked;
            checkBoxAge_Search.Enabled = radioButtonFind2.Checked;
            checkBoxBirthDay_Search.Enabled = radioButtonFind2.Checked;
            if (!radioButtonFind2.Checked)
            {
                dateTimePickerDateFrom.Enabled = false;
                dateTimePickerDateTo.Enabled = false;
                userControlMerchandise_Search.Enabled = false;
                comboBoxWarehouse_Search.Enabled = false;
                buttonWarehouseManagement_Search.Enabled = false;
                userControlStaff.Enabled = false;
                textBoxBillID_Search.Enabled = false;
                textBoxBillMoneyFrom_Search.Enabled = false;
                textBoxBillMoneyTo_Search.Enabled = false;
                textBoxTotalMoneyFrom_Search.Enabled = false;
                textBoxTotalMoneyTo_Search.Enabled = false;
                textBoxRegion_Search.Enabled = false;
                numericUpDownAgeFrom.Enabled = false;
                numericUpDownAgeTo.Enabled = false;
                comboBoxBirthMonthFrom_Search.Enabled = false;
                comboBoxBirthDayFrom_Search.Enabled = false;
                comboBoxBirthMonthTo_Search.Enabled = false;
                comboBoxBirthDayTo_Search.Enabled = false;
            }
            else
            {
                // Entering filter mode replays each checkbox handler, so each input is re-enabled
                // only if its own checkbox is still checked.
                checkBoxSaleDate_CheckedChanged(null, null);
                checkBoxMerchandise_CheckedChanged(null, null);
                checkBoxWarehouse_CheckedChanged(null, null);
                checkBoxStaff_CheckedChanged(null, null);
                checkBoxBillID_CheckedChanged(null, null);
                checkBoxBillMoney_CheckedChanged(null, null);
                checkBoxTotalMoney_CheckedChanged(null, null);
                checkBoxRegion_Search_CheckedChanged(null, null);
                checkBoxAge_Search_CheckedChanged(null, null);
                checkBoxBirthDay_Search_CheckedChanged(null, null);
            }
        }

        /// <summary>
        /// 按地区查找前发生的事件
        /// </summary>        
        private void checkBoxRegion_Search_CheckedChanged(object sender, EventArgs e)
        {
            // The region text is used by the filter search as a contains-match.
            textBoxRegion_Search.Enabled = checkBoxRegion_Search.Checked;
            textBoxRegion_Search.Focus();
        }

        /// <summary>
        /// 按年龄查找前发生的事件
        /// </summary>   
        private void checkBoxAge_Search_CheckedChanged(object sender, EventArgs e)
        {
            // Both age bounds are enabled together. The filter search turns them into a birth-year
            // range.
            numericUpDownAgeFrom.Enabled = checkBoxAge_Search.Checked;
            numericUpDownAgeTo.Enabled = checkBoxAge_Search.Checked;
            numericUpDownAgeFrom.Focus();
        }
       
        private void checkBoxBirthDay_Search_CheckedChanged(object sender, EventArgs e)
        {
            comboBoxBirthMonthFrom_Search.Enabled = checkBoxBirthDay_Search.Checked;
            comboBoxBirthDayFrom_Search.Enabled = checkBoxBirthDay_Search.Checked;
            comboBoxBirthMonthTo_Search.Enabled = checkBoxBirthDay_Search.Checked;
            comboBoxBirthDayTo_Search.Enabled = checkBoxBirthDay_Search.Checked;
            // The first time the birthday filter is used, the month combos are empty, so a default
            // range of month 1 day 1 to month 1 day 31 is set. Each month is set before its day,
            // so the month handlers have already made the day lists 31 long when "31" is selected.
            if (comboBoxBirthMonthFrom_Search.Text.Trim().Equals(""))
            {
                comboBoxBirthMonthFrom_Search.SelectedItem = "1";
                comboBoxBirthDayFrom_Search.SelectedItem = "1";
                comboBoxBirthMonthTo_Search.SelectedItem = "1";
                comboBoxBirthDayTo_Search.SelectedItem = "31";         
            
            }
            comboBoxBirthMonthFrom_Search.Focus();
        }

        /// <summary>
        /// 按销售日期查找前发生的事件
        /// </summary>   
        private void checkBoxSaleDate_CheckedChanged(object sender, EventArgs e)
        {
            // The two date pickers define the sale-date window used by the filter search.
            dateTimePickerDateFrom.Enabled = checkBoxSaleDate.Checked;
            dateTimePickerDateTo.Enabled = checkBoxSaleDate.Checked;
            dateTimePickerDateFrom.Focus();
        }


        /// <summary>
        /// 按销售的商品查找前发生的事件处理
        /// </summary>         
        private void checkBoxMerchandise_CheckedChanged(object sender, EventArgs e)
        {
            // The merchandise picker supplies MerchandiseInnerID for the filter search.
            userControlMerchandise_Search.Enabled = checkBoxMerchandise.Checked;
            userControlMerchandise_Search.Focus();
        }

        /// <summary>
        /// 按仓库查找前发生的事件
        /// </summary>         
        private void checkBoxWarehouse_CheckedChanged(object sender, EventArgs e)
        {
            // The warehouse combo and its management button are toggled together.
            comboBoxWarehouse_Search.Enabled = checkBoxWarehouse.Checked;
            buttonWarehouseManagement_Search.Enabled = checkBoxWarehouse.Checked;
            comboBoxWarehouse_Search.Focus();
        }


        /// <summary>
        /// 按销售员查找前发生的事件
        /// </summary>              
        private void checkBoxStaff_CheckedChanged(object sender, EventArgs e)
        {
            // BringToFront raises the staff picker in the z-order so it draws above overlapping
            // controls.
            userControlStaff.Enabled = checkBoxStaff.Checked;
            userControlStaff.Focus();
            userControlStaff.BringToFront();
        }


        /// <summary>
        /// 按单据ID查找前发生的事件
        /// </summary>     
        private void checkBoxBillID_CheckedChanged(object sender, EventArgs e)
        {
            // The bill number is matched exactly, not with like.
            textBoxBillID_Search.Enabled = checkBoxBillID.Checked;
            textBoxBillID_Search.Focus();
        }

        /// <summary>
        /// 按单据金额查找前发生的事件处理
        /// </summary>  
        private void checkBoxBillMoney_CheckedChanged(object sender, EventArgs e)
        {
            // Both money bounds are enabled together. Blank or invalid text is read as 0 by
            // GetSearchMoney.
            textBoxBillMoneyFrom_Search.Enabled = checkBoxBillMoney.Checked;
            textBoxBillMoneyTo_Search.Enabled = checkBoxBillMoney.Checked;
            textBoxBillMoneyFrom_Search.Focus();
        }        

        /// <summary>
        /// 按消费额查找前发生的事件处理
        /// </summary>  
        private void checkBoxTotalMoney_CheckedChanged(object sender, EventArgs e)
        {
            // These bounds apply to a customer's summed sales, not to a single bill.
            textBoxTotalMoneyFrom_Search.Enabled = checkBoxTotalMoney.Checked;
            textBoxTotalMoneyTo_Search.Enabled = checkBoxTotalMoney.Checked;
            textBoxTotalMoneyFrom_Search.Focus();
        }
        

        /// <summary>
        /// 为了保证后面天数的合法性
        /// </summary>
        private void comboBoxBirthMonthFrom_Search_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same day-list rule as the detail month combo, applied to the lower bound of the
            // birthday filter.
            int month = int.Parse(comboBoxBirthMonthFrom_Search.Text.Trim());
            switch (month)
            {
                case 1:
                case 3:
                case 5:
                case 7:
                case 8:
                case 10:
                case 12:
                    if (comboBoxBirthDayFrom_Search.Items.Count == 29)
                    {
                        comboBoxBirthDayFrom_Search.Items.Add("30");
                        comboBoxBirthDayFrom_Search.Items.Add("31");
                    }
                    else if (comboBoxBirthDayFrom_Search.Items.Count == 30)
                    {
                        comboBoxBirthDayFrom_Search.Items.Add("31");
                    }
                    break;
                case 2:
                    if (comboBoxBirthDayFrom_Search.Items.Count == 31)
                    {
                        comboBoxBirthDayFrom_Search.Items.RemoveAt(30);
                        comboBoxBirthDayFrom_Search.Items.RemoveAt(29);
                    }
                    else if (comboBoxBirthDayFrom_Search.Items.Count == 30)
                    {
                        comboBoxBirthDayFrom_Search.Items.RemoveAt(29);
                    }
                    break;
                case 4:
                case 6:
                case 9:
                case 11:
                    if (comboBoxBirthDayFrom_Search.Items.Count == 31)
                    {
                        comboBoxBirthDayFrom_Search.Items.RemoveAt(30);
                    }
                    if (comboBoxBirthDayFrom_Search.Items.Count == 29)
                    {
                        comboBoxBirthDayFrom_Search.Items.Add("30");
                    }
                    break;
            }        
        }

        /// <summary>
        /// Same day-list rule again, applied to the upper bound's day combo.
        /// </summary>
        private void comboBoxBirthMonthTo_Search_SelectedIndexChanged(object sender, EventArgs e)
        {
            int month = int.Parse(comboBoxBirthMonthTo_Search.Text.Trim());
            switch (month)
            {
                case 1:
                case 3:
                case 5:
                case 7:
                case 8:
                case 10:
                case 12:
                    if (comboBoxBirthDayTo_Search.Items.Count == 29)
                    {
                        comboBoxBirthDayTo_Search.Items.Add("30");
                        comboBoxBirthDayTo_Search.Items.Add("31");
                    }
                    else if (comboBoxBirthDayTo_Search.Items.Count == 30)
                    {
                        comboBoxBirthDayTo_Search.Items.Add("31");
                    }
                    break;
                case 2:
                    if (comboBoxBirthDayTo_Search.Items.Count == 31)
                    {
                        comboBoxBirthDayTo_Search.Items.RemoveAt(30);
                        comboBoxBirthDayTo_Search.Items.RemoveAt(29);
                    }
                    else if (comboBoxBirthDayTo_Search.Items.Count == 30)
                    {
                        comboBoxBirthDayTo_Search.Items.RemoveAt(29);
                    }
                    break;
                case 4:
                case 6:
                case 9:
                case 11:
                    if (comboBoxBirthDayTo_Search.Items.Count == 31)
                    {
                        comboBoxBirthDayTo_Search.Items.RemoveAt(30);
                    }
                    if (comboBoxBirthDayTo_Search.Items.Count == 29)
                    {
                        comboBoxBirthDayTo_Search.Items.Add("30");
                    }
                    break;
            }     
        }

        /// <summary>
        /// 改变商品的事件处理
        /// </summary>
        private void textBoxMerchandise_Search_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 选择商品
        /// </summary>
        /// <param name="merchandiseInfo">选择的部分关键信息</param>
        /// <returns>返回商品的相关信息</returns>
        private string SelectMerchandise(string merchandiseInfo)
        {
            // Stays "" if the query fails.
            string merchandise = "";
            using (OleDbConnection conn = new OleDbConnection(ClassSystemSetting.ConnectionString))
            {
                try
                {
                    conn.Open();
                    DataSet ds = new DataSet();
                    // Matches merchandise names containing the given text, limited to the current
                    // user and to rows with 有效='是'.
                    OleDbDataAdapter da = new OleDbDataAdapter("select * from 商品  where 用户编号=@UserID and 有效='是' and 商品 like @MerchandiseInfo", conn);
                    da.SelectCommand.Parameters.Add("@UserID", OleDbType.Char);
                    da.SelectCommand.Parameters["@UserID"].Value = ClassLocalSetting.UserID;
                    da.SelectCommand.Parameters.Add("@MerchandiseInfo", OleDbType.Char);
                    da.SelectCommand.Parameters["@MerchandiseInfo"].Value = "%" + merchandiseInfo + "%";
                    da.Fill(ds);
                    // Exactly one match is used directly. Zero or several matches open the
                    // selection dialog with the whole result set, and its Tag supplies the chosen
                    // name.
                    if (ds.Tables[0].Rows.Count == 1)
                    {
                        merchandise = ds.Tables[0].Rows[0]["商品"].ToString();
                    }
                    else
                    {
                        FormSelectMerchandise formSelectMerchandise = new FormSelectMerchandise(ds);
                        formSelectMerchandise.ShowDialog();
                        merchandise = formSelectMerchandise.Tag.ToString();
                        formSelectMerchandise.Dispose();
                    }
                }
                catch (OleDbException ex)
                {
                    MessageBox.Show("错误代码：201006300906。检查顾客是否存在发生异常。\n" + ex.ToString(), "加载异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    if (conn.State == ConnectionState.Open)
                    {
                        conn.Close();
                    }
                }
            }        
            return merchandise;
        }


        /// <summary>
        /// 查找按钮事件处理
        /// </summary>
        private void buttonSearch_Click(object sender, EventArgs e)
        {
            // Keyword mode requires a non-empty keyword. Filter mode runs even with no filter
            // checked, which then lists every valid customer of the current user.
            if (radioButtonFind1.Checked)
            {
                string keyword = textBoxKeyword.Text.Trim();
                if (!keyword.Equals(""))
                {
                    SelectCustomerByKeyWord(keyword);
                }
                else
                {
                    MessageBox.Show(this, "请输入查询条件！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    textBoxKeyword.Focus();
                }
            }
            else if (radioButtonFind2.Checked)
            {
                selectCustomerByFilterString();
            }
        }


        /// <summary>
        /// 通过关键字实现查询
        /// </summary>
        /// <param name="keyword">查询的关键字</param>
        private void SelectCustomerByKeyWord(string keyword)
        {
            // Wrapping the keyword in % makes each like a contains-match; e.g. "138" matches any
            // phone, name, 拼音码, region or memo containing 138.
            keyword = "%" + keyword + "%";
            using (OleDbConnection conn = new OleDbConnection(ClassSystemSetting.ConnectionString))
            {
                try
                {
                    conn.Open();
                    DataSet ds = new DataSet();
                    OleDbDataAdapter da = new OleDbDataAdapter("select * from 客户  where 用户编号=@UserID and 有效='是'  and (客户 like @keyword or 手机电话 like @keyword or 拼音码 like @keyword  or 地区 like @keyword or 备注 like @keyword)", conn);
                    da.SelectCommand.Parameters.Add("@UserID", OleDbType.Char);
                    da.SelectCommand.Parameters["@UserID"].Value = ClassLocalSetting.UserID;
                    da.SelectCommand.Parameters.Add("@keyword", OleDbType.Char);
                    da.SelectCommand.Parameters["@keyword"].Value = keyword;
                    da.Fill(ds);
                    // Only a non-empty result replaces the list. With no match the previous list
                    // stays and the keyword is selected for retyping.
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        // The list dataset is cleared and refilled before the background worker
                        // starts. A worker still busy from an earlier load is not restarted.
                        customerShowDS.Clear();
                        CopyDS(ds, customerShowDS);
                        if (!backgroundWorker.IsBusy)
                        {
                            backgroundWorker.RunWorkerAsync();
                        }
                        tabControlMain.SelectedTab = tabControlMain.TabPages["tabPageList"];
                    }
                    else
                    {
                        MessageBox.Show(this, "没有搜索到任何用户!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        textBoxKeyword.Focus();
                        textBoxKeyword.SelectAll();
                    }
                }
                catch (OleDbException ex)
                {
                    MessageBox.Show(this, "错误代码：201006302131。查询顾客发生异常。\n" + ex.ToString(), "查询异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    if (conn.State == ConnectionState.Open)
                    {
                        conn.Close();
                    }
                }
            }          
        }

        /// <summary>
        /// 全部按钮事件处理：重新加载全部客户并显示在列表中
        /// </summary>
        private void buttonShowAll_Click(object sender, EventArgs e)
        {
            // The connection string is reapplied before each Fill. Rows are filled for
            // ClassLocalSetting.UserID, and the list is replaced and shown even when no rows come
            // back.
            this.客户TableAdapter.Connection.ConnectionString = ClassSystemSetting.ConnectionString;
            this.客户TableAdapter.Fill(this.dataSetCustomer.客户, ClassLocalSetting.UserID);
            customerShowDS.Clear();
            CopyDS(this.dataSetCustomer, customerShowDS);
            if (!backgroundWorker.IsBusy)
            {
                backgroundWorker.RunWorkerAsync();
            }
            tabControlMain.SelectedTab = tabControlMain.TabPages["tabPageList"];
        }

        /// <summary>
        /// 通过过滤条件实现查询：列出满足所有选中条件的客户
        /// </summary>
        private void selectCustomerByFilterString()
        {
            using (OleDbConnection conn = new OleDbConnection(ClassSystemSetting.ConnectionString))
            {
                try
                {
                    conn.Open();
                    DataSet ds = new DataSet();
                    // The command text starts empty and is set once all conditions have been
                    // appended.
                    OleDbDataAdapter da = new OleDbDataAdapter("", conn);
                    OleDbParameterCollection paras = da.SelectCommand.Parameters;
                    // OleDb binds parameters by position, not by name. So every AddWithValue below
                    // runs in the same order its placeholder appears in the final SQL. The base
                    // placeholder comes first, the bill placeholders next because billSQL is
                    // spliced in before any customer condition, and the customer placeholders
                    // last.
                    string strSQL = "select * from 客户 where 用户编号=@UserID and 有效='是'";
                    paras.AddWithValue("@UserID", ClassLocalSetting.UserID);

                    //单据条件：该客户有一张同时满足这些条件的销售出库单
                    string billSQL = "";
                    if (checkBoxSaleDate.Checked)
                    {
                        // The range is half-open. The upper bound is midnight after the end day,
                        // so the whole end day is included; choosing the same day for both pickers
                        // gives a one-day window.
                        billSQL += " and 出库单.单据时间>=@DateFrom and 出库单.单据时间<@DateTo";
                        paras.AddWithValue("@DateFrom", dateTimePickerDateFrom.Value.Date);
                        paras.AddWithValue("@DateTo", dateTimePickerDateTo.Value.Date.AddDays(1));
                    }
                    if (checkBoxMerchandise.Checked)
                    {
                        // A bill matches only if one of its valid detail lines has the chosen
                        // merchandise inner ID.
                        billSQL += " and exists (select * from 出库单详情 where 出库单详情.用户编号=出库单.用户编号"
                            + " and 出库单详情.单据内码=出库单.单据内码 and 出库单详情.有效='是' and 出库单详情.商品=@Merchandise)";
                        paras.AddWithValue("@Merchandise", userControlMerchandise_Search.MerchandiseInnerID);
                    }
                    if (checkBoxWarehouse.Checked)
                    {
                        billSQL += " and 出库单.店铺=@Warehouse";
                        // Convert.ToString turns a null SelectedValue into an empty string, so no
                        // warehouse gives an empty match value rather than an error.
                        paras.AddWithValue("@Warehouse", Convert.ToString(comboBoxWarehouse_Search.SelectedValue));
                    }
                    if (checkBoxStaff.Checked)
                    {
                        billSQL += " and 出库单.经手人=@Staff";
                        paras.AddWithValue("@Staff", userControlStaff.StaffInnerID);
                    }
                    if (checkBoxBillID.Checked)
                    {
                        billSQL += " and 出库单.单据编号=@BillID";
                        paras.AddWithValue("@BillID", textBoxBillID_Search.Text.Trim());
                    }
                    if (checkBoxBillMoney.Checked)
                    {
                        // between is inclusive at both ends. A blank upper box reads as 0, so only
                        // bills of total 0 or less match.
                        billSQL += " and 出库单.商品总价 between @BillMoneyFrom and @BillMoneyTo";
                        paras.AddWithValue("@BillMoneyFrom", GetSearchMoney(textBoxBillMoneyFrom_Search));
                        paras.AddWithValue("@BillMoneyTo", GetSearchMoney(textBoxBillMoneyTo_Search));
                    }
                    // Because every bill condition sits inside one exists, they must all hold on
                    // the same sales bill. For example, a date range plus a staff member finds
                    // customers with a bill in that range handled by that staff member, not one
                    // bill of each.
                    if (billSQL != "")
                    {
                        strSQL += " and exists (select * from 出库单 where 出库单.用户编号=客户.用户编号 and 出库单.客户=客户.内码"
                            + " and 出库单.出库分类='销售出库' and 出库单.有效='是'" + billSQL + ")";
                    }

                    //客户条件
                    if (checkBoxTotalMoney.Checked)
                    {
                        // The sum covers all of the customer's valid sales bills, ignoring the
                        // bill filters above. A customer with no bills gets a NULL sum, which
                        // fails between, so such customers are dropped even for a range starting
                        // at 0.
                        strSQL += " and (select sum(出库单.商品总价) from 出库单 where 出库单.用户编号=客户.用户编号 and 出库单.客户=客户.内码"
                            + " and 出库单.出库分类='销售出库' and 出库单.有效='是') between @TotalMoneyFrom and @TotalMoneyTo";
                        paras.AddWithValue("@TotalMoneyFrom", GetSearchMoney(textBoxTotalMoneyFrom_Search));
                        paras.AddWithValue("@TotalMoneyTo", GetSearchMoney(textBoxTotalMoneyTo_Search));
                    }
                    if (checkBoxRegion_Search.Checked)
                    {
                        // Region is a contains-match on the customer row.
                        strSQL += " and 客户.地区 like @Region";
                        paras.AddWithValue("@Region", "%" + textBoxRegion_Search.Text.Trim() + "%");
                    }
                    if (checkBoxAge_Search.Checked)
                    {
                        // Ages become a birth-year range, with the age bounds swapped: in year Y,
                        // ages 20 to 30 give birth years Y-30 to Y-20. Month and day are ignored,
                        // and the cast drops any fraction.
                        strSQL += " and 客户.出生年份 between @YearFrom and @YearTo";
                        paras.AddWithValue("@YearFrom", DateTime.Now.Year - (int)numericUpDownAgeTo.Value);
                        paras.AddWithValue("@YearTo", DateTime.Now.Year - (int)numericUpDownAgeFrom.Value);
                    }
                    if (checkBoxBirthDay_Search.Checked)
                    {
                        // Month and day are packed into one number, month*100+day, e.g. March 5
                        // becomes 305. A range that crosses the year end, such as 1201 to 131, has
                        // its lower bound above the upper, so between matches nothing.
                        strSQL += " and 客户.出生月份*100+客户.出生日期 between @BirthDayFrom and @BirthDayTo";
                        paras.AddWithValue("@BirthDayFrom", int.Parse(comboBoxBirthMonthFrom_Search.Text) * 100 + int.Parse(comboBoxBirthDayFrom_Search.Text));
                        paras.AddWithValue("@BirthDayTo", int.Parse(comboBoxBirthMonthTo_Search.Text) * 100 + int.Parse(comboBoxBirthDayTo_Search.Text));
                    }
                    da.SelectCommand.CommandText = strSQL;
                    da.Fill(ds);
                    // As in keyword search, an empty result keeps the current list and only shows
                    // a message.
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        customerShowDS.Clear();
                        CopyDS(ds, customerShowDS);
                        if (!backgroundWorker.IsBusy)
                        {
                            backgroundWorker.RunWorkerAsync();
                        }
                        tabControlMain.SelectedTab = tabControlMain.TabPages["tabPageList"];
                    }
                    else
                    {
                        MessageBox.Show(this, "没有符合条件的客户。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                catch (OleDbException ex)
                {
                    MessageBox.Show(this, "错误代码：201006302132。查询顾客发生异常。\n" + ex.ToString(), "查询异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    if (conn.State == ConnectionState.Open)
                    {
                        conn.Close();
                    }
                }
            }
        }

        /// <summary>
        /// 查找条件中的金额，不是有效数字时为0
        /// </summary>
        private decimal GetSearchMoney(TextBox textBox)
        {
            // TryParse leaves 0 when the trimmed text is not a number in the current culture. So
            // "abc" or a blank box gives 0, and " 12.5 " gives 12.5.
            decimal money = 0.0M;
            decimal.TryParse(textBox.Text.Trim(), out money);
            return money;
        }

        #endregion

    }
}
