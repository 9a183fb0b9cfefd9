using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using MELNOZO.StaticData;

namespace MELNOZO.Vendor
{
    /// <summary>
    /// 描    述：选择供货商的控件，输入供货商或从列表中选择
    /// </summary>
    public class UserControlVendor : UserControl
    {
        private DataTable vendorDT = new DataTable();//帐户的有效供货商（内码、供货商）

        public UserControlVendor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 加载帐户的有效供货商，保留已输入的供货商
        /// </summary>
        public void LoadData(string UserID)
        {
            string name = this.comboBoxVendor.Text;
            OleDbConnection conn = new OleDbConnection(ClassSystemSetting.ConnectionString);
            try
            {
                conn.Open();
                OleDbDataAdapter adapter = new OleDbDataAdapter("select 内码,供货商 from 供货商 where 用户编号=? and 有效='是'", conn);
                adapter.SelectCommand.Parameters.AddWithValue("@UserID", UserID);
                DataTable tempDT = new DataTable();
                adapter.Fill(tempDT);
                this.vendorDT = tempDT;
                this.comboBoxVendor.Items.Clear();
                foreach (DataRow dr in this.vendorDT.Rows)
                {
                    this.comboBoxVendor.Items.Add(dr["供货商"].ToString());
                }
                this.comboBoxVendor.Text = name;
            }
            catch (OleDbException ex)
            {
                MessageBox.Show("加载供货商列表失败。\n" + ex.ToString(), "加载失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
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
        /// 供货商内码：设置时选中该供货商；没有选中列表中的供货商时为空串
        /// </summary>
        public string VendorInnerID
        {
            get
            {
                DataRow dr = FindRow("供货商", this.comboBoxVendor.Text);
                return dr == null ? "" : dr["内码"].ToString();
            }
            set
            {
                DataRow dr = FindRow("内码", value);
                this.comboBoxVendor.Text = dr == null ? "" : dr["供货商"].ToString();
            }
        }

        /// <summary>
        /// 供货商（编辑框中的文字）
        /// </summary>
        public string VendorName
        {
            get { return this.comboBoxVendor.Text; }
            set { this.comboBoxVendor.Text = value; }
        }

        /// <summary>
        /// 列表中是否有这个供货商
        /// </summary>
        public bool ExistVendorName(string name)
        {
            return FindRow("供货商", name) != null;
        }

        private DataRow FindRow(string columnName, string value)
        {
            foreach (DataRow dr in this.vendorDT.Rows)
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
            this.comboBoxVendor = new ComboBox();
            this.SuspendLayout();
            // 
            // comboBoxVendor
            // 
            this.comboBoxVendor.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.comboBoxVendor.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.comboBoxVendor.Dock = DockStyle.Fill;
            this.comboBoxVendor.FormattingEnabled = true;
            this.comboBoxVendor.Location = new Point(0, 0);
            this.comboBoxVendor.Name = "comboBoxVendor";
            this.comboBoxVendor.Size = new System.Drawing.Size(100, 20);
            this.comboBoxVendor.TabIndex = 0;
            // 
            // UserControlVendor
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.comboBoxVendor);
            this.Name = "UserControlVendor";
            this.Size = new System.Drawing.Size(100, 20);
            this.ResumeLayout(false);
        }

        private ComboBox comboBoxVendor;

        #endregion
    }
}
