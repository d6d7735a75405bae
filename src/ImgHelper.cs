/*
 * Localises the images of a saved article page. Each img tag gets its src rewritten to
 * images/<prefix>_<n>.<type>, and unless downimg is false the remote file is downloaded under that
 * name into the images folder. ChangeImgSrc names files after the article's pubdate_idx inside the
 * task's HtmlDir and also fetches the cover named in the page script. ChangeImgSrc2 takes the
 * folder and prefix from the caller and skips the cover. DownImg does the HTTP fetch, skipping
 * files that already exist, and an optional BackgroundWorker receives progress text.
 */
using System;
using System.Linq;
using System.Text;
using System.Net;
using System.IO;

using HtmlAgilityPack;
using System.ComponentModel;

namespace wechatSaver
{
    public class ImgHelper
    {
        TaskConfig taskconfig;
        BackgroundWorker bgworker;
        /// <summary>
        /// bgworker stays null when none is given, and all progress reporting is then skipped.
        /// </summary>
        public ImgHelper(TaskConfig taskconfig, BackgroundWorker bgworker = null)
        {
            this.taskconfig = taskconfig;
            if (bgworker != null)
                this.bgworker = bgworker;
        }

        /// <summary>
        /// Returns "none" when the page has no img tag; otherwise the image loop runs, then the
        /// cover step, and the method normally ends with "ok".
        /// </summary>
        public string ChangeImgSrc(HtmlDocument doc,string bizname,Article ArtInstance,bool downimg = true)
        {
            string saveImgPath = Path.Combine(taskconfig.HtmlDir, "images");
            HtmlNodeCollection nodeCol = doc.DocumentNode.SelectNodes("//img");
            if (nodeCol == null)
                return "none";
            int idx = 0;
            int imgTotal = nodeCol.Count;
            foreach (HtmlNode node in nodeCol)
            {
                idx++;
                string downurl = "";
                // data-src is preferred over src; a tag with neither, or with a value under five
                // characters, is skipped and its src is left untouched.
                if (node.Attributes.Contains("data-src"))
                {
                    downurl = node.Attributes["data-src"].Value;
                }
                else if (node.Attributes.Contains("src"))
                {
                    downurl = node.Attributes["src"].Value;
                }
                if (downurl.Length < 5)
                    continue;
                // Like icons, zan.png and addresses already starting with images are left alone;
                // the last rule keeps already-localised tags from being fetched again.
                if(downurl.Contains("pic_like") || downurl.StartsWith("images") || downurl.Contains("zan.png"))
                {
                    continue;
                }

                string[] similarList = new string[] { "reward_qrcode_img" };
                if (node.Attributes.Contains("class"))
                {
                    var type = node.Attributes["class"].Value;
                    // Only a class attribute exactly equal to reward_qrcode_img matches, since
                    // Contains here compares whole array items; the src is blanked so that image
                    // drops out of the saved page.
                    if (similarList.Contains(type))
                    {
                        node.SetAttributeValue("src", "");
                        continue;
                    }
                }
                string imgtype = GetImgtype(node);
                // idx counts every img tag, skipped ones included, so names can have gaps; for
                // example, with pubdate_idx "a1" the third tag becomes a1_3.jpg.
                string imgname = ArtInstance.pubdate_idx + "_" + idx.ToString() + "." + imgtype;
                string savepath = Path.Combine(saveImgPath, imgname);
                
                // The src is rewritten before downloading, so the page points at the local file
                // even if the fetch fails.
                node.SetAttributeValue("src", "images/" + imgname);

                if (downimg && downurl.Length > 3)
                {
                    // Errors are caught per image so one bad URL does not stop the rest; DownImg
                    // itself also catches and returns "fail".
                    try
                    {
                        if(bgworker != null)
                        {
                            bgworker.ReportProgress(0, "正在下载第"+idx.ToString()+"/"+ imgTotal.ToString() +"张图片");
                        }
                        DownImg(downurl, savepath);
                    }
                    catch(Exception e)
                    {
                        
                    }
                }
            }

            //下载封面
            HtmlNodeCollection scriptNodeCol = doc.DocumentNode.SelectNodes("//script");
            string cover = "";
            if (scriptNodeCol == null)
                return "ok";
            // A script containing d.msg_link gives the cover from d.cover; otherwise the first
            // script with msg_link but without g.msg_link gives msg_cdn_url. The loop stops at the
            // first match.
            foreach (HtmlNode node in scriptNodeCol)
            {
                var script = node.InnerText;
                if (script.Contains("d.msg_link"))
                {
                    cover = CommonHelper.finditemfromscript_d(script, "d.cover");
                    break;
                }
                else if(script.Contains("msg_link") && !script.Contains("g.msg_link"))
                {
                    cover = CommonHelper.finditemfromscript(script, "msg_cdn_url", "");
                    break;
                }
            }

            //window.msg_cdn_url 
            if (cover.Length > 1)
            {
                // The cover is saved as <pubdate_idx>_cover.jpg next to the article images; an
                // empty or one-character cover value skips the download.
                string coverimgname = ArtInstance.pubdate_idx + "_cover.jpg";
                string save_cover_path = Path.Combine(saveImgPath, coverimgname);
                if (DownImg(cover, save_cover_path) == "proxytimeout")
                    return "proxytimeout";
            }

            return "ok";
        }

        //新版本，用于文集
        public string ChangeImgSrc2(HtmlDocument doc, string saveimgPath, string imgnamePre, bool downimg = true)
        {
            // Same tag loop as ChangeImgSrc, but without the pic_like, zan.png and images-prefix
            // skips and without the cover step. Files go into saveimgPath under imgnamePre, while
            // src still points at images/.
            HtmlNodeCollection nodeCol = doc.DocumentNode.SelectNodes("//img");
            if (nodeCol == null)
                return "none";
            int idx = 0;
            int imgTotal = nodeCol.Count;
            foreach (HtmlNode node in nodeCol)
            {
                idx++;
                string downurl = "";
                if (node.Attributes.Contains("data-src"))
                {
                    downurl = node.Attributes["data-src"].Value;
                }
                else if (node.Attributes.Contains("src"))
                {
                    downurl = node.Attributes["src"].Value;
                }
                if (downurl.Length < 5)
                    continue;

                string[] similarList = new string[] { "reward_qrcode_img" };
                if (node.Attributes.Contains("class"))
                {
                    var type = node.Attributes["class"].Value;
                    if (similarList.Contains(type))
                    {
                        node.SetAttributeValue("src", "");
                        continue;
                    }
                }
                string imgtype = GetImgtype(node);
                string imgname = imgnamePre + "_" + idx.ToString() + "." + imgtype;
                string savepath = Path.Combine(saveimgPath, imgname);

                node.SetAttributeValue("src", "images/" + imgname);

                if (downimg && downurl.Length > 3)
                {
                    try
                    {
                        if (bgworker != null)
                        {
                            bgworker.ReportProgress(0, "正在下载第" + idx.ToString() + "/" + imgTotal.ToString() + "张图片");
                        }
                        DownImg(downurl, savepath);
                    }
                    catch (Exception e)
                    {

                    }
                }
            }

            return "ok";
        }


        public string DownImg(string url, string savepath, BackgroundWorker bg = null, string extinfo = "")
        {
            // An existing file counts as done, so reruns skip images that are already saved.
            if (File.Exists(savepath))
                return "ok";
            HttpWebResponse response = null;
            try
            {
                if (url.StartsWith("//"))
                {
                    // Protocol-relative URLs get http: prepended so WebRequest.Create accepts
                    // them.
                    url = "http:" + url;
                }
                HttpWebRequest request = WebRequest.Create(CommonHelper.RedirectUrl(url)) as HttpWebRequest;
                // A null proxy sends the request directly, and it waits at most 30 seconds for a
                // response.
                request.Proxy = null;
                request.Timeout = 30000;
                request.Method = "GET";
                request.UserAgent = "Mozilla/5.0 (Windows NT 6.1) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/59.0.3071.115 Safari/537.36";
                request.Accept = "text/html,application/xhtml+xml,application/xml;q=0.9,*/*;q=0.8";
                request.KeepAlive = true;
                request.Headers.Add("Accept-Language", "zh-CN,zh;q=0.8,en-US;q=0.5,en;q=0.3");
                response = request.GetResponse() as HttpWebResponse;
                Stream stream = response.GetResponseStream();
                // ContentLength is -1 when the server sends no length, and the branch below
                // handles that by buffering the whole body first.
                int bufferlen = (int)response.ContentLength;
                if (bufferlen < 0)
                {
                    // A chunked answer carries no length: the body is read whole first.
                    MemoryStream whole = new MemoryStream();
                    stream.CopyTo(whole);
                    whole.Position = 0;
                    stream = whole;
                    bufferlen = (int)whole.Length;
                }
                int totallen = bufferlen;
                byte[] buffer = new byte[bufferlen];
                int idx = 0;
                int count = 0;
                int percent = 0;
                int oldpercent = 0;
                do
                {
                    // Reads into the remaining space; bufferlen shrinks by each count so no read
                    // goes past the array, and a zero-byte read ends the loop.
                    count = stream.Read(buffer, idx, bufferlen);
                    if (count == 0)
                        break;
                    idx += count;
                    bufferlen -= count;
                    //如果有report则回报进度
                    if (bg != null)
                    {
                        // Progress is reported only when the whole-number percentage rises; for
                        // example, 30,000 of 120,000 bytes gives 25.
                        percent = (idx * 100) / totallen;
                        if (percent > oldpercent)
                        {
                            bg.ReportProgress(percent, extinfo);
                            oldpercent = percent;
                        }
                    }

                } while (true);
                stream.Close();
                using (FileStream fs = new FileStream(savepath, FileMode.Create))
                {
                    fs.Write(buffer, 0, buffer.Length);
                }
                return "ok";
            }
            catch (Exception ex)
            {
                // Any failure is logged with the URL and target path and reported as "fail"
                // instead of being thrown.
                CommonHelper.SaveLog("error when down img " + url + " path " + savepath + " exception info:" + ex.ToString());
                return "fail";
            }
            finally
            {
                // The response is closed on every path, including after an exception.
                if (response != null)
                {
                    response.Close();
                }
            }
        }

        /// <summary>
        /// data-type becomes the extension only when it has no characters invalid in file names;
        /// otherwise, or when it is absent, jpg is used.
        /// </summary>
        public string GetImgtype(HtmlNode node)
        {
            string type = "jpg";
            if (node.Attributes.Contains("data-type"))
            {
                string datatype = node.Attributes["data-type"].Value;
                if (datatype.IndexOfAny(Path.GetInvalidFileNameChars()) < 0)
                    type = datatype;
            }

            return type;

        }
    }
}
