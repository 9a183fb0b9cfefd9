/*
 * Handles the payables side of the inbound-bill query form: paying off the selected bill's debt,
 * closing the form, and checking the debt-amount range filter. A payment reads the current grid
 * row's debt, internal code and bill number, opens a modal payment dialog with the "入库" kind, then
 * refreshes the grid. The range filter's two text boxes are enabled only while the checkbox is
 * ticked. Each box is checked when focus leaves it, and an invalid box takes the focus back.
 */
using System;
using System.Windows.Forms;
using MELNOZO.SystemManager;
using MELNOZO.Entering;

namespace MELNOZO.Entering
{
    /// <summary>
    /// 入库查询（应付款）
    /// </summary>
    public partial class FormEntering : Form
    {
        // 付款
        private void buttonPayMoney_Click(object sender, EventArgs e)
        {
            // Nothing happens without a current row, so the cell lookups below always have a row
            // index.
            if (dataGridViewEnterBillBase.CurrentRow != null)  // 判定当前是否有记录 
            {
                decimal arrearage_Money = Convert.ToDecimal(dataGridViewEnterBillBase["欠款", dataGridViewEnterBillBase.CurrentRow.Index].Value);
                // Only bills with a positive debt open the payment dialog; zero or negative debt
                // just shows a notice.
                if (arrearage_Money > 0)
                {
                    // The query form stays hidden while the dialog is modal, and comes back after
                    // the dialog closes.
                    this.Hide();
                    string billinternalcode = dataGridViewEnterBillBase["单据内码", dataGridViewEnterBillBase.CurrentRow.Index].Value.ToString().Trim();
                    string billnumber = dataGridViewEnterBillBase["单据编号", dataGridViewEnterBillBase.CurrentRow.Index].Value.ToString().Trim();
                    FormPayable frmInst = new FormPayable("入库", billinternalcode,billnumber);
                    frmInst.ShowDialog(this);
                    // A form shown with ShowDialog is not disposed when it closes, so it is
                    // disposed here.
                    frmInst.Dispose();
                    this.Show();
                    // Reloads the grid so the debt changed by the payment shows up.
                    this.buttonRefresh_Click(null, null);
                }
                else
                {
                    MessageBox.Show(this, "选定单据没有欠款记录。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        //退出
        private void buttonQuit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void textBoxArrearageFrom_Search_Leave(object sender, EventArgs e)
        {
            string strArrearageFrom = this.textBoxArrearageFrom_Search.Text;
            // An empty lower bound becomes "0", so leaving the box blank counts as no lower limit.
            if (strArrearageFrom.Equals(""))
            {
                strArrearageFrom = "0";
                this.textBoxArrearageFrom_Search.Text = strArrearageFrom;
            }
            try
            {
                // The parsed value is thrown away; the parse only checks that the text is a
                // number.
                Decimal.Parse(strArrearageFrom);
            }
            catch
            {
                MessageBox.Show(this, "您输入的不是有效数字，请重新输入！", "数据不合法", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.textBoxArrearageFrom_Search.Focus();
                this.textBoxArrearageFrom_Search.SelectAll();
            }
        }

        private void textBoxArrearageTo_Search_Leave(object sender, EventArgs e)
        {
            string strArrearageTo = this.textBoxArrearageTo_Search.Text;
            if (strArrearageTo.Equals(""))
            {
                strArrearageTo = "0";
                this.textBoxArrearageTo_Search.Text = strArrearageTo;
            }
            try
            {
                Decimal arrearageTo = Decimal.Parse(strArrearageTo);
                // An invalid lower bound skips the comparison; for example, From 100 and To 50
                // warns, while equal bounds pass because the test is strict.
                Decimal arrearageFrom;//下限不是有效数字时由下限框自己提示
                if (Decimal.TryParse(textBoxArrearageFrom_Search.Text, out arrearageFrom) && arrearageTo < arrearageFrom)
                {
                    MessageBox.Show(this, "您输入的上限金额小于下限金额，请重新输入！", "数据不合法", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.textBoxArrearageTo_Search.Focus();
                    this.textBoxArrearageTo_Search.SelectAll();
                }
            }
            catch
            {
                MessageBox.Show(this, "您输入的不是有效数字，请重新输入！", "数据不合法", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.textBoxArrearageTo_Search.Focus();
                this.textBoxArrearageTo_Search.SelectAll();
            }
        }

        private void checkBoxArrearage_CheckedChanged(object sender, EventArgs e)
        {
            // Ticking the box enables both bounds and puts the cursor in the lower one, ready to
            // type.
            if (this.checkBoxArrearage.Checked == true)
            {
                this.textBoxArrearageFrom_Search.Enabled = true;
                this.textBoxArrearageTo_Search.Enabled = true;
                this.textBoxArrearageFrom_Search.Focus();
                this.textBoxArrearageFrom_Search.SelectAll();
            }
            else
            {
                this.textBoxArrearageFrom_Search.Enabled = false;
                this.textBoxArrearageTo_Search.Enabled = false;
            }
        }
    }
}
