/*
 * Derives an account's BizInfo from a single article page. GenBizInfoFromurl fetches the page,
 * finds the script that carries the account's message link, reads name, avatar and link from it,
 * and takes the __biz value from that link's query string. It then reads the account ID and
 * description from the profile block. The url constructor runs this eagerly; the other constructor
 * only stores a BizInfo, TaskConfig and BackgroundWorker.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using HtmlAgilityPack;

using System.Management;
using LinqToDB;
using LinqToDB.Mapping;

using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.ComponentModel;

namespace wechatSaver
{
    public class BizHelper
    {
        public TaskConfig taskconfig;
        public BackgroundWorker bgworker;
        public BizInfo bizinfo;

        /// <summary>
        /// Any exception from fetching or parsing is swallowed, leaving bizinfo null, so callers
        /// must check it.
        /// </summary>
        public BizHelper(string arturl)
        {
            try
            {
                this.bizinfo = this.GenBizInfoFromurl(arturl);
            }
            catch (Exception)
            {
                
                
            }
        }
        public BizHelper(BizInfo bizinfo = null, TaskConfig taskconfig = null, BackgroundWorker bgworker = null)
        {
            this.bizinfo = bizinfo;
            this.taskconfig = taskconfig;
            this.bgworker = bgworker;
        }
        public BizInfo GenBizInfoFromurl(string artUrl)
        {
            string bizurl = "";
            string bizname = "";
            string headurl = "";
            string biz = "1";
            string resHtml_product = CommonHelper.GetWXUrlTxt(artUrl);
            HtmlAgilityPack.HtmlDocument doc1 = new HtmlAgilityPack.HtmlDocument();
            doc1.LoadHtml(resHtml_product);
            HtmlAgilityPack.HtmlNodeCollection nodes = doc1.DocumentNode.SelectNodes("//script");
            bool issuccess = false;
            // SelectNodes returns null on a page without script elements, and iterating it then
            // throws.
            foreach (var node in nodes)
            {
                string nodetxt = node.InnerText;
                // Uses the first script mentioning msg_link but not g.msg_link, and stops after
                // it.
                if (nodetxt.Contains("msg_link") && !nodetxt.Contains("g.msg_link"))
                {
                    bizurl = CommonHelper.finditemfromscript(nodetxt, "msg_link", "", @"""");
                    bizname = CommonHelper.finditemfromscript(nodetxt, "nickname", "", @"""");  

                    headurl = CommonHelper.finditemfromscript(nodetxt, "round_head_img", "", @"""");
                    string userid = CommonHelper.finditemfromscript(nodetxt, "user_name", "", @"""");
                    string type = CommonHelper.finditemfromscript(nodetxt, "_ori_article_type", "", @"""");
                    string ctstamp = CommonHelper.finditemfromscript(nodetxt, "ct", "", @"""");

                    string first_title = CommonHelper.finditemfromscript(nodetxt, "msg_title", "", @"""");
                    string first_desc = CommonHelper.finditemfromscript(nodetxt, "msg_desc", "", @"""");
                    string first_cover = CommonHelper.finditemfromscript(nodetxt, "msg_cdn_url", "", @"""");


                    // The indexers throw KeyNotFoundException if the link's query lacks __biz or
                    // idx.
                    Dictionary<string, string> kvs = JsonHelper.GenDicFromUrl(bizurl);
                    biz = kvs["__biz"];
                    string idx = kvs["idx"];

                    issuccess = true;

                    break;
                }

            }
            // Returns null when no script matched, before the profile block is read.
            if (!issuccess)
            {
                return null;
            }

            // SelectSingleNode returns null when the profile block is missing, so reading
            // InnerText throws here.
            string bizid = doc1.DocumentNode.SelectSingleNode("//*[@id='js_profile_qrcode']/div/p[1]/span").InnerText;
            string bizdescription = doc1.DocumentNode.SelectSingleNode("//*[@id='js_profile_qrcode']/div/p[2]/span").InnerText;

            // id "0", "tmpid", artCount 0 and "showinfourl" are literal fillers; bizurl is kept as
            // onearturl.
            return new BizInfo("0", biz, bizname, bizid, "tmpid", bizdescription, 0, headurl, "showinfourl", null, "", "", bizurl);
        }

    }
}
