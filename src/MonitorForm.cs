/*
 * Keeps a local copy of the articles of followed accounts up to date. A timer polls the monitor
 * endpoint in TotalConfig, merges new articles into the current list, shows them in the grid and
 * queues each one for download. A BackgroundWorker drains that shared queue on another thread: it
 * saves each article's HTML and images, then converts the saved page to a PDF. It reports each
 * result through ReportProgress, whose handler runs on the UI thread and marks the row as
 * downloaded or failed. The settings panel lets the user look up an account from one of its
 * article links, add it to tracking or remove one, and the list is fetched again afterwards.
 */
using DSkin.Controls;
using DSkin.DirectUI;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace wechatSaver
{
    public partial class MonitorForm : DSkin.Forms.DSkinForm
    {
        /// <summary>
        /// Time of the last full refetch, in the units of TimeHelper.GetNowStampInt. Starting at 0
        /// makes the first timed update request from stamp 0, since now minus 0 exceeds 1800.
        /// </summary>
        int lastFetchAllStamp = 0;
        /// <summary>
        /// Callback run with "close" when the form closes. It must be set before then, because
        /// OnClosing calls it without a null check.
        /// </summary>
        public Func<string, string> CloseCB;
        BizInfo searchedBizInfo = null;
        /// <summary>
        /// Start stamp sent with the next update request. A value of 0 asks for everything;
        /// otherwise it holds the time the previous request was sent.
        /// </summary>
        int lastFetchStamp = 0;
        /// <summary>
        /// Articles waiting to be saved. BindArtList enqueues on the UI thread and DownArt dequeues
        /// on the worker thread, which is why a concurrent queue is used.
        /// </summary>
        ConcurrentQueue<Article> waitDownQueue = new ConcurrentQueue<Article>();
        /// <summary>
        /// The merged list last shown in the grid, kept so incremental updates and re-sorting can
        /// start from it. It is null until the first successful update.
        /// </summary>
        List<Article> oldArtlist = null;
        /// <summary>
        /// Table behind the grid, rebuilt on every bind. Updatedrv writes download states into its
        /// column 5.
        /// </summary>
        DataTable dt;
        Action<string, bool> updateUIHandler;
        /// <summary>
        /// Kept so the same delegate instance can be unsubscribed and resubscribed on each bind.
        /// </summary>
        EventHandler<DSkinGridListMouseEventArgs> artItemClick;
        public MonitorForm()
        {
            InitializeComponent();
            // Setting the index fires comboBox1_SelectedIndexChanged, which returns at once
            // because oldArtlist is still null.
            comboBox1.SelectedIndex = 0;
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            CloseCB("close");
        }
        private void btn_fetchnew_Click(object sender, EventArgs e)
        {
            // Turns the timer on and fetches the whole list now instead of waiting for the next
            // tick.
            timer1.Enabled = true;
            UpdateMonitorArt(true);
        }
        /// <summary>
        /// Returns the old list followed by the new articles whose biz + pubdate + artidx key is
        /// not yet present; old items keep their order and state. For example, biz "b", pubdate "p"
        /// and artidx "1" give the key "bp1", so a second "bp1" in the new list is dropped. Every
        /// new article, whether kept or not, gets pubdate_idx ("p_1") and savetitle set.
        /// </summary>
        List<Article> Merge2Artlist(List<Article> newartlist, List<Article> oldartlist)
        {
            List<Article> retList = new List<Article>();
            List<string> keyList = new List<string>();

            if (oldartlist != null)
            {
                retList.AddRange(oldartlist);
                foreach (Article art in oldartlist)
                {
                    // Old articles are not given pubdate_idx again here; they got it when they
                    // first passed through this method as new items.
                    string key = art.biz + art.pubdate + art.artidx;
                    keyList.Add(key);
                }
            }
            foreach (Article art in newartlist)
            {
                string key = art.biz + art.pubdate + art.artidx;
                art.pubdate_idx = art.pubdate + "_" + art.artidx;
                art.savetitle = Utility.FilterTitle(art.title);
                if (keyList.Contains(key) == false)
                {
                    retList.Add(art);
                    keyList.Add(key);
                }
            }
            return retList;
        }
        void UpdateMonitorArt(bool refreshall=false)
        {
            // Without Checkjwt nothing is fetched, and neither stamp changes.
            if (!TotalConfig.Checkjwt)
            {
                return;
            }
            // A full refresh requests from stamp 0, and below the list is replaced by the response
            // alone.
            if(refreshall==true)
            {
                lastFetchStamp = 0;
                lastFetchAllStamp = TimeHelper.GetNowStampInt();
            }
            else
            {
                // A timed update more than 1800 stamp units after the last full one also requests
                // from stamp 0. Its result is still merged into oldArtlist, so nothing already
                // listed is dropped.
                if(TimeHelper.GetNowStampInt()-lastFetchAllStamp>1800)
                {
                    //半小时全部刷新一次
                    lastFetchStamp = 0;
                    lastFetchAllStamp = TimeHelper.GetNowStampInt();
                }
            }
            
            Dictionary<string,string> postDic = new Dictionary<string, string>();
            postDic["type"] = "monitorart";
            postDic["arg"] = "update";
            postDic["startstamp"] = lastFetchStamp.ToString();
            // The new start stamp is taken before the request is sent, so the next update asks
            // only for articles after this moment.
            lastFetchStamp = CommonHelper.GetNowStamp();
            retItem retitem;
            try
            {
                // A network or parsing failure is logged and ends the update; the grid and the
                // queue stay as they were.
                string retStr = CommonHelper.POSTSelfUrlJSON(TotalConfig.MonitorArturl,postDic);
                retitem = ConvertHelper.Convert2retItem(retStr);
            }catch(Exception e)
            {
                CommonHelper.SaveLog("network wrong " + e.ToString());
                return;
            }
            
            if(retitem.status=="ok")
            {
                List<BizInfo> bizlist = retitem.bizlist;
                List<Article> artlist = retitem.artList;
                if(artlist==null || artlist.Count()==0)
                {
                    // Returning here keeps the current grid and queue as they are; a full refresh
                    // goes on with an empty list, so the grid drops what is no longer tracked.
                    if (!refreshall) return; // empty update no need to requery
                    artlist = new List<Article>();
                }

                List<Article> mergArtlist = null;
                if(refreshall)
                {
                    mergArtlist = Merge2Artlist(artlist, null);
                }
                else
                {
                    mergArtlist = Merge2Artlist(artlist, oldArtlist);
                }               
                
                // The merged list becomes the base for the next incremental merge; BindArtList
                // sorts it in place.
                oldArtlist = mergArtlist;
                BindBizList(bizlist);
                BindArtList(mergArtlist);
                // Only one download pass runs at a time. If the worker is busy, the articles
                // queued by BindArtList are picked up by the running pass, because DownArt drains
                // the shared queue until it is empty. An empty list starts no pass.
                if(bgworker1.IsBusy==false && mergArtlist.Count > 0)
                {
                    bgworker1.RunWorkerAsync(mergArtlist);
                    //start download
                    bgworker1.ReportProgress(2); //fresh view
                }
                CommonHelper.SaveLog("get update ok bizlistCount=" + bizlist.Count + " artlistCount=" + mergArtlist.Count);
            }
            else
            {
                CommonHelper.SaveLog("get update not ok." + retitem.status);
            }
        }
        /// <summary>
        /// Posts the account to the monitor endpoint and reports the outcome in a message box. On
        /// "ok" the server's account list is rebound. "nobiz" and "countlimit" get fixed messages.
        /// Any other status shows extinfo if it has text, and otherwise shows nothing.
        /// </summary>
        void AddMonitor(string biz,string bizname,string arturl)
        {
            Dictionary<string, string> postDic = new Dictionary<string, string>();
            postDic["type"] = "addmonitorbiz";
            postDic["biz"] = biz;
            postDic["bizname"] = bizname;
            postDic["arturl"] = arturl;
            string retStr = CommonHelper.POSTSelfUrlJSON(TotalConfig.MonitorArturl, postDic,false);
            retItem retitem;
            try
            {
                retitem = ConvertHelper.Convert2retItem(retStr);    
            }catch(Exception e)
            {
                MessageBox.Show("提交出错,请重试或联系管理员");
                CommonHelper.SaveLog(e.ToString());
                return;
            }
            
            if(retitem.status=="ok")
            {
                List<BizInfo> bizlist = retitem.bizlist;
                BindBizList(bizlist);
                MessageBox.Show("成功添加跟踪["+bizname+"]");
            }
            else if(retitem.status=="nobiz")
            {
                MessageBox.Show("抱歉我们的跟踪数据库中暂无此号[" + bizname + "]，后期可能会添加。");
            }
            else if(retitem.status=="countlimit")
            {
                MessageBox.Show("达到最多跟踪数量");
            }
            else
            {
                if(retitem.extinfo!=null && retitem.extinfo.Length>0)
                {
                    MessageBox.Show(retitem.extinfo);
                }
            }
        }
        /// <summary>
        /// Rebuilds the account list box with one label per account, storing the BizInfo in the
        /// label's Tag, which btn_delBiz_Click reads back. A null list leaves the box empty.
        /// </summary>
        void BindBizList(List<BizInfo> bizlist)
        {
            lsb_bizlist.Items.Clear();
            if (bizlist == null) return;
            foreach(BizInfo bizinfo in bizlist)
            {
                var lab = new DSkin.DirectUI.DuiLabel();
                lab.Text = bizinfo.bizname;
                lab.Tag = bizinfo;
                lsb_bizlist.Items.Add(lab);
            }
        }
        /// <summary>
        /// Sorts the list in place, queues every article for DownArt, and rebuilds dt and the grid
        /// columns from it. Because each bind queues the whole list, an article can be queued
        /// again; DownArt treats a MainSave result of "exists" as downloaded and skips the pause.
        /// </summary>
        void BindArtList(List<Article> artlist)
        {
            artlist.Sort();
            foreach (Article art in artlist)
            {
                waitDownQueue.Enqueue(art);
            }
            // Column order matters: the click handler and Updatedrv read cells by position, with 1
            // for the account name, 4 for the URL, 5 for the status and 7 for pubdate_idx.
            dt = new DataTable();
            dt.Columns.Add("artbiz", typeof(string));
            dt.Columns.Add("artbizname", typeof(string));
            dt.Columns.Add("arttitle", typeof(string));
            dt.Columns.Add("artdate", typeof(string));
            dt.Columns.Add("arturl", typeof(string));
            dt.Columns.Add("downstatus", typeof(string));
            dt.Columns.Add("openurl", typeof(string));
            dt.Columns.Add("artdateidx", typeof(string));

            foreach (Article art in artlist)
            {
                // pubdate must hold at least eight characters in yyyyMMdd order. "yyyyMMdd"
                // becomes "MM.dd", and a shorter value throws.
                string monthday = art.pubdate.Substring(4, 2) + "." + art.pubdate.Substring(6, 2);
                // A status shorter than two characters is replaced by the pending label. A status
                // already set by Updatedrv or DownArt is kept across rebinds.
                if (art.ext_str1 == null || art.ext_str1.Length < 2)
                {
                    art.ext_str1 = "待下载";
                }
                dt.Rows.Add(art.biz, art.bizname, art.title, monthday, art.arturl, art.ext_str1, "查看",art.pubdate_idx);
            }
            // The old columns are cleared before the new table is set. Five display columns then
            // map table fields by DataPropertyName; artbiz, arturl and artdateidx are not shown
            // but remain in the row data.
            glst_artlst.Columns.Clear();
            glst_artlst.DataSource = dt;

            glst_artlst.Columns.Add(new DSkinGridListColumn() { Name = "发布时间", Width = 60, ItemType = ControlType.DateTime, DataPropertyName = "artdate" });
            glst_artlst.Columns.Add(new DSkinGridListColumn() { Name = "公众号", Width = 80, ItemType = ControlType.Label, DataPropertyName = "artbizname" });
            glst_artlst.Columns.Add(new DSkinGridListColumn() { Name = "标题", Width = 270, ItemType = ControlType.Label, DataPropertyName = "arttitle" });
            glst_artlst.Columns.Add(new DSkinGridListColumn() { Name = "下载状态", Width = 60, ItemType = ControlType.DateTime, DataPropertyName = "downstatus" });
            glst_artlst.Columns.Add(new DSkinGridListColumn() { Name = "查看文章", Width = 60, ItemType = ControlType.Link, DataPropertyName = "openurl" });
            // One handler for every bind: the earlier subscription is removed before it is added.
            artItemClick = artItemClick ?? ((object ob, DSkinGridListMouseEventArgs arg) =>
            {
                // CellIndex counts display columns, so 4 is the view link; the row values below
                // use table positions instead.
                int index = arg.CellIndex;
                DataRowView dataView = (DataRowView)arg.Item.RowData;
                string thisurl = dataView.Row.ItemArray[4].ToString();
                string bizname = dataView.Row.ItemArray[1].ToString();
                string pubdate_idx = dataView.Row.ItemArray[7].ToString();
                if (index == 4)
                {
                    // The URL is decoded from its HTML-escaped form. When a saved copy exists at
                    // the path DownArt writes (mainDir, account name, html, pubdate_idx.html), it
                    // is shown in place of the online page.
                    thisurl = thisurl.Replace("&amp;", "&");
                    string thisfile = Path.Combine(TotalConfig.mainDir, bizname, "html",pubdate_idx + ".html");
                    if (File.Exists(thisfile))
                    {
                        thisurl = thisfile;
                    }
                    wbrowser.Url = thisurl;
                }
            });
            glst_artlst.ItemClick -= artItemClick;
            glst_artlst.ItemClick += artItemClick;
            glst_artlst.DataBind();
        }
        /// <summary>
        /// Runs on the worker thread and saves queued articles one by one until TryDequeue finds
        /// the queue empty. Articles queued meanwhile by BindArtList join the same pass.
        /// </summary>
        void DownArt(List<Article> artlist)
        {
            while(true)
            {
                Article onArt;
                waitDownQueue.TryDequeue(out onArt);
                // TryDequeue leaves onArt null when the queue is empty, which ends the pass and
                // lets the worker complete.
                if (onArt == null) break;
                try
                {
                    // Each article gets its own task with html, images and pdf folders under
                    // mainDir and the account name; each folder is created if it is missing.
                    TaskConfig nTask = new TaskConfig();
                    nTask.htmlFinish = false;
                    nTask.pdfFinish = false;
                    nTask.IsRunning = true;
                    nTask.FinishedArticleIDList = new List<string>();
                    nTask.HtmlDir = Path.Combine(TotalConfig.mainDir, onArt.bizname, "html");
                    nTask.ImgDir = Path.Combine(TotalConfig.mainDir, onArt.bizname, "html", "images");
                    nTask.PDFDir = Path.Combine(TotalConfig.mainDir, onArt.bizname, "pdf");
                    if (!Directory.Exists(nTask.HtmlDir)) Directory.CreateDirectory(nTask.HtmlDir);
                    if (!Directory.Exists(nTask.ImgDir)) Directory.CreateDirectory(nTask.ImgDir);
                    if (!Directory.Exists(nTask.PDFDir)) Directory.CreateDirectory(nTask.PDFDir);
                    ArtHelper ah = new ArtHelper(onArt, nTask);
                    ah.bgworker = bgworker1;
                    ah.downimg = true;
                    string saveresult = ah.MainSave("", true);
                    // "exists" marks the article downloaded at once. Any other result pauses the
                    // worker for three seconds before the PDF step.
                    if (saveresult == "exists")
                    {
                        onArt.ext_str1 = "已下载";
                    }
                    else
                    {
                        Thread.Sleep(3000);
                    }
                    //transfer pdf
                    string htmlFile = Path.Combine(nTask.HtmlDir, onArt.pubdate_idx + ".html");
                    // The PDF is first named pubdate_idx_savetitle.pdf. If no file appears at that
                    // path, a second attempt writes pubdate_idx_default.pdf from the same HTML.
                    string pdffilename = Path.Combine(nTask.PDFDir,onArt.pubdate_idx+"_"+onArt.savetitle + ".pdf");
                    PDFHelper pdh = new PDFHelper();
                    try
                    {
                        pdh.MainTransfer(htmlFile, pdffilename, true, true,false);    
                    }catch(Exception e)
                    {
                        CommonHelper.SaveLog("error when tansfer pdf " + htmlFile + "__" + e.ToString());
                    }
                    
                    if(File.Exists(pdffilename)==false)
                    {
                        pdffilename = Path.Combine(nTask.PDFDir, onArt.pubdate_idx + "_default.pdf");
                        try
                        {
                            pdh.MainTransfer(htmlFile, pdffilename, true, true,false);
                        }catch(Exception e)
                        {
                            CommonHelper.SaveLog("error when tansfer pdf " + htmlFile + "__" + e.ToString());
                        }
                        
                    }
                    if (File.Exists(pdffilename)==false)
                    {
                        CommonHelper.SaveLog("transfer pdf wrong " + pdffilename);
                    }
                    // Progress 0 marks a save that failed, or a saved page that could not be made
                    // into a PDF; the UI then shows the row as failed.
                    bool failed = (saveresult != "ok" && saveresult != "exists") || (File.Exists(htmlFile) && !File.Exists(pdffilename));
                    bgworker1.ReportProgress(failed ? 0 : 1,onArt);
                }catch(Exception e)
                {
                    // Any other exception is logged and the loop moves on to the next article, so
                    // one bad article does not end the pass. No progress report is sent for that
                    // article, and its row keeps its previous status.
                    CommonHelper.SaveLog("error " + e.ToString());
                }
                
            }
            
        }

        private void bgworker1_DoWork(object sender, DoWorkEventArgs e)
        {
            DownArt(null);
        }

        /// <summary>
        /// Runs on the UI thread. Value 0 marks the row failed and 1 marks it downloaded; each
        /// carries the Article as UserState.
        /// </summary>
        private void bgworker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            int percent = e.ProgressPercentage;
            Article wait;
            if (percent == 0)
            {
                //fail
                wait = (Article)e.UserState;
                Updatedrv(wait, "wrong");
            }
            else if (percent == 1)
            {
                wait = (Article)e.UserState;
                Updatedrv(wait, "ok");
            }
        }

        private void bgworker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {

        }
        /// <summary>
        /// Matches rows by arturl. art.ext_str1, the table cell and the grid cell show downloaded
        /// or failed by status. Only the first matching grid row is updated.
        /// </summary>
        void Updatedrv(Article art, string status)
        {
            art.ext_str1 = status == "ok" ? "已下载" : "下载失败";
            if (dt != null)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    if (dr[4].ToString() == art.arturl)
                    {
                        dr[5] = art.ext_str1;
                    }
                }
            }

            foreach (DSkinGridListRow row in glst_artlst.Rows)
            {
                string thisurl = ((DataRowView)row.RowData).Row.ItemArray[4].ToString();
                if (thisurl == art.arturl)
                {
                    // Grid cells are set directly so the change shows without a rebind; blue marks
                    // a download and red a failure.
                    if (status == "ok")
                    {
                        row.Cells[3].Value = "已下载";
                        row.Cells[3].ForeColor = Color.Blue;    
                    }
                    else if(status=="wrong")
                    {
                        row.Cells[3].Value = "下载失败";
                        row.Cells[3].ForeColor = Color.Red;
                        
                    }  
                    break;
                }
            }
        }
        private void btn_searchBiz_Click(object sender, EventArgs e)
        {
            //try to search first 
            string arturl = txb_arturl.Text;
            // Only an article link is accepted, and BizHelper resolves the account from it. If no
            // account is found, the panel is still shown, holding the fields from the previous
            // search.
            if (arturl.Contains("mp.weixin.qq.com") == false)
            {
                MessageBox.Show("请输入公众号任意一篇文章的网址，暂不支持直接输入公众号名等");
                return;
            }
            BizHelper bh = new BizHelper(arturl);
            if (bh.bizinfo != null)
            {
                searchedBizInfo = bh.bizinfo;
                txb_name.Text = searchedBizInfo.bizname;
                txb_id.Text = searchedBizInfo.bizID;
                txb_gongneng.Text = searchedBizInfo.bizdescription;
                //down headimg
                string facepngname = TimeHelper.GetNowTimeString_pc() + "info_face.png";
                string facepngFile = Path.Combine(CommonHelper.GetOneWxImgPath(), facepngname);
                if (pb_face.Image != null)
                {
                    pb_face.Image.Dispose();
                    pb_face.Image = null;
                }
                if (File.Exists(facepngFile))
                {
                    File.Delete(facepngFile);
                }
                ImgHelper imh = new ImgHelper(null, null);
                // A failed download leaves the picture box empty.
                if (imh.DownImg(searchedBizInfo.headurl, facepngFile, null, "") == "ok")
                {
                    pb_face.Image = Image.FromFile(facepngFile);
                }
            }
            dSkinPanel1.Visible = true;
        }

        /// <summary>
        /// lastFetchStamp is zeroed so the next tick requests the full list, which includes the
        /// newly added account.
        /// </summary>
        private void btn_addmonitorbiz_Click(object sender, EventArgs e)
        {
            // Nothing happens until a search has found an account.
            if (searchedBizInfo == null) return;
            AddMonitor(searchedBizInfo.biz, searchedBizInfo.bizname, searchedBizInfo.onearturl);
            // Turning the timer off and on restarts its countdown, so the next tick comes one full
            // interval later.
            timer1.Enabled = false;
            lastFetchStamp = 0;
            timer1.Enabled = true;
        }

        private void btn_setmonitor_Click(object sender, EventArgs e)
        {
            panel_config.Visible = true;
            panel_artlist.Visible = false;
        }

        private void lsb_bizlist_ItemSelectedChanged(object sender, DuiControlEventArgs e)
        {
            if (lsb_bizlist.SelectedItem != null)
            {
                foreach (var item in lsb_bizlist.Items)
                {
                    DuiLabel lab = (DuiLabel)item;
                    if (item == lsb_bizlist.SelectedItem)
                    {
                        lab.BackColor = Color.LightGray;
                    }
                    else
                    {
                        lab.BackColor = Color.Transparent;
                    }
                }
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            //timer every 100s
            if (timer1.Interval < 5000)
            {
                timer1.Interval = 100000;
                CommonHelper.SaveLog("set interval to 100s");
            }
            UpdateOne();
        }
        /// <summary>
        /// While a download pass runs, no update is fetched and the label shows the time of the
        /// check. Otherwise an incremental update runs on the UI thread, and the label then shows
        /// the time of the update.
        /// </summary>
        void UpdateOne()
        {
            if (bgworker1.IsBusy)
            {
                string showTxt = "下载中" + TimeHelper.GetNowTimeString_human();
                UpdateUI(showTxt);
                CommonHelper.SaveLog(showTxt);
            }
            else
            {
                UpdateMonitorArt();
                string showTxt = "上次更新时间" + TimeHelper.GetNowTimeString_human();
                CommonHelper.SaveLog(showTxt);
                UpdateUI(showTxt);
            }
        }

        private void btn_delBiz_Click(object sender, EventArgs e)
        {
            if (lsb_bizlist.SelectedItem == null)
            {
                MessageBox.Show("未选择要删除的公众号");
                return;
            }

            // The Tag holds the BizInfo that BindBizList stored there.
            BizInfo biz = (BizInfo)((DuiLabel)lsb_bizlist.SelectedItem).Tag;
            Dictionary<string, string> postDic = new Dictionary<string, string>();
            postDic["type"] = "delmonitorbiz";
            postDic["biz"] = biz.biz;
            retItem retitem;
            try
            {
                string retStr = CommonHelper.POSTSelfUrlJSON(TotalConfig.MonitorArturl, postDic);
                retitem = ConvertHelper.Convert2retItem(retStr);
            }
            catch (Exception ex)
            {
                CommonHelper.SaveLog("network wrong " + ex.ToString());
                MessageBox.Show("删除失败，请重试");
                return;
            }
            if (retitem.status == "ok")
            {
                List<BizInfo> bizlist = retitem.bizlist;
                BindBizList(bizlist);
            }
            else if (retitem.status == "nobiz")
            {
                MessageBox.Show("删除失败，请重试");
            }
            // A full refresh follows whatever the result, so articles of a removed account leave
            // the grid.
            UpdateMonitorArt(true);
        }

        /// <summary>
        /// Re-sorts for index 0 and rebinds the grid; the rebind queues the whole list for download
        /// again.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = comboBox1.SelectedIndex;
            comboBox1.Refresh();
            if (oldArtlist == null || oldArtlist.Count == 0) return;
            if (index == 0)
            {
                oldArtlist.Sort();
            }
            BindArtList(oldArtlist);
        }

        /// <summary>
        /// Can be called from the worker thread: Invoke runs updateui_bg on the UI thread and waits
        /// for it to finish.
        /// </summary>
        public void UpdateUI(string info, bool overWrite = true)
        {
            if (InvokeRequired)
            {
                updateUIHandler = updateui_bg;
                Invoke(updateUIHandler, info,overWrite);
            }
            else
            {
                updateui_bg(info,overWrite);
            }
        }
        public void updateui_bg(string info,bool overWrite=true)
        {
            // overWrite replaces the label text; otherwise the info is appended on a new line.
            if (overWrite)
            {
                lbl_downstatus.Text = info;
            }
            else
            {
                lbl_downstatus.Text += "\r\n " + info;
            }
        }

        /// <summary>
        /// Returns from the settings view to the article list, undoing btn_setmonitor_Click.
        /// </summary>
        private void dSkinButton1_Click(object sender, EventArgs e)
        {
            panel_config.Visible = false;
            panel_artlist.Visible = true;
        }
    }
}
