/*
 * Dialog that lists the current account's valid rows of one table as an ID plus a name, built for
 * any table by taking the table and name-column names at construction. In "选择" mode the user picks
 * a row with the select button or a double-click. The row's values pass through the virtual
 * NewValue, and the result is left in Tag for the caller to read once the form has closed. In any
 * other mode the list can only be viewed and closed.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MELNOZO.StaticData;

namespace MELNOZO.Common
{
    /// <summary>
    /// 描    述：帐户的有效数据列表（内码、名称）；以“选择”方式打开时，选中的数据经 Tag 返回（由子类的 NewValue 生成）
    /// </summary>
    public class FormSelectList : Form
    {
        private string openMode;//打开方式
        private string tableName;//表名，也是窗体标题
        private string nameColumn;//名称列

        public FormSelectList(string paraOpenMode, string paraTableName, string paraNameColumn)
        {
            InitializeComponent();
            openMode = paraOpenMode;
            tableName = paraTableName;
            nameColumn = paraNameColumn;
            // The designer's 名称 column is rebound and renamed to nameColumn, so the grid shows
            // that column and SelectCurrentRow can read its cells by the same name.
            this.名称.DataPropertyName = nameColumn;
            this.名称.HeaderText = nameColumn;
            this.名称.Name = nameColumn;
            this.Text = tableName;
            // With auto-generation off, the grid shows only the two designed columns, even though
            // the query returns exactly these fields.
            this.dataGridViewList.AutoGenerateColumns = false;
            this.buttonSelect.Visible = openMode == "选择";
        }

        /// <summary>
        /// 选中的数据放入 Tag 的值（ClassStaff 等）
        /// </summary>
        protected virtual object NewValue(string id, string name)
        {
            // Returns null in this class, so Tag stays null unless a subclass overrides this
            // method to build its own holder type.
            return null;
        }

        /// <summary>
        /// 窗体加载：列出帐户的有效数据
        /// </summary>
        private void FormSelectList_Load(object sender, EventArgs e)
        {
            // The table and column names are concatenated into the SQL; only the user ID is bound
            // as a parameter. On failure LoadList has already shown a message, and the grid is
            // left empty.
            DataTable tempDT = ClassCommon.LoadList(this, tableName, "select 内码," + nameColumn + " from " + tableName + " where 用户编号=? and 有效='是'", ClassLocalSetting.UserID);
            if (tempDT != null)
            {
                this.dataGridViewList.DataSource = tempDT;
            }
        }

        /// <summary>
        /// 选择方式下，把当前行的数据放入 Tag 并关闭窗体
        /// </summary>
        private void SelectCurrentRow()
        {
            // Does nothing in view mode or when the grid has no current row, for example an empty
            // list.
            if (openMode != "选择" || this.dataGridViewList.CurrentRow == null)
            {
                return;
            }
            int row = this.dataGridViewList.CurrentRow.Index;
            // Cells are found by column name. A DBNull cell becomes "" through ToString.
            this.Tag = NewValue(this.dataGridViewList["内码", row].Value.ToString(), this.dataGridViewList[nameColumn, row].Value.ToString());
            this.Close();
        }

        private void buttonSelect_Click(object sender, EventArgs e)
        {
            SelectCurrentRow();
        }

        private void dataGridViewList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A row index of -1 is the header row, so double-clicking a column header does not
            // select anything.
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
            this.dataGridViewList = new DataGridView();
            this.内码 = new DataGridViewTextBoxColumn();
            this.名称 = new DataGridViewTextBoxColumn();
            this.buttonSelect = new Button();
            this.buttonQuit = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewList)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridViewList
            // 
            this.dataGridViewList.AllowUserToAddRows = false;
            this.dataGridViewList.AllowUserToDeleteRows = false;
            this.dataGridViewList.Columns.AddRange(new DataGridViewColumn[] {
            this.内码,
            this.名称});
            this.dataGridViewList.Location = new Point(12, 12);
            this.dataGridViewList.MultiSelect = false;
            this.dataGridViewList.Name = "dataGridViewList";
            this.dataGridViewList.ReadOnly = true;
            this.dataGridViewList.RowHeadersVisible = false;
            this.dataGridViewList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewList.Size = new System.Drawing.Size(360, 300);
            this.dataGridViewList.TabIndex = 0;
            this.dataGridViewList.CellDoubleClick += new DataGridViewCellEventHandler(this.dataGridViewList_CellDoubleClick);
            // 
            // 内码
            // 
            this.内码.DataPropertyName = "内码";
            this.内码.HeaderText = "内码";
            this.内码.Name = "内码";
            this.内码.ReadOnly = true;
            this.内码.Visible = false;
            // 
            // 名称
            // 
            this.名称.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.名称.DataPropertyName = "名称";
            this.名称.HeaderText = "名称";
            this.名称.Name = "名称";
            this.名称.ReadOnly = true;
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
            // FormSelectList
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buttonQuit;
            this.ClientSize = new System.Drawing.Size(384, 362);
            this.Controls.Add(this.dataGridViewList);
            this.Controls.Add(this.buttonSelect);
            this.Controls.Add(this.buttonQuit);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSelectList";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "列表";
            this.Load += new EventHandler(this.FormSelectList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewList)).EndInit();
            this.ResumeLayout(false);
        }

        protected DataGridView dataGridViewList;
        private DataGridViewTextBoxColumn 内码;
        private DataGridViewTextBoxColumn 名称;
        protected Button buttonSelect;
        protected Button buttonQuit;

        #endregion
    }
}
