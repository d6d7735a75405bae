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
            if (taskconfig.issogou == "sogou")
            {
                e.Result = new SoGouHelper() { taskconfig = taskconfig, arturllist = taskconfig.ArticleList }.MainRun(bgWorker_down);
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
        }

        private void btn_set_Click(object sender, EventArgs e)
        {
        }

        private void btn_setuppack_Click(object sender, EventArgs e)
        {
        }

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
                new LinqHelper().InsertArtList(artlistdb.artlist);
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
            if (!int.TryParse(txb_waitseconds.Text.Trim(), out waitseconds))
            {
                waitseconds = 3;
            }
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
