/*
 * Combo box control for picking one of the account's valid rows of a table by name, with
 * autocomplete from the loaded names. LoadData must be called before the ID lookups mean anything.
 * Until then the backing table is empty, and PickerInnerID reads "" however the box is filled. The
 * ID and the displayed name are kept in step only through a linear search of the loaded rows.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace MELNOZO.Common
{
    /// <summary>
    /// 描    述：选择数据的控件，输入名称或从列表中选择（帐户的有效数据：内码、名称列）
    /// </summary>
    public class UserControlPicker : UserControl
    {
        /// <summary>
        /// Starts as an empty table with no columns; FindRow can still scan it because it has no
        /// rows.
        /// </summary>
        private DataTable pickerDT = new DataTable();//帐户的有效数据（内码、名称）
        private string tableName;//表名，也用于提示
        private string nameColumn;//名称列

        public UserControlPicker(string paraTableName, string paraNameColumn)
        {
            InitializeComponent();
            tableName = paraTableName;
            nameColumn = paraNameColumn;
        }

        /// <summary>
        /// 加载帐户的有效数据，保留已输入的名称
        /// </summary>
        public void LoadData(string UserID)
        {
            // The typed text is saved first because clearing Items can clear it, and it is put
            // back after the list is rebuilt.
            string name = this.comboBoxPicker.Text;
            DataTable tempDT = LoadList(UserID);
            // On failure the earlier data and list are kept.
            if (tempDT == null)
            {
                return;
            }
            this.pickerDT = tempDT;
            this.comboBoxPicker.Items.Clear();
            foreach (DataRow dr in this.pickerDT.Rows)
            {
                this.comboBoxPicker.Items.Add(dr[nameColumn].ToString());
            }
            this.comboBoxPicker.Text = name;
        }

        /// <summary>
        /// 读取帐户的有效数据（内码、名称）；失败时提示并返回 null
        /// </summary>
        protected virtual DataTable LoadList(string UserID)
        {
            // The owner is null, so the error box has no parent window. The method is virtual so a
            // subclass can supply its own query.
            return ClassCommon.LoadList(null, tableName, "select 内码," + nameColumn + " from " + tableName + " where 用户编号=? and 有效='是'", UserID);
        }

        /// <summary>
        /// 内码：设置时选中该数据；没有选中列表中的数据时为空串
        /// </summary>
        protected string PickerInnerID
        {
            get
            {
                // Matches the box text exactly against the name column. Text that is only partly
                // typed, or that is not in the list, gives "".
                DataRow dr = FindRow(nameColumn, this.comboBoxPicker.Text);
                return dr == null ? "" : dr["内码"].ToString();
            }
            set
            {
                // An unknown or empty ID clears the box rather than leaving the old name showing.
                DataRow dr = FindRow("内码", value);
                this.comboBoxPicker.Text = dr == null ? "" : dr[nameColumn].ToString();
            }
        }

        /// <summary>
        /// 名称（编辑框中的文字）
        /// </summary>
        protected string PickerName
        {
            get { return this.comboBoxPicker.Text; }
            set { this.comboBoxPicker.Text = value; }
        }

        /// <summary>
        /// 列表中是否有这个名称
        /// </summary>
        protected bool ExistPickerName(string name)
        {
            return FindRow(nameColumn, name) != null;
        }

        /// <summary>
        /// Returns the first row whose column value, as text, equals value by exact, case-sensitive
        /// comparison. With duplicate names the earliest loaded row wins.
        /// </summary>
        private DataRow FindRow(string columnName, string value)
        {
            foreach (DataRow dr in this.pickerDT.Rows)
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
            this.comboBoxPicker = new ComboBox();
            this.SuspendLayout();
            // 
            // comboBoxPicker
            // 
            this.comboBoxPicker.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.comboBoxPicker.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.comboBoxPicker.Dock = DockStyle.Fill;
            this.comboBoxPicker.FormattingEnabled = true;
            this.comboBoxPicker.Location = new Point(0, 0);
            this.comboBoxPicker.Name = "comboBoxPicker";
            this.comboBoxPicker.Size = new System.Drawing.Size(100, 20);
            this.comboBoxPicker.TabIndex = 0;
            // 
            // UserControlPicker
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.comboBoxPicker);
            this.Name = "UserControlPicker";
            this.Size = new System.Drawing.Size(100, 20);
            this.ResumeLayout(false);
        }

        protected ComboBox comboBoxPicker;

        #endregion
    }
}
