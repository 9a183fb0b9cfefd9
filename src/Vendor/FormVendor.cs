using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using MELNOZO.StaticData;
using MELNOZO.Common;

namespace MELNOZO.Vendor
{
    /// <summary>
    /// 描    述：帐户的供货商列表；以“选择”方式打开时，选中的供货商经 Tag（ClassVendor）返回
    /// </summary>
    public class FormVendor : Form
    {
        private string openMode;//打开方式

        public FormVendor(string paraOpenMode)
        {
            InitializeComponent();
            openMode = paraOpenMode;
            this.dataGridViewVendor.AutoGenerateColumns = false;
            this.buttonSelect.Visible = openMode == "选择";
        }

        /// <summary>
        /// 窗体加载：列出帐户的有效供货商
        /// </summary>
        private void FormVendor_Load(object sender, EventArgs e)
        {
            OleDbConnection conn = new OleDbConnection(ClassSystemSetting.ConnectionString);
            try
            {
                conn.Open();
                OleDbDataAdapter adapter = new OleDbDataAdapter("select 内码,供货商 from 供货商 where 用户编号=? and 有效='是'", conn);
                adapter.SelectCommand.Parameters.AddWithValue("@UserID", ClassLocalSetting.UserID);
                DataTable tempDT = new DataTable();
                adapter.Fill(tempDT);
                this.dataGridViewVendor.DataSource = tempDT;
            }
            catch (OleDbException ex)
            {
                MessageBox.Show(this, "加载供货商列表失败。\n" + ex.ToString(), "加载失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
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
        /// 选择方式下，把当前行的供货商放入 Tag 并关闭窗体
        /// </summary>
        private void SelectCurrentRow()
        {
            if (openMode != "选择" || this.dataGridViewVendor.CurrentRow == null)
            {
                return;
            }
            int row = this.dataGridViewVendor.CurrentRow.Index;
            ClassVendor tempVendor = new ClassVendor();
            tempVendor.ID = this.dataGridViewVendor["内码", row].Value.ToString();
            tempVendor.Name = this.dataGridViewVendor["供货商", row].Value.ToString();
            this.Tag = tempVendor;
            this.Close();
        }

        private void buttonSelect_Click(object sender, EventArgs e)
        {
            SelectCurrentRow();
        }

        private void dataGridViewVendor_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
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
            this.dataGridViewVendor = new DataGridView();
            this.内码 = new DataGridViewTextBoxColumn();
            this.供货商 = new DataGridViewTextBoxColumn();
            this.buttonSelect = new Button();
            this.buttonQuit = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewVendor)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridViewVendor
            // 
            this.dataGridViewVendor.AllowUserToAddRows = false;
            this.dataGridViewVendor.AllowUserToDeleteRows = false;
            this.dataGridViewVendor.Columns.AddRange(new DataGridViewColumn[] {
            this.内码,
            this.供货商});
            this.dataGridViewVendor.Location = new Point(12, 12);
            this.dataGridViewVendor.MultiSelect = false;
            this.dataGridViewVendor.Name = "dataGridViewVendor";
            this.dataGridViewVendor.ReadOnly = true;
            this.dataGridViewVendor.RowHeadersVisible = false;
            this.dataGridViewVendor.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewVendor.Size = new System.Drawing.Size(360, 300);
            this.dataGridViewVendor.TabIndex = 0;
            this.dataGridViewVendor.CellDoubleClick += new DataGridViewCellEventHandler(this.dataGridViewVendor_CellDoubleClick);
            // 
            // 内码
            // 
            this.内码.DataPropertyName = "内码";
            this.内码.HeaderText = "内码";
            this.内码.Name = "内码";
            this.内码.ReadOnly = true;
            this.内码.Visible = false;
            // 
            // 供货商
            // 
            this.供货商.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.供货商.DataPropertyName = "供货商";
            this.供货商.HeaderText = "供货商";
            this.供货商.Name = "供货商";
            this.供货商.ReadOnly = true;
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
            // FormVendor
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buttonQuit;
            this.ClientSize = new System.Drawing.Size(384, 362);
            this.Controls.Add(this.dataGridViewVendor);
            this.Controls.Add(this.buttonSelect);
            this.Controls.Add(this.buttonQuit);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormVendor";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "供货商";
            this.Load += new EventHandler(this.FormVendor_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewVendor)).EndInit();
            this.ResumeLayout(false);
        }

        private DataGridView dataGridViewVendor;
        private DataGridViewTextBoxColumn 内码;
        private DataGridViewTextBoxColumn 供货商;
        private Button buttonSelect;
        private Button buttonQuit;

        #endregion
    }
}
