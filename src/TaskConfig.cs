/*
 * Holds one task's settings and state as public mutable fields: output options, finish and running
 * flags, article collections, folder paths, filters, a date range, request values and eight
 * numbered download switches. Strings default to empty, flags to false and TaskType to "normal".
 */
using System.Collections.Generic;

namespace wechatSaver
{
    public class TaskConfig
    {


        public bool TransferPDF = false;
        public bool DownImg = false;

        public bool AddComment = false;

        public bool htmlFinish = false;
        public bool pdfFinish = false;



        public bool IsRunning = false;


        /// <summary>
        /// Starts at zero; nothing in this class changes it.
        /// </summary>
        public int EmptyHtmlCount = 0;

        /// <summary>
        /// None of the collections is created here. Each stays null until other code assigns it, so
        /// reading or adding before then throws NullReferenceException.
        /// </summary>
        public List<Article> ArticleList;
        public List<Article> ArticleListOriginal;

        public List<string> ArticleIDList;

        /// <summary>
        /// Keyed by string; this class puts no entries in it and does not keep it in step with the
        /// lists.
        /// </summary>
        public Dictionary<string, Article> ArticleDict;

        public List<string> FinishedArticleIDList;

 
        public string nowbizname = "";
        public string nowbiz = "";



        public string HtmlDir = "";
        public string PDFDir = "";
        public string SingleDir = "";
        public string ImgDir = "";
   

        public string commentSource = "";
        public bool filterSGtitle = false;
        public string filterTopic = "";
        public string filterTopicBlack = "";

        public string startDate = "";

        public string endDate = "";

        public string cookie = "";
        public string issogou = "";

        /// <summary>
        /// The only string field with a non-empty default.
        /// </summary>
        public string TaskType = "normal";

        public bool DownArt1 = false;
        public bool DownArt2 = false;
        public bool DownArt3 = false;
        public bool DownArt4 = false;
        public bool DownArt5 = false;
        public bool DownArt6 = false;
        public bool DownArt7 = false;
        public bool DownArt8 = false;

    }
}
