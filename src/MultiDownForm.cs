using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;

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
            StartArtList(false);
        }

        private bool KeysReady()
        {
            if (TotalConfig.nowbiz.Length == 0)
            {
                MessageBox.Show("请先输入公众号的一篇文章链接，点击[转换]");
                return false;
            }
            if (ReadCommentHelper.keyparamsDict == null)
            {
                MessageBox.Show("请先点击[准备评论]，选择抓取到的请求文件");
                return false;
            }
            return true;
        }

        private void StartArtList(bool onlyfirst)
        {
            if (!KeysReady())
            {
                return;
            }
            bool bydate = rdb_recent.Checked && TotalConfig.enddata.Length > 0;
            prg_art.Visible = true;
            btn_allart.Enabled = false;
            btn_getrecent.Enabled = false;
            BackgroundWorker bgworker = new BackgroundWorker();
            bgworker.DoWork += (s, e) => e.Result = GetArtList(bydate, onlyfirst);
            bgworker.RunWorkerCompleted += (s, e) =>
            {
                prg_art.Visible = false;
                btn_allart.Enabled = true;
                btn_getrecent.Enabled = true;
                if (e.Error != null)
                {
                    MessageBox.Show("获取文章列表出错：" + e.Error.Message);
                }
                else if ((string)e.Result == "break")
                {
                    MessageBox.Show(TotalConfig.breakreason);
                }
                else
                {
                    lastdtzpath = (string)e.Result;
                    btn_loaddaochu.Visible = true;
                    MessageBox.Show("数据已生成：" + lastdtzpath);
                }
            };
            bgworker.RunWorkerAsync();
        }

        /// <summary>
        /// Pages through the history of the current account; returns the .dtz path, or "break"
        /// when the key has expired.
        /// </summary>
        private string GetArtList(bool bydate, bool onlyfirst)
        {
            string biz = TotalConfig.nowbiz;
            string bizname = TotalConfig.nowbizname;
            List<Article> artlist = new List<Article>();
            List<int> wrongOffsetList = new List<int>();
            Article endart = new Article() { pubdate = TotalConfig.enddata };
            bool toEnd = false;
            int offset = 0;
            while (true)
            {
                string jsontxt;
                try
                {
                    jsontxt = GetHistoryPage(offset);
                }
                catch (Exception ex)
                {
                    CommonHelper.SaveLog(ex.ToString());
                    wrongOffsetList.Add(offset);
                    break;
                }
                JObject jo = JObject.Parse(jsontxt);
                if (jo["errmsg"].ToString() != "ok")
                {
                    return "break";
                }
                List<Article> pagelist = ArtHelper.GetArtListFromJsonTxt(jsontxt, biz, bizname);
                int count = pagelist.Count;
                if (bydate)
                {
                    pagelist.RemoveAll(x => x < endart);
                }
                artlist.AddRange(pagelist);
                toEnd = jo["can_msg_continue"].ToString() == "0";
                if (toEnd || onlyfirst || pagelist.Count < count)
                {
                    break;
                }
                offset = JsonHelper.GetNextOffset(jsontxt);
            }
            if (artlist.Count > 0)
            {
                new LinqHelper().InsertArtList(artlist);
            }
            string dir = Path.Combine(TotalConfig.mainDir, bizname);
            Directory.CreateDirectory(dir);
            ArtListDB db = new ArtListDB(artlist, biz, bizname, artlist.Count, toEnd, wrongOffsetList);
            db.cookie = ReadCommentHelper.keyparamsDict["Cookie"];
            string dtzpath = Path.Combine(dir, bizname + "_" + TimeHelper.GetNowTimeString_pc() + ".dtz");
            ArtListDB.save2dtz(dtzpath, db);
            return dtzpath;
        }

        private string GetHistoryPage(int offset)
        {
            Dictionary<string, string> keys = ReadCommentHelper.keyparamsDict;
            string url = "https://mp.weixin.qq.com/mp/profile_ext?action=getmsg&__biz=" + TotalConfig.nowbiz + "&f=json&offset=" + offset + "&count=10&is_ok=1&scene=124"
                + "&uin=" + keys["uin"] + "&key=" + keys["key"] + "&pass_ticket=" + keys["pass_ticket"] + "&wxtoken=&x5=0&f=json";
            return CommonHelper.GetWXUrlTxt(url, keys["Cookie"]);
        }

        private void btn_getrecent_Click(object sender, EventArgs e)
        {
            StartArtList(true);
        }

        private void skinDateTimePicker_searchenddata_SelectedValueChange(object sender, DateTime value)
        {
            TotalConfig.enddata = value.ToString("yyyy-MM-dd");
            rdb_recent.Checked = true;
        }

        private void btn_transurl_Click(object sender, EventArgs e)
        {
            string arturl = txb_arturl.Text.Trim();
            if (arturl.Length == 0 || !ArtHelper.CheckisArtPage(arturl))
            {
                MessageBox.Show("请输入正确的微信文章链接");
                return;
            }
            BizHelper bh = new BizHelper(arturl);
            if (bh.bizinfo == null)
            {
                MessageBox.Show("未能从此文章找到公众号，请换一篇文章");
                return;
            }
            TotalConfig.nowbiz = taskconfig.nowbiz = ArtHelper.GetBizFromUrl(arturl);
            TotalConfig.nowbizname = taskconfig.nowbizname = bh.bizinfo.bizname;
            txb_homeurl.Text = "https://mp.weixin.qq.com/mp/profile_ext?action=home&__biz=" + TotalConfig.nowbiz;
        }

        private void btn_ArtComment_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "抓取的请求文件|*.txt|所有文件|*.*";
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                LoadKeyFile(dialog.FileName);
            }
        }

        private void LoadKeyFile(string keyfile)
        {
            string keystr = Utility.ReadTxt(keyfile);
            if (!keystr.Contains(">>>>^<<<"))
            {
                MessageBox.Show("所选文件不是抓取到的请求文件，请重新选择");
                return;
            }
            if (ReadCommentHelper.RequestDictFromRemote(keystr) == null)
            {
                lbl_step5.Text = "未获取到参数";
                MessageBox.Show("未获取到参数，请打开此号的另一篇文章重新抓取");
                return;
            }
            lbl_step5.Text = "已获取参数";
        }

        private void button2_Click_3(object sender, EventArgs e)
        {
            if (!KeysReady())
            {
                return;
            }
            JObject jo = JObject.Parse(GetHistoryPage(0));
            MessageBox.Show(jo["errmsg"].ToString() == "ok" ? "参数有效，可以获取文章列表" : TotalConfig.breakreason);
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
