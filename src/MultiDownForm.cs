using System;
using System.ComponentModel;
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
        }

        private void btn_set_Click(object sender, EventArgs e)
        {
        }

        private void btn_setuppack_Click(object sender, EventArgs e)
        {
        }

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
            System.Diagnostics.Process.Start("https://www.vendor.example/p/help.html");
        }

        private void btn_openwxpage_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(txb_artPageUrl.Text.Trim());
        }

        private void btn_getMenu_Click(object sender, EventArgs e)
        {
            HtmlAgilityPack.HtmlDocument doc = new HtmlAgilityPack.HtmlDocument();
            doc.LoadHtml(artPageHtml);
            //公众号菜单页，否则按普通网页中的链接提取
            artlistFromPage = ArtListFun.FineArtListFromMenu(doc) ?? ArtListFun.GetArtFromPage(doc);
            if (artlistFromPage.Count == 0)
            {
                MessageBox.Show("此网页中没有找到文章");
                return;
            }
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            foreach (var art in artlistFromPage)
            {
                sb.AppendLine(art.title + "  " + art.arturl);
            }
            txb_artlistFromPage.Text = sb.ToString();
        }

        // 提取文章得到的列表
        private System.Collections.Generic.List<Article> artlistFromPage = new System.Collections.Generic.List<Article>();

        private void btn_setwaitdown_Click(object sender, EventArgs e)
        {
            //列表名：保存目录名，未填则用搜索词
            string listname = txb_artsavedir.Text.Trim().Length > 0 ? txb_artsavedir.Text.Trim() : TotalConfig.lastSogouSearchWord;
            foreach (var art in artlistFromPage)
            {
                art.sogounum = listname;
            }
            LinqHelper linqHelper = new LinqHelper();
            linqHelper.InsertSGArtList(SGArticle.ConvertArtList2SGArtList(artlistFromPage));
            //读回带id的列表，下载后按id标记
            taskconfig.ArticleListOriginal = SGArticle.ConvertSGArtList2ArtList(linqHelper.GetSoGouArtListByNum(listname));
            taskconfig.ArticleList = taskconfig.ArticleListOriginal;
            taskconfig.issogou = "sogou";
            taskconfig.nowbizname = listname;
            taskconfig.filterSGtitle = ckb_filterSGtitle.Checked;
            ArtHelper.GenArtListForDown(taskconfig);
            lbl_nowbiz.Text = listname;
            txb_daoru.Text = "已导入" + taskconfig.ArticleList.Count + "篇文章";
            btn_start.Visible = true;
            skinTabControl1.SelectedTab = skinTabPage1;
        }

        private void btn_FetchArtlistFromPage_Click(object sender, EventArgs e)
        {
            string url = txb_artPageUrl.Text.Trim();
            if (url.Length == 0)
            {
                MessageBox.Show("请输入网址或搜索关键词");
                return;
            }
            if (url.StartsWith("http"))
            {
                artPageHtml = CommonHelper.GetWXUrlTxt(url);
                browser_wxmenu.Url = url;
            }
            else
            {
                TotalConfig.lastSogouSearchWord = url.Replace(" ", "_");
                artPageHtml = SoGouHelper.SearchWord(TotalConfig.GetlastSogouSearchWord_forsearch());
            }
            btn_getMenu.Visible = true;
        }

        // 打开的网页内容，供提取文章
        private string artPageHtml = "";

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
        }

        private void panel_xiufu_Paint(object sender, PaintEventArgs e)
        {
        }

        private void btn_setpkg_Click(object sender, EventArgs e)
        {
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
