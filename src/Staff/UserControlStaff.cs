using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using MELNOZO.StaticData;

namespace MELNOZO.Staff
{
    /// <summary>
    /// 描    述：选择员工的控件，输入员工姓名或从列表中选择
    /// </summary>
    public class UserControlStaff : UserControl
    {
        private DataTable staffDT = new DataTable();//帐户的有效员工（内码、姓名）

        public UserControlStaff()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 加载帐户的有效员工，保留已输入的姓名
        /// </summary>
        public void LoadData(string UserID)
        {
            string name = this.comboBoxStaff.Text;
            OleDbConnection conn = new OleDbConnection(ClassSystemSetting.ConnectionString);
            try
            {
                conn.Open();
                OleDbDataAdapter adapter = new OleDbDataAdapter("select 内码,姓名 from 员工 where 用户编号=? and 有效='是'", conn);
                adapter.SelectCommand.Parameters.AddWithValue("@UserID", UserID);
                DataTable tempDT = new DataTable();
                adapter.Fill(tempDT);
                this.staffDT = tempDT;
                this.comboBoxStaff.Items.Clear();
                foreach (DataRow dr in this.staffDT.Rows)
                {
                    this.comboBoxStaff.Items.Add(dr["姓名"].ToString());
                }
                this.comboBoxStaff.Text = name;
            }
            catch (OleDbException ex)
            {
                MessageBox.Show("加载员工列表失败。\n" + ex.ToString(), "加载失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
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
        /// 员工内码：设置时选中该员工；没有选中列表中的员工时为空串
        /// </summary>
        public string StaffInnerID
        {
            get
            {
                DataRow dr = FindRow("姓名", this.comboBoxStaff.Text);
                return dr == null ? "" : dr["内码"].ToString();
            }
            set
            {
                DataRow dr = FindRow("内码", value);
                this.comboBoxStaff.Text = dr == null ? "" : dr["姓名"].ToString();
            }
        }

        /// <summary>
        /// 员工姓名（编辑框中的文字）
        /// </summary>
        public string StaffName
        {
            get { return this.comboBoxStaff.Text; }
            set { this.comboBoxStaff.Text = value; }
        }

        /// <summary>
        /// 列表中是否有这个员工姓名
        /// </summary>
        public bool ExistStaffName(string name)
        {
            return FindRow("姓名", name) != null;
        }

        private DataRow FindRow(string columnName, string value)
        {
            foreach (DataRow dr in this.staffDT.Rows)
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
            this.comboBoxStaff = new ComboBox();
            this.SuspendLayout();
            // 
            // comboBoxStaff
            // 
            this.comboBoxStaff.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.comboBoxStaff.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.comboBoxStaff.Dock = DockStyle.Fill;
            this.comboBoxStaff.FormattingEnabled = true;
            this.comboBoxStaff.Location = new Point(0, 0);
            this.comboBoxStaff.Name = "comboBoxStaff";
            this.comboBoxStaff.Size = new System.Drawing.Size(100, 20);
            this.comboBoxStaff.TabIndex = 0;
            // 
            // UserControlStaff
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.comboBoxStaff);
            this.Name = "UserControlStaff";
            this.Size = new System.Drawing.Size(100, 20);
            this.ResumeLayout(false);
        }

        private ComboBox comboBoxStaff;

        #endregion
    }
}
