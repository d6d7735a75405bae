namespace wechatSaver
{
    partial class SaveOneArtForm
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
            this.txb_arturl = new System.Windows.Forms.TextBox();
            this.btn_down = new System.Windows.Forms.Button();
            this.lbl_status = new System.Windows.Forms.Label();
            this.bgworker_down = new System.ComponentModel.BackgroundWorker();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(30, 40);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "文章链接：";
            // 
            // txb_arturl
            // 
            this.txb_arturl.Location = new System.Drawing.Point(100, 36);
            this.txb_arturl.Name = "txb_arturl";
            this.txb_arturl.Size = new System.Drawing.Size(600, 21);
            this.txb_arturl.TabIndex = 1;
            // 
            // btn_down
            // 
            this.btn_down.Location = new System.Drawing.Point(720, 34);
            this.btn_down.Name = "btn_down";
            this.btn_down.Size = new System.Drawing.Size(90, 25);
            this.btn_down.TabIndex = 2;
            this.btn_down.Text = "下载";
            this.btn_down.UseVisualStyleBackColor = true;
            this.btn_down.Click += new System.EventHandler(this.btn_down_Click);
            // 
            // lbl_status
            // 
            this.lbl_status.AutoSize = true;
            this.lbl_status.Location = new System.Drawing.Point(30, 80);
            this.lbl_status.Name = "lbl_status";
            this.lbl_status.Size = new System.Drawing.Size(0, 12);
            this.lbl_status.TabIndex = 3;
            // 
            // bgworker_down
            // 
            this.bgworker_down.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgworker_down_DoWork);
            this.bgworker_down.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgworker_down_RunWorkerCompleted);
            // 
            // SaveOneArtForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(960, 640);
            this.Controls.Add(this.lbl_status);
            this.Controls.Add(this.btn_down);
            this.Controls.Add(this.txb_arturl);
            this.Controls.Add(this.label1);
            this.Name = "SaveOneArtForm";
            this.Text = "单篇下载";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txb_arturl;
        private System.Windows.Forms.Button btn_down;
        private System.Windows.Forms.Label lbl_status;
        private System.ComponentModel.BackgroundWorker bgworker_down;
    }
}
