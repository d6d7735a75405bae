/*
 * Downloads a prepared list of articles to disk and fetches keyword search results as text.
 * MainRun needs taskconfig, including nowbizname, and artlist set first. It creates html,
 * html/images and pdf folders under TotalConfig.mainDir. It then hands each article in turn to one
 * shared ArtHelper and reports progress through an optional BackgroundWorker.
 */
using HtmlAgilityPack;
using LinqToDB;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace wechatSaver
{
    public class SoGouHelper
    {
        public TaskConfig taskconfig;
        public string cookie;

        public List<Article> artlist;

        /// <summary>
        /// 根据一个关键词（可能在搜狗中等同于公众号的名字），搜索相关的推文列表
        /// </summary>
        /// <param name="word"></param>
        public static string SearchWord(string word)
        {
            // UTF-8 percent-encoding lets keywords with non-ASCII characters go into the query
            // string intact.
            string encoded = System.Web.HttpUtility.UrlEncode(word, UTF8Encoding.UTF8);
            string url = "https://weixin.sogou.com/weixin?type=2&s_from=input&query="+ encoded + "&ie=utf8&_sug_=n&_sug_type_=";
            return CommonHelper.GetSogouTxt(url, "");
        }



        /// <summary>
        /// 下载文章的主程序
        /// </summary>
        public string MainRun(BackgroundWorker bg = null)
        {
            //准备目录

            //整个保存文件的过程的记录
            taskconfig.FinishedArticleIDList = new List<string>();

            // The images folder sits inside the html folder. Path.Combine throws
            // ArgumentNullException if nowbizname is null.
            taskconfig.HtmlDir = Path.Combine(TotalConfig.mainDir, taskconfig.nowbizname, "html");
            taskconfig.ImgDir = Path.Combine(TotalConfig.mainDir, taskconfig.nowbizname, "html", "images");
            taskconfig.PDFDir = Path.Combine(TotalConfig.mainDir, taskconfig.nowbizname, "pdf");

            if (!Directory.Exists(taskconfig.HtmlDir))
            {
                Directory.CreateDirectory(taskconfig.HtmlDir);
            }

            if (!Directory.Exists(taskconfig.ImgDir))
            {
                Directory.CreateDirectory(taskconfig.ImgDir);
            }

            if (!Directory.Exists(taskconfig.PDFDir))
            {
                Directory.CreateDirectory(taskconfig.PDFDir);
            }

            //准备文章解析器
            ArtHelper artHelper = new ArtHelper();
            artHelper.downimg = true;
            artHelper.taskconfig = taskconfig;
            

            // An empty artlist skips the loop, so the percentage division never runs with a zero
            // count; a null artlist throws here.
            int artCounts = artlist.Count;
            int nowArt = 0;
            //遍历文章列表中的每一个url，逐个下载
            foreach (var art in artlist)
            {
                artHelper.ArtInstance = art;
                artHelper.MainSave2();

                nowArt = nowArt + 1;
                // Integer percentage: article 3 of 8 gives 300 / 8 = 37, and the last article
                // gives 100.
                int process = nowArt * 100 / artCounts;
                var processtext = nowArt.ToString() + "/" + artCounts.ToString();

                bg?.ReportProgress(process, processtext);
                // Blocks the calling thread for 3 seconds after every article, the last included,
                // so MainRun belongs on the worker thread rather than the UI thread.
                Thread.Sleep(3000);
            }


            return "ok";
        }


    }
}
