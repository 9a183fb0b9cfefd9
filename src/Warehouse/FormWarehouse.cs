using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using MELNOZO.StaticData;
using MELNOZO.Common;

namespace MELNOZO.Warehouse
{
    /// <summary>
    /// 描    述：帐户的店铺列表；以“选择”方式打开时，选中的店铺经 Tag（ClassWarehouse）返回
    /// </summary>
    public class FormWarehouse : Form
    {
        private string openMode;//打开方式

        public FormWarehouse(string paraOpenMode)
        {
            InitializeComponent();
            openMode = paraOpenMode;
            this.dataGridViewWarehouse.AutoGenerateColumns = false;
            this.buttonSelect.Visible = openMode == "选择";
        }

        /// <summary>
        /// 窗体加载：列出帐户的有效店铺
        /// </summary>
        private void FormWarehouse_Load(object sender, EventArgs e)
        {
            OleDbConnection conn = new OleDbConnection(ClassSystemSetting.ConnectionString);
            try
            {
                conn.Open();
                OleDbDataAdapter adapter = new OleDbDataAdapter("select 内码,店铺 from 店铺 where 用户编号=? and 有效='是'", conn);
                adapter.SelectCommand.Parameters.AddWithValue("@UserID", ClassLocalSetting.UserID);
                DataTable tempDT = new DataTable();
                adapter.Fill(tempDT);
                this.dataGridViewWarehouse.DataSource = tempDT;
            }
            catch (OleDbException ex)
            {
                MessageBox.Show(this, "加载店铺列表失败。\n" + ex.ToString(), "加载失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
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
        /// 选择方式下，把当前行的店铺放入 Tag 并关闭窗体
        /// </summary>
        private void SelectCurrentRow()
        {
            if (openMode != "选择" || this.dataGridViewWarehouse.CurrentRow == null)
            {
                return;
            }
            int row = this.dataGridViewWarehouse.CurrentRow.Index;
            ClassWarehouse tempWarehouse = new ClassWarehouse();
            tempWarehouse.ID = this.dataGridViewWarehouse["内码", row].Value.ToString();
            tempWarehouse.Name = this.dataGridViewWarehouse["店铺", row].Value.ToString();
            this.Tag = tempWarehouse;
            this.Close();
        }

        private void buttonSelect_Click(object sender, EventArgs e)
        {
            SelectCurrentRow();
        }

        private void dataGridViewWarehouse_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                SelectCurrentRow();
            }
        }

        private void buttonQuit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.dataGridViewWarehouse = new DataGridView();
            this.内码 = new DataGridViewTextBoxColumn();
            this.店铺 = new DataGridViewTextBoxColumn();
            this.buttonSelect = new Button();
            this.buttonQuit = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewWarehouse)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridViewWarehouse
            // 
            this.dataGridViewWarehouse.AllowUserToAddRows = false;
            this.dataGridViewWarehouse.AllowUserToDeleteRows = false;
            this.dataGridViewWarehouse.Columns.AddRange(new DataGridViewColumn[] {
            this.内码,
            this.店铺});
            this.dataGridViewWarehouse.Location = new Point(12, 12);
            this.dataGridViewWarehouse.MultiSelect = false;
            this.dataGridViewWarehouse.Name = "dataGridViewWarehouse";
            this.dataGridViewWarehouse.ReadOnly = true;
            this.dataGridViewWarehouse.RowHeadersVisible = false;
            this.dataGridViewWarehouse.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewWarehouse.Size = new System.Drawing.Size(360, 300);
            this.dataGridViewWarehouse.TabIndex = 0;
            this.dataGridViewWarehouse.CellDoubleClick += new DataGridViewCellEventHandler(this.dataGridViewWarehouse_CellDoubleClick);
            // 
            // 内码
            // 
            this.内码.DataPropertyName = "内码";
            this.内码.HeaderText = "内码";
            this.内码.Name = "内码";
            this.内码.ReadOnly = true;
            this.内码.Visible = false;
            // 
            // 店铺
            // 
            this.店铺.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.店铺.DataPropertyName = "店铺";
            this.店铺.HeaderText = "店铺";
            this.店铺.Name = "店铺";
            this.店铺.ReadOnly = true;
            // 
            // buttonSelect
            // 
            this.buttonSelect.Location = new Point(196, 322);
            this.buttonSelect.Name = "buttonSelect";
            this.buttonSelect.Size = new System.Drawing.Size(85, 28);
            this.buttonSelect.TabIndex = 1;
            this.buttonSelect.Text = "选择";
            this.buttonSelect.UseVisualStyleBackColor = true;
            this.buttonSelect.Click += new EventHandler(this.buttonSelect_Click);
            // 
            // buttonQuit
            // 
            this.buttonQuit.Location = new Point(287, 322);
            this.buttonQuit.Name = "buttonQuit";
            this.buttonQuit.Size = new System.Drawing.Size(85, 28);
            this.buttonQuit.TabIndex = 2;
            this.buttonQuit.Text = "关闭";
            this.buttonQuit.UseVisualStyleBackColor = true;
            this.buttonQuit.Click += new EventHandler(this.buttonQuit_Click);
            // 
            // FormWarehouse
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buttonQuit;
            this.ClientSize = new System.Drawing.Size(384, 362);
            this.Controls.Add(this.dataGridViewWarehouse);
            this.Controls.Add(this.buttonSelect);
            this.Controls.Add(this.buttonQuit);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormWarehouse";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "店铺";
            this.Load += new EventHandler(this.FormWarehouse_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewWarehouse)).EndInit();
            this.ResumeLayout(false);
        }

        private DataGridView dataGridViewWarehouse;
        private DataGridViewTextBoxColumn 内码;
        private DataGridViewTextBoxColumn 店铺;
        private Button buttonSelect;
        private Button buttonQuit;

        #endregion
    }
}
