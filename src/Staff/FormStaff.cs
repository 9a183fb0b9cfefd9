using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using MELNOZO.StaticData;
using MELNOZO.Common;

namespace MELNOZO.Staff
{
    /// <summary>
    /// 描    述：帐户的员工列表；以“选择”方式打开时，选中的员工经 Tag（ClassStaff）返回
    /// </summary>
    public class FormStaff : Form
    {
        private string openMode;//打开方式

        public FormStaff(string paraOpenMode)
        {
            InitializeComponent();
            openMode = paraOpenMode;
            this.dataGridViewStaff.AutoGenerateColumns = false;
            this.buttonSelect.Visible = openMode == "选择";
        }

        /// <summary>
        /// 窗体加载：列出帐户的有效员工
        /// </summary>
        private void FormStaff_Load(object sender, EventArgs e)
        {
            OleDbConnection conn = new OleDbConnection(ClassSystemSetting.ConnectionString);
            try
            {
                conn.Open();
                OleDbDataAdapter adapter = new OleDbDataAdapter("select 内码,姓名 from 员工 where 用户编号=? and 有效='是'", conn);
                adapter.SelectCommand.Parameters.AddWithValue("@UserID", ClassLocalSetting.UserID);
                DataTable tempDT = new DataTable();
                adapter.Fill(tempDT);
                this.dataGridViewStaff.DataSource = tempDT;
            }
            catch (OleDbException ex)
            {
                MessageBox.Show(this, "加载员工列表失败。\n" + ex.ToString(), "加载失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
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
        /// 选择方式下，把当前行的员工放入 Tag 并关闭窗体
        /// </summary>
        private void SelectCurrentRow()
        {
            if (openMode != "选择" || this.dataGridViewStaff.CurrentRow == null)
            {
                return;
            }
            int row = this.dataGridViewStaff.CurrentRow.Index;
            ClassStaff tempStaff = new ClassStaff();
            tempStaff.ID = this.dataGridViewStaff["内码", row].Value.ToString();
            tempStaff.Name = this.dataGridViewStaff["姓名", row].Value.ToString();
            this.Tag = tempStaff;
            this.Close();
        }

        private void buttonSelect_Click(object sender, EventArgs e)
        {
            SelectCurrentRow();
        }

        private void dataGridViewStaff_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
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
            this.dataGridViewStaff = new DataGridView();
            this.内码 = new DataGridViewTextBoxColumn();
            this.姓名 = new DataGridViewTextBoxColumn();
            this.buttonSelect = new Button();
            this.buttonQuit = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewStaff)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridViewStaff
            // 
            this.dataGridViewStaff.AllowUserToAddRows = false;
            this.dataGridViewStaff.AllowUserToDeleteRows = false;
            this.dataGridViewStaff.Columns.AddRange(new DataGridViewColumn[] {
            this.内码,
            this.姓名});
            this.dataGridViewStaff.Location = new Point(12, 12);
            this.dataGridViewStaff.MultiSelect = false;
            this.dataGridViewStaff.Name = "dataGridViewStaff";
            this.dataGridViewStaff.ReadOnly = true;
            this.dataGridViewStaff.RowHeadersVisible = false;
            this.dataGridViewStaff.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewStaff.Size = new System.Drawing.Size(360, 300);
            this.dataGridViewStaff.TabIndex = 0;
            this.dataGridViewStaff.CellDoubleClick += new DataGridViewCellEventHandler(this.dataGridViewStaff_CellDoubleClick);
            // 
            // 内码
            // 
            this.内码.DataPropertyName = "内码";
            this.内码.HeaderText = "内码";
            this.内码.Name = "内码";
            this.内码.ReadOnly = true;
            this.内码.Visible = false;
            // 
            // 姓名
            // 
            this.姓名.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.姓名.DataPropertyName = "姓名";
            this.姓名.HeaderText = "姓名";
            this.姓名.Name = "姓名";
            this.姓名.ReadOnly = true;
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
            // FormStaff
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buttonQuit;
            this.ClientSize = new System.Drawing.Size(384, 362);
            this.Controls.Add(this.dataGridViewStaff);
            this.Controls.Add(this.buttonSelect);
            this.Controls.Add(this.buttonQuit);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormStaff";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "员工";
            this.Load += new EventHandler(this.FormStaff_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewStaff)).EndInit();
            this.ResumeLayout(false);
        }

        private DataGridView dataGridViewStaff;
        private DataGridViewTextBoxColumn 内码;
        private DataGridViewTextBoxColumn 姓名;
        private Button buttonSelect;
        private Button buttonQuit;

        #endregion
    }
}
