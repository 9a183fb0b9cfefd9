/*
 * Shows one merchandise picture, from a web address or a file path, scaled to fit a 400×400 window
 * without distortion.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MELNOZO.Merchandise
{
    /// <summary>
    /// 描    述：显示商品图片（网址或文件）；图片无法加载时显示空白
    /// </summary>
    public class FormMerchandisePicture : Form
    {
        public FormMerchandisePicture(string pictureURL)
        {
            InitializeComponent();
            // PictureBox.Load reads the image synchronously, and any failure leaves a blank white
            // box instead of an error.
            try
            {
                this.pictureBoxMerchandise.Load(pictureURL);
            }
            catch (Exception)
            {
                this.pictureBoxMerchandise.Image = null;
            }
        }

        #region 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.pictureBoxMerchandise = new PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMerchandise)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBoxMerchandise
            // 
            this.pictureBoxMerchandise.BackColor = Color.White;
            this.pictureBoxMerchandise.Dock = DockStyle.Fill;
            this.pictureBoxMerchandise.Location = new Point(0, 0);
            this.pictureBoxMerchandise.Name = "pictureBoxMerchandise";
            this.pictureBoxMerchandise.Size = new System.Drawing.Size(400, 400);
            this.pictureBoxMerchandise.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBoxMerchandise.TabIndex = 0;
            this.pictureBoxMerchandise.TabStop = false;
            // 
            // FormMerchandisePicture
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 400);
            this.Controls.Add(this.pictureBoxMerchandise);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormMerchandisePicture";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "商品图片";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMerchandise)).EndInit();
            this.ResumeLayout(false);
        }

        private PictureBox pictureBoxMerchandise;

        #endregion
    }
}
