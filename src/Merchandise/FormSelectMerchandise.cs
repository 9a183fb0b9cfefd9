/*
 * Modal picker over a caller's DataSet: the constructor lists the 商品 column of its first table in
 * row order, and the select button, Enter or a double-click copies the chosen text to Tag and
 * closes the form.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace MELNOZO.Merchandise
{
    /// <summary>
    /// 描    述：从给定的商品数据中选择一个商品，选中的商品名称经 Tag 返回（未选择时为空串）
    /// </summary>
    public class FormSelectMerchandise : Form
    {
        public FormSelectMerchandise(DataSet merchandiseDS)
        {
            InitializeComponent();
            // Set before filling, so closing without a choice, by Esc or the close button, leaves
            // an empty string.
            this.Tag = "";
            foreach (DataRow dr in merchandiseDS.Tables[0].Rows)
            {
                this.listBoxMerchandise.Items.Add(dr["商品"].ToString());
            }
        }

        /// <summary>
        /// 把选中的商品名称放入 Tag 并关闭窗体
        /// </summary>
        private void SelectCurrentItem()
        {
            if (this.listBoxMerchandise.SelectedItem == null)
            {
                return;
            }
            // Only the name goes back, so two items with the same name can't be told apart.
            this.Tag = this.listBoxMerchandise.SelectedItem.ToString();
            this.Close();
        }

        private void buttonSelect_Click(object sender, EventArgs e)
        {
            SelectCurrentItem();
        }

        private void listBoxMerchandise_DoubleClick(object sender, EventArgs e)
        {
            SelectCurrentItem();
        }

        private void buttonQuit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.listBoxMerchandise = new ListBox();
            this.buttonSelect = new Button();
            this.buttonQuit = new Button();
            this.SuspendLayout();
            // 
            // listBoxMerchandise
            // 
            this.listBoxMerchandise.FormattingEnabled = true;
            this.listBoxMerchandise.ItemHeight = 12;
            this.listBoxMerchandise.Location = new Point(12, 12);
            this.listBoxMerchandise.Name = "listBoxMerchandise";
            this.listBoxMerchandise.Size = new System.Drawing.Size(260, 244);
            this.listBoxMerchandise.TabIndex = 0;
            this.listBoxMerchandise.DoubleClick += new EventHandler(this.listBoxMerchandise_DoubleClick);
            // 
            // buttonSelect
            // 
            this.buttonSelect.Location = new Point(96, 266);
            this.buttonSelect.Name = "buttonSelect";
            this.buttonSelect.Size = new System.Drawing.Size(85, 28);
            this.buttonSelect.TabIndex = 1;
            this.buttonSelect.Text = "选择";
            this.buttonSelect.UseVisualStyleBackColor = true;
            this.buttonSelect.Click += new EventHandler(this.buttonSelect_Click);
            // 
            // buttonQuit
            // 
            this.buttonQuit.Location = new Point(187, 266);
            this.buttonQuit.Name = "buttonQuit";
            this.buttonQuit.Size = new System.Drawing.Size(85, 28);
            this.buttonQuit.TabIndex = 2;
            this.buttonQuit.Text = "关闭";
            this.buttonQuit.UseVisualStyleBackColor = true;
            this.buttonQuit.Click += new EventHandler(this.buttonQuit_Click);
            // 
            // FormSelectMerchandise
            // 
            this.AcceptButton = this.buttonSelect;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buttonQuit;
            this.ClientSize = new System.Drawing.Size(284, 306);
            this.Controls.Add(this.listBoxMerchandise);
            this.Controls.Add(this.buttonSelect);
            this.Controls.Add(this.buttonQuit);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSelectMerchandise";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "选择商品";
            this.ResumeLayout(false);
        }

        private ListBox listBoxMerchandise;
        private Button buttonSelect;
        private Button buttonQuit;

        #endregion
    }
}
