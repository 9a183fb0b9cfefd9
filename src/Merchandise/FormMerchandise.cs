using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using MELNOZO.StaticData;
using MELNOZO.Common;

namespace MELNOZO.Merchandise
{
    /// <summary>
    /// 描    述：帐户的商品列表；以“选择”方式打开时，选中的商品经 Tag（ClassMerchandise）返回
    /// </summary>
    public class FormMerchandise : Form
    {
        private string openMode;//打开方式

        public FormMerchandise(string paraOpenMode)
        {
            InitializeComponent();
            openMode = paraOpenMode;
            this.dataGridViewMerchandise.AutoGenerateColumns = false;
            this.buttonSelect.Visible = openMode == "选择";
        }

        /// <summary>
        /// 窗体加载：列出帐户的有效商品
        /// </summary>
        private void FormMerchandise_Load(object sender, EventArgs e)
        {
            OleDbConnection conn = new OleDbConnection(ClassSystemSetting.ConnectionString);
            try
            {
                conn.Open();
                OleDbDataAdapter adapter = new OleDbDataAdapter("select 内码,商品 from 商品 where 用户编号=? and 有效='是'", conn);
                adapter.SelectCommand.Parameters.AddWithValue("@UserID", ClassLocalSetting.UserID);
                DataTable tempDT = new DataTable();
                adapter.Fill(tempDT);
                this.dataGridViewMerchandise.DataSource = tempDT;
            }
            catch (OleDbException ex)
            {
                MessageBox.Show(this, "加载商品列表失败。\n" + ex.ToString(), "加载失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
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
        /// 选择方式下，把当前行的商品放入 Tag 并关闭窗体
        /// </summary>
        private void SelectCurrentRow()
        {
            if (openMode != "选择" || this.dataGridViewMerchandise.CurrentRow == null)
            {
                return;
            }
            int row = this.dataGridViewMerchandise.CurrentRow.Index;
            ClassMerchandise tempMerchandise = new ClassMerchandise();
            tempMerchandise.ID = this.dataGridViewMerchandise["内码", row].Value.ToString();
            tempMerchandise.Name = this.dataGridViewMerchandise["商品", row].Value.ToString();
            this.Tag = tempMerchandise;
            this.Close();
        }

        private void buttonSelect_Click(object sender, EventArgs e)
        {
            SelectCurrentRow();
        }

        private void dataGridViewMerchandise_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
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
            this.dataGridViewMerchandise = new DataGridView();
            this.内码 = new DataGridViewTextBoxColumn();
            this.商品 = new DataGridViewTextBoxColumn();
            this.buttonSelect = new Button();
            this.buttonQuit = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMerchandise)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridViewMerchandise
            // 
            this.dataGridViewMerchandise.AllowUserToAddRows = false;
            this.dataGridViewMerchandise.AllowUserToDeleteRows = false;
            this.dataGridViewMerchandise.Columns.AddRange(new DataGridViewColumn[] {
            this.内码,
            this.商品});
            this.dataGridViewMerchandise.Location = new Point(12, 12);
            this.dataGridViewMerchandise.MultiSelect = false;
            this.dataGridViewMerchandise.Name = "dataGridViewMerchandise";
            this.dataGridViewMerchandise.ReadOnly = true;
            this.dataGridViewMerchandise.RowHeadersVisible = false;
            this.dataGridViewMerchandise.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewMerchandise.Size = new System.Drawing.Size(360, 300);
            this.dataGridViewMerchandise.TabIndex = 0;
            this.dataGridViewMerchandise.CellDoubleClick += new DataGridViewCellEventHandler(this.dataGridViewMerchandise_CellDoubleClick);
            // 
            // 内码
            // 
            this.内码.DataPropertyName = "内码";
            this.内码.HeaderText = "内码";
            this.内码.Name = "内码";
            this.内码.ReadOnly = true;
            this.内码.Visible = false;
            // 
            // 商品
            // 
            this.商品.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.商品.DataPropertyName = "商品";
            this.商品.HeaderText = "商品";
            this.商品.Name = "商品";
            this.商品.ReadOnly = true;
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
            // FormMerchandise
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buttonQuit;
            this.ClientSize = new System.Drawing.Size(384, 362);
            this.Controls.Add(this.dataGridViewMerchandise);
            this.Controls.Add(this.buttonSelect);
            this.Controls.Add(this.buttonQuit);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormMerchandise";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "商品";
            this.Load += new EventHandler(this.FormMerchandise_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMerchandise)).EndInit();
            this.ResumeLayout(false);
        }

        private DataGridView dataGridViewMerchandise;
        private DataGridViewTextBoxColumn 内码;
        private DataGridViewTextBoxColumn 商品;
        private Button buttonSelect;
        private Button buttonQuit;

        #endregion
    }
}
