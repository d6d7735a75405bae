using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace wechatSaver
{
    /// <summary>
    /// Single-article page: saves one article link through ArtHelper.MainSave2 into the
    /// 单篇文章 folder under TotalConfig.mainDir, images included.
    /// </summary>
    public partial class SaveOneArtForm : Form
    {
        public SaveOneArtForm()
        {
            InitializeComponent();
        }

        private void btn_down_Click(object sender, EventArgs e)
        {
            string arturl = txb_arturl.Text.Trim();
            if (arturl.Length == 0 || !ArtHelper.CheckisArtPage(arturl))
            {
                MessageBox.Show("请输入正确的微信文章链接");
                return;
            }
            if (bgworker_down.IsBusy)
                return;
            btn_down.Enabled = false;
            lbl_status.Text = "正在下载...";
            bgworker_down.RunWorkerAsync(arturl);
        }

        private void bgworker_down_DoWork(object sender, DoWorkEventArgs e)
        {
            e.Result = SaveOneArt((string)e.Argument);
        }

        private void bgworker_down_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            btn_down.Enabled = true;
            lbl_status.Text = e.Error != null ? "下载失败：" + e.Error.Message : "已保存：" + e.Result;
        }

        /// <summary>
        /// Saves the page and returns the path of the saved html file.
        /// </summary>
        public static string SaveOneArt(string arturl)
        {
            TaskConfig taskconfig = new TaskConfig();
            taskconfig.HtmlDir = Path.Combine(TotalConfig.mainDir, "单篇文章");
            taskconfig.DownImg = true;
            Article article = new Article() { arturl = arturl };
            ArtHelper artHelper = new ArtHelper(article, taskconfig);
            artHelper.downimg = true;
            artHelper.MainSave2();
            return Path.Combine(taskconfig.HtmlDir, article.pubdate_idx + ".html");
        }
    }
}
