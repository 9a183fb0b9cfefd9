/*
 * Fixed-size dialog that shows a title and a read-only multi-line text, and closes on its single
 * button. That button is both the accept and the cancel button, so Enter and Esc also close it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MELNOZO.Common
{
    /// <summary>
    /// 描    述：显示一条问题及其解答的帮助窗体
    /// </summary>
    public class FormQANDA : Form
    {
        public FormQANDA(string title, string text)
        {
            InitializeComponent();
            // The caller's title replaces the designer's default caption.
            this.Text = title;
            this.textBoxContent.Text = text;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.textBoxContent = new TextBox();
            this.buttonOK = new Button();
            this.SuspendLayout();
            // 
            // textBoxContent
            // 
            this.textBoxContent.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.textBoxContent.Location = new Point(12, 12);
            this.textBoxContent.Multiline = true;
            this.textBoxContent.Name = "textBoxContent";
            this.textBoxContent.ReadOnly = true;
            this.textBoxContent.Size = new System.Drawing.Size(360, 120);
            this.textBoxContent.TabIndex = 1;
            // 
            // buttonOK
            // 
            this.buttonOK.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.buttonOK.Location = new Point(282, 140);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(90, 30);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "确定";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            // 
            // FormQANDA
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buttonOK;
            this.ClientSize = new System.Drawing.Size(384, 182);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.textBoxContent);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormQANDA";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "帮助";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private TextBox textBoxContent;
        private Button buttonOK;

        #endregion
    }
}
