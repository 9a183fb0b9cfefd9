using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using MELNOZO.StaticData;

namespace MELNOZO.Merchandise
{
    /// <summary>
    /// 描    述：选择商品的控件，输入商品名称或从列表中选择
    /// </summary>
    public class UserControlMerchandise : UserControl
    {
        private DataTable merchandiseDT = new DataTable();//帐户的有效商品（内码、名称）
        private string showCategory = "%";//显示的总类别，“全部”或“%”为所有
        private string showNotSaleState = "%";//显示的停售状态，“%”为所有

        public UserControlMerchandise()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 加载帐户的有效商品（按显示的总类别与停售状态），保留已输入的名称
        /// </summary>
        public void LoadData(string UserID)
        {
            string name = this.comboBoxMerchandise.Text;
            OleDbConnection conn = new OleDbConnection(ClassSystemSetting.ConnectionString);
            try
            {
                conn.Open();
                OleDbDataAdapter adapter = new OleDbDataAdapter("select 内码,商品 from 商品 where 用户编号=? and 有效='是' and 总类别 like ? and 停售 like ?", conn);
                adapter.SelectCommand.Parameters.AddWithValue("@UserID", UserID);
                adapter.SelectCommand.Parameters.AddWithValue("@Category", this.showCategory == "全部" ? "%" : this.showCategory);
                adapter.SelectCommand.Parameters.AddWithValue("@NotSale", this.showNotSaleState);
                DataTable tempDT = new DataTable();
                adapter.Fill(tempDT);
                this.merchandiseDT = tempDT;
                this.comboBoxMerchandise.Items.Clear();
                foreach (DataRow dr in this.merchandiseDT.Rows)
                {
                    this.comboBoxMerchandise.Items.Add(dr["商品"].ToString());
                }
                this.comboBoxMerchandise.Text = name;
            }
            catch (OleDbException ex)
            {
                MessageBox.Show("加载商品列表失败。\n" + ex.ToString(), "加载失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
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
        /// 商品内码：设置时选中该商品；没有选中列表中的商品时为空串
        /// </summary>
        public string MerchandiseInnerID
        {
            get
            {
                DataRow dr = FindRow("商品", this.comboBoxMerchandise.Text);
                return dr == null ? "" : dr["内码"].ToString();
            }
            set
            {
                DataRow dr = FindRow("内码", value);
                this.comboBoxMerchandise.Text = dr == null ? "" : dr["商品"].ToString();
            }
        }

        /// <summary>
        /// 商品名称（编辑框中的文字）
        /// </summary>
        public string MerchandiseName
        {
            get { return this.comboBoxMerchandise.Text; }
            set { this.comboBoxMerchandise.Text = value; }
        }

        /// <summary>
        /// 显示的总类别（“产品”、“服务”；“全部”或“%”为所有），LoadData 时生效
        /// </summary>
        public string MerchandiseShowCategory
        {
            get { return this.showCategory; }
            set { this.showCategory = value; }
        }

        /// <summary>
        /// 显示的停售状态（“否”只显示在售的商品；“%”为所有），LoadData 时生效
        /// </summary>
        public string MerchandiseShowNotSaleState
        {
            get { return this.showNotSaleState; }
            set { this.showNotSaleState = value; }
        }

        /// <summary>
        /// 列表中是否有这个商品名称
        /// </summary>
        public bool ExistMerchandiseName(string name)
        {
            return FindRow("商品", name) != null;
        }

        private DataRow FindRow(string columnName, string value)
        {
            foreach (DataRow dr in this.merchandiseDT.Rows)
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
            this.comboBoxMerchandise = new ComboBox();
            this.SuspendLayout();
            // 
            // comboBoxMerchandise
            // 
            this.comboBoxMerchandise.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.comboBoxMerchandise.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.comboBoxMerchandise.Dock = DockStyle.Fill;
            this.comboBoxMerchandise.FormattingEnabled = true;
            this.comboBoxMerchandise.Location = new Point(0, 0);
            this.comboBoxMerchandise.Name = "comboBoxMerchandise";
            this.comboBoxMerchandise.Size = new System.Drawing.Size(100, 20);
            this.comboBoxMerchandise.TabIndex = 0;
            // 
            // UserControlMerchandise
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.comboBoxMerchandise);
            this.Name = "UserControlMerchandise";
            this.Size = new System.Drawing.Size(100, 20);
            this.ResumeLayout(false);
        }

        private ComboBox comboBoxMerchandise;

        #endregion
    }
}
