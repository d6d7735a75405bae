using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using DSkin.Controls;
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
            ShowLoginState();
            txb_savedir.Text = TotalConfig.mainDir;
        }

        private void btn_analyse_Click(object sender, EventArgs e)
        {
            if (TotalConfig.nowbizname.Length == 0)
            {
                MessageBox.Show("请先导入或生成一个公众号的数据");
                return;
            }
            string htmldir = Path.Combine(TotalConfig.mainDir, TotalConfig.nowbizname, "html");
            if (!Directory.Exists(htmldir) || Directory.GetFiles(htmldir, "*.html").Length == 0)
            {
                MessageBox.Show("[" + TotalConfig.nowbizname + "]还没有下载的文章，请先批量下载");
                return;
            }
            if (bgWorker_analyse.IsBusy)
                return;
            btn_analyse.Enabled = false;
            bgWorker_analyse.RunWorkerAsync(TotalConfig.nowbizname);
        }

        private void btn_exportexcel_Click(object sender, EventArgs e)
        {
            if (AnalyseHelper.analyseArtList == null)
            {
                MessageBox.Show("请先开始分析");
                return;
            }
            saveFileDialog1.FileName = TotalConfig.nowbizname + ".xlsx";
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                ExportArtExcel(saveFileDialog1.FileName);
            }
        }

        private void ExportArtExcel(string path)
        {
            FileInfo file = new FileInfo(path);
            if (file.Exists)
            {
                file.Delete();
            }
            ExcelHelper excelHelper = new ExcelHelper();
            excelHelper.GenExcelByArtList(AnalyseHelper.analyseArtList, file, false, !TotalConfig.isvip);
            MessageBox.Show("导出完成");
        }

        private void btn_exportcomment_Click(object sender, EventArgs e)
        {
            if (AnalyseHelper.analyseArtList == null)
            {
                MessageBox.Show("请先开始分析");
                return;
            }
            saveFileDialog1.FileName = TotalConfig.nowbizname + "_留言.xlsx";
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                ExportCommentExcel(saveFileDialog1.FileName);
            }
        }

        private void ExportCommentExcel(string path)
        {
            FileInfo file = new FileInfo(path);
            if (file.Exists)
            {
                file.Delete();
            }
            ExcelHelper excelHelper = new ExcelHelper();
            excelHelper.GenCommentExcel(AnalyseHelper.analyseArtList, file);
            MessageBox.Show("导出完成");
        }

        private void btn_search_Click(object sender, EventArgs e)
        {
            string word = txb_searchword.Text.Trim();
            if (word.Length == 0)
            {
                MessageBox.Show("请输入关键字");
                return;
            }
            if (TotalConfig.nowbizname.Length == 0)
            {
                MessageBox.Show("请先导入或生成一个公众号的数据");
                return;
            }
            if (bgWorker_search.IsBusy)
                return;
            btn_search.Enabled = false;
            bgWorker_search.RunWorkerAsync(word);
        }

        private void btn_htmlrename_Click(object sender, EventArgs e)
        {
            if (TotalConfig.nowbizname.Length == 0)
            {
                MessageBox.Show("请先导入或生成一个公众号的数据");
                return;
            }
            if (bgworker_htmlrename.IsBusy)
                return;
            btn_htmlrename.Enabled = false;
            bgworker_htmlrename.RunWorkerAsync(TotalConfig.nowbizname);
        }

        private void bgWorker_down_DoWork(object sender, DoWorkEventArgs e)
        {
            if (taskconfig.issogou == "sogou")
            {
                e.Result = new SoGouHelper() { taskconfig = taskconfig, artlist = taskconfig.ArticleList }.MainRun(bgWorker_down);
                return;
            }
            taskconfig.HtmlDir = System.IO.Path.Combine(TotalConfig.mainDir, taskconfig.nowbizname, "html");
            taskconfig.ImgDir = System.IO.Path.Combine(TotalConfig.mainDir, taskconfig.nowbizname, "html", "images");
            taskconfig.PDFDir = System.IO.Path.Combine(TotalConfig.mainDir, taskconfig.nowbizname, "pdf");
            System.IO.Directory.CreateDirectory(taskconfig.ImgDir);
            System.IO.Directory.CreateDirectory(taskconfig.PDFDir);
            var artlist = taskconfig.ArticleList;
            int pdfcount = 0;
            for (int i = 0; i < artlist.Count; i++)
            {
                if (bgWorker_down.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
                Article art = artlist[i];
                // 已完成的文章不再处理，暂停后再开始即续传
                if (taskconfig.FinishedArticleIDList.Contains(art.pubdate + "_" + art.artidx))
                {
                    continue;
                }
                ArtHelper artHelper = new ArtHelper(art, taskconfig);
                artHelper.bgworker = bgWorker_down;
                artHelper.downimg = taskconfig.DownImg;
                artHelper.downaudio = true;
                artHelper.downvideo = true;
                artHelper.downReadLikeFlag = taskconfig.AddComment;
                artHelper.downCommentFlag = taskconfig.AddComment;
                string info = "";
                try
                {
                    string rt = artHelper.MainSave();
                    if (rt == "del")
                    {
                        info = "文章已被删除：" + art.title;
                    }
                    else if (rt == "pinfan")
                    {
                        info = "访问过于频繁，未下载：" + art.title;
                    }
                    else if (rt == "break")
                    {
                        bgWorker_down.ReportProgress(i * 100 / artlist.Count, new string[] { "已中断", "", TotalConfig.breakreason });
                        e.Result = "break";
                        return;
                    }
                    else
                    {
                        string htmlfile = System.IO.Path.Combine(taskconfig.HtmlDir, art.pubdate_idx + ".html");
                        if (taskconfig.AddComment && System.IO.File.Exists(htmlfile))
                        {
                            AddReadComment(art, htmlfile);
                        }
                        if (taskconfig.TransferPDF && System.IO.File.Exists(htmlfile))
                        {
                            string pdffile = System.IO.Path.Combine(taskconfig.PDFDir, art.pubdate_idx + "_" + art.savetitle + ".pdf");
                            if (new PDFHelper().MainTransfer(htmlfile, pdffile, true, true, false) == "ok")
                            {
                                pdfcount++;
                            }
                        }
                        taskconfig.FinishedArticleIDList.Add(art.pubdate + "_" + art.artidx);
                    }
                }
                catch (Exception ex)
                {
                    CommonHelper.SaveLog("error when down " + art.arturl + " " + ex.ToString());
                    info = "下载出错：" + art.title;
                }
                bgWorker_down.ReportProgress((i + 1) * 100 / artlist.Count, new string[] { "Html进度：" + (i + 1) + "/" + artlist.Count, "PDF：" + pdfcount + "篇", info });
                if (artHelper.needsleep)
                {
                    System.Threading.Thread.Sleep(waitseconds * 1000);
                }
            }
            e.Result = "ok";
        }

        /// <summary>
        /// 在保存的网页正文末尾加上阅读点赞数和留言，已加过的不再加
        /// </summary>
        private void AddReadComment(Article art, string htmlfile)
        {
            HtmlAgilityPack.HtmlDocument doc = new HtmlAgilityPack.HtmlDocument();
            doc.LoadHtml(Utility.ReadTxt(htmlfile));
            if (doc.DocumentNode.SelectSingleNode("//div[@class='linkread']") != null)
            {
                return;
            }
            string commenttxt = new LinqHelper().GetCommentByArt(art);
            System.Collections.Generic.List<NormalComment> commentlist = null;
            // 手机源无留言的文章存的是"empty"
            if (commenttxt != null && commenttxt != "empty")
            {
                commentlist = ReadCommentHelper.GenCommentList(commenttxt);
            }
            var body = doc.DocumentNode.SelectSingleNode("//body");
            body.AppendChild(HtmlAgilityPack.HtmlNode.CreateNode(ReadCommentHelper.GetReadLikeHtml(art.readcount, art.likecount, art.ext_int2)));
            body.AppendChild(HtmlAgilityPack.HtmlNode.CreateNode(ReadCommentHelper.GetCommentListHtml(commentlist)));
            Utility.SaveTxt(doc.DocumentNode.OuterHtml, htmlfile);
        }

        private void bgWorker_down_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (e.ProgressPercentage > 0)
            {
                ProgressBar1.Value = e.ProgressPercentage;
            }
            string[] downinfo = e.UserState as string[];
            if (downinfo == null)
            {
                // 图片、音视频的提示和搜狗任务的进度
                label_report.Text = e.UserState + "";
                return;
            }
            label_report.Text = downinfo[0];
            if (taskconfig.TransferPDF)
            {
                progressBar_pdf.Value = e.ProgressPercentage;
                lbl_pdfmsg.Text = downinfo[1];
            }
            if (downinfo[2].Length > 0)
            {
                txb_downinfo.AppendText(downinfo[2] + "\r\n");
            }
        }

        private void bgWorker_down_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            taskconfig.IsRunning = false;
            if (e.Error != null)
            {
                CommonHelper.SaveLog("down wrong " + e.Error.ToString());
                txb_downinfo.AppendText("下载出错：" + e.Error.Message + "\r\n");
            }
            else if (e.Cancelled)
            {
                label_report.Text = "任务已暂停，再次点击开始可续传";
            }
            else if ((string)e.Result == "ok")
            {
                taskconfig.htmlFinish = true;
                taskconfig.pdfFinish = taskconfig.TransferPDF;
                label_report.Text = "下载完成";
            }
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

        // The page that 测试 opens: WeChat's public front page.
        private const string testarturl = "https://mp.weixin.qq.com/";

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
            LoadDtz(lastdtzpath);
        }

        /// <summary>
        /// 导入数据文件，文章列表存入数据库，此号成为当前公众号
        /// </summary>
        private void LoadDtz(string dtzpath)
        {
            ArtListDB artlistdb;
            try
            {
                artlistdb = ArtListDB.dtz2db(dtzpath);
                if (artlistdb.artlist.Count > 0)
                {
                    new LinqHelper().InsertArtList(artlistdb.artlist);
                }
            }
            catch (Exception ex)
            {
                CommonHelper.SaveLog("load dtz wrong " + ex.ToString());
                MessageBox.Show("导入失败，请选择正确的数据文件(.dtz)");
                return;
            }
            taskconfig.ArticleListOriginal = artlistdb.artlist;
            taskconfig.ArticleList = artlistdb.artlist;
            taskconfig.FinishedArticleIDList = new System.Collections.Generic.List<string>();
            taskconfig.nowbiz = artlistdb.biz;
            taskconfig.nowbizname = artlistdb.bizname;
            taskconfig.issogou = artlistdb.issogou;
            taskconfig.cookie = artlistdb.cookie;
            TotalConfig.nowbiz = artlistdb.biz;
            TotalConfig.nowbizname = artlistdb.bizname;
            lbl_nowbiz.Text = "当前公众号：" + artlistdb.bizname;
            txb_daoru.Text = "已导入[" + artlistdb.bizname + "]共" + artlistdb.artlist.Count + "篇";
            btn_start.Visible = true;
        }

        private void lbl_loaddaochu_Click(object sender, EventArgs e)
        {
            LoadDtz(lastdtzpath);
        }

        private void btn_confirmfilter_Click(object sender, EventArgs e)
        {
            if (taskconfig.ArticleListOriginal == null)
            {
                MessageBox.Show("请先导入数据文件");
                return;
            }
            SetFilter();
            txb_daoru.Text = "已导入[" + taskconfig.nowbizname + "]共" + taskconfig.ArticleListOriginal.Count + "篇\r\n筛选后共" + ArtHelper.GenArtListForDown(taskconfig).Count + "篇待下载";
        }

        /// <summary>
        /// 页面上的筛选条件写入任务
        /// </summary>
        private void SetFilter()
        {
            taskconfig.filterTopic = txb_filtertitle.Text.Trim();
            taskconfig.filterTopicBlack = txb_titleblack.Text.Trim();
            taskconfig.filterSGtitle = ckb_filterSGtitle.Checked;
            taskconfig.DownArt1 = ckb_idx_1.Checked;
            taskconfig.DownArt2 = ckb_idx_2.Checked;
            taskconfig.DownArt3 = ckb_idx_3.Checked;
            taskconfig.DownArt4 = ckb_idx_4.Checked;
            taskconfig.DownArt5 = ckb_idx_5.Checked;
            taskconfig.DownArt6 = ckb_idx_6.Checked;
            taskconfig.DownArt7 = ckb_idx_7.Checked;
            taskconfig.DownArt8 = ckb_idx_8.Checked;
        }

        private void dt_start_ValueChanged(object sender, EventArgs e)
        {
            ckb_bydate_CheckedChanged_1(sender, e);
        }

        private void dt_end_ValueChanged(object sender, EventArgs e)
        {
            ckb_bydate_CheckedChanged_1(sender, e);
        }

        private void ckb_bydate_CheckedChanged_1(object sender, EventArgs e)
        {
            panel_date.Enabled = ckb_bydate.Checked;
            // 日期按yyyy-MM-dd保存，GenArtListForDown比较前8位数字；为空则不按日期筛选
            taskconfig.startDate = ckb_bydate.Checked ? dt_start.Value.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture) : "";
            taskconfig.endDate = ckb_bydate.Checked ? dt_end.Value.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture) : "";
        }

        private void ckb_comment_CheckedChanged(object sender, EventArgs e)
        {
            skinPanel_commentSource.Visible = ckb_comment.Checked;
        }

        private void btn_loaddb_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "数据文件|*.dtz|所有文件|*.*";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                LoadDtz(openFileDialog.FileName);
            }
        }

        private void btn_start_Click(object sender, EventArgs e)
        {
            if (taskconfig.ArticleListOriginal == null)
            {
                MessageBox.Show("请先导入数据文件");
                return;
            }
            if (string.IsNullOrEmpty(TotalConfig.mainDir) || TotalConfig.mainDir == "未设置保存目录")
            {
                MessageBox.Show("请先在[设置]中设置保存目录");
                return;
            }
            if (bgWorker_down.IsBusy)
            {
                return;
            }
            SetFilter();
            ArtHelper.GenArtListForDown(taskconfig);
            taskconfig.DownImg = ckb_downimg.Checked;
            taskconfig.TransferPDF = ckb_transferpdf.Checked;
            taskconfig.AddComment = ckb_comment.Checked;
            taskconfig.commentSource = skinrd_mobile.Checked ? "mobile" : "pc";
            if (taskconfig.AddComment && taskconfig.commentSource == "mobile" && ReadCommentHelper.RequestDictFromRemote_m() == null)
            {
                MessageBox.Show("未取到手机数据，请先准备评论");
                return;
            }
            waitseconds = GetWaitSeconds();
            panel_downinfo.Visible = true;
            txb_downinfo.Text = "";
            ProgressBar1.Value = 0;
            progressBar_pdf.Value = 0;
            taskconfig.IsRunning = true;
            bgWorker_down.RunWorkerAsync();
        }

        // 每篇有请求的文章之后等待的秒数([设置]页下载等待时间)
        private int waitseconds = 3;

        private void button_cancel_Click(object sender, EventArgs e)
        {
            if (bgWorker_down.IsBusy)
            {
                bgWorker_down.CancelAsync();
                label_report.Text = "正在暂停，当前文章完成后停止";
            }
        }

        private void btn_readdowned_Click(object sender, EventArgs e)
        {
            string bizdir = System.IO.Path.Combine(TotalConfig.mainDir, taskconfig.nowbizname);
            try
            {
                System.Diagnostics.Process.Start(bizdir);
            }
            catch (Exception ex)
            {
                // 没有可打开文件夹的程序时告诉用户位置
                MessageBox.Show("已下载的文章在：" + bizdir);
            }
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
            artlistFromPage = ArtListFun.FindArtListFromMenu(doc) ?? ArtListFun.GetArtFromPage(doc);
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
            try
            {
                if (url.StartsWith("http"))
                {
                    artPageHtml = CommonHelper.GetWXUrlTxt(url);
                    browser_wxmenu.Url = CommonHelper.RedirectUrl(url);
                }
                else
                {
                    TotalConfig.lastSogouSearchWord = url.Replace(" ", "_");
                    artPageHtml = SoGouHelper.SearchWord(TotalConfig.GetlastSogouSearchWord_forsearch());
                }
            }
            catch (System.Net.WebException ex)
            {
                CommonHelper.SaveLog("open page wrong " + ex.ToString());
                MessageBox.Show("网页打开失败：" + ex.Message);
                return;
            }
            btn_getMenu.Visible = true;
        }

        // 打开的网页内容，供提取文章
        private string artPageHtml = "";

        private void skinTabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (skinTabControl1.SelectedTab == skinTabPage7)
            {
                ShowLoginState();
            }
        }

        /// <summary>
        /// With a stored token the bought accounts and the tracking button show; MonitorForm works
        /// only with a token.
        /// </summary>
        private void ShowLoginState()
        {
            bool login = TotalConfig.Checkjwt;
            panel_config.Visible = login;
            btn_addmonitorbiz.Visible = login;
            lbl_login.Text = login ? "已登录 " + TotalConfig.username : "未登录";
        }

        private void button4_Click(object sender, EventArgs e)
        {
            browser_userinfo.Url = browser_userinfo.Url;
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
                + "&uin=" + keys["uin"] + "&key=" + keys["key"] + "&pass_ticket=" + keys["pass_ticket"] + "&wxtoken=&x5=0";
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
            browser_userinfo.Url = CommonHelper.RedirectUrl("https://www.vendor.example/p/xieyi.html");
        }

        private void btn_login_Click(object sender, EventArgs e)
        {
            if (!ckb_user.Checked)
            {
                MessageBox.Show("请先阅读并同意用户协议");
                return;
            }
            if (bgWorker_login != null && bgWorker_login.IsBusy) return;
            retItem qr;
            try
            {
                qr = ConvertHelper.Convert2retItem(CommonHelper.POSTSelfUrlJSON(TotalConfig.requestQRImgurl, new Dictionary<string, string>()));
            }
            catch (Exception ex)
            {
                CommonHelper.SaveLog("request qr wrong " + ex.ToString());
                MessageBox.Show("获取登录二维码出错,请重试或联系管理员");
                return;
            }
            if (qr.status != "ok")
            {
                MessageBox.Show("获取登录二维码出错,请重试或联系管理员");
                return;
            }
            if (pb_loginqr == null)
            {
                pb_loginqr = new PictureBox();
                pb_loginqr.Location = new Point(grpbx_ceshi.Left, grpbx_ceshi.Bottom + 10);
                pb_loginqr.Size = new Size(200, 200);
                pb_loginqr.SizeMode = PictureBoxSizeMode.Zoom;
                skinTabPage7.Controls.Add(pb_loginqr);
                pb_loginqr.BringToFront();
                bgWorker_login = new BackgroundWorker();
                bgWorker_login.DoWork += bgWorker_login_DoWork;
                bgWorker_login.RunWorkerCompleted += bgWorker_login_RunWorkerCompleted;
            }
            pb_loginqr.Load(CommonHelper.RedirectUrl(qr.imgurl));
            pb_loginqr.Visible = true;
            lbl_login.Text = "请用微信扫码登录";
            bgWorker_login.RunWorkerAsync(qr.extinfo);
        }

        // The sign-in QR, shown on the page until the scan is confirmed or the time is up.
        private PictureBox pb_loginqr;
        private BackgroundWorker bgWorker_login;
        private const int loginTimeLimit = 120;

        /// <summary>
        /// Asks the server every 2 seconds whether the QR (argument: its id) was scanned; the
        /// answer that carries the token is the result, null when the time limit passes.
        /// </summary>
        private void bgWorker_login_DoWork(object sender, DoWorkEventArgs e)
        {
            Dictionary<string, string> postDic = new Dictionary<string, string>();
            postDic["qrid"] = (string)e.Argument;
            int start = TimeHelper.GetNowStampInt();
            while (TimeHelper.GetNowStampInt() - start < loginTimeLimit)
            {
                try
                {
                    string retStr = CommonHelper.POSTSelfUrlJSON(TotalConfig.checkQRScanResulturl, postDic);
                    if (ConvertHelper.Convert2retItem(retStr).status == "ok")
                    {
                        e.Result = retStr;
                        return;
                    }
                }
                catch (Exception ex)
                {
                    CommonHelper.SaveLog("check qr wrong " + ex.ToString());
                }
                System.Threading.Thread.Sleep(2000);
            }
        }

        private void bgWorker_login_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            pb_loginqr.Visible = false;
            string retStr = e.Result as string;
            if (retStr == null)
            {
                lbl_login.Text = "登录超时，请重新登录";
                return;
            }
            retItem retitem = ConvertHelper.Convert2retItem(retStr);
            TotalConfig.jwt = retitem.jwt;
            TotalConfig.username = (string)JObject.Parse(retStr)["username"] ?? "";
            lsb_bizlist.Items.Clear();
            if (retitem.bizlist != null)
            {
                foreach (BizInfo bizinfo in retitem.bizlist)
                {
                    lsb_bizlist.Items.Add(new DSkin.DirectUI.DuiLabel() { Text = bizinfo.bizname, Tag = bizinfo });
                }
            }
            ShowLoginState();
        }

        private void btn_addmonitorbiz_Click(object sender, EventArgs e)
        {
            if (monitorForm != null)
            {
                monitorForm.Activate();
                return;
            }
            monitorForm = new MonitorForm();
            monitorForm.CloseCB = (string msg) =>
            {
                monitorForm = null;
                return msg;
            };
            monitorForm.Show();
        }

        // The open tracking window; one at a time.
        private MonitorForm monitorForm;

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
            string word = (string)e.Argument;
            List<Article> artList = new LinqHelper().GetArtListByBizName(TotalConfig.nowbizname);
            string htmldir = Path.Combine(TotalConfig.mainDir, TotalConfig.nowbizname, "html");
            List<ArtForAnalyse> resultList = new List<ArtForAnalyse>();
            int processCount = 0;
            foreach (var art in artList)
            {
                processCount++;
                string htmlPath = Utility.FindHtmlPath(htmldir, art.pubdate + "_" + art.artidx, art.title);
                if (File.Exists(htmlPath))
                {
                    string pureTxt = Utility.GetPureTxtFromFile(htmlPath);
                    int count = pureTxt.Split(new string[] { word }, StringSplitOptions.None).Length - 1;
                    if (count > 0)
                    {
                        resultList.Add(new ArtForAnalyse(art, word, count));
                    }
                }
                bgWorker_search.ReportProgress(processCount * 100 / artList.Count, processCount + "/" + artList.Count);
            }
            e.Result = resultList;
        }

        private void bgWorker_search_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            lbl_serachinfo.Text = "正在搜索 " + e.UserState;
        }

        private void bgWorker_search_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            btn_search.Enabled = true;
            if (e.Error != null)
            {
                lbl_serachinfo.Text = "搜索出错：" + e.Error.Message;
                return;
            }
            List<ArtForAnalyse> resultList = (List<ArtForAnalyse>)e.Result;
            UIHelper_any.Updategrv_anyArt(grv_searchresult, resultList);
            lbl_serachinfo.Text = "共找到" + resultList.Count + "篇文章";
        }

        private void bgWorker_analyse_DoWork(object sender, DoWorkEventArgs e)
        {
            string bizname = (string)e.Argument;
            AnalyseHelper.analyseArtList = new LinqHelper().GetArtListByBizName(bizname);
            AnalyseHelper analyseHelper = new AnalyseHelper();
            analyseHelper.CalMainArgs_byBizName(bizname, bgWorker_analyse);
        }

        private void bgWorker_analyse_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            btn_analyse.Text = "分析中 " + e.UserState;
        }

        private void bgWorker_analyse_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            btn_analyse.Enabled = true;
            btn_analyse.Text = "开始分析";
            if (e.Error != null)
            {
                MessageBox.Show("分析出错：" + e.Error.Message);
                return;
            }
            string bizname = TotalConfig.nowbizname;
            AnalyseHelper analyseHelper = new AnalyseHelper();
            string zonghe = analyseHelper.GetZongHeInfo();
            analyseHelper.BindData2Table_zonghe(dgrv_zonghe);
            analyseHelper.BindData2Table_byIdx(dgrv_avg);

            List<string> tfidfWords = AnalyseHelper.OrderedTFIDFdict.Keys.Take(100).ToList();
            List<string> topWords = AnalyseHelper.CalTotalTopWord_byBizName(bizname).Keys.Take(100).ToList();
            List<string> titleWords = AnalyseHelper.CalTitleWords_byBizName(bizname, 100).Keys.Take(100).ToList();
            ddgr_word.Columns.Clear();
            ddgr_word.Rows.Clear();
            ddgr_word.Columns.Add(new DSkinGridListColumn() { Name = "TF-IDF", Width = 100 });
            ddgr_word.Columns.Add(new DSkinGridListColumn() { Name = "高频词", Width = 100 });
            ddgr_word.Columns.Add(new DSkinGridListColumn() { Name = "标题词", Width = 100 });
            int rowCount = Math.Max(tfidfWords.Count, Math.Max(topWords.Count, titleWords.Count));
            for (int i = 0; i < rowCount; i++)
            {
                GlEx.AddRow(ddgr_word.Rows, new object[] { tfidfWords.ElementAtOrDefault(i), topWords.ElementAtOrDefault(i), titleWords.ElementAtOrDefault(i) });
            }
            ddgr_word.ItemClick -= ddgr_word_ItemClick;
            ddgr_word.ItemClick += ddgr_word_ItemClick;

            LinqHelper lh = new LinqHelper();
            DataTable dt = new DataTable();
            dt.Columns.Add("文章标题", typeof(string));
            dt.Columns.Add("留言作者", typeof(string));
            dt.Columns.Add("留言内容", typeof(string));
            dt.Columns.Add("留言赞数", typeof(int));
            dt.Columns.Add("留言时间", typeof(string));
            foreach (var art in AnalyseHelper.analyseArtList)
            {
                string commentstr = lh.GetCommentByArt(art);
                if (commentstr != null && commentstr != "empty")
                {
                    foreach (var item in ReadCommentHelper.GenCommentList(commentstr))
                    {
                        dt.Rows.Add(art.title, item.nickname, item.content, item.likenum, TimeHelper.ConvertStringToDateTime_human(item.createtime));
                    }
                }
            }
            dgv_comment.DataSource = dt;

            try
            {
                int[] hours = AnalyseHelper.CalPubHour(bizname);
                chart_pubhour.Series.Clear();
                chart_pubhour.ChartAreas.Clear();
                chart_pubhour.ChartAreas.Add(new ChartArea("pubhour"));
                Series series = new Series("发文数") { ChartType = SeriesChartType.Column };
                for (int i = 0; i < hours.Length; i++)
                {
                    series.Points.AddXY(i, hours[i]);
                }
                chart_pubhour.Series.Add(series);
            }
            catch (Exception ex)
            {
                CommonHelper.SaveLog("chart pubhour wrong " + ex.ToString());
            }
            MessageBox.Show(zonghe, "分析完成");
        }

        private void ddgr_word_ItemClick(object sender, DSkinGridListMouseEventArgs e)
        {
            string word = e.Item.Cells[e.CellIndex].Value as string;
            if (word != null && AnalyseHelper.InverseDict.ContainsKey(word))
            {
                UIHelper_any.Updategrv_anyArt(grv_anyArt, AnalyseHelper.InverseDict[word]);
            }
        }

        private void bgworker_htmlrename_DoWork(object sender, DoWorkEventArgs e)
        {
            string bizname = (string)e.Argument;
            List<Article> artList = new LinqHelper().GetArtListByBizName(bizname);
            string htmldir = Path.Combine(TotalConfig.mainDir, bizname, "html");
            int processCount = 0;
            int renameCount = 0;
            foreach (var art in artList)
            {
                processCount++;
                string pubdate_idx = art.pubdate + "_" + art.artidx;
                string htmlPath = Path.Combine(htmldir, pubdate_idx + ".html");
                if (File.Exists(htmlPath))
                {
                    File.Move(htmlPath, Path.Combine(htmldir, pubdate_idx + "_" + Utility.FilterTitle(art.title) + ".html"));
                    renameCount++;
                }
                bgworker_htmlrename.ReportProgress(processCount * 100 / artList.Count, processCount + "/" + artList.Count);
            }
            e.Result = renameCount;
        }

        private void bgworker_htmlrename_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            lbl_serachinfo.Text = "正在重命名 " + e.UserState;
        }

        private void bgworker_htmlrename_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            btn_htmlrename.Enabled = true;
            if (e.Error != null)
            {
                lbl_serachinfo.Text = "重命名出错：" + e.Error.Message;
                return;
            }
            lbl_serachinfo.Text = "重命名完成，共" + e.Result + "个文件";
        }
    }
}
