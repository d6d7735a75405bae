namespace wechatSaver
{
    partial class ConfigForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.txb_savedir = new System.Windows.Forms.TextBox();
            this.btn_savedir = new System.Windows.Forms.Button();
            this.lbl_version = new System.Windows.Forms.Label();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(30, 40);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "保存目录：";
            // 
            // txb_savedir
            // 
            this.txb_savedir.Location = new System.Drawing.Point(100, 36);
            this.txb_savedir.Name = "txb_savedir";
            this.txb_savedir.ReadOnly = true;
            this.txb_savedir.Size = new System.Drawing.Size(500, 21);
            this.txb_savedir.TabIndex = 1;
            // 
            // btn_savedir
            // 
            this.btn_savedir.Location = new System.Drawing.Point(620, 34);
            this.btn_savedir.Name = "btn_savedir";
            this.btn_savedir.Size = new System.Drawing.Size(110, 25);
            this.btn_savedir.TabIndex = 2;
            this.btn_savedir.Text = "设置保存目录";
            this.btn_savedir.UseVisualStyleBackColor = true;
            this.btn_savedir.Click += new System.EventHandler(this.btn_savedir_Click);
            // 
            // lbl_version
            // 
            this.lbl_version.AutoSize = true;
            this.lbl_version.Location = new System.Drawing.Point(30, 90);
            this.lbl_version.Name = "lbl_version";
            this.lbl_version.Size = new System.Drawing.Size(41, 12);
            this.lbl_version.TabIndex = 3;
            this.lbl_version.Text = "版本：";
            // 
            // ConfigForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(960, 640);
            this.Controls.Add(this.lbl_version);
            this.Controls.Add(this.btn_savedir);
            this.Controls.Add(this.txb_savedir);
            this.Controls.Add(this.label1);
            this.Name = "ConfigForm";
            this.Text = "设置";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txb_savedir;
        private System.Windows.Forms.Button btn_savedir;
        private System.Windows.Forms.Label lbl_version;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
    }
}
