/*
 * Provides static helpers: reading and writing text files, decoding HTML entities, cleaning file
 * names, MD5 hashing and request signing, extracting plain text from saved article pages, and
 * summing counts in string-to-int dictionaries. GetPureTxtFromFile reads a page with ReadTxt,
 * parses it with HtmlAgilityPack and passes it to GetPureTxtFromDoc. That method strips scripts,
 * styles, links, images and named non-article blocks, then takes the text of the article body.
 * CalSign sorts its inputs together with a fixed key, joins them and hashes the result through
 * GetHash.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using HtmlAgilityPack;

namespace wechatSaver
{
    


    public class Utility
    {
       
 
        /// <summary>
        /// Creates or overwrites the file as UTF-8 without a byte-order mark. It returns "ok"
        /// whenever it finishes; any IO error, such as a missing folder, propagates as an
        /// exception.
        /// </summary>
        public static string SaveTxt(string txt, string savepath)
        {
            UTF8Encoding utf8EncodingNoBom = new UTF8Encoding(false);
            using (StreamWriter mysw = new StreamWriter(new FileStream(savepath, FileMode.Create), utf8EncodingNoBom))
            {
                mysw.Write(txt);
            }
            return "ok";
        }
  
        /// <summary>
        /// Returns "fail" both for a missing file and for any read error. Callers cannot tell that
        /// from a file whose content is exactly "fail". GetPureTxtFromFile parses whatever comes
        /// back as HTML.
        /// </summary>
        public static string ReadTxt(string path)
        {
            try
            {
                if (System.IO.File.Exists(path))
                {
                    UTF8Encoding utf8EncodingNoBom = new UTF8Encoding(false);
                    return System.IO.File.ReadAllText(path, utf8EncodingNoBom);
                }
                else return "fail";
            }
            catch(Exception ex)
            {
                return "fail";
            }

        }


      

        /// <summary>
        /// Decodes six fixed entities only. "&amp;amp;" is replaced last, so "&amp;amp;lt;" becomes
        /// "&amp;lt;" and not "&lt;": one level of escaping is removed. A null argument throws on
        /// Length.
        /// </summary>
        public static string HTMLDeCode(string sHTML)
        {
            if (sHTML.Length == 0)
                return "";

            return sHTML.Replace("&lt;", "<")
                        .Replace("&gt;", ">")
                        .Replace("&#39;", "'")
                        .Replace("&nbsp;", " ")
                        .Replace("&quot;", @"""")
                        .Replace("&amp;", "&");
        }
        /// <summary>
        /// Replaces each listed sequence with "_", e.g. "a b?c" becomes "a_b_c". "&amp;quot;"
        /// becomes a single "_", and the zero-width space is replaced only as a pair. Null or empty
        /// input gives "".
        /// </summary>
        public static string FilterTitle(string title)
        {
            //Title的格式问题
            if (string.IsNullOrEmpty(title))
            {
                return "";
            }
            string[] unsafechars = { "?", "|", "｜", ":", "\\", " ", "\u00A0", "\u200B\u200B", "/", "<", ">", "【", "】", "•", "*", "ღ", "&quot;" };
            foreach (string r in unsafechars)
                title = title.Replace(r, "_");

            return title;
        }

        /// <summary>
        /// 文章保存的网页：pubdate_idx.html，重命名后为 pubdate_idx_标题.html
        /// </summary>
        public static string FindHtmlPath(string htmldir, string pubdate_idx, string title)
        {
            // Prefers the plain name when that file exists. Otherwise it returns the renamed form
            // without checking that it exists. For example, pubdate_idx "x_1" with title "a b"
            // gives "x_1_a_b.html" in htmldir.
            string htmlPath = Path.Combine(htmldir, pubdate_idx + ".html");
            return File.Exists(htmlPath) ? htmlPath : Path.Combine(htmldir, pubdate_idx + "_" + FilterTitle(title) + ".html");
        }
        // get md5 Hash
        public static string GetHash(String str)
        {

            // Hashes the string's gb2312 bytes, so the digest depends on that encoding. The result
            // is 32 lowercase hex characters, two per byte from "x2".
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            byte[] bytValue, bytHash;

            bytValue = System.Text.Encoding.GetEncoding("gb2312").GetBytes(str);
            bytHash = md5.ComputeHash(bytValue);
            StringBuilder sb = new StringBuilder();
            foreach (byte b in bytHash)
            {
                sb.Append(b.ToString("x2"));
            }
            return sb.ToString();
        }

 
         // get md5 Hash
        public static string CalSign(string macfinger, string jwt, string timestamp, string nonce)
        {
            // Sorting makes the signature independent of argument order. Any caller that must
            // reproduce it has to sort the same five values with the same comparer and join them
            // with "-".
            var r = new List<string> { macfinger, jwt, timestamp, nonce, (sendkey) };

            r.Sort();
            var str = string.Join("-", r);
            return GetHash(str).ToLower();
        }




        private const string sendkey = "<SEND_KEY>";
        /// <summary>
        /// Acts on the first element with the given id only. RemoveAll clears its children and
        /// attributes but leaves the empty element in the tree.
        /// </summary>
        private static void DelDivbyid(HtmlAgilityPack.HtmlDocument doc, string divid)
        {
                    string xpath = "//*[@id='" + divid + "']";
                    var delnode = doc.DocumentNode.SelectSingleNode(xpath);
                    if (delnode != null)
                    {
                        delnode.RemoveAll();
                    }
        }
        /// <summary>
        /// Matches the class attribute as one exact string, so an element with the same classes in
        /// another order, or with an extra class, is not matched.
        /// </summary>
        private static void DelDivbyclass(HtmlAgilityPack.HtmlDocument doc, string divClass)
        {
            string xpath = "//*[@class='" + divClass + "']";
            var delnode = doc.DocumentNode.SelectSingleNode(xpath);
            if (delnode != null)
            {
                delnode.RemoveAll();
            }
        }

        public static string GetPureTxtFromFile(string filepath)
        {
            var content = Utility.ReadTxt(filepath);

            HtmlAgilityPack.HtmlDocument doc = new HtmlAgilityPack.HtmlDocument();
            doc.LoadHtml(content);
            return GetPureTxtFromDoc(doc);

        }
        public static string GetPureTxtFromDoc(HtmlAgilityPack.HtmlDocument doc)
        {
            string author = "";
            ArtHelper.FindArtInfo(doc, out author);

            //remove styleS
            foreach (var script in doc.DocumentNode.Descendants("script").ToArray())
                script.Remove();
            foreach (var node in doc.DocumentNode.Descendants("style").ToArray())
                node.Remove();
            foreach (var node in doc.DocumentNode.Descendants("link").ToArray())
                node.Remove();
            foreach (var node in doc.DocumentNode.Descendants("img").ToArray())
                node.Remove();
            


            //remove 喜欢 赞 在看
            DelDivbyid(doc, "js_like_educate");
            DelDivbyid(doc, "like_comment_wrp");
            //remove 喜欢 赞 在看 for old event;
            DelDivbyid(doc, "js_like_toast");

            DelDivbyid(doc, "js_b_comment_panel");
            DelDivbyid(doc, "js_b_comment_final");
            DelDivbyid(doc, "js_loading");
            DelDivbyid(doc, "js_fail");
            DelDivbyid(doc, "js_loading");
            DelDivbyid(doc, "js_preview_reward_author");


            // remove qrcode and other non-article content 
            DelDivbyid(doc, "js_preview_reward_qrcode");
            DelDivbyid(doc, "js_a_like_comment");


            // The title heading is cleared as well, so the extracted text begins with the body.
            DelDivbyid(doc, "activity-name");

            // remove author; pubdate;
            DelDivbyid(doc, "rich_media_area_extra");
            DelDivbyid(doc, "meta_content");

            DelDivbyid(doc, "js_reward_area");
            DelDivbyid(doc, "js_reward_qrcode");


            // for pc qrcode
            DelDivbyid(doc, "qr_code_pc_outer");
            DelDivbyid(doc, "js_pc_qr_code");
            DelDivbyid(doc, "js_toobar3");
            DelDivbyid(doc, "js_pc_weapp_code");
            DelDivbyid(doc, "js_minipro_dialog");
            // This block is matched by its whole class string; see DelDivbyclass.
            DelDivbyclass(doc,"article_modify_area tips_global_primary article_modify_area_primary");

            string innerContent = "";

            // Body text comes from page-content when present, otherwise from js_image_desc, and is
            // empty when the page has neither.
            if (doc.DocumentNode.SelectSingleNode("//*[@id='page-content']") != null)
            {
                innerContent = doc.DocumentNode.SelectSingleNode("//*[@id='page-content']").InnerText;
            }
            else if (doc.DocumentNode.SelectSingleNode("//*[@id='js_image_desc']") != null)
            {
                innerContent = doc.DocumentNode.SelectSingleNode("//*[@id='js_image_desc']").InnerText;
            }
                // InnerText leaves entities encoded, so literal "&nbsp;" is stripped here along
                // with newlines before trimming.
                innerContent = innerContent.Replace("\n", "").Replace("&nbsp;", "").Trim();

            return innerContent;
        }

        /// <summary>
        /// Adds val to an existing entry or creates the entry with val, e.g. {"a":2} plus ("a",3)
        /// gives {"a":5}. defaultval plays no part.
        /// </summary>
        public static void Add2Dict(Dictionary<string, int> dict, string key, int val, int defaultval = 0)
        {

            if (dict.ContainsKey(key))
            {

                dict[key] = dict[key] + val;
            }
            else
            {
                dict[key] = val;
            }
            return;

        }

        /// <summary>
        /// Returns the stored count, or defaultval (0 unless given) when the key is absent. It
        /// never adds the key.
        /// </summary>
        public static int GetFromDict(Dictionary<string, int> dict, string key, int defaultval = 0)
        {

            if (dict.ContainsKey(key))
            {
                return dict[key];
            }
            else
            {
                return defaultval;

            }

        }



    }
}
