/*
 * Saves media embedded in a parsed article page and turns bracketed emoticon names in text into
 * local image tags. VideoAudioHelper scans the HTML for iframe and mpvoice elements, builds a
 * download address and a file name from the article's pubdate and artidx plus a running index,
 * hands both to ImgHelper.DownImg for a file under taskconfig.PDFDir, and reports each finished
 * file through the BackgroundWorker. wxfaceHelper fills a name-to-code table per instance, and
 * FilterFace swaps each known name for an img tag pointing into the imgs folder beside the
 * executable.
 */
using HtmlAgilityPack;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;


namespace wechatSaver
{
    public class VideoAudioHelper
    {

        /// <summary>
        /// The worker, article and task configuration are set only by the constructors; DownVideo
        /// and DownAudio dereference all three once a match is found, so only the three-argument
        /// constructor leaves an instance ready to download.
        /// </summary>
        System.ComponentModel.BackgroundWorker bgworker;
        Article artInstance;
        TaskConfig taskconfig;
        public VideoAudioHelper()
        {

        }
        public VideoAudioHelper(BackgroundWorker bgworker)
        {
            this.bgworker = bgworker;
        }
        public VideoAudioHelper(BackgroundWorker bgworker, Article art)
        {
            this.bgworker = bgworker;
            this.artInstance = art;

        }
        public VideoAudioHelper(BackgroundWorker bgworker, Article art, TaskConfig taskconfig)
        {
            this.bgworker = bgworker;
            this.artInstance = art;
            this.taskconfig = taskconfig;
        }

        /// <summary>
        /// 下载文章中视频
        /// </summary>
        /// <param name="doc"></param>
        /// <returns>下载数量</returns>
        public int DownVideo(HtmlDocument doc)
        {
            HtmlAgilityPack.HtmlNodeCollection iframenodes = doc.DocumentNode.SelectNodes("//iframe");
            // SelectNodes returns null rather than an empty collection when nothing matches, so -1
            // here means the page has no iframe at all.
            if (iframenodes == null)
            {
                return -1;

            }
            int vidx = 0;
            //vidx is also idx number for each video. the first one is 1.
            foreach (HtmlAgilityPack.HtmlNode iframenode in iframenodes)
            {//one article can have serveral iframe. need to download every one
                // vidx grows for every iframe, including ones skipped below, so it is the iframe's
                // position on the page and the return value counts iframes, not saved files.
                // Example: a vote iframe first and a video second give one file numbered 2 and a
                // result of 2.
                vidx += 1;
                string iframeurl = "";//this is the video url
                if (iframenode.Attributes.Contains("data-src"))
                {
                    iframeurl = iframenode.Attributes["data-src"].Value;
                    // Iframes whose data-src contains newappmsgvote are passed over, as are
                    // iframes with no data-src attribute.
                    if (!iframeurl.Contains("newappmsgvote"))
                    {
                        Dictionary<string, string> dic = JsonHelper.GenDicFromUrl(iframeurl);
                        // Only an iframe whose parsed data-src yields a vid entry is downloaded;
                        // the vid is appended unescaped to the download address with an .mp4
                        // suffix.
                        if (dic.ContainsKey("vid"))
                        {
                            string vid = dic["vid"];
                            string downloadurl = "http://ugcyd.qq.com/" + vid + ".mp4";
                            // Example: pubdate P, artidx 3 and the second iframe give
                            // P_3_2_mp4.mp4 inside taskconfig.PDFDir; two articles sharing pubdate
                            // and artidx would produce the same names.
                            string downfilename = artInstance.pubdate + "_" + artInstance.artidx + "_" + vidx.ToString() + "_mp4.mp4";
                            string downfile = Path.Combine(taskconfig.PDFDir, downfilename);
                            ImgHelper imgh = new ImgHelper(this.taskconfig, null);
                            imgh.DownImg(downloadurl, downfile, null, "");
                            // ReportProgress throws InvalidOperationException unless the worker's
                            // WorkerReportsProgress is true; the percentage is always 0, so only
                            // the message carries information, and it is sent after DownImg
                            // returns.
                            bgworker.ReportProgress(0, "第" + vidx.ToString() + "个视频下载完成");
                        }

                    }
                }

            }
            return vidx;

        }


        /// <summary>
        /// 下载文章中音频
        /// </summary>
        /// <param name="doc"></param>
        /// <returns>下载数量</returns>
        public int DownAudio(HtmlDocument doc)
        {
            HtmlAgilityPack.HtmlNodeCollection audionode = doc.DocumentNode.SelectNodes("//mpvoice");
            // Same scheme as DownVideo: -1 means the document has no mpvoice element.
            if (audionode == null)
            {
                return -1;

            }
            int audioidx = 0;
            //audioidx is also idx number for each audio. the first one is 1.
            foreach (HtmlAgilityPack.HtmlNode voicenode in audionode)
            {//one article can have serveral audio. need to download every one
                // audioidx counts every mpvoice element, so one without voice_encode_fileid leaves
                // a gap in the file numbering and is still included in the returned count.
                audioidx += 1;
                string fileid = "";//this is the audio file id
                if (voicenode.Attributes.Contains("voice_encode_fileid"))
                {
                    fileid = voicenode.Attributes["voice_encode_fileid"].Value;
                    // The file id is concatenated unescaped as the mediaid query value; audio
                    // files are named like videos but end in _mp3.mp3, e.g. P_3_1_mp3.mp3 for the
                    // first voice of article 3.
                    string downurl = "https://res.wx.qq.com/voice/getvoice?mediaid=" + fileid;
                    string downfilename = artInstance.pubdate + "_" + artInstance.artidx + "_" + audioidx.ToString() + "_mp3.mp3";
                    string downfile = Path.Combine(taskconfig.PDFDir, downfilename);
                    ImgHelper imgh = new ImgHelper(this.taskconfig, null);
                    imgh.DownImg(downurl, downfile, null, "");
                    bgworker.ReportProgress(0, "第" + audioidx.ToString() + "个音频下载完成");

                }



            }
            return audioidx;

        }

    }

    /// <summary>
    /// Maps emoticon names to numbered image files. The codes are not a continuous run (several
    /// numbers are skipped and a few are out of order), so they cannot be derived from a name's
    /// position and each entry must be kept as listed.
    /// </summary>
    public class wxfaceHelper
    {
        Dictionary<string, string> facedict = new Dictionary<string, string>();
        //data came from https://wx.qq.com/cgi-bin/mmwebwx-bin/webwxgetemoticon?seq=1553132717970
        //and find "Content":"\\u5FAE\\u7B11","MsgImgStr":"/zh_CN/htmledition/v2/images/spacer.gif" ,then add string "signature",and MsgImgStr value is ""
        //convert unicode to utf8
        //[微笑][撇嘴][色][发呆][得意][流泪][害羞][闭嘴][睡][大哭][尴尬][发怒][调皮][呲牙][惊讶][难过][酷][冷汗][抓狂][吐][偷笑][可爱][白眼][傲慢][饥饿][困][惊恐][流汗][憨笑][大兵][奋斗][咒骂][疑问][嘘][晕][折磨][衰][骷髅][敲打][再见][擦汗][抠鼻][鼓掌][糗大了][坏笑][左哼哼][右哼哼][哈欠][鄙视][委屈][快哭了][阴险][亲亲][吓][可怜][菜刀][西瓜][啤酒][篮球][乒乓][咖啡][饭][猪头][玫瑰][凋谢][示爱][爱心][心碎][蛋糕][闪电][炸弹][便便][月亮][太阳][拥抱][强][弱][握手][胜利][抱拳][勾引][拳头][OK][跳跳][发抖][怄火][转圈][嘿哈][捂脸][奸笑][机智][皱眉][耶][红包]
        public wxfaceHelper()
        {
            facedict["微笑"] = "1";
            facedict["撇嘴"] = "2";
            facedict["色"] = "3";
            facedict["发呆"] = "4";
            facedict["得意"] = "5";
            facedict["流泪"] = "6";
            facedict["害羞"] = "7";
            facedict["闭嘴"] = "8";
            facedict["睡"] = "9";
            facedict["大哭"] = "10";
            facedict["尴尬"] = "11";
            facedict["发怒"] = "12";
            facedict["调皮"] = "13";
            facedict["呲牙"] = "14";
            facedict["惊讶"] = "15";
            facedict["难过"] = "16";
            facedict["酷"] = "17";
            facedict["冷汗"] = "18";
            facedict["抓狂"] = "19";
            facedict["吐"] = "20";
            facedict["偷笑"] = "21";
            facedict["可爱"] = "22";
            facedict["白眼"] = "23";
            facedict["傲慢"] = "24";
            facedict["饥饿"] = "25";
            facedict["困"] = "26";
            facedict["惊恐"] = "27";
            facedict["流汗"] = "28";
            facedict["憨笑"] = "29";
            facedict["大兵"] = "30";
            facedict["奋斗"] = "31";
            facedict["咒骂"] = "32";
            facedict["疑问"] = "33";
            facedict["嘘"] = "34";
            facedict["晕"] = "35";
            facedict["折磨"] = "36";
            facedict["衰"] = "37";
            facedict["骷髅"] = "38";
            facedict["敲打"] = "39";
            facedict["再见"] = "40";
            facedict["擦汗"] = "41";
            facedict["抠鼻"] = "42";
            facedict["鼓掌"] = "43";
            facedict["糗大了"] = "44";
            facedict["坏笑"] = "45";
            facedict["左哼哼"] = "46";
            facedict["右哼哼"] = "47";
            facedict["哈欠"] = "48";
            facedict["鄙视"] = "49";
            facedict["委屈"] = "50";
            facedict["快哭了"] = "51";
            facedict["阴险"] = "52";
            facedict["亲亲"] = "53";
            facedict["吓"] = "54";
            facedict["可怜"] = "55";
            facedict["菜刀"] = "56";
            facedict["西瓜"] = "57";
            facedict["啤酒"] = "58";
            facedict["篮球"] = "59";
            facedict["乒乓"] = "60";
            facedict["咖啡"] = "61";
            facedict["饭"] = "62";
            facedict["猪头"] = "63";
            facedict["玫瑰"] = "64";
            facedict["凋谢"] = "65";
            facedict["示爱"] = "66";
            facedict["爱心"] = "67";
            facedict["心碎"] = "68";
            facedict["蛋糕"] = "69";
            facedict["闪电"] = "70";
            facedict["炸弹"] = "71";
            facedict["便便"] = "75";
            facedict["月亮"] = "76";
            facedict["太阳"] = "77";
            facedict["拥抱"] = "79";
            facedict["强"] = "80";
            facedict["弱"] = "81";
            facedict["握手"] = "82";
            facedict["胜利"] = "83";
            facedict["抱拳"] = "84";
            facedict["勾引"] = "85";
            facedict["拳头"] = "86";
            facedict["OK"] = "90";
            facedict["跳跳"] = "93";
            facedict["发抖"] = "94";
            facedict["怄火"] = "95";
            facedict["转圈"] = "96";
            facedict["嘿哈"] = "107";
            facedict["捂脸"] = "108";
            facedict["奸笑"] = "106";
            facedict["机智"] = "109";
            facedict["皱眉"] = "119";
            facedict["耶"] = "113";
            facedict["红包"] = "111";



        }

        public string FilterFace(string rawstr)
        {
            foreach (KeyValuePair<string, string> p in this.facedict)
            {
                string s = "[" + p.Key + "]";
                // The path is rebuilt on every pass from CommonHelper.GetExePath; whether the
                // image file exists is not checked here.
                string imgpath = Path.Combine(CommonHelper.GetExePath(), "imgs", "expression_" + p.Value + ".png");
                string imgstr = "<img class='wxfaceimg' src='file:///" + imgpath + "' />";
                rawstr = rawstr.Replace(s, imgstr);
            }

            return rawstr;


        }
        /// <summary>
        /// Points at zan.png in the same imgs folder that FilterFace uses; static because it needs
        /// no table.
        /// </summary>
        public static string GetZanImgpath()
        {
            return Path.Combine(CommonHelper.GetExePath(), "imgs", "zan.png");
        }


    }


}
