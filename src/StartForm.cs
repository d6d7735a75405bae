/*
 * Hosts three pages inside the flow layout panel: batch download, single-article download and
 * settings. Each page is a borderless MDI child form. Each page is created on its first request
 * and kept for reuse. Every switch hides the other two pages before showing the chosen one, so
 * these handlers leave one page visible. The menu handlers either route to the settings page or
 * pass a help address to Process.Start.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace wechatSaver
{
    public partial class StartForm : Form
    {
        /// <summary>
        /// Null until its page is first requested; after that the same instance is hidden and shown
        /// again and is never recreated.
        /// </summary>
        private MultiDownForm multidownForm;
        private SaveOneArtForm saveoneartForm;
        private ConfigForm configForm;


        /// <summary>
        /// Opens the settings page while no save folder is stored (null, empty or the setting's
        /// placeholder 未设置保存目录); otherwise opens the batch download page. The page is opened
        /// once the window is shown: an embedded page shown earlier stays blank under Mono.
        /// </summary>
        public StartForm()
        {
            InitializeComponent();
            Shown += delegate
            {
            if (string.IsNullOrEmpty(TotalConfig.mainDir) || TotalConfig.mainDir == "未设置保存目录")
            {
                // show configform;
                pictureBox3_Click(null, null);
                 
            }
            else
                btn_multidown_Click(null, null);
            };
        }
        /// <summary>
        /// Always returns an empty string.
        /// </summary>
        private string reportPCinfo()
        {  
            return "";
        }
   

        /// <summary>
        /// Shows the batch download page. It is also called with null arguments from the Shown
        /// handler, so it must not use sender or e.
        /// </summary>
        private void btn_multidown_Click(object sender, EventArgs e)
        {
            if (multidownForm == null)
            {
                multidownForm =
                    new MultiDownForm();
                // The page has no border and is placed inside flowLayoutPanel1, so it fills part
                // of the main window rather than floating.
                multidownForm.FormBorderStyle = FormBorderStyle.None;
                multidownForm.MdiParent = this;
                multidownForm.Parent = flowLayoutPanel1;
               
            }

            // The other pages may not exist yet, hence the null checks before hiding them.
            if (saveoneartForm != null)
                saveoneartForm.Hide();
            if (configForm != null)
                configForm.Hide();

            multidownForm.Show();
        }

        private void btn_downone_Click(object sender, EventArgs e)
        {

            // Same create-once, hide-others pattern as the batch page, here for the single-article
            // page.
            if (saveoneartForm == null)
            {
                saveoneartForm = new SaveOneArtForm();
                saveoneartForm.FormBorderStyle = FormBorderStyle.None;
                saveoneartForm.MdiParent = this;
                saveoneartForm.Parent = flowLayoutPanel1;
             
            }

            if (multidownForm != null)
                multidownForm.Hide();
            if (configForm != null)
                configForm.Hide();


            saveoneartForm.Show();

        }

   

        /// <summary>
        /// Shows the settings page. It is the target of the Shown handler when no folder is set and
        /// of several menu handlers.
        /// </summary>
        private void pictureBox3_Click(object sender, EventArgs e)
        {
            if (configForm == null)
            {
                configForm = new ConfigForm();
                configForm.FormBorderStyle = FormBorderStyle.None;
                configForm.MdiParent = this;
                configForm.Parent = flowLayoutPanel1;
            }
            if (multidownForm != null)
                multidownForm.Hide();
            if (saveoneartForm != null)
                saveoneartForm.Hide();

            configForm.Show();

        }


        /// <summary>
        /// Routes to the settings page, like the handlers below that call pictureBox3_Click.
        /// </summary>
        private void 会员ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.pictureBox3_Click(null,null);
        }

        /// <summary>
        /// Does nothing.
        /// </summary>
        private void pictureBox4_Click(object sender, EventArgs e)
        {
        }

        private void 开始ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            pictureBox3_Click(null,null);
        }

        /// <summary>
        /// Opens the help address through Process.Start; the recommended-accounts item below passes
        /// the same address.
        /// </summary>
        private void 帮助ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start("https://www.vendor.example/p/help.html");
        }

        private void 关于ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.pictureBox3_Click(null, null);
        }

        private void 热门号推荐ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start("https://www.vendor.example/p/help.html");

        }
    }
}
