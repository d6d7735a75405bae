using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace wechatSaver
{
    public partial class MultiDownForm
    {
        // The task that the 批量下载 page imports, filters and downloads.
        private TaskConfig taskconfig = new TaskConfig();
        // The data file that the 生成数据 page wrote last (导入刚生成的数据).
        private string lastdtzpath = "";

        public MultiDownForm()
        {
            InitializeComponent();
            txb_savedir.Text = TotalConfig.mainDir;
        }

        private void btn_analyse_Click(object sender, EventArgs e)
        {
        }

        private void btn_exportexcel_Click(object sender, EventArgs e)
        {
        }

        private void btn_exportcomment_Click(object sender, EventArgs e)
        {
        }

        private void btn_search_Click(object sender, EventArgs e)
        {
        }

        private void btn_htmlrename_Click(object sender, EventArgs e)
        {
        }

        private void bgWorker_down_DoWork(object sender, DoWorkEventArgs e)
        {
        }

        private void bgWorker_down_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        private void bgWorker_down_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }

        private void panel_configmain_Paint(object sender, PaintEventArgs e)
        {
        }

        private void button1_Click_3(object sender, EventArgs e)
        {
            using (FolderBrowserDialog folderBrowserDialog1 = new FolderBrowserDialog())
            {
                if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
                {
                    TotalConfig.mainDir = folderBrowserDialog1.SelectedPath;
                    txb_savedir.Text = TotalConfig.mainDir;
                }
            }
        }

        // 下载等待时间 in seconds; a value that is not a whole number of seconds falls back to 3, and the field shows it.
        private int GetWaitSeconds()
        {
            int seconds;
            if (!int.TryParse(txb_waitseconds.Text, out seconds) || seconds < 0)
            {
                seconds = 3;
                txb_waitseconds.Text = "3";
            }
            return seconds;
        }

        private void btn_set_Click(object sender, EventArgs e)
        {
            string htmlfile = Path.Combine(CommonHelper.GetExePath(), "test.html");
            string pdffile = Path.Combine(CommonHelper.GetExePath(), "test.pdf");
            File.Delete(pdffile);
            try
            {
                HtmlAgilityPack.HtmlDocument doc = new HtmlAgilityPack.HtmlDocument();
                doc.LoadHtml(CommonHelper.GetWXUrlTxt(testarturl));
                ArtHelper arthelper = new ArtHelper("", "", "", testarturl);
                arthelper.ChangeCss(doc);
                arthelper.ChangeJs(doc);
                doc.Save(htmlfile, new System.Text.UTF8Encoding(false));
            }
            catch (Exception ex)
            {
                CommonHelper.SaveLog("test get art fail " + ex.ToString());
                MessageBox.Show("测试失败：无法打开微信文章，请安装补丁后重启软件再试");
                return;
            }
            if (new PDFHelper().MainTransfer(htmlfile, pdffile, false, false, false) == "ok")
                MessageBox.Show("测试成功：可以正常打开微信文章并转换PDF");
            else
                MessageBox.Show("测试失败：可以打开微信文章，但无法转换PDF");
        }

        // The article that 测试 opens.
        private const string testarturl = "https://mp.weixin.qq.com/s?__biz=MzA5OTAwMDAwMQ==&mid=2650000101&idx=1&sn=8be672f80843c0151fad71c3d877f0da";

        private void btn_setuppack_Click(object sender, EventArgs e)
        {
            if (!File.Exists(setuppackfile))
            {
                MessageBox.Show("尚未下载补丁，请先点击[下载补丁]");
                return;
            }
            System.Diagnostics.Process.Start(setuppackfile);
            panel_test.Visible = true;
        }

        // The system update installer that 下载补丁 saves beside the program.
        private static readonly string setuppackfile = Path.Combine(CommonHelper.GetExePath(), "setuppack.exe");

        private void btn_loaddaochu_Click(object sender, EventArgs e)
        {
        }

        private void lbl_loaddaochu_Click(object sender, EventArgs e)
        {
        }

        private void btn_confirmfilter_Click(object sender, EventArgs e)
        {
        }

        private void dt_start_ValueChanged(object sender, EventArgs e)
        {
        }

        private void dt_end_ValueChanged(object sender, EventArgs e)
        {
        }

        private void ckb_bydate_CheckedChanged_1(object sender, EventArgs e)
        {
        }

        private void ckb_comment_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void btn_loaddb_Click(object sender, EventArgs e)
        {
        }

        private void btn_start_Click(object sender, EventArgs e)
        {
        }

        private void button_cancel_Click(object sender, EventArgs e)
        {
        }

        private void btn_readdowned_Click(object sender, EventArgs e)
        {
        }

        private void btn_artlisthelpvideo_Click(object sender, EventArgs e)
        {
        }

        private void btn_openwxpage_Click(object sender, EventArgs e)
        {
        }

        private void btn_getMenu_Click(object sender, EventArgs e)
        {
        }

        private void btn_setwaitdown_Click(object sender, EventArgs e)
        {
        }

        private void btn_FetchArtlistFromPage_Click(object sender, EventArgs e)
        {
        }

        private void skinTabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void button4_Click(object sender, EventArgs e)
        {
        }

        private void btn_allart_Click(object sender, EventArgs e)
        {
        }

        private void btn_getrecent_Click(object sender, EventArgs e)
        {
        }

        private void skinDateTimePicker_searchenddata_SelectedValueChange(object sender, DateTime value)
        {
        }

        private void btn_transurl_Click(object sender, EventArgs e)
        {
        }

        private void btn_ArtComment_Click(object sender, EventArgs e)
        {
        }

        private void button2_Click_3(object sender, EventArgs e)
        {
        }

        private void linklabel_xieyi_LinkClicked_1(object sender, LinkLabelLinkClickedEventArgs e)
        {
        }

        private void btn_login_Click(object sender, EventArgs e)
        {
        }

        private void btn_addmonitorbiz_Click(object sender, EventArgs e)
        {
        }

        private void ckb_xiufu_CheckedChanged(object sender, EventArgs e)
        {
            panel_xiufu.Visible = ckb_xiufu.Checked;
        }

        private void panel_xiufu_Paint(object sender, PaintEventArgs e)
        {
        }

        private void btn_setpkg_Click(object sender, EventArgs e)
        {
            panel_configfix.Visible = true;
            BackgroundWorker bgWorker_pkg = new BackgroundWorker();
            bgWorker_pkg.WorkerReportsProgress = true;
            bgWorker_pkg.DoWork += (s, arg) => arg.Result = new ImgHelper(taskconfig).DownImg(TotalConfig.mainHost + "/download/setuppack.exe", setuppackfile, bgWorker_pkg, "");
            bgWorker_pkg.ProgressChanged += (s, arg) => label41.Text = "已下载" + arg.ProgressPercentage + "%";
            bgWorker_pkg.RunWorkerCompleted += (s, arg) => MessageBox.Show((string)arg.Result == "ok" ? "补丁已下载到" + setuppackfile + "，请点击[安装补丁]" : "补丁下载失败，请重试");
            bgWorker_pkg.RunWorkerAsync();
        }

        private void bgWorker_search_DoWork(object sender, DoWorkEventArgs e)
        {
        }

        private void bgWorker_search_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        private void bgWorker_search_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }

        private void bgWorker_analyse_DoWork(object sender, DoWorkEventArgs e)
        {
        }

        private void bgWorker_analyse_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        private void bgWorker_analyse_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }

        private void bgworker_htmlrename_DoWork(object sender, DoWorkEventArgs e)
        {
        }

        private void bgworker_htmlrename_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        private void bgworker_htmlrename_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }
    }
}
