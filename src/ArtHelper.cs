using HtmlAgilityPack;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace wechatSaver
{
    /// <summary>
    /// One instance works on one article. The constructors copy the article's identifying strings
    /// into fields, and the caller sets the download flags and the background worker afterwards,
    /// because no constructor sets them.
    /// </summary>
    public class ArtHelper
    {
        #region 预设变量


        /// <summary>
        /// Used by SaveImg when image sources are rewritten. In MainSave2 a local variable of the
        /// same name hides this field, so that method does not change it.
        /// </summary>
        public string bizname;
        /// <summary>
        /// MainSave2 assigns this field (not a local) from the page scripts and uses it in the file
        /// name. If no script matches, it keeps the value copied in by the constructor.
        /// </summary>
        public string pubdate;
        public string artidx;
        public string arturl;

        /// <summary>
        /// Copied from the article. MainSave2 declares a local title that hides this field, so the
        /// field is not updated there.
        /// </summary>
        public string title;
        public string savetitle;

        /// <summary>
        /// The article being saved. Both save methods read it and write into it: MainSave replaces
        /// arturl when the article was transferred and stores counts, and MainSave2 fills bizname,
        /// biz, artidx and the dates.
        /// </summary>
        public Article ArtInstance;
        /// <summary>
        /// These flags are false unless the caller sets them. They choose which resources MainSave
        /// downloads and whether the read/like and comment step runs.
        /// </summary>
        public bool downimg;
        public bool downaudio;
        public bool downvideo;
        public bool downReadLikeFlag;
        public bool downCommentFlag;
        /// <summary>
        /// Dereferenced on every save path for directories, the finished-article list and options.
        /// Only the two-argument constructor sets it, so other constructors need it assigned before
        /// MainSave or MainSave2 is called.
        /// </summary>
        public TaskConfig taskconfig;
        /// <summary>
        /// Passed to VideoAudioHelper when audio or video is downloaded.
        /// </summary>
        public System.ComponentModel.BackgroundWorker bgworker;
        /// <summary>
        /// Set to true after a page request or before a count request, so the caller can wait
        /// between articles. This class never resets it to false.
        /// </summary>
        public bool needsleep= false;
        public string extinfo;
        #endregion


        #region 构造函数



        /// <summary>
        /// Leaves every field at its default value; the caller must assign at least ArtInstance and
        /// taskconfig before saving.
        /// </summary>
        public ArtHelper()
        {

        }
        /// <summary>
        /// Copies the identifying strings from the article. taskconfig stays null, so it must be
        /// assigned before a save method runs.
        /// </summary>
        public ArtHelper(Article article)
        {
            ArtInstance = article;
            bizname = article.bizname;
            pubdate = article.pubdate;
            artidx = article.artidx;
            arturl = article.arturl;
            title = article.title;
            savetitle = article.savetitle;
        }

        /// <summary>
        /// The constructor that prepares an instance for MainSave: article fields and task
        /// configuration together.
        /// </summary>
        public ArtHelper(Article article, TaskConfig taskconfig)
        {
            ArtInstance = article;
            bizname = article.bizname;
            pubdate = article.pubdate;
            artidx = article.artidx;
            arturl = article.arturl;
            title = article.title;
            savetitle = article.savetitle;
            this.taskconfig = taskconfig;
        }

        /// <summary>
        /// Sets only the four identifying strings. ArtInstance and taskconfig stay null, and both
        /// save methods read them.
        /// </summary>
        public ArtHelper(string bizname, string pubdate, string artidx, string arturl)
        {
            this.bizname = bizname;
            this.pubdate = pubdate;
            this.artidx = artidx;
            this.arturl = arturl;
        }

        #endregion

        #region 保存文章、修改、保存各类资源

        /// <summary>
        /// 保存文章信息
        /// </summary>
        public string MainSave(string htmltxt = "", bool checkExist = false)
        {
            // Base file name pubdate_artidx. For example, pubdate "2020-01-02" and artidx "2" give
            // "2020-01-02_2.html" after ToFileName replaces any characters not allowed in file
            // names.
            var bt = ArtInstance.pubdate + "_" + ArtInstance.artidx;
            var htmlpath = System.IO.Path.Combine(taskconfig.HtmlDir, ToFileName(bt) + ".html");
            //---------改文字
            if (ArtInstance.arttype == "1")
            {
                // Text messages are written to a separate "_txt.html" file with no check for an
                // existing file or for the finished list, and the method returns before the count
                // step.
                htmlpath = System.IO.Path.Combine(taskconfig.HtmlDir, ToFileName(ArtInstance.pubdate + "_" + ArtInstance.artidx + "_txt.html"));
                // Literal backslash-n pairs in the content become line breaks. For example, the
                // stored text a\nb becomes a<br>b, wrapped between the prefix and suffix HTML held
                // by css1.
                htmltxt = css1.txthtmlpre + ArtInstance.content.Replace("\\n", "<br>") + css1.txthtmlend;
                Utility.SaveTxt(htmltxt, htmlpath);
                return "ok";
            }
            //---------改图片
            if (ArtInstance.arttype == "3")
            {
                // For image messages arturl is the image address itself (GetArtListFromJsonTxt
                // fills it from cdn_url), so the picture is downloaded directly into the HTML
                // directory.
                var savepath = System.IO.Path.Combine(taskconfig.HtmlDir, ToFileName(ArtInstance.pubdate + "_" + ArtInstance.artidx + "_img.jpg"));
                // This helper is built without its second argument, the same as in SaveImg and
                // MainSave2.
                ImgHelper imgHelper = new ImgHelper(taskconfig, null);
                imgHelper.DownImg(ArtInstance.arturl, savepath);
                //---------PDF目录-------------
                if (taskconfig.TransferPDF)
                {
                    // The PDF directory receives the picture under the same file name, because a
                    // picture needs no conversion.
                    var savepdfpath = System.IO.Path.Combine(taskconfig.PDFDir, ToFileName(ArtInstance.pubdate + "_" + ArtInstance.artidx + "_img.jpg"));
                    // A copy left by an earlier run is overwritten.
                    System.IO.File.Copy(savepath, savepdfpath, true);
                }
                // No page is fetched on the image path, so needsleep is left unchanged here.
                return "ok";
            }
            // The document stays null until one of the two branches below loads it. The read/like
            // step needs it, so both branches either load it or return. A page is downloaded only
            // when its pubdate_artidx key is not on the finished list and its HTML file does not
            // exist; otherwise the saved file is reread.
            HtmlAgilityPack.HtmlDocument doc = null;
            //是否下载html------------------------
            if (!taskconfig.FinishedArticleIDList.Contains(ArtInstance.pubdate + "_" + ArtInstance.artidx) && !System.IO.File.Exists(htmlpath))
            {
                // Text shorter than 10 characters counts as "nothing passed in", so the page is
                // fetched here. Longer text passed by the caller is used as it stands; both are
                // parsed and saved below.
                if (htmltxt.Length < 10)
                {
                    // The four empty arguments are passed unchanged to the shared page fetcher.
                    htmltxt = CommonHelper.GetWXUrlTxt(ArtInstance.arturl, "", "", "", "");
                    needsleep = true;
                    //-------检测访问频繁-------------
                    if (CheckPinFan(htmltxt) != "ok")
                    {
                        // A throttled response returns before anything is parsed or saved, so the
                        // same article can be retried later.
                        return "pinfan";
                    }
                }
                doc = new HtmlAgilityPack.HtmlDocument();
                doc.LoadHtml(htmltxt);
                //检测删除文章
                if (CheckArtStatus(doc) != "ok")
                {
                    //设置失效
                    if (taskconfig.AddComment)
                    {
                        // The deleted mark "-2" is written to the store only when the task's
                        // AddComment option is on; "del" is returned either way.
                        LinqHelper linq = new LinqHelper();
                        linq.UpdateArtDelFlag(ArtInstance, "-2");
                    }

                    return "del";
                }

                //--------文章转移
                var zhuanyiurl = CheckZhuanyi(doc);
                if (zhuanyiurl != "nozhuanyi")
                {
                    //如果被转移
                    ArtInstance.arturl = zhuanyiurl;
                    // The method waits three seconds before the second request. Only one transfer
                    // is followed, because the fetched target is not checked for a further
                    // transfer.
                    System.Threading.Thread.Sleep(3000);
                    // The stored ArtInstance.arturl now points at the target, so later steps and
                    // callers see the new address.
                    htmltxt = CommonHelper.GetWXUrlTxt(ArtInstance.arturl, "", "", "", "");
                    needsleep = true;
                    //-------检测访问频繁-------------
                    if (CheckPinFan(htmltxt) != "ok")
                    {
                        return "pinfan";
                    }
                    // The transferred page replaces the first document completely before it is
                    // checked for deletion.
                    doc = new HtmlAgilityPack.HtmlDocument();
                    doc.LoadHtml(htmltxt);
                    //检测删除文章
                    if (CheckArtStatus(doc) != "ok")
                    {
                        return "del";
                    }
                }

                // The rewrites run in this order on the same document before it is saved: title
                // and date filled in, protocol-relative stylesheet links made https, external
                // script sources blanked, then images replaced.
                AddDate(doc);
                ChangeCss(doc);
                ChangeJs(doc);
                if (downimg)
                {
                    SaveImg(doc);
                }
                //----------------保存音频视频------------
                VideoAudioHelper videoAudioHelper = null;
                // One helper instance serves both audio and video, and it is created only when at
                // least one of them is wanted.
                if (downaudio || downvideo)
                {
                    videoAudioHelper = new VideoAudioHelper(bgworker, ArtInstance, taskconfig);
                }
                if (downaudio)
                {
                    videoAudioHelper.DownAudio(doc);
                }
                if (downvideo)
                {
                    videoAudioHelper.DownVideo(doc);
                }

                // Written as UTF-8 without a byte-order mark. Media and images have already been
                // handled, so the saved HTML carries their rewritten references.
                doc.Save(htmlpath, new UTF8Encoding(false));
            }
            else
            {
                // With checkExist the caller learns that the article was already finished or
                // saved, and nothing is read from disk.
                if (checkExist)
                {
                    return "exists";
                }
                // The saved file is parsed again so that the deletion check and the count step
                // work on the same content as a fresh download.
                doc = new HtmlAgilityPack.HtmlDocument();
                htmltxt = Utility.ReadTxt(htmlpath);
                doc.LoadHtml(htmltxt);
                //检测删除文章
                if (CheckArtStatus(doc) != "ok")
                {
                    // The same deleted-mark handling as for a fresh download, applied to a saved
                    // copy that shows an error block.
                    if (taskconfig.AddComment)
                    {
                        LinqHelper linq = new LinqHelper();
                        linq.UpdateArtDelFlag(ArtInstance, "-2");
                    }

                    return "del";
                }
            }

            #region "保存阅读点赞--------------"
            // The counts are filled from the store by GetReadLikeByArt below; rewardcount and
            // commentcount are read but not copied to the article.
            int readcount = 0, likecount = 0,rewardcount=0,commentcount=0,oldlikecount=0;
            ReadCommentHelper readCommentHelper = null;


            //----------阅读点赞
            if (downReadLikeFlag)
            {
                // The helper is created when either kind of data is wanted, and each flag sets the
                // other's switch. For example, with downReadLikeFlag false and downCommentFlag
                // true, the helper is created in the comment block, getReadFlag becomes false, and
                // only comments are fetched.
                readCommentHelper = new ReadCommentHelper(doc);
                // Both kinds default to on; comments are fetched only when asked for.
                readCommentHelper.getCommentFlag = downCommentFlag;
            }
            //----------评论
            if (downCommentFlag)
            {
                if (readCommentHelper == null)
                {
                    readCommentHelper = new ReadCommentHelper(doc);
                }
                readCommentHelper.getReadFlag = downReadLikeFlag;
            }
            if (readCommentHelper != null)
            {
                // The helper needs the task settings before MainRun, and they are assigned here,
                // after the helper is created.
                readCommentHelper.taskconfig = taskconfig;
                //----检查是否已转换-------
                LinqHelper linqHelper = new LinqHelper();
                // Looks up counts already stored for this article in the local store.
                linqHelper.GetReadLikeByArt(ArtInstance, out readcount, out likecount,out oldlikecount, out rewardcount, out commentcount);
                //直接写回
                if (readcount>0)
                {
                    ArtInstance.readcount = readcount;
                    ArtInstance.likecount = likecount;
                    ArtInstance.ext_int2 = oldlikecount;
                    return "ok";
                }
                // Set before the request, so the caller pauses even if MainRun throws.
                needsleep = true;
                readCommentHelper.artInstance = ArtInstance;
                var rt="";
                try
                {
                    // The helper's own status string becomes this method's result.
                    rt = readCommentHelper.MainRun();
                }
                catch (System.Exception ex)
                {
                    // A failure while gathering counts is logged and reported as "pass", so the
                    // saved page is kept and no exception reaches the caller.
                    CommonHelper.SaveLog("readlike wrong "+ ex.ToString());
                    rt = "pass";
                }
                return rt;
            }
            #endregion
            // Reached only when neither count flag is set.
            return "ok";
        }

        /// <summary>
        /// Second save path. It fetches with the task cookie, skips the throttle, deletion and
        /// transfer checks, does not call ChangeCss, and records completion in the store.
        /// </summary>
        public string MainSave2()
        {
            // "down" is the status this method writes to the store at the end, so articles loaded
            // with that status are skipped without a request.
            if (ArtInstance.status=="down")
            {
                return "ok";
            }
            HtmlDocument doc = null;
            var htmltxtgj = CommonHelper.GetWXUrlTxt(ArtInstance.arturl, taskconfig.cookie);
            doc = new HtmlAgilityPack.HtmlDocument();
            doc.LoadHtml(htmltxtgj);
            var nodescripts = doc.DocumentNode.SelectNodes("//script");
            var bizname = "";
            // "1" is the fallback for biz when no "mid ... ||" script is found, and it also
            // becomes the account name when none was read.
            var biz = "1";
            var idx = "";
            var pubstampstr = "";
            var stampstr = "";

            var title = "";
            // Cleared so that the length check after the loops can tell whether a name was found
            // in the page.
            ArtInstance.bizname = "";
            // Two script layouts are recognised: one with values on a "d." object and one with
            // plain variables. The first script that matches either layout is used, and the loop
            // stops there.
            foreach (var item in nodescripts)
            {
                var jscripttxt = item.InnerText;
                if (jscripttxt.Contains("d.msg_link"))
                {
                    var scripttxt = jscripttxt;
                    pubstampstr = CommonHelper.finditemfromscript_d(scripttxt, "d.publish_time", "");
                    // The publish-time value is passed through filterScriptItem and stored in the
                    // pubdate field, not a local.
                    pubdate = CommonHelper.filterScriptItem(pubstampstr);
                    // Spaces are removed from the account name because it becomes part of the file
                    // name.
                    bizname = CommonHelper.finditemfromscript_d(scripttxt, "d.nickname", "").Replace(" ", "").Trim();
                    var siginfo = CommonHelper.finditemfromscript_d(scripttxt, "d.round_head_img", "");
                    string user_name = CommonHelper.finditemfromscript_d(scripttxt, "d.user_name", "");
                    var arttype = CommonHelper.finditemfromscript_d(scripttxt, "d._ori_article_type", "");
                    var ct = CommonHelper.finditemfromscript_d(scripttxt, "d.ct", "");
                    title = CommonHelper.finditemfromscript_d(scripttxt, "d.msg_title", "");

                    var desc = CommonHelper.finditemfromscript_d(scripttxt, "d.msg_desc", "");
                    var headimg = CommonHelper.finditemfromscript_d(scripttxt, "d.msg_cdn_url", "");


                    // In this layout the name and title are stored without passing through
                    // Utility.FilterTitle, unlike the plain-variable layout below.
                    ArtInstance.pubdate = pubdate;
                    ArtInstance.bizname = bizname;
                    ArtInstance.title = title;

                    break;
                }
                else if (jscripttxt.Contains("msg_link") && !jscripttxt.Contains("g.msg_link"))
                {
                    var scripttxt = jscripttxt;
                    stampstr = CommonHelper.finditemfromscript(scripttxt, "var ct", "", "\"").Trim();
                    // A stamp of two characters or fewer is treated as missing, and pubdate keeps
                    // its previous value. Otherwise the converted time is cut to its first ten
                    // characters.
                    if (stampstr.Length > 2)
                    {
                        pubdate = TimeHelper.ConvertStringToDateTime_human(stampstr);
                        pubdate = pubdate.Substring(0, 10);
                    }
                    bizname = CommonHelper.finditemfromscript(scripttxt, "nickname", "", "\"").Replace(" ", "").Trim();
                    var headimgsrc = CommonHelper.finditemfromscript(scripttxt, "round_head_img", "", "\"");
                    var username = CommonHelper.finditemfromscript(scripttxt, "user_name", "", "\"");

                    var arttype = CommonHelper.finditemfromscript(scripttxt, "_ori_article_type", "", "\"");
                    var ct = CommonHelper.finditemfromscript(scripttxt, "ct", "", "\"");
                    title = CommonHelper.finditemfromscript(scripttxt, "msg_title", "", "\"");

                    var desc = CommonHelper.finditemfromscript(scripttxt, "msg_desc", "", "\"");
                    var cdn_url = CommonHelper.finditemfromscript(scripttxt, "msg_cdn_url", "", "\"");

                    // Only this layout stores the raw stamp in pubstamp.
                    ArtInstance.pubstamp = stampstr;
                    ArtInstance.pubdate = pubdate;
                    ArtInstance.bizname = Utility.FilterTitle(bizname);
                    ArtInstance.title = Utility.FilterTitle(title);
                    break;
                }
            }
            // The index and biz come from the script where "mid" is followed within 15 characters
            // by "||". For example, in var mid = "" || "12"; the slice starting at "mid" holds the
            // "||". Only the first "mid" in each script is tested.
            foreach (var item in nodescripts)
            {
                var jscripttxt = item.InnerText;
                if (jscripttxt.Contains("mid"))
                {
                    //-------自动生成------ 
                    var pos = jscripttxt.IndexOf("mid");
                    // Math.Min stops the slice from running past the end when "mid" is near the
                    // end of the script.
                    var tst = jscripttxt.Substring(pos, Math.Min(15, jscripttxt.Length - pos));
                    if (tst.Contains("||"))
                    {
                        var scripttxt = jscripttxt;
                        // When no script matches, idx stays "" and the file name ends with an
                        // underscore.
                        idx = CommonHelper.finditemfromscriptWith2orFlag(scripttxt, "idx", "");
                        biz = CommonHelper.finditemfromscriptWith2orFlag(scripttxt, "biz", "");
                        break;
                    }
                }
            }
            // The account name falls back to biz, which is "1" when nothing was found.
            if (ArtInstance.bizname.Length == 0)
            {
                ArtInstance.bizname = biz;
            }
            // The file name is account_date_index, for example "Name_2020-01-02_1", with
            // characters not allowed in file names replaced by underscores.
            var filename = ToFileName(ArtInstance.bizname + "_" + pubdate + "_"+idx);
            // All images for this path go into one shared "images" folder under the HTML
            // directory, which is created if missing.
            var picdir_inner = System.IO.Path.Combine(taskconfig.HtmlDir, "images");
            ArtInstance.biz = biz;
            ArtInstance.artidx = idx;
            // pubdate_idx stores the same account_date_index text as the file name, before
            // character replacement.
            ArtInstance.pubdate_idx = ArtInstance.bizname +"_" + pubdate+"_" + idx;
            var htmlpath = System.IO.Path.Combine(taskconfig.HtmlDir, filename + ".html");
            if (!System.IO.Directory.Exists(picdir_inner))
            {
                System.IO.Directory.CreateDirectory(picdir_inner);
            }
            AddDate(doc);
            ChangeJs(doc);
            if (downimg)
            {
                ImgHelper imgHelper = new ImgHelper(taskconfig, null);
                // Image sources are rewritten to the shared folder, with the file name as the base
                // for the picture names.
                imgHelper.ChangeImgSrc2(doc, picdir_inner, filename,true);
            }

            doc.Save(htmlpath, new UTF8Encoding(false));
            //--更新状态-----

            LinqHelper linqHelper = new LinqHelper();
            // Marks the article "down" in the store by id, which lets the next call skip it
            // through the status check at the top.
            linqHelper.UpdateSoGouArtStatus(ArtInstance.id, "down");
            needsleep = true;
            return "ok";
        }
        #endregion

        #region 各类检测服务

        /// <summary>
        /// Replaces each character that the platform forbids in file names with an underscore, so
        /// the result has the same length as the input. For example "a/b" becomes "a_b"; the set of
        /// forbidden characters differs between Windows and other systems.
        /// </summary>
        private static string ToFileName(string name)
        {
            var invalid = System.IO.Path.GetInvalidFileNameChars();
            var sb = new StringBuilder(name.Length);
            foreach (var c in name)
            {
                sb.Append(Array.IndexOf(invalid, c) >= 0 ? '_' : c);
            }
            return sb.ToString();
        }


        /// <summary>
        /// 检测文章被删除
        /// </summary>
        /// <param name="doc"></param>
        /// <returns></returns>
        public string CheckArtStatus(HtmlAgilityPack.HtmlDocument doc)
        {
            // Each class is matched as the exact value of a div's class attribute, so a div with
            // any extra class does not match. The first match returns "del".
            string[] tagarray = { "icon_msg ban_gray", "icon_msg warn", "global_error_msg warn" };
            foreach (var tagitem in tagarray)
            {
                string xpath = "//div[@class='" + tagitem + "']";
                if (doc.DocumentNode.SelectNodes(xpath) != null)
                {
                 
                    return "del";
                }
            }
            return "ok";
        }

        /// <summary>
        /// 文章转移
        /// </summary>
        /// <param name="doc"></param>
        /// <returns></returns>
        public string CheckZhuanyi(HtmlAgilityPack.HtmlDocument doc)
        {
            // The first script containing the transfer marker supplies the link; with no such
            // script the result is "nozhuanyi".
            var nodescripts = doc.DocumentNode.SelectNodes("//script");
            foreach (var item in nodescripts)
            {
                var jscripttxt = item.InnerText;
                if (jscripttxt.Contains("transfer_target_link"))
                {
                    // The link is taken from the single-quoted script value, and "&amp;" is turned
                    // back into "&" so that the query string is usable.
                    return CommonHelper.finditemfromscript(jscripttxt, "transfer_target_link", "", "'").Replace("&amp;", "&");
                }
            }
            return "nozhuanyi";
        }


        /// <summary>
        /// 检查访问频繁
        /// </summary>
        /// <param name="htmltxt"></param>
        /// <returns></returns>
        public string CheckPinFan(string htmltxt)
        {
            // The exact HTML of the throttle notice is searched for, so any change in its markup
            // or wording would make throttled pages pass as "ok".
            var pinfan = "<div class=\"qrcheck_msg\">访问过于频繁，请用微信扫描二维码进行访问</div>";
            if (htmltxt.Contains(pinfan))
            {
                return "pinfan";
            }
            return "ok";
        }

        /// <summary>
        /// 添加日期
        /// </summary>
        /// <param name="doc"></param>
        /// <returns></returns>
        public string AddDate(HtmlAgilityPack.HtmlDocument doc)
        {
            // Reads publish time, title and source link from the first plain-variable script, then
            // writes them into the page's title, publish_time and source-link elements. When no
            // script matches, all three stay empty and the page title is cleared.
            var nodescripts = doc.DocumentNode.SelectNodes("//script");
            var pushdate = "";
            var title = "";
            var url = "";
            foreach (var item in nodescripts)
            {
                var jscripttxt = item.InnerText;
                if (jscripttxt.Contains("msg_link") && !jscripttxt.Contains("g.msg_link"))
                {
                    var scripttxt = jscripttxt;
                    // The stamp may hold alternatives joined by "||". Each piece has its quotes
                    // removed, and every non-empty piece is converted and cut to ten characters,
                    // so the last one wins. For example '' || 'N' gives an empty first piece,
                    // which is skipped, and then N is converted.
                    pushdate = CommonHelper.finditemfromscript(scripttxt, "var ct", "", "\"");
                    var bizname = CommonHelper.finditemfromscript(scripttxt, "nickname", "", "\"");
                    title = CommonHelper.finditemfromscript(scripttxt, "msg_title", "", "\"");
                    url = CommonHelper.finditemfromscript(scripttxt, "msg_source_url", "", "\"");
                    string[] splitflag = { "||" };
                    // A stamp of one character or less is left unconverted and written into the
                    // page as it is.
                    if (pushdate.Length <= 1)
                    {
                        break;
                    }
                    foreach (var pstampitem in pushdate.Split(splitflag, StringSplitOptions.RemoveEmptyEntries))
                    {
                        var tmppstampitem = pstampitem.Replace("'", "").Replace("\"", "").Trim();
                        if (tmppstampitem.Length > 0)
                        {
                            pushdate = TimeHelper.ConvertStringToDateTime_human(tmppstampitem);
                            pushdate = pushdate.Substring(0, 10);
                        }
                    }
                    break;
                }
            }
            var titlenote = doc.DocumentNode.SelectSingleNode("//title");
            if (titlenote != null)
            {
                titlenote.InnerHtml = title;
            }
            var pushtimenote = doc.DocumentNode.SelectSingleNode("//*[@id='publish_time']");
            if (pushtimenote != null)
            {
                pushtimenote.InnerHtml = pushdate;
            }
            // The profile button is forced visible in the saved copy.
            var viewprofile = doc.DocumentNode.SelectSingleNode("//*[@id='profileBt']");
            if (viewprofile != null)
            {
                viewprofile.SetAttributeValue("style", "display:inline-block");
            }

            // js_view_source
            var sourceurlnote = doc.DocumentNode.SelectSingleNode("//a[@id='js_view_source']");
            // The source link gets the article's source address, which may be empty.
            if (sourceurlnote != null)
            {
                sourceurlnote.SetAttributeValue("href", url);
            }

            //------------删除全文展开
            var allnote = doc.DocumentNode.SelectSingleNode("//*[@id='wx_expand_article']");
            // The expand-article and slide-tip blocks are emptied so the saved copy shows neither
            // prompt.
            if (allnote != null)
            {
                allnote.InnerHtml = "";
            }
            var slidenote = doc.DocumentNode.SelectSingleNode("//*[@id='wx_stream_article_slide_tip']");
            if (slidenote != null)
            {
                slidenote.InnerHtml = "";
            }
            // Always returns "ok"; elements that are missing from the page are skipped.
            return "ok";
        }

        public void ChangeCss(HtmlAgilityPack.HtmlDocument doc)
        {

            //修改css  
            var allcsss = doc.DocumentNode.SelectNodes("//link");
            foreach (var csstext in allcsss)
            {
                if (csstext.Attributes.Contains("href"))
                {
                    string href_value = csstext.Attributes["href"].Value;
                    if (href_value.StartsWith("//"))
                    {
                        string fixedhrefvalue = "https:" + href_value;
                        csstext.SetAttributeValue("href", fixedhrefvalue);
                    }
                }

            }
        }


        /// <summary>
        /// Script sources are set to empty rather than removed, so external scripts are not loaded
        /// from the saved copy, while inline script text stays in place for later reads.
        /// </summary>
        public void ChangeJs(HtmlAgilityPack.HtmlDocument doc)
        {
            //修改Src    
            var allscripts = doc.DocumentNode.SelectNodes("//script");
            foreach (var scriptnode in allscripts)
            {
                if (scriptnode.Attributes.Contains("src"))
                {
                    scriptnode.SetAttributeValue("src", "");
                }

            }

        }


        /// <summary>
        /// Hands image rewriting to ImgHelper.ChangeImgSrc with this instance's bizname and
        /// article. MainSave calls it only when downimg is set, so the flag it passes is true
        /// there.
        /// </summary>
        public string SaveImg(HtmlAgilityPack.HtmlDocument doc)
        {
            ImgHelper imgHelper = new ImgHelper(taskconfig, null);

            imgHelper.ChangeImgSrc(doc, bizname, ArtInstance, downimg);

            return "ok";
        }
        #endregion

        #region 解析Json

        /// <summary>
        /// Turns message-list JSON into Article objects. Type 49 gives articles, including every
        /// item of a multi-article group; type 3 gives picture messages; type 1 gives text
        /// messages; other types are ignored. Returns null when no list is found. Articles with a
        /// URL already seen in this call are skipped.
        /// </summary>
        public static List<Article> GetArtListFromJsonTxt(string jsontxt,
            string biz,
            string bizname,
            bool HtmlDecode = false)
        {
            var textstr = jsontxt;
            if (HtmlDecode)
            {
                textstr = Utility.HTMLDeCode(jsontxt);
            }
            // The top level must be a JSON object, or the cast throws.
            JObject jsondoc = (JObject)JsonConvert.DeserializeObject(textstr);
            var articleitems = jsondoc["list"];
            if (jsondoc.ContainsKey("general_msg_list"))
            {
                // general_msg_list holds the list as a JSON string, so it is parsed a second time
                // and its inner "list" replaces the top-level one.
                var subitem = (JObject)JsonConvert.DeserializeObject(jsondoc["general_msg_list"].ToString());
                articleitems = subitem["list"];
            }

            if (articleitems == null)
            {
                return null;
            }
            var pages = 0;

            List<Article> articlelist = new List<Article>();
            List<string> arturls = new List<string>();

            foreach (var item in articleitems)
            {
                //--类型 49文章
                var type = item["comm_msg_info"]["type"].ToString();
                if (type == "49")
                {

                    // pages is a running group number. The main article gets the next number, and
                    // the items of a multi-article group share one further number. For example, a
                    // group with two sub-items gives 1, 2, 2, and the next message starts at 3.
                    pages++;
                    var title = item["app_msg_ext_info"]["title"].ToString();
                    var pubstamp = item["comm_msg_info"]["datetime"].ToString();
                    var pubdate = TimeHelper.ConvertStringToDateTime_fixwidth(pubstamp).Trim();
                    // Escaped slashes "\/" in the URL are turned back into plain slashes before
                    // the URL is compared and parsed.
                    var arturl = item["app_msg_ext_info"]["content_url"].ToString().Replace("\\/", "/");
                    // A main URL of ten characters or fewer is skipped, but its sub-items are
                    // still read below.
                    if (arturl.Length > 10)
                    {
                        if (!arturls.Contains(arturl))
                        {
                            arturls.Add(arturl);
                            //-----------特有项----------
                            //版权
                            var copyright = "";
                            if (item["app_msg_ext_info"]["copyright_stat"] != null)
                            {
                                copyright = item["app_msg_ext_info"]["copyright_stat"].ToString();
                            }
                            var coverurl = item["app_msg_ext_info"]["cover"].ToString();
                            var delflag = item["app_msg_ext_info"]["del_flag"].ToString();
                            var digest = item["app_msg_ext_info"]["digest"].ToString();
                            var yuanwenurl = item["app_msg_ext_info"]["source_url"].ToString();
                            var author = item["app_msg_ext_info"]["author"].ToString();
                            Dictionary<string, string> res = JsonHelper.GenDicFromUrl(arturl);
                            // The position comes from the URL's idx parameter, or itemidx when idx
                            // is absent, and defaults to "1".
                            string artidx = "1";
                            if (res.ContainsKey("idx"))
                            {
                                artidx = res["idx"].Trim();
                            }
                            else if (res.ContainsKey("itemidx"))
                            {
                                artidx = res["itemidx"].Trim();
                            }

                            Article article = new Article(pages.ToString(), biz, bizname, pubdate,
                                artidx, arturl, title, type, "");
                            article.pubstamp = pubstamp;
                            article.pubTime = TimeHelper.ConvertStringToDateTime_human(pubstamp);
                            article.delflag = delflag;
                            article.copyright = copyright;
                            article.digest = digest;
                            article.yuanwenurl = yuanwenurl;
                            article.author = author;
                            article.coverurl = coverurl;
                            articlelist.Add(article);
                        }

                    }
                    //-----------//是否多图 1是0否
                    if (item["app_msg_ext_info"]["is_multi"].ToString() == "1")
                    {
                        pages++;
                        foreach (var subitem in item["app_msg_ext_info"]["multi_app_msg_item_list"])
                        {

                            // Sub-items reuse the title and URL variables, and unlike the main
                            // item they have no minimum URL length.
                            title = subitem["title"].ToString();
                            arturl = subitem["content_url"].ToString().Replace("\\/", "/");
                            var subdigest = subitem["digest"].ToString();
                            var subyuanwenurl = subitem["source_url"].ToString();
                            var subauthor = subitem["author"].ToString();
                            if (!arturls.Contains(arturl))
                            {
                                arturls.Add(arturl);
                                Dictionary<string, string> res = JsonHelper.GenDicFromUrl(arturl);
                                string artidx = "1";
                                if (res.ContainsKey("idx"))
                                {
                                    artidx = res["idx"].Trim();
                                }
                                else if (res.ContainsKey("itemidx"))
                                {
                                    artidx = res["itemidx"].Trim();
                                }

                                Article article = new Article(pages.ToString(), biz, bizname, pubdate,
                                    artidx, arturl, title, type, "");
                                article.pubstamp = pubstamp;
                                article.pubTime = TimeHelper.ConvertStringToDateTime_human(pubstamp);
                                //-----------特有项----------
                                //版权
                                var copyright_stat = "";
                                if (subitem["copyright_stat"] != null)
                                {
                                    copyright_stat = subitem["copyright_stat"].ToString();
                                }
                                var del_flag = subitem["del_flag"].ToString();
                                var cover = subitem["cover"].ToString();
                                article.coverurl = cover;
                                article.copyright = copyright_stat;

                                article.digest = subdigest;
                                article.yuanwenurl = subyuanwenurl;
                                article.author = subauthor;
                                article.delflag = del_flag;
                                articlelist.Add(article);

                            }
                        }
                    }
                }
                else if (type == "3")
                {
                    // Picture message: the picture address serves as both the article URL and the
                    // cover, and MainSave later downloads it directly.
                    Article article = new Article();
                    article.biz = biz;
                    article.bizname = bizname;
                    article.arttype = type;

                    article.pubstamp = item["comm_msg_info"]["datetime"].ToString();
                    article.pubdate = TimeHelper.ConvertStringToDateTime_fixwidth(article.pubstamp);
                    article.arturl = item["image_msg_ext_info"]["cdn_url"].ToString();
                    article.coverurl = article.arturl;

                    article.artidx = "1";
                    article.delflag = "1";
                    articlelist.Add(article);
                }
                else if (type == "1")
                {
                    // Text message: position and delete flag are fixed at "1", and the text comes
                    // from comm_msg_info.content.
                    Article article = new Article();
                    article.arttype = type;
                    article.artidx = "1";
                    article.biz = biz;
                    article.bizname = bizname;
                    article.delflag = "1";
                    article.pubstamp = item["comm_msg_info"]["datetime"].ToString();
                    article.pubdate = TimeHelper.ConvertStringToDateTime_fixwidth(article.pubstamp);
                    // Runs of three and two literal "\n" are replaced before a single one, longest
                    // first, so that a longer run becomes one line break.
                    article.content = item["comm_msg_info"]["content"].ToString().Replace("\\n\\n\\n", "<br>").Replace("\\n\\n", "<br>").Replace("\\n", "<br>");
                    articlelist.Add(article);
                }
            }
            return articlelist;
        }
        #endregion

        #region 功能函数
        /// <summary>
        /// 生成判下载列表
        /// </summary>
        /// <param name="taskconfig"></param>
        /// <returns></returns>
        public static List<Article> GenArtListForDown(TaskConfig taskconfig)
        {
            // A null source list gives null. Otherwise the result is stored in
            // taskconfig.ArticleList and returned.
            if (taskconfig.ArticleListOriginal == null)
            {
                return null;
            }
            List<Article> TempfinalList = new List<Article>();

            #region --根据日期筛选文章
            // The date filter applies only when both bounds are non-empty. The bounds are carried
            // in the pubdate of two placeholder articles and compared through Article's >= and <=
            // operators; the other constructor arguments only fill the parameters.
            if (taskconfig.startDate.Length > 0 && taskconfig.endDate.Length > 0)
            {
                var startdatestr = taskconfig.startDate;
                var enddatestr = taskconfig.endDate;
                Article startart = new Article("1", "11", "2", "3", "4", "5", "6", "7", "");
                Article endart = new Article("1", "2", "3", "4", "5", "6", "7", "8", "");
                startart.pubdate = startdatestr;
                endart.pubdate = enddatestr;
                foreach (var item in taskconfig.ArticleListOriginal)
                {
                    if (item >= startart && item <= endart)
                    {
                        TempfinalList.Add(item);
                    }
                }

            }
            else
            {
                // Without a date filter this is the same list object as ArticleListOriginal.
                // FindAll below builds new lists, but if no later step replaces it,
                // taskconfig.ArticleList ends up pointing to the original list.
                TempfinalList = taskconfig.ArticleListOriginal;

            }
            #endregion

            #region --挑词-----------------
            if (taskconfig.filterTopic.Length > 0)
            {

                // Keeps titles containing the word, case-sensitive; a null title is treated as
                // empty and fails any non-empty word.
                TempfinalList = TempfinalList.FindAll(x => (x.title ?? "").Contains(taskconfig.filterTopic));
            }

            if (taskconfig.filterTopicBlack.Length > 0)
            {

                // Drops titles containing the blocked word; null titles are kept.
                TempfinalList = TempfinalList.FindAll(x => !(x.title ?? "").Contains(taskconfig.filterTopicBlack));
            }
            #endregion

            #region--挑序列
            if (taskconfig.issogou != "sogou")
            {

                // The result is grouped by position, not kept in the original order. For example,
                // with DownArt1 and DownArt3 on, all position-1 articles come first, then all
                // position-3 ones. Positions outside "1" to "8" are dropped, and with no DownArt
                // flag the list becomes empty.
                List<Article> res = new List<Article>();
                if (taskconfig.DownArt1)
                {
                    var t = TempfinalList.FindAll(x => x.artidx == "1");
                    res.AddRange(t);
                }
                if (taskconfig.DownArt2)
                {
                    var t = TempfinalList.FindAll(x => x.artidx == "2");
                    res.AddRange(t);
                }

                if (taskconfig.DownArt3)
                {
                    var t = TempfinalList.FindAll(x => x.artidx == "3");
                    res.AddRange(t);
                }
                if (taskconfig.DownArt4)
                {
                    var t = TempfinalList.FindAll(x => x.artidx == "4");
                    res.AddRange(t);
                }
                if (taskconfig.DownArt5)
                {
                    var t = TempfinalList.FindAll(x => x.artidx == "5");
                    res.AddRange(t);
                }
                if (taskconfig.DownArt6)
                {
                    var t = TempfinalList.FindAll(x => x.artidx == "6");
                    res.AddRange(t);
                }
                if (taskconfig.DownArt7)
                {
                    var t = TempfinalList.FindAll(x => x.artidx == "7");
                    res.AddRange(t);
                }
                if (taskconfig.DownArt8)
                {
                    var t = TempfinalList.FindAll(x => x.artidx == "8");
                    res.AddRange(t);
                }
                TempfinalList = res;
            }
            #endregion

            #region 搜狗依据标题过滤
            // For sogou lists, the title filter keeps the first article of each title of the list
            // filtered so far.
            if (taskconfig.issogou == "sogou")
            {
                if (taskconfig.filterSGtitle)
                {
                    // Titles are compared exactly, and all null titles count as one title.
                    List<string> titlelist = new List<string>();
                    var wolist = new List<Article>();
                    foreach (var item in TempfinalList)
                    {
                        if (!titlelist.Contains(item.title))
                        {
                            titlelist.Add(item.title);
                            wolist.Add(item);
                        }
                    }
                    TempfinalList = wolist;
                }
            }
            #endregion
            // The filtered list is stored on the task and also returned.
            taskconfig.ArticleList = TempfinalList;
            return TempfinalList;
        }

        /// <summary>
        /// 查找文章标题
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="title"></param>
        /// <returns></returns>
        public static string FindArtInfo(HtmlDocument doc, out string title)
        {
            // Returns "empty" only when the page has no scripts. Otherwise the result is "ok" even
            // when no script matched and title stays "". Here the title is read up to a single
            // quote, while AddDate reads it up to a double quote.
            var nodescripts = doc.DocumentNode.SelectNodes("//script");
            title = "";
            if (nodescripts == null || nodescripts.Count == 0)
            {
                return "empty";
            }
            string scripttxt = "";
            foreach (var item in nodescripts)
            {
                var jscripttxt = item.InnerText;
                if (jscripttxt.Contains("msg_link") && !jscripttxt.Contains("g.msg_link"))
                {
                    scripttxt = jscripttxt;
                    title = CommonHelper.finditemfromscript(scripttxt, "msg_title", "", "'");
                    break;
                }
            }
            return "ok";
        }
        /// <summary>
        /// 查找公众号名称
        /// </summary>
        /// <param name="arturl">文章链接</param>
        /// <returns></returns>
        public static string GetBizFromUrl(string arturl)
        {
            // Fetches the page and reads the account id from the query string of its og:url meta
            // content. __biz takes priority over biz, and "empty" is returned when neither is
            // present or the meta tag is missing.
            var htmljs = CommonHelper.GetWXUrlTxt(arturl);
            var doc = new HtmlAgilityPack.HtmlDocument();
            doc.LoadHtml(htmljs);
            var nodescripts = doc.DocumentNode.SelectNodes("//script");
            var metanote = doc.DocumentNode.SelectSingleNode("//meta[@property='og:url']");
            if (metanote != null)
            {
                var representtxt = metanote.GetAttributeValue("content", "");
                var dictb = JsonHelper.GenDicFromUrl(representtxt);
                if (dictb.ContainsKey("__biz"))
                {
                    return dictb["__biz"];
                }
                if (dictb.ContainsKey("biz"))
                {
                    return dictb["biz"];
                }
            }
            return "empty";

        }
        /// <summary>
        /// 获得公众号是否关注
        /// </summary>
        /// <param name="htmltxt"></param>
        /// <returns>nofollow  followed nofind</returns>
        public static string GetFocusStatus(string htmltxt)
        {
            // The add-contact button decides first, so a page with both buttons reports
            // "nofollow"; "nofind" means neither button was present.
            HtmlAgilityPack.HtmlDocument doc = new HtmlDocument();
            doc.LoadHtml(htmltxt);
            var unfollowbtn = doc.DocumentNode.SelectSingleNode("//*[@id='js_btn_view_profile']");
            var followbtn = doc.DocumentNode.SelectSingleNode("//*[@id='js_btn_add_contact']");
            if (followbtn != null)
            {
                return "nofollow";
            }
            else
            {
                if (unfollowbtn != null)
                {
                    return "followed";
                }
                else
                {
                    return "nofind";
                }
            }
        }

        /// <summary>
        /// 是否文章页
        /// </summary>
        /// <param name="urltxt"></param>
        /// <returns></returns>
        public static bool CheckisArtPage(string urltxt)
        {
            // A case-sensitive substring test anywhere in the text, so both http and https
            // addresses match.
            if (urltxt.Contains("mp.weixin.qq.com/s?__biz"))
            {
                return true;
            }
            else
            {
                return false;
            }

        }
        /// <summary>
        /// 是否公众号主页
        /// </summary>
        /// <param name="urltxt"></param>
        /// <returns></returns>
        public static bool CheckisHomePage(string urltxt)
        {
            // Both substrings may appear anywhere in the text and in any order.
            if (urltxt.Contains("mp.weixin.qq.com") && urltxt.Contains("home"))
            {
                return true;
            }
            else
            {
                return false;
            }

        }

        #endregion
    }
}
