using System;
using System.Text;
using Microsoft.Win32;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Security.Cryptography;

namespace wechatSaver
{
    public class JsonHelper
    {

        /// <summary>
        /// Returns the text between the first quote after "msgList" and the
        /// "if(!!window.__initCatch)" marker, with its first character and last two removed.
        /// Returns "fail" when "msgList" is missing or sits at index 0.
        /// </summary>
        public string GetFirstPart(string s,string savepath="")
        {
            string b = "msgList";
            string e = "if(!!window.__initCatch)";
            int j = s.IndexOf(b);
            if (j <= 0)
            {
                return "fail";
            }
            j = s.IndexOf("'", j);
            int k = s.IndexOf(e, j);
            string h =  s.Substring(j, k - j).Trim();
            // For a trimmed h of "'{...}';", this gives "{...}", dropping the opening quote and
            // the trailing quote and semicolon.
            return h.Substring(1, h.Length - 3);
        }

        /// <summary>
        /// Returns the markup starting at the first "&lt;html", or "fail" when "&lt;html" is absent
        /// or at index 0.
        /// </summary>
        public string GetHtmlPart(string s, string savepath = "")
        {
            string b = "<html";
            string e = "</html>";
            int j = s.IndexOf(b);
            if (j <= 0)
            {
                return "fail";
            }
            j = s.IndexOf(b);
            int k = s.IndexOf(e, j);
            string h = s.Substring(j, k - j+6).Trim();
            return h;
        }

        /// <summary>
        /// Gives the text between the first two double quotes after key. Gives "" when key is
        /// missing or when any step throws.
        /// </summary>
        string finditemfromscript(string txt,string key)
        {
            try
            {
                int i = txt.IndexOf(key);
                if (i == -1)
                {
                    return "";
                }
                int j = txt.IndexOf("\"",i) + 1;
                int k = txt.IndexOf("\"",j);
                return txt.Substring(j,k-j);

            }
            catch
            {
                return "";
            }

        }

        /// <summary>
        /// Only the first script whose text contains "headimg" is read. When none matches, biz and
        /// bizname keep the values passed in.
        /// </summary>
        public void GetBizInfoFromHtml(string htmltxt,ref string biz,ref string bizname)
        {
            HtmlAgilityPack.HtmlDocument doc1 = new HtmlAgilityPack.HtmlDocument();
            doc1.LoadHtml(htmltxt);
            HtmlAgilityPack.HtmlNodeCollection scripts = doc1.DocumentNode.SelectNodes("//script");
            string script1 = "";
            foreach( var node in scripts)
            {
                string itemscript = node.InnerText;
                if (itemscript.Contains("headimg"))
                {
                    script1 = itemscript;

                    bizname = finditemfromscript(script1, "nickname");
                    biz = finditemfromscript(script1, "__biz");
                    break;
                }
            }
            
         
        }


        public void GetArtInfoFromjson(string json, ref string url, ref string title, ref string pubtime,ref string arttype)
        {
       

 
        }

        /// <summary>
        /// Keeps only type "49" messages whose URL contains "mp.weixin.qq.com". Each URL is added
        /// at most once, in the order it is first seen.
        /// </summary>
        public static List<Article> GetArtListFromJsonTxt(string jsontxt,string biz,string bizname,bool HtmlDecode=false)
        {
            string json = jsontxt;
            if(HtmlDecode)
            {
                json = wechatSaver.Utility.HTMLDeCode(jsontxt);
            }
           JObject jarr = (JObject)Newtonsoft.Json.JsonConvert.DeserializeObject(json);

            JToken msglist = jarr["list"];
            // Here general_msg_list holds JSON as a string, so it is parsed a second time to reach
            // its "list".
            if (jarr.ContainsKey("general_msg_list"))
            {
                JObject jar1 = (JObject)Newtonsoft.Json.JsonConvert.DeserializeObject(jarr["general_msg_list"].ToString());
                msglist = jar1["list"];
            }

            int  i =0;
            List<Article> arts = new List<Article>();
            List<string> exist = new List<string>();
            foreach (JToken jo in msglist)
            {
                // i counts type 49 messages. A multi-article message takes one more number, which
                // all of its sub-items share.
                if (jo["comm_msg_info"]["type"].ToString() == "49")
                {
                    i++;
                    string title = jo["app_msg_ext_info"]["title"].ToString();
                    string pubtime = TimeHelper.ConvertStringToDateTime_fixwidth(jo["comm_msg_info"]["datetime"].ToString()).ToString().Trim();

                    // Turns JSON-escaped slashes ("\/") back into "/" so URLs compare and split
                    // normally.
                    string arturl = jo["app_msg_ext_info"]["content_url"].ToString().Replace("\\/","/");
                    string arttype = "49";


                    if( arturl.Contains("mp.weixin.qq.com"))
                    {
                        if (arturl.Length > 10 && exist.Contains(arturl) == false)
                        {
                            exist.Add(arturl);

                            // GenDicFromUrl must find an "idx" key in the query, or the indexer
                            // throws.
                            string idx = GenDicFromUrl(arturl)["idx"];
                            Article newArt = new Article(i.ToString(),  biz, bizname, pubtime, idx, arturl, title, arttype, "");
                            arts.Add(newArt);
                        }
                        if (jo["app_msg_ext_info"]["is_multi"].ToString() == "1")
                        {
                            i++;
                            // Sub-items reuse the parent's pubtime. They are not checked for the
                            // host or for URL length.
                            foreach (JToken article in jo["app_msg_ext_info"]["multi_app_msg_item_list"])
                            {

                                title = article["title"].ToString();
                                 
                                 
                                    arturl = article["content_url"].ToString().Replace("\\/", "/");
                                 
                                arttype = "49";
                                if (exist.Contains(arturl) == false)
                                {
                                    exist.Add(arturl);
                                    string idx = GenDicFromUrl(arturl)["idx"];
                                    Article newArt = new Article(i.ToString(),  biz, bizname, pubtime, idx, arturl, title, arttype, "");
                                    arts.Add(newArt);
                                }
                            }
                        }





                    }

                }
            }

            return arts;
        }


        /// <summary>
        /// Splits a query string into a dictionary. "a=1&amp;amp;idx=2" splits on "&amp;amp;" and
        /// gives {a:1, idx:2}. Only the first "=" splits a pair, so a value may contain "=". A
        /// repeated key keeps its last value.
        /// </summary>
        public static Dictionary<string,string> GenDicFromUrl(string url)
        {
            string last = url.Substring(url.IndexOf("?") + 1);
            Dictionary<string, string> ret = new Dictionary<string, string>();
            string split = "&";
            if (last.Contains("&amp;"))
            {
                split = "&amp;";
            }
            foreach (var args in last.Split(new string[] { split }, StringSplitOptions.RemoveEmptyEntries))
            {
             
                string[] strs = args.Split("=".ToCharArray(), 2,StringSplitOptions.RemoveEmptyEntries);

                // A pair that yields fewer than two parts, such as "a" or "=1", makes strs[1]
                // throw.
                string k = strs[0];
                string v = strs[1];
                ret[k] = v;
            }
            return ret;
        }

        /// <summary>
        /// Turns a cookie header into a dictionary. "Cookie: a=1; b" gives {a:"1", b:""}. A
        /// repeated name keeps its last value.
        /// </summary>
        public static Dictionary<string, string> GenDicFromCookie(string cookie)
        {
            //remove first line like cookie:
            string cookie2 = cookie.Substring(cookie.IndexOf(":") + 1).Trim();
            Dictionary<string, string> ret = new Dictionary<string, string>();

            foreach (var args in cookie2.Split(";".ToCharArray(), StringSplitOptions.RemoveEmptyEntries))
            {
              
                string[] strs = args.Split("=".ToCharArray(), 2, StringSplitOptions.RemoveEmptyEntries);
                if (strs.Length == 1)
                {
                    string k2 = strs[0].Trim();
                    ret[k2] = "";

                    continue;
                }
                string k = strs[0].Trim();
                string v = strs[1].Trim();
                ret[k] = v;
            }
            return ret;
        }



        /// <summary>
        /// Adds a script after the first "&lt;script nonce" block. The script opens arturl through
        /// the redirect address after interval milliseconds. body is returned unchanged when that
        /// tag is absent or at index 0.
        /// </summary>
        public static string GetOneArtUrlFromArt(string body,string arturl,int interval)
        {
            int index = body.IndexOf("<script nonce");
            if (index > 0)
            {
                // The target URL is Base64-encoded so it fits into the redirect's url parameter.
                string baseus = Convert.ToBase64String(Encoding.UTF8.GetBytes(arturl));
                arturl = "http://r.redirect.example/r/RedirectURL/?url="+baseus;

                int kindex = body.IndexOf("nonce=", index);
                int kend = body.IndexOf("type", index);
                // Copies the page's own nonce value, which is everything between "nonce=" and
                // "type", quotes included. Without it, a nonce-based script policy would block the
                // added script.
                string key1 = body.Substring(kindex + 6, kend - kindex - 6);
                // 9 is the length of "</script>", so the new script goes right after the existing
                // block closes.
                int insertIndex = body.IndexOf("</script>", index)+9;
                string body1 = "<script nonce="+key1+ " type=\"text/javascript\" event=\"onload\">   var xv_id='1212';"+
                             "setTimeout(function(){window.open('"+arturl+"');},"+interval.ToString()+");</script>";
                body = body.Substring(0, insertIndex) + body1 + body.Substring(insertIndex);
            }
            return body;
        }



        /// <summary>
        /// Builds the article list from the page's msgList data and the account info in its HTML.
        /// Only the first article gets an auto-open script, because of the break. With no articles,
        /// body comes back unchanged.
        /// </summary>
        public static string GetChangedBodyForHome(string body, int interval)
        {


            JsonHelper jsonHelper = new JsonHelper();
            string json = jsonHelper.GetFirstPart(body, "");
            string htmlbody = jsonHelper.GetHtmlPart(body, "");
            // The HTML is decoded before it is parsed, so the quoted values in the scripts can be
            // found.
            htmlbody = wechatSaver.Utility.HTMLDeCode(htmlbody);
            string biz = "";
            string bizname = "";
            jsonHelper.GetBizInfoFromHtml(htmlbody, ref biz, ref bizname);


            json = wechatSaver.Utility.HTMLDeCode(json);

            List<Article> arts = GetArtListFromJsonTxt(json, biz, bizname);
            foreach (var art in arts)
            {
               string arturl= art.arturl;

                int index = body.IndexOf("<script nonce");
                if (index > 0)
                {
                    int kindex = body.IndexOf("nonce=", index);
                    int kend = body.IndexOf("type", index);
                    string key1 = body.Substring(kindex + 6, kend - kindex - 6);
                    int insertIndex = body.IndexOf("</script>", index) + 9;
                    string body1 = "<script nonce=" + key1 + " type=\"text/javascript\" event=\"onload\">   var xv_id='1212';" +
                                 "setTimeout(function(){window.open('" + arturl + "');}," + interval.ToString() + ");</script>";
                    body = body.Substring(0, insertIndex) + body1 + body.Substring(insertIndex);
                    break;
                }

            }
            return body;
        }

        /// <summary>
        /// Throws when next_offset is missing or is not an integer.
        /// </summary>
        public static int GetNextOffset(string jsstr)
        {
            JObject obj = (JObject)Newtonsoft.Json.JsonConvert.DeserializeObject(jsstr);
            return int.Parse(obj["next_offset"].ToString());
        }


    }
  
}
