using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using MELNOZO.StaticData;

namespace MELNOZO.Customer
{
    /// <summary>
    /// 描    述：选择客户的控件，输入客户名称或从列表中选择
    /// </summary>
    public class UserControlCustomer : UserControl
    {
        private DataTable customerDT = new DataTable();//帐户的有效客户（内码、名称）

        public UserControlCustomer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 加载帐户的有效客户，保留已输入的名称
        /// </summary>
        public void LoadData(string UserID)
        {
            string name = this.comboBoxCustomer.Text;
            OleDbConnection conn = new OleDbConnection(ClassSystemSetting.ConnectionString);
            try
            {
                conn.Open();
                OleDbDataAdapter adapter = new OleDbDataAdapter("select 内码,客户 from 客户 where 用户编号=? and 有效='是'", conn);
                adapter.SelectCommand.Parameters.AddWithValue("@UserID", UserID);
                DataTable tempDT = new DataTable();
                adapter.Fill(tempDT);
                this.customerDT = tempDT;
                this.comboBoxCustomer.Items.Clear();
                foreach (DataRow dr in this.customerDT.Rows)
                {
                    this.comboBoxCustomer.Items.Add(dr["客户"].ToString());
                }
                this.comboBoxCustomer.Text = name;
            }
            catch (OleDbException ex)
            {
                MessageBox.Show("加载客户列表失败。\n" + ex.ToString(), "加载失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// 客户内码：设置时选中该客户；没有选中列表中的客户时为空串
        /// </summary>
        public string CustomerInnerID
        {
            get
            {
                DataRow dr = FindRow("客户", this.comboBoxCustomer.Text);
                return dr == null ? "" : dr["内码"].ToString();
            }
            set
            {
                DataRow dr = FindRow("内码", value);
                this.comboBoxCustomer.Text = dr == null ? "" : dr["客户"].ToString();
            }
        }

        /// <summary>
        /// 客户名称（编辑框中的文字）
        /// </summary>
        public string CustomerName
        {
            get { return this.comboBoxCustomer.Text; }
            set { this.comboBoxCustomer.Text = value; }
        }

        private DataRow FindRow(string columnName, string value)
        {
            foreach (DataRow dr in this.customerDT.Rows)
            {
                if (dr[columnName].ToString() == value)
                {
                    return dr;
                }
            }
            return null;
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.comboBoxCustomer = new ComboBox();
            this.SuspendLayout();
            // 
            // comboBoxCustomer
            // 
            this.comboBoxCustomer.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.comboBoxCustomer.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.comboBoxCustomer.Dock = DockStyle.Fill;
            this.comboBoxCustomer.FormattingEnabled = true;
            this.comboBoxCustomer.Location = new Point(0, 0);
            this.comboBoxCustomer.Name = "comboBoxCustomer";
            this.comboBoxCustomer.Size = new System.Drawing.Size(100, 20);
            this.comboBoxCustomer.TabIndex = 0;
            // 
            // UserControlCustomer
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.comboBoxCustomer);
            this.Name = "UserControlCustomer";
            this.Size = new System.Drawing.Size(100, 20);
            this.ResumeLayout(false);
        }

        private ComboBox comboBoxCustomer;

        #endregion
    }
}
