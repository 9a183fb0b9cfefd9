/*
 * Shows how much is still owed on one bill and records a single payment or receipt against it. The
 * constructor picks the wording and the repayment table from the bill type. The Load handler
 * computes the outstanding amount into Arrearage. The pay button checks the entered sum against
 * that amount, inserts one approved repayment row and closes the form. Each handler opens its own
 * connection from ClassSystemSetting.ConnectionString, so Arrearage reflects the database as it
 * was when the form loaded.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using MELNOZO.StaticData;
using MELNOZO.Common;

namespace MELNOZO.SystemManager
{
    /// <summary>
    /// 描    述：应付款（入库）或应收款（出库）：显示单据及其欠款，付款记入供货商还款单，收款记入客户还款单
    /// </summary>
    public class FormPayable : Form
    {
        /// <summary>
        /// Used both as the prefix of the bill table name (BillType + "单") and as the prefix of the
        /// repayment table's bill key column, so it must match both names.
        /// </summary>
        private string BillType;//单据类型，如“入库”
        private string BillIncode;//单据内码
        private string PayName;//“付款”或“收款”
        private string RepayTable;//还款单表
        /// <summary>
        /// Set only by the Load handler and never below zero; the pay button compares against it,
        /// so if loading fails it stays 0 and every amount is refused.
        /// </summary>
        private decimal Arrearage = 0.0M;//欠款

        public FormPayable(string billType, string billIncode, string billID)
        {
            InitializeComponent();
            BillType = billType;
            BillIncode = billIncode;
            // Any bill type other than 出库 is treated as the supplier side.
            PayName = billType == "出库" ? "收款" : "付款";
            RepayTable = billType == "出库" ? "客户还款单" : "供货商还款单";
            this.Text = BillType + "单" + PayName;
            label3.Text = PayName + "金额";
            buttonPay.Text = PayName;
            textBoxBillID.Text = billID;
        }

        /// <summary>
        /// 窗体加载：计算欠款＝商品总价－初次付款金额－已付款（及免除）
        /// </summary>
        private void FormPayable_Load(object sender, EventArgs e)
        {
            using (OleDbConnection conn = new OleDbConnection(ClassSystemSetting.ConnectionString))
            {
                try
                {
                    conn.Open();
                    // The parameters are bound by position: the first ? takes UserID and the
                    // second takes BillIncode, whatever their names.
                    OleDbCommand cmd = new OleDbCommand("select 商品总价-初次付款金额 from " + BillType + "单 where 用户编号=? and 单据内码=?", conn);
                    cmd.Parameters.AddWithValue("@UserID", ClassLocalSetting.UserID);
                    cmd.Parameters.AddWithValue("@BillIncode", BillIncode);
                    object firstArrearage = cmd.ExecuteScalar();
                    // Reuses the same command and its two parameters; waivers (免除) count as paid,
                    // and only rows marked valid and approved are summed.
                    cmd.CommandText = "select sum(金额) from " + RepayTable + " where 用户编号=? and " + BillType + "单内码=? and 有效='是' and 审核='是' and (分类='" + PayName + "' or 分类='免除')";
                    object paid = cmd.ExecuteScalar();
                    // Example: a total of 1000 with a first payment of 300 and approved repayments
                    // of 200 gives 500; repayments of 800 would give −100, which is shown as 0.00.
                    // A missing bill or an empty sum (DBNull) counts as 0.
                    Arrearage = (firstArrearage == null || firstArrearage == DBNull.Value) ? 0.0M : Convert.ToDecimal(firstArrearage);
                    Arrearage = Arrearage - ((paid == null || paid == DBNull.Value) ? 0.0M : Convert.ToDecimal(paid));
                    if (Arrearage < 0)
                    {
                        Arrearage = 0.0M;
                    }
                    textBoxArrearage.Text = Arrearage.ToString("0.00");
                }
                catch (OleDbException ex)
                {
                    MessageBox.Show(this, "获得单据欠款信息失败。\n" + ex.ToString(), "加载异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// 付款：金额须大于零且不超过欠款
        /// </summary>
        private void buttonPay_Click(object sender, EventArgs e)
        {
            string money = textBoxMoney.Text.Trim();
            if (money.Equals(""))
            {
                MessageBox.Show(this, "请输入" + PayName + "金额。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                textBoxMoney.Focus();
                return;
            }
            // IsValidNumber is checked first, so decimal.Parse runs only on text it accepted; zero
            // and negative amounts are refused here.
            if (!ClassCommon.IsValidNumber(money) || decimal.Parse(money) <= 0)
            {
                MessageBox.Show(this, PayName + "金额必须是大于零的数字，请重新输入。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                textBoxMoney.Focus();
                textBoxMoney.SelectAll();
                return;
            }
            // Paying exactly the arrearage is allowed; only a larger sum is refused.
            if (decimal.Parse(money) > Arrearage)
            {
                MessageBox.Show(this, PayName + "金额不能超过欠款金额" + Arrearage.ToString("0.00") + "元，请重新输入。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                textBoxMoney.Focus();
                textBoxMoney.SelectAll();
                return;
            }
            using (OleDbConnection conn = new OleDbConnection(ClassSystemSetting.ConnectionString))
            {
                try
                {
                    conn.Open();
                    // Placeholders take values in the order the parameters are added: user, new
                    // data ID, update time, machine ID, bill key, bill time, amount, operator. 有效
                    // and 审核 are written as 是, so the row counts in the next Load sum straight
                    // away.
                    OleDbCommand cmd = new OleDbCommand("insert into " + RepayTable + " (用户编号,数据编号,有效,更新时间,客户端标识," + BillType + "单内码,单据时间,分类,金额,备注,操作员,审核) "
                        + "values(?,?,'是',?,?,?,?,'" + PayName + "',?,'',?,'是')", conn);
                    cmd.Parameters.AddWithValue("@用户编号", ClassLocalSetting.UserID);
                    cmd.Parameters.AddWithValue("@数据编号", ClassCommon.NewDataID());
                    cmd.Parameters.Add("@更新时间", OleDbType.Date).Value = DateTime.Now;
                    cmd.Parameters.AddWithValue("@客户端标识", ClassLocalSetting.LocalMachineID);
                    cmd.Parameters.AddWithValue("@单据内码", BillIncode);
                    cmd.Parameters.Add("@单据时间", OleDbType.Date).Value = DateTime.Now;
                    cmd.Parameters.Add("@金额", OleDbType.Decimal).Value = decimal.Parse(money);
                    cmd.Parameters.AddWithValue("@操作员", ClassLocalSetting.LoginnedStaffID);
                    cmd.ExecuteNonQuery();
                    MessageBox.Show(this, PayName + "成功。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // The form closes only after a successful insert; on an OleDbException it
                    // stays open with the amount still entered.
                    this.Close();
                }
                catch (OleDbException ex)
                {
                    MessageBox.Show(this, "保存" + PayName + "信息失败。\n" + ex.ToString(), "保存异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void buttonQuit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.textBoxBillID = new TextBox();
            this.label2 = new Label();
            this.textBoxArrearage = new TextBox();
            this.label3 = new Label();
            this.textBoxMoney = new TextBox();
            this.buttonPay = new Button();
            this.buttonQuit = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Text = "单据编号";
            // 
            // textBoxBillID
            // 
            this.textBoxBillID.Location = new Point(90, 12);
            this.textBoxBillID.Name = "textBoxBillID";
            this.textBoxBillID.ReadOnly = true;
            this.textBoxBillID.Size = new System.Drawing.Size(180, 21);
            this.textBoxBillID.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 45);
            this.label2.Name = "label2";
            this.label2.Text = "欠款金额";
            // 
            // textBoxArrearage
            // 
            this.textBoxArrearage.Location = new Point(90, 42);
            this.textBoxArrearage.Name = "textBoxArrearage";
            this.textBoxArrearage.ReadOnly = true;
            this.textBoxArrearage.Size = new System.Drawing.Size(180, 21);
            this.textBoxArrearage.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(12, 75);
            this.label3.Name = "label3";
            this.label3.Text = "付款金额";
            // 
            // textBoxMoney
            // 
            this.textBoxMoney.Location = new Point(90, 72);
            this.textBoxMoney.Name = "textBoxMoney";
            this.textBoxMoney.Size = new System.Drawing.Size(180, 21);
            this.textBoxMoney.TabIndex = 0;
            // 
            // buttonPay
            // 
            this.buttonPay.Location = new Point(90, 105);
            this.buttonPay.Name = "buttonPay";
            this.buttonPay.Size = new System.Drawing.Size(85, 28);
            this.buttonPay.TabIndex = 1;
            this.buttonPay.Text = "付款";
            this.buttonPay.UseVisualStyleBackColor = true;
            this.buttonPay.Click += new EventHandler(this.buttonPay_Click);
            // 
            // buttonQuit
            // 
            this.buttonQuit.Location = new Point(185, 105);
            this.buttonQuit.Name = "buttonQuit";
            this.buttonQuit.Size = new System.Drawing.Size(85, 28);
            this.buttonQuit.TabIndex = 2;
            this.buttonQuit.Text = "取消";
            this.buttonQuit.UseVisualStyleBackColor = true;
            this.buttonQuit.Click += new EventHandler(this.buttonQuit_Click);
            // 
            // FormPayable
            // 
            this.AcceptButton = this.buttonPay;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buttonQuit;
            this.ClientSize = new System.Drawing.Size(284, 145);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBoxBillID);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBoxArrearage);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBoxMoney);
            this.Controls.Add(this.buttonPay);
            this.Controls.Add(this.buttonQuit);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormPayable";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "付款";
            this.Load += new EventHandler(this.FormPayable_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label label1;
        private TextBox textBoxBillID;
        private Label label2;
        private TextBox textBoxArrearage;
        private Label label3;
        private TextBox textBoxMoney;
        private Button buttonPay;
        private Button buttonQuit;

        #endregion
    }
}
