/*
 * Collects the read, like, reward and comment counts and the comment list for one article, and
 * turns them into stored data and HTML. The static RequestDictFromRemote or
 * RequestDictFromRemote_m first fills the shared keyparamsDict from a remote reply. GenArgsFromArt
 * then reads ArtDOM's scripts into artDict. MainRun uses taskconfig.commentSource ("pc" or
 * "mobile") to pick which read-like and comment requests to send, checks each reply for "break",
 * and writes the counts and compressed comment text into artInstance before saving it through
 * LinqHelper. ArtDOM, taskconfig, artInstance and keyparamsDict must be set before MainRun. Static
 * helpers turn the comment JSON into NormalComment lists and HTML, and an article-list JSON into
 * Article objects.
 */
using HtmlAgilityPack;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Web;

namespace wechatSaver
{
    public partial class ReadCommentHelper
    {
        /// <summary>
        /// Set by GenCookieDic from the first line of the capture file, and read by
        /// GenDicFromFiddlerurl, which needs it to be non-null.
        /// </summary>
        public string fiddlerurl;
        public string ArtPath;
        public string cookie;
        public Article artInstance;
        public HtmlDocument ArtDOM;

        public Dictionary<string, string> fiddlerurlDict;
        public Dictionary<string, string> cookieDict;
        /// <summary>
        /// Query parameters of the article link (__biz, mid, sn, idx and others) plus commentid,
        /// appmsgid, is_need_reward, is_only_read and ct. It stays null until GenArgsFromArt finds
        /// a msg_link script, and each Get* method calls GenArgsFromArt while it is null.
        /// </summary>
        public Dictionary<string, string> artDict;
        public Dictionary<string, string> paramsDict;
        public string appmsgid;
        public string commentid;
        public string is_need_reward;
        public string extinfo;
        /// <summary>
        /// Static, so every instance shares the last successful remote result. The requests read
        /// uin, key and pass_ticket from it unconditionally, the mobile requests also read Cookie,
        /// and devicetype, clientversion, appmsg_token and wxtoken are optional.
        /// </summary>
        public static Dictionary<string, string> keyparamsDict;
        public static string keyparamsStatus;
        public TaskConfig taskconfig;


        /// <summary>
        /// Switches that let MainRun skip the read/like fetch or the comment fetch on their own.
        /// </summary>
        public bool getReadFlag = true;
        public bool getCommentFlag = true;


        public ReadCommentHelper(HtmlDocument artdom)
        {
            ArtDOM = artdom;
        }

        /// <summary>
        /// MainRun does any work only while TotalConfig.commentkeyexpire is true.
        /// </summary>
        public bool CheckKeyParamsStatus()
        {
            return TotalConfig.commentkeyexpire;
        }

        /// <summary>
        /// Sends the captured text to TotalConfig.GenArturl and turns the decrypted extinfo reply
        /// into the key dictionary. It returns null on a "fail" status or a key shorter than 5
        /// characters. It returns a one-entry dictionary {"wrongmsg":"samekey"} when the key
        /// repeats after the time window. Otherwise it stores the result in the static
        /// keyparamsDict and returns it.
        /// </summary>
        public static Dictionary<string, string> RequestDictFromRemote(string commentKeystr)
        {
            List<string> lines = new List<string>();
            Dictionary<string, string> keyparamsDict = new Dictionary<string, string>();
            string[] splitor = { ":" };

            // The fixed marker line goes first, so the joined text starts with it before it is
            // encrypted.
            lines.Add("<<<checkstr>>>");
            using (StringReader reader = new StringReader(commentKeystr))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    // The ">>>>^<<<" line ends the capture. It and every line after it are left
                    // out of the payload.
                    if (line.Contains(">>>>^<<<"))
                    {
                        break;
                    }
                    lines.Add(line);
                }
            }

            JsonHelper jsonHelper = new JsonHelper();
            string data=CommonHelper.EncryptHtml(string.Join("\r\n", lines));
            //构造请求参数
            Dictionary<string, string> paramsDict = new Dictionary<string, string>();
            paramsDict["type"] = "genCommentArgs";
            paramsDict["keytype"] = "1";
            paramsDict["data"] = data;
            paramsDict["biz"] = "1";
            paramsDict["bizname"] = "2";

            // Replace("\\r", "") removes the two-character text backslash-r from the decoded
            // reply, not real carriage returns.
            JObject jo =(JObject)JsonConvert.DeserializeObject(Utility.HTMLDeCode(CommonHelper.POSTSelfUrlJSONSync(TotalConfig.GenArturl, paramsDict, true)).Replace("\\r", ""));
            if ( ((JValue)jo["status"]).ToString()=="fail") {
                return null;
            }
            string extinfo = CommonHelper.Decryptdt(((JValue)jo["extinfo"]).ToString());
            Dictionary<string, string> jod = new Dictionary<string, string>();

            foreach (var item in (JObject)JsonConvert.DeserializeObject(extinfo))
            {
                string key = item.Key.ToString().Trim();
                // Every key except "checkurl" is copied, with key and value trimmed. "key" is
                // checked as well.
                if (key != "checkurl")
                {
                    jod[key] = ((JValue)item.Value).ToString().Trim();
                }
                // Key check. Example: last stamp 1000 and now 2900 gives 1900 > 1800, so the
                // repeat is refused as "samekey" and keyparamsDict keeps its old value. At now
                // 2500 the gap is 1500, so the key is accepted and the stamp moves to 2500. A
                // return here also drops any entries that come after "key".
                if (key == "key")
                {
                    string keystr = ((JValue)item.Value).ToString().Trim();
                    if (keystr.Length < 5)
                    {
                        return null; 
                    }else if(keystr== TotalConfig.lastcommentkey)
                    {
                        if(CommonHelper.GetNowStamp() - TotalConfig.lastkeystamp > 1800)
                        {
                            return new Dictionary<string, string> { { "wrongmsg", "samekey" } };
                        }
                    }
                    TotalConfig.lastcommentkey = keystr;
                    TotalConfig.lastkeystamp = CommonHelper.GetNowStamp();
                }
            }

            // The shared dictionary is replaced only after every entry has passed, so the null and
            // "samekey" returns leave the previous keys in place.
            ReadCommentHelper.keyparamsDict = jod;
            return jod;
        }

        /// <summary>
        /// Same request with type genCommentArgs_m and an empty data field. A bare "fail" reply is
        /// caught before parsing. Every extinfo entry is copied, checkurl included, and there is no
        /// key length or repeat check.
        /// </summary>
        public static Dictionary<string, string> RequestDictFromRemote_m()
        {
            Dictionary<string, string> keyparamsDict = new Dictionary<string, string>();
            string[] splitor = { ":" };

            JsonHelper jsonHelper = new JsonHelper();
            //构造请求参数
            Dictionary<string, string> paramsDict = new Dictionary<string, string>();
            paramsDict["type"] = "genCommentArgs_m";
            paramsDict["keytype"] = "1";
            paramsDict["data"] = "";
            paramsDict["biz"] = "1";
            paramsDict["bizname"] = "2";

            string respstr = CommonHelper.POSTSelfUrlJSONSync(TotalConfig.GenArturl, paramsDict, true);
            respstr = Utility.HTMLDeCode(respstr);
            respstr = respstr.Replace("\\r", "");
            if(respstr== "fail" )
            {
                return null;
            }
            JObject jo = (JObject)JsonConvert.DeserializeObject(respstr);
            if (((JValue)jo["status"]).ToString() == "fail")
            {
                return null;
            }
            string extinfo = CommonHelper.Decryptdt(((JValue)jo["extinfo"]).ToString());
            Dictionary<string, string> jod = new Dictionary<string, string>();

            foreach (var item in (JObject)JsonConvert.DeserializeObject(extinfo))
            {
                string key = item.Key.ToString().Trim();
                jod[key] = ((JValue)item.Value).ToString().Trim();
            }
            
            ReadCommentHelper.keyparamsDict =jod;
            return jod;
        }

        /// <summary>
        /// Below six characters, fiddlerurlDict is left as it was.
        /// </summary>
        public  void GenDicFromFiddlerurl()
        {
            if (fiddlerurl.Length > 5)
            {
                fiddlerurlDict = JsonHelper.GenDicFromUrl(fiddlerurl);
            }
        }
        /// <summary>
        /// Scans every script element of ArtDOM, so the page needs at least one; HtmlAgilityPack's
        /// SelectNodes gives null when nothing matches. Three script shapes are handled:
        /// d.msg_link, _g/window appmsgid, and a bare msg_link. It returns "empty" when no script
        /// held a msg_link and "" otherwise, even if appmsgid or commentid were not found.
        /// </summary>
        public string GenArgsFromArt()
        {
            string re = "";
            string targettxt = "";
            HtmlNodeCollection htmltags = ArtDOM.DocumentNode.SelectNodes("//script");
            bool hasMsgLink = false;
            bool hasAppmsgid = false;
            foreach (HtmlNode item in htmltags)
            {
                string artinnertxt = item.InnerText;
                // A later d.msg_link script would rebuild artDict from scratch. There is no break,
                // so later scripts can still add appmsgid.
                if (artinnertxt.Contains("d.msg_link") )
                {
                    hasMsgLink = true;
                    targettxt = artinnertxt;
                    re = CommonHelper.finditemfromscript_d(targettxt, "d.msg_link");
                    artDict = JsonHelper.GenDicFromUrl(re);
                    artDict["commentid"] = "";
                    string rawvalue = CommonHelper.finditemfromscript_window(targettxt, "d.comment_id");
                    string[] orsplitor = { "||" };
                    // Only the first non-empty operand of an "a || b" expression counts. Example:
                    // 'raw value "2250" || ""' splits into '"2250" ' and ' ""', and stripping the
                    // quotes and spaces from the first gives 2250.
                    string[] operands = rawvalue.Split(orsplitor, StringSplitOptions.RemoveEmptyEntries);
                    if (operands.Length > 0)
                    {
                        string cm = operands[0].Replace("'", "").Replace("\"", "").Trim();
                        if (cm.Length > 0)
                        {
                            commentid = cm;
                            artDict["commentid"] = commentid;
                        }
                    }
                    // This empty value is replaced only when a _g or window appmsgid branch runs
                    // after it, in this script or a later one.
                    artDict["appmsgid"] = "";
                    // "0" is passed as the fallback argument for each of these three flags.
                    artDict["is_need_reward"] = CommonHelper.finditemfromscript_window(targettxt, "d.is_need_reward", "0");
                    artDict["is_only_read"] = CommonHelper.finditemfromscript_window(targettxt, "d.is_only_read", "0");
                    artDict["ct"] = CommonHelper.finditemfromscript_window(targettxt, "d.ct", "0");
                    //无需break;
                }
                // Only the first script that yields a non-empty appmsgid counts. After that,
                // hasAppmsgid blocks both the _g and window branches. These branches write into
                // the artDict built from msg_link; before any msg_link script has set artDict,
                // the value stays in commentid only.
                if (artinnertxt.Contains("_g.appmsgid") &&  !hasAppmsgid)
                {
                    //appmsgid的元素寄生于window.msg_link之上，且全部window.msg_link版本都是_g/_s等变量开头
                    //仅赋值未跳出是因为不一定都伪静态页面，有内嵌页面
                    targettxt = artinnertxt;
                    // The commentid field is overwritten with the appmsgid value here, while
                    // artDict["commentid"] keeps the comment id.
                    string rawvalue = CommonHelper.finditemfromscript_window(targettxt, "_g.appmsgid");
                    string[] orsplitor = { "||" };
                    string[] operands = rawvalue.Split(orsplitor, StringSplitOptions.RemoveEmptyEntries);
                    if (operands.Length > 0)
                    {
                        string cm = operands[0].Replace("'", "").Replace("\"", "").Trim();
                        if (cm.Length > 0)
                        {
                            commentid = cm;
                            if (artDict != null)
                            {
                                artDict["appmsgid"] = commentid;
                            }
                            if(commentid.Length>0)
                            {
                                hasAppmsgid = true;//只要应该有了就赋值,无论是不是对的commenid
                            }
                        }
                    }
                }
                // This is an if/else-if pair. The bare msg_link branch below runs only for scripts
                // that mention none of g.msg_link, d.msg_link or window.msg_link, whatever
                // hasAppmsgid is.
                if (artinnertxt.Contains("window.msg_link") && !hasAppmsgid)
                {
                    //appmsgid的元素寄生于window.msg_link之上，且全部window.msg_link版本都是_g/_s等变量开头
                    //仅赋值未跳出是因为不一定都伪静态页面，有内嵌页面
                    
                    targettxt = artinnertxt;

                    string rawvalue = CommonHelper.finditemfromscript_window(targettxt, "window.appmsgid");
                    string[] orsplitor = { "||" };
                    string[] operands = rawvalue.Split(orsplitor, StringSplitOptions.RemoveEmptyEntries);
                    if (operands.Length > 0)
                    {
                        string cm = operands[0].Replace("'", "").Replace("\"", "").Trim();
                        if (cm.Length > 0)
                        {
                            commentid = cm;
                            if (artDict != null)
                            {
                                artDict["appmsgid"] = commentid;
                            }
                            if (commentid.Length > 0)
                            {
                                hasAppmsgid = true;//只要应该有了就赋值,无论是不是对的commenid
                            }
                        }
                    }
                   
                }
                else if (artinnertxt.Contains("msg_link") &&  !artinnertxt.Contains("g.msg_link") && !artinnertxt.Contains("d.msg_link") && !artinnertxt.Contains("window.msg_link"))
                {
                    hasMsgLink = true;
                    targettxt = artinnertxt;
                    re =CommonHelper.finditemfromscript(targettxt, "msg_link");
                    artDict = JsonHelper.GenDicFromUrl(re);
                    string appmsgidstr =CommonHelper.finditemfromscript(targettxt, "appmsgid");
                    string[] splitor = { "||" };
                    artDict["appmsgid"] = "";
                    if (appmsgidstr.Length > 1) //此条件用来保证是"172"这种双引号才可以
                    {
                        string[] appmsgidstrlist = appmsgidstr.Split(splitor, StringSplitOptions.RemoveEmptyEntries);
                        // Unlike comment_id, which takes the first operand, this loop keeps the
                        // last non-empty one. Example: '"" || "172"' gives 172.
                        foreach (string item2 in appmsgidstrlist)
                        {
                            string appmsgid = item2.Replace("'", "").Replace("\"", "").Trim();
                            if (appmsgid.Length > 0)
                            {
                                appmsgidstr = appmsgid;
                                artDict["appmsgid"] = appmsgidstr;
                            }
                        }
                    }

                    artDict["commentid"] = "";
                    string[] commentstr = CommonHelper.finditemfromscript(targettxt, "comment_id").Split(splitor, StringSplitOptions.RemoveEmptyEntries);
                    if (commentstr.Length > 0)
                    {
                        string cm = commentstr[0].Replace("'","").Replace("\"","").Trim();
                        if (cm.Length > 0)
                        {
                            commentid = cm;
                            artDict["commentid"] = commentid;
                        }
                    }
                    artDict["is_need_reward"] = CommonHelper.finditemfromscript(targettxt, "is_need_reward", "0");
                    artDict["is_only_read"] = CommonHelper.finditemfromscript(targettxt, "is_only_read", "0");
                    artDict["ct"] = CommonHelper.finditemfromscript(targettxt, "ct", "0");
                    break;
                }
            }

            // With "empty", artDict may still be null. MainRun ignores this result, and the Get*
            // methods return it as their own.
            if (!hasMsgLink)
            {
                return "empty";
            }

            return "";
            
        }

        /// <summary>
        /// Reads a request capture file. The first line gives fiddlerurl, and every line before the
        /// "&gt;&gt;&gt;&gt;^&lt;&lt;&lt;" marker that contains a colon becomes a header entry.
        /// </summary>
        public void GenCookieDic(string cookiepath)
        {
            List<string> lines = new List<string>();
            Dictionary<string, string> cookieDict = new Dictionary<string, string>();
            bool hasGetFiddlerurl = false;
            using (StreamReader reader = new StreamReader(cookiepath))
            {
                string line;
                while ((line = reader.ReadLine()) != null )
                {
                    if(!hasGetFiddlerurl)
                    {
                        // fiddlerurl is the text from index 11 up to the first "HTTP". Example: if
                        // "HTTP" starts at index 40, it takes the 29 characters from index 11. The
                        // first line must contain "HTTP" at index 11 or later, or Substring
                        // throws.
                        int prefix = 11;
                        int index = line.IndexOf("HTTP");
                        fiddlerurl = line.Substring(prefix, index - prefix);
                        hasGetFiddlerurl = true;
                    }
                    if (line.Contains(">>>>^<<<"))
                    {
                        break;
                    }
                    lines.Add(line); 
                    if (line.Contains(":"))
                    {
                        // Splits at the first colon only. "Host: a:b" gives key "Host" and value "
                        // a:b", with the leading space kept. Each such line needs text on both
                        // sides of the colon, or tmp[1] is out of range. For a repeated key the
                        // last line wins.
                        string[] tmp = line.Split(new string[]{ ":" }, 2, System.StringSplitOptions.RemoveEmptyEntries);
                        string key = tmp[0];
                        string value = tmp[1];
                        cookieDict[key] = value;
                    }
                }
            }

            // The local dictionary is published only after the whole file has been read, so an
            // exception part way through leaves the field unchanged.
            this.cookieDict = cookieDict;

        }

        /// <summary>
        /// Returns "ok" after saving, "break" with TotalConfig.breakreason set when the key or a
        /// reply is rejected, or "empty" when the page has no msg_link.
        /// </summary>
        public string MainRun()
        {   
            if (CheckKeyParamsStatus())
            {
                
                // The result is ignored. The call matters only for filling artDict for both
                // fetches.
                GenArgsFromArt();
                if (getReadFlag)
                {
                    string readLikestr = "";
                    if (taskconfig.commentSource == "pc")
                    {
                        readLikestr = GetReadLikestr();
                        CommonHelper.SaveLog2("readlike->" + readLikestr);
                    }
                    else if (taskconfig.commentSource == "mobile")
                    {
                        // For any commentSource other than "pc" or "mobile" no request is sent,
                        // and the empty string goes on to the checks.
                        readLikestr = GetReadLikestr_m();
                    }

                    if (readLikestr == "empty")
                    {
                        return readLikestr;
                    }

                    // CheckReadLikestr also turns the "wrong" marker from a failed request into
                    // "break".
                    if (CheckReadLikestr(readLikestr) == "break")
                    {
                        TotalConfig.breakreason = @"由于微信官方有限制，约每半小时需手动操作一次，请去[生成数据]栏重新操作第5、6步(不要刷新同一篇，请打开此号的另一篇文章)，然后点击[开始下载]。";
                        return "break";
                    }

                    int readnum;
                    int likenum;
                    int old_likenum;
                    int rewardnum;
                    int commentnum;
                    // The counts are copied into artInstance only when all the required fields
                    // parsed; otherwise nothing is written.
                    if (GetReadLikeNum(readLikestr, out readnum, out likenum, out old_likenum, out rewardnum, out commentnum) == "wrong")
                    {
                        return "break";
                    }
                    artInstance.readcount = readnum;
                    artInstance.likecount = likenum;
                    artInstance.rewardcount = rewardnum;
                    artInstance.commentcount = commentnum;
                    // old_like_num is kept in ext_int2, and like_num in likecount.
                    artInstance.ext_int2 = old_likenum;
                }

                if (getCommentFlag)
                {

                    string commentstr = "";
                    if (taskconfig.commentSource == "pc")
                    {
                        commentstr = GetCommentstr();
                    }
                    else if (taskconfig.commentSource == "mobile")
                    {
                        commentstr = GetCommentstr_m();
                    }

                    
                    // The "commentidzero" and "empty" markers pass this check, so they are
                    // compressed and stored as comment text. GenCommentList maps "commentidzero"
                    // back to an empty list.
                    if (CheckCommentstr(commentstr) == "break")
                    {
                        TotalConfig.breakreason = @"由于微信官方有限制，请去[生成数据]栏重新准备留言数据(重新打开一篇文章，不要刷新已经打开的)。";
                        return "break";
                    }

                    
                    artInstance.commentStrBin = ZipHelper.CompressStr2byte(commentstr);
                }

                LinqHelper linq = new LinqHelper();
                linq.UpdateArtReadComment(artInstance,taskconfig.AddComment);

                return "ok";

            }
            // Reached only when CheckKeyParamsStatus is false.
            TotalConfig.breakreason = @"unknown reason 355";
            return "break";
        }

        
        
        
        
        
        /// <summary>
        /// Desktop read/like request. The session keys go in the query, with a fixed wxtoken of 777
        /// and x5=0. The article fields go in a form body with scene 126 and both_ad 1. The body
        /// values are trimmed and joined as key=value pairs without URL-encoding. Any exception,
        /// such as a missing dictionary key, is logged and returned as "wrong".
        /// </summary>
        public string GetReadLikestr()
        {
            if (artDict == null)
            {
                string re = GenArgsFromArt();
                if (re == "empty")
                {
                    return re;
                }
            }
            try
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("uin=" + keyparamsDict["uin"]);
                sb.Append("&key=" + keyparamsDict["key"]);
                sb.Append("&pass_ticket=" + keyparamsDict["pass_ticket"]);
                sb.Append("&wxtoken=777");
                if (keyparamsDict.ContainsKey("devicetype"))
                {
                    sb.Append("&devicetype=" + keyparamsDict["devicetype"]);
                }

                if (keyparamsDict.ContainsKey("clientversion"))
                {
                    sb.Append("&clientversion=" + keyparamsDict["clientversion"]);
                }

                if (keyparamsDict.ContainsKey("appmsg_token"))
                {
                    sb.Append("&appmsg_token=" + keyparamsDict["appmsg_token"]);
                }
                sb.Append("&__biz=" + artDict["__biz"]);
                sb.Append("&x5=0&f=json");
                string url = "https://mp.weixin.qq.com/mp/getappmsgext?f=json&mock=&" + sb.ToString();

                Dictionary<string, string> postdata = new Dictionary<string, string>();
                postdata["__biz"] = artDict["__biz"];
                postdata["appmsg_type"] = "9";
                postdata["mid"] = artDict["mid"];
                postdata["sn"] = artDict["sn"];
                postdata["idx"] = artDict["idx"];
                postdata["scene"] = "126";
                postdata["comment_id"] = artDict["commentid"];
                postdata["pass_ticket"] = keyparamsDict["pass_ticket"];
                postdata["msg_daily_idx"] = "1";
                postdata["is_need_ticket"] = "0";
                postdata["is_need_ad"] = "0";
                postdata["is_need_reward"] = artDict["is_need_reward"];
                postdata["is_only_read"] = artDict["is_only_read"];
                postdata["appmsg_like_type"] = "2";
                postdata["both_ad"] = "1"; //此时言论发现从什么他人的公众号阅读需要设置这个为1，此时也有打赏的按钮
                List<string> temp = new List<string>();
                foreach (var item in postdata)
                {
                    temp.Add(item.Key.Trim() + "=" + item.Value.Trim());
                }
                string postdatastr = string.Join("&", temp);
                string cookiestr = "";
                // An empty cookie string is sent. The shared key dictionary is passed along as
                // well.
                return CommonHelper.POSTWXUrlTxt(url, postdatastr, cookiestr, ReadCommentHelper.keyparamsDict);
            }
            catch (Exception ex)
            {
                CommonHelper.SaveLog(ex.ToString());
                return "wrong";
            }

        }

        /// <summary>
        /// Returns "break" when the response shows the session key is no longer accepted, or when
        /// it is not a JSON object, such as the "wrong" marker; otherwise "ok".
        /// </summary>
        public static string CheckReadLikestr(string readlikestr )
        {
            JObject jo = null;
            try
            {
                jo = (JObject)JsonConvert.DeserializeObject(readlikestr);
            }
            catch (Exception ex)
            {
                CommonHelper.SaveLog("error when check readlikestr " + ex.ToString());
            }
            if (jo == null)
            {
                return "break";
            }
            // A reply that carries appmsgticket.ticket counts as a rejected session.
            JToken ticket = jo["appmsgticket"];
            if (ticket != null && ticket["ticket"] != null)
            {
                
                return "break";
            }
            if (jo["base_resp"] != null && jo["base_resp"]["errmsg"] != null && jo["base_resp"]["errmsg"].ToString() != "ok")
            {
                
                return "break";
            }

            // Only an exact text match with this shell of empty lists is caught. The same content
            // with other spacing or key order passes.
            string empcase = "{\"advertisement_info\":[],\"reward_head_imgs\":[],\"more_read_list\":[]}";
            if (readlikestr== empcase)
            {

                return "break";
            }
                
            return "ok";
           
        }



        /// <summary>
        /// Example:
        /// {"appmsgstat":{"read_num":120,"like_num":3,"old_like_num":5},"can_reward":1,"reward_total_count":2}
        /// gives 120, 3, 5, 2 and 0. read_num, like_num and old_like_num are required. Reward
        /// counts only when can_reward is 1, and comment_count is optional. Any parse failure sets
        /// all five outputs to 0 and returns "wrong".
        /// </summary>
        public string GetReadLikeNum(string readlikestr, out int readnum, out int likenum, out int old_likenum, out int rewardnum,out int commentnum)
        {
            try
            {
                JObject jo = (JObject)JsonConvert.DeserializeObject(readlikestr);
                JToken appmsgstat = jo["appmsgstat"];
                readnum = int.Parse(appmsgstat["read_num"].ToString().Trim());
                likenum = int.Parse(appmsgstat["like_num"].ToString().Trim());
                old_likenum = int.Parse(appmsgstat["old_like_num"].ToString().Trim());
                rewardnum = 0;
                if (jo["can_reward"] != null && jo["can_reward"].ToString() == "1" && jo["reward_total_count"] != null)
                {
                    rewardnum = int.Parse(jo["reward_total_count"].ToString().Trim());
                }
                commentnum = 0;
                if (jo["comment_count"] != null)
                {
                    commentnum =int.Parse(jo["comment_count"].ToString().Trim());
                }
                return "ok";
            }
            catch (Exception ex)
            {
                readnum = 0;
                likenum = 0;
                rewardnum = 0;
                commentnum = 0;
                old_likenum = 0;
                return "wrong";
            }
        }



        /// <summary>
        /// Desktop comment request for offset 0 with a limit of 100, sent as a single GET with an
        /// empty cookie.
        /// </summary>
        public string GetCommentstr()
        {
            if (artDict == null)
            {
                string re = GenArgsFromArt();
                if (re=="empty")
                {
                    return re;
                }
               
            }

            StringBuilder sb = new StringBuilder();
            sb.Append("scene=0");
            sb.Append("&__biz=" + artDict["__biz"]);
            sb.Append("&appmsgid=" + artDict["appmsgid"]);
            sb.Append("&idx=" + artDict["idx"]);
            sb.Append("&comment_id=" + artDict["commentid"]);
            // This check comes after the query has been partly built but before any request, so a
            // "0" comment id never reaches the network. An empty comment id is not caught and is
            // sent as-is.
            if (artDict["commentid"] == "0") {
                return "commentidzero";
            }
            sb.Append("&offset=0");
            sb.Append("&limit=100");
            sb.Append("&uin=" + keyparamsDict["uin"]);
            sb.Append("&key=" + keyparamsDict["key"]);
            sb.Append("&pass_ticket="+ keyparamsDict["pass_ticket"]);
            sb.Append("&mid=" + artDict["mid"]);
            sb.Append("&sn=" + artDict["sn"]);
            if (keyparamsDict.ContainsKey("appmsg_token"))
            {
                sb.Append("&appmsg_token=" + keyparamsDict["appmsg_token"]);
            }

                string url = "https://mp.weixin.qq.com/mp/appmsg_comment?action=getcomment&" + sb.ToString();

            string uc = "";
            return CommonHelper.GetWXUrlTxt(url, uc, "","","");
        }
        /// <summary>
        /// Mobile variant of the comment fetch. It differs in sending the captured "Cookie" entry,
        /// which must be present in keyparamsDict.
        /// </summary>
        public string GetCommentstr_m()
        {
            if (artDict == null)
            {
                string re = GenArgsFromArt();
                if (re == "empty")
                {
                    return re;
                }

            }

            StringBuilder sb = new StringBuilder();
            sb.Append("scene=0");
            sb.Append("&__biz=" + artDict["__biz"]);
            sb.Append("&appmsgid=" + artDict["appmsgid"]);
            sb.Append("&idx=" + artDict["idx"]);
            sb.Append("&comment_id=" + artDict["commentid"]);
            if (artDict["commentid"] == "0")
            {
                return "commentidzero";
            }
            sb.Append("&offset=0");
            sb.Append("&limit=100");
            sb.Append("&uin=" + keyparamsDict["uin"]);
            sb.Append("&key=" + keyparamsDict["key"]);
            sb.Append("&pass_ticket=" + keyparamsDict["pass_ticket"]);
            sb.Append("&mid=" + artDict["mid"]);
            sb.Append("&sn=" + artDict["sn"]);
            if (keyparamsDict.ContainsKey("appmsg_token"))
            {
                sb.Append("&appmsg_token=" + keyparamsDict["appmsg_token"]);
            }

            string url = "https://mp.weixin.qq.com/mp/appmsg_comment?action=getcomment&" + sb.ToString();

            // A missing "Cookie" entry throws KeyNotFoundException, which is not caught here.
            string uc = keyparamsDict["Cookie"];
            return CommonHelper.GetWXUrlTxt(url, uc, "", "", "");
        }

        /// <summary>
        /// Returns "break" for the known expired-verification page, a non-"ok" errmsg, or text
        /// that is not JSON, which is logged. "commentidzero" and "empty" are "ok".
        /// </summary>
        public static string CheckCommentstr(string commentstr)
        {
            if (commentstr == "commentidzero" || commentstr == "empty")
            {
                return "ok";
            }
            // Both phrases must appear for the page to count as the expired-verification page.
            if (commentstr.Contains("失效的验证页面") && commentstr.Contains("你暂无权限查看此页面内容"))
            {

                return "break";
            }

            try
            {
                JObject jo = (JObject)JsonConvert.DeserializeObject(commentstr);
                if (jo["base_resp"] != null && jo["base_resp"]["errmsg"] != null && jo["base_resp"]["errmsg"].ToString() != "ok")
                {
                    return "break";
                }
            }catch(Exception ex)
            {
                CommonHelper.SaveLog("error when check commentstr "+ex.ToString());
                return "break";
            }
            

            return "ok";
            
        }

        /// <summary>
        /// Builds NormalComment objects from the elected_comment array, each tagged with artid.
        /// "commentidzero" gives an empty list, and any other non-JSON text makes DeserializeObject
        /// throw. Each comment needs nick_name, logo_url, content, create_time and is_top, while
        /// like_num is optional.
        /// </summary>
        public static List<NormalComment> GenCommentList(string commenttxt, string artid=null)
        {
            string commentstr = commenttxt;
            if (commentstr == "commentidzero")
            {
                return new List<NormalComment>();
            }
            JObject commentinfo = (JObject)JsonConvert.DeserializeObject(commentstr);



            JToken elected_commentlist = commentinfo["elected_comment"];

            List<NormalComment> CommentList = new List<NormalComment>();
            foreach (JToken item in elected_commentlist)
            {
                string nickname = item["nick_name"].ToString();
                string logourl = item["logo_url"].ToString();
                string content = item["content"].ToString();
                string createtime = item["create_time"].ToString();
                int likenum =0;
                if (item["like_num"] != null)
                {
                    likenum = int.Parse(item["like_num"].ToString());
                }
                
                int istop= int.Parse(item["is_top"].ToString());

                List<CommentItemBase> replycommentList = new List<CommentItemBase>();

                JToken reply_new_item = item["reply_new"];
                // Replies in reply_new take the commenter's own nick_name when their openid is
                // longer than 3 characters; otherwise they get the "作者" label.
                if (reply_new_item != null && reply_new_item.HasValues)
                {
                    JToken reply_content_list = reply_new_item["reply_list"];
                    if (reply_content_list.HasValues)
                    {
                        foreach (var itemsub in reply_content_list)
                        {
                            string subcontent = itemsub["content"].ToString();
                            string subcreatetime = itemsub["create_time"].ToString();
                            string openid = itemsub["openid"].ToString();
                            int sublikenum = 0;
                            if (itemsub["reply_like_num"] != null)
                            {
                                sublikenum = int.Parse(itemsub["reply_like_num"].ToString());
                            }
                            string subnickname = "作者";
                            if (openid.Length > 3)
                            {
                                subnickname = nickname;
                            }
                            CommentItemBase commentsubtmp = new CommentItemBase(subnickname, "noneedurl", subcontent, subcreatetime, sublikenum);
                            replycommentList.Add(commentsubtmp);
                        }
                    }
                }
                else
                {
                    // Without reply_new, the comment must have reply.reply_list, and every reply
                    // there is labelled "作者".
                    JToken reply_content_list = item["reply"]["reply_list"];
                    if (reply_content_list.HasValues)
                    {
                        foreach (var itemsub in reply_content_list)
                        {
                            string subcontent = itemsub["content"].ToString();
                            string subcreatetime = itemsub["create_time"].ToString();
                            int sublikenum = 0;
                            if (itemsub["reply_like_num"] != null)
                            {
                                sublikenum = int.Parse(itemsub["reply_like_num"].ToString());
                            }
                            CommentItemBase commentsubtmp = new CommentItemBase("作者", "noneedurl", subcontent, subcreatetime, sublikenum);
                            replycommentList.Add(commentsubtmp);
                        }
                    }
                }

                var comminstance = new NormalComment(nickname, logourl, content, createtime, likenum, istop, replycommentList);
                comminstance.artid = artid;
                CommentList.Add(comminstance);

            }
            return CommentList;

        }

        

        /// <summary>
        /// Outputs one div_onecomment block per comment inside a 670px wrapper. The text fields are
        /// HTML-encoded before wxfaceHelper.FilterFace runs over the whole result. A null or empty
        /// list gives a single "本文无留言" block instead.
        /// </summary>
        public static string GetCommentListHtml(List<NormalComment> commentList)
        {
            if (commentList == null || commentList.Count == 0)
            {
                return "<div class='main_content' >本文无留言</div>";
            }
            StringBuilder commentitems = new StringBuilder();
            foreach (NormalComment item in commentList)
            {
                StringBuilder sbf = new StringBuilder();
                
                sbf.Append("<div class='div_onecomment'>");
                sbf.Append("<div class='comm_head_logo' ><img class='comm_head_img' src='" + WebUtility.HtmlEncode(item.logourl) + "'/></div>");
                sbf.Append("<div class='comm_body' ><div class='comm_firstline' >");
                sbf.Append("<div class='nickname' >" + WebUtility.HtmlEncode(item.nickname) + " </div>");
                sbf.Append("<div class='zan' ><img src='file:///" + wxfaceHelper.GetZanImgpath() + "' style='width:14px;height:14px;' />");
                // Like counts of 0 or less show only the icon.
                if (item.likenum > 0)
                {
                    sbf.Append(item.likenum.ToString());
                }
                
                sbf.Append("</div>");
                sbf.Append("</div>");
                sbf.Append("<div class='main_content' >" + WebUtility.HtmlEncode(item.content) + "</div>");
                StringBuilder sbsub = new StringBuilder();
                sbsub.Append("");
                if (item.replycommentList != null &&  item.replycommentList.Count>0)
                {
                    
                    foreach (CommentItemBase itemc in item.replycommentList)
                    {
                        sbsub.Append("<div class='reply_main'><div class='reply_firstline'><div class='greenbar'></div><div class='nickname'>" + WebUtility.HtmlEncode(itemc.nickname) + "</div><div class='zan'><img src='file:///" + wxfaceHelper.GetZanImgpath() + "' style='width:14px;height:14px;' />");
                        if(itemc.likenum > 0)
                        {
                            sbsub.Append(itemc.likenum.ToString());
                        }
                        
                        sbsub.Append("</div></div>");
                        sbsub.Append("<div class='main_content'>");
                        sbsub.Append(WebUtility.HtmlEncode(itemc.content));
                        sbsub.Append("</div>");
                        sbsub.Append("</div>");
                    }
                    // Closes comm_body in both branches. andstr then closes div_onecomment, so
                    // each block ends balanced whether it has replies or not.
                    sbsub.Append("</div>");
                }
                else
                {
                    sbsub.Append("</div>");
                }
                string andstr = "</div>";
                string itemstr = sbf.ToString()+sbsub.ToString()+andstr;
                
                commentitems.Append(itemstr);

            }
            string html = @"<div style='width:670px;margin:0 auto'>"+commentitems.ToString()+@"</div>";
            wxfaceHelper wxf = new wxfaceHelper();
            html=wxf.FilterFace(html);
            return html;
        }

        /// <summary>
        /// Old likes go under the 赞 label and likes under 在看, matching MainRun's ext_int2 and
        /// likecount. The values are inserted without HTML encoding.
        /// </summary>
        public static string GetReadLikeHtml(string readnum, string likenum,string oldlikenum ,string liketype="1")
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<div class='linkread' style='width: 670px; clear: both; '><div style='float:left; color:#727272;'>阅读 ");
            sb.Append(readnum);
            sb.Append("</div><div class='zan' ><img src='file:///" + wxfaceHelper.GetZanImgpath() + "' style='width:14px;height:14px;' />");
            sb.Append(" 赞 " + oldlikenum);
            sb.Append("     在看 "+likenum);
            sb.Append("</div></div>");
            return sb.ToString();
        }

        public static string GetReadLikeHtml(int readnum, int likenum, int oldlikenum, int liketype = 1)
        {
            return GetReadLikeHtml(readnum.ToString(),likenum.ToString(),oldlikenum.ToString(),liketype.ToString());
        }

        /// <summary>
        /// Turns an article-list JSON into Article objects, keeping only type-49 messages with
        /// links longer than 10 characters and skipping links already seen.
        /// </summary>
        public static List<Article> GetArtListFromJsonTxt(string jsontxt,string biz, string bizname, bool HtmlDecode=false)
        {
            // The text is always HTML-decoded once, and the HtmlDecode flag decodes it a second
            // time, for doubly encoded text.
            string jsontxt2 = Utility.HTMLDeCode(jsontxt);
            if (HtmlDecode)
            {
                jsontxt2 = Utility.HTMLDeCode(jsontxt2);
            }
            JObject jo =(JObject)JsonConvert.DeserializeObject(jsontxt2);
            JToken jsonlist = jo["list"];
            // When general_msg_list is present it holds a JSON string, which is parsed again to
            // reach its own list.
            if (jo.ContainsKey("general_msg_list"))
            {
                jsonlist =((JObject)JsonConvert.DeserializeObject(jo["general_msg_list"].ToString()))["list"];
            }
            
            int i = 0;
            List<Article> ret = new List<Article>();
            List<string> used_Url = new List<string>();

            foreach (JToken item in jsonlist)
            {
                if (item["comm_msg_info"]["type"].ToString() == "49")
                {
                    i=i + 1;
                    string title_tmp = item["app_msg_ext_info"]["title"].ToString();
                    // The date part, yyyy-MM-dd, whatever the culture.
                    string date_tmp = TimeHelper.ConvertStringToDateTime_human(item["comm_msg_info"]["datetime"].ToString()).Substring(0, 10);

                    string crawl_link_tmp = (item["app_msg_ext_info"]["content_url"]).ToString().Replace("\\/", "/");
                    string appmsgtype = @"49";
                    if (crawl_link_tmp.Length > 10 && !used_Url.Contains(crawl_link_tmp))
                    {
                        used_Url.Add(crawl_link_tmp);
                        // The content_url must carry an idx parameter, or the dictionary lookup
                        // throws.
                        string ser = JsonHelper.GenDicFromUrl(crawl_link_tmp)["idx"];
                        Article a = new Article(i.ToString(), biz, bizname, date_tmp, ser, crawl_link_tmp, title_tmp, appmsgtype, "");
                        ret.Add(a);
                    }


                    if (item["app_msg_ext_info"]["is_multi"].ToString() == "1")
                    {
                        // The counter rises once per message and once more for all of its
                        // sub-items. Example: a single message gets "1"; a following multi message
                        // gets "2" for its main item and "3" for every sub-item; the next message
                        // gets "4".
                        i = i + 1;
                        
                        foreach (var itemm in item["app_msg_ext_info"]["multi_app_msg_item_list"])
                        {
                            title_tmp = itemm["title"].ToString();
                            crawl_link_tmp = (itemm["content_url"]).ToString().Replace("\\/", "/");
                            appmsgtype = @"49";

                            // Deleted items with a link of 10 characters or fewer are skipped here too.
                            if (crawl_link_tmp.Length > 10 && !used_Url.Contains(crawl_link_tmp))
                            {
                                used_Url.Add(crawl_link_tmp);
                                string ser = JsonHelper.GenDicFromUrl(crawl_link_tmp)["idx"];
                                // Sub-items reuse the date of their parent message.
                                Article a = new Article(i.ToString(), biz, bizname, date_tmp, ser, crawl_link_tmp, title_tmp, appmsgtype, "");
                                ret.Add(a);
                            }
                        }

                    }

                }

            }
            return ret;

        }
    }
}
