using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using JiebaNet.Segmenter;
using HtmlAgilityPack;
using DSkin.Controls;
using System.IO;
using System.ComponentModel;
using System.Windows.Forms.DataVisualization.Charting;
namespace wechatSaver
{
    /// <summary>
    /// Chart arguments for one bar chart; Min and Max are not set or read by any code in this file.
    /// </summary>
    public class BarArgs
    {
        public string name;
        public List<string> xList = new List<string>();
        public List<string> yList = new List<string>();
        public List<int> sepPointList = new List<int>();
        public string xLabel = "";
        public string yLabel = "";
        public string tbLabel = "";
        public int Min;
        public int Max;
    }
    /// <summary>
    /// Holds shared analysis state in static fields, so every instance sees the same article list,
    /// inverse index and TF-IDF ranking.
    /// </summary>
    public class AnalyseHelper
    {

        public static string currentItemName = "";

        /// <summary>
        /// Must be set before CalMainArgs_byBizName, GetZongHeInfo or the table binders run; they
        /// read it without a null check.
        /// </summary>
        public static List<Article> analyseArtList = null;
        public static Dictionary<string, BarArgs> ArgsDict = new Dictionary<string, BarArgs>();
        public static List<RecWithValuedouble> topWordsList = null;
        /// <summary>
        /// Maps each word to one entry per article that contains it; it is rebuilt from scratch on
        /// every CalMainArgs_byBizName run.
        /// </summary>
        public static Dictionary<string, List<ArtForAnalyse>> InverseDict;


        /// <summary>
        /// Ordered by descending score; the ordering relies on Dictionary enumeration keeping
        /// insertion order when nothing is removed.
        /// </summary>
        public static Dictionary<string, double> OrderedTFIDFdict;

        /// <summary>
        /// 从文中获得主要词
        /// </summary>
        /// <param name="puretxt"></param>
        /// <returns></returns>
        public static List<RecWithValue> GetTopWords_MainContent(string puretxt)
        {
            // Counts each segment of two or more non-blank characters once per occurrence, so "数据
            // 数据 分析" gives (数据,2),(分析,2) when both are segments; the list is returned unsorted.
            JiebaSegmenter segmenter = new JiebaSegmenter();
            var segments = segmenter.Cut(puretxt);
            Dictionary<string, int> dict = new Dictionary<string, int>();
            string[] delwds = new string[] { "&nbsp;" };
            foreach (var segment in segments)
            {
                // The length test runs on the trimmed text but the key is the untrimmed segment,
                // so the same word with and without surrounding spaces counts apart.
                if (segment.Trim().Length >= 2 && !delwds.Contains(segment))
                {
                    if (dict.ContainsKey(segment))
                    {
                        dict[segment] = dict[segment] + 1;
                    }
                    else
                    {
                        dict[segment] = 1;
                    }
                }
            }
            List<RecWithValue> RecList = new List<RecWithValue>();
            foreach (var item in dict)
            {
                RecList.Add(new RecWithValue(item.Key, item.Value));
            }
            return RecList;
        }
        /// <summary>
        /// Writes at most count lines as "(name,val)", which is the format TagListStr2Dict parses
        /// back; the loop still walks the whole list past count.
        /// </summary>
        public static string Rec2String(List<RecWithValue> lst, int count = 20)
        {
            StringBuilder sb = new StringBuilder();
            int index = 0;
            foreach (var item in lst)
            {
                index++;
                if (index <= count)
                {
                    sb.AppendLine("("+item.name+","+item.val.ToString()+")");
                }
            }
            return sb.ToString();
        }
        public static string GetTopWords_Title(string title, int count = 10)
        {
            return "";
        }

        /// <summary>
        /// Counts only img tags with a data-src attribute, so images carrying just src are not
        /// counted; returns 0 when there are no img tags.
        /// </summary>
        public static int GetMainContentImgCount(HtmlAgilityPack.HtmlDocument doc)
        {
            var imgNodes = doc.DocumentNode.SelectNodes("//img");
            if (imgNodes == null) return 0;
            int actCount = 0;
            foreach (var node in imgNodes)
            {
                if (node.Attributes.Contains("data-src"))
                {
                    actCount++;
                }
            }
            return actCount;
        }

        /// <summary>
        /// Strips ASCII spaces and full-width spaces only; tabs and line breaks still count as
        /// characters.
        /// </summary>
        public static int GetMainContentWordCount(string puretxt)
        {
            return puretxt.Replace(" ", "").Replace("　", "").Length;
        }








        /// <summary>
        /// 分析统计主内容
        /// </summary>
        public void CalMainArgs_byBizName(string bizname, BackgroundWorker bg)
        {
            // Walks the whole list with no bizname filter, but bizname still picks the html folder
            // and the Excel file name.
            LinqHelper lh = new LinqHelper();
            List<Article> artList = AnalyseHelper.analyseArtList;
            int totalCount = artList.Count;
            int processCount = 0;
            Dictionary<string, int> docFreqDict = new Dictionary<string, int>();
            Dictionary<string, int> termFreqDict = new Dictionary<string, int>();
            AnalyseHelper.InverseDict = new Dictionary<string, List<ArtForAnalyse>>();

            foreach (var art in artList)
            {
                processCount++;
                // Throws DivideByZeroException when analyseArtList is empty.
                int progress = processCount * 100 / totalCount;
                bg.ReportProgress(progress, processCount.ToString() + "/" + totalCount.ToString());
                string timestr = TimeHelper.ConvertStringToDateTime_fixwidth(art.pubstamp);

                // The html file name is the fixed-width time string plus "_" and the article
                // index (after 重命名 plus "_" and the title); articles without a saved file are
                // skipped for all counts.
                string htmlPath = Utility.FindHtmlPath(Path.Combine(TotalConfig.mainDir, bizname, "html"), timestr + "_" + art.artidx, art.title);
                if (File.Exists(htmlPath))
                {
                    string html = Utility.ReadTxt(htmlPath);
                    HtmlAgilityPack.HtmlDocument htmlDoc = new HtmlAgilityPack.HtmlDocument();
                    htmlDoc.LoadHtml(html);
                    int imgCount = GetMainContentImgCount(htmlDoc);

                    string pureTxt = Utility.GetPureTxtFromDoc(htmlDoc);

                    var wordList = GetTopWords_MainContent(pureTxt);
                    foreach (var item in wordList)
                    {
                        //做总表
                        if (termFreqDict.ContainsKey(item.name))
                        {
                            // termFreqDict sums a word's occurrences over all articles, which is its
                            // term frequency.
                            termFreqDict[item.name] += item.val;
                        }
                        else
                        {
                            termFreqDict[item.name] = item.val;
                        }
                        if (docFreqDict.ContainsKey(item.name))
                        {
                            // docFreqDict adds one per article containing the word, which is its
                            // document frequency, because each word appears only once per article
                            // list.
                            docFreqDict[item.name] += 1;
                        }
                        else
                        {
                            docFreqDict[item.name] = 1;
                        }
                        if (InverseDict.ContainsKey(item.name))
                        {
                            ArtForAnalyse af = new ArtForAnalyse(art, item.name, item.val, "");
                            InverseDict[item.name].Add(af);
                        }
                        else
                        {
                            InverseDict[item.name] = new List<ArtForAnalyse>();
                            ArtForAnalyse af = new ArtForAnalyse(art, item.name, item.val, "");
                            InverseDict[item.name].Add(af);
                        }
                    }
                    int wordCount = GetMainContentWordCount(pureTxt);
                    art.countofimages = imgCount;
                    art.countofwords = wordCount;
                    art.taglist = Rec2String(wordList.OrderByDescending(t => t.val).ToList());
                    lh.UpdateArtAnalyseParams(art);
                    // Reports 1 as the percentage here, so progress drops back after each
                    // processed file until the next loop step.
                    bg.ReportProgress(1, processCount.ToString() + "/" + totalCount.ToString());
                }
            }
            //计算tf-idf
            Dictionary<string, double> TFIDFdict = new Dictionary<string, double>();
            foreach (var item in docFreqDict)
            {
                int termFreq = termFreqDict[item.Key];
                int docFreq = item.Value;
                // IDF = log10(N/(df+1)) with N counting every article, skipped ones too; N=100,
                // df=9 gives 1, and a word in N-1 or more articles scores 0 or below.
                double IDFval = Math.Log((double)totalCount / (double)(docFreq + 1), 10);
                // TF-IDF = total occurrences × IDF, so with tf 30 and IDF 1 the score is 30.
                double TFIDFval = termFreq * IDFval;
                TFIDFdict[item.Key] = TFIDFval;
            }
            OrderedTFIDFdict =
                    TFIDFdict
                    .OrderByDescending(t => t.Value)
                    .ToDictionary(o => o.Key, p => p.Value);
            bg.ReportProgress(1, "");

            // Beside the program; any older file is deleted first so the export starts fresh.
            string excelPath = Path.Combine(CommonHelper.GetExePath(), bizname + "_excel2.xlsx");
            FileInfo file = new FileInfo(excelPath);
            if (!file.Exists)
            {
                file = new FileInfo(excelPath);
            }
            else
            {
                file.Delete();
            }
            ExcelHelper excelHelper = new ExcelHelper();
            excelHelper.GenExcelByArtList(AnalyseHelper.analyseArtList, file, false, false);

        }

        public static Dictionary<string, int> CalTitleWords_byBizName(string bizname,int count)
        {
            LinqHelper lh = new LinqHelper();
            List<Article> artList = lh.GetArtListByBizName(bizname, false);
            StringBuilder sb = new StringBuilder();
            foreach (var art in artList)
            {
                sb.Append(art.title);
            }
            string alltitle = sb.ToString();
            JiebaSegmenter segmenter = new JiebaSegmenter();
            // Titles are joined with no separator, so a word can be segmented across the boundary
            // between two titles.
            var segments = segmenter.CutForSearch(alltitle, true);
            Dictionary<string, int> dict = new Dictionary<string, int>();
            string[] delwds = new string[] { "&nbsp;" };
            foreach (var segment in segments)
            {
                if (segment.Trim().Length >= 2 && !delwds.Contains(segment))
                {
                    if (dict.ContainsKey(segment))
                    {
                        dict[segment] = dict[segment] + 1;
                    }
                    else
                    {
                        dict[segment] = 1;
                    }
                }
            }
            var dict2 =
                        dict
                       .OrderByDescending(t => t.Value)
                       .ToDictionary(o => o.Key, p => p.Value);
            return dict2;
        }
        /// <summary>
        /// Parses the Rec2String text, for example "(a,3)\r\n(b,2)", into records, keeping the
        /// first value when a key repeats; a piece without a comma or with a non-integer count
        /// throws.
        /// </summary>
        public static List<RecWithValue> TagListStr2Dict(string taglist)
        {
            taglist = taglist.Replace("\r\n", "").Replace("\n", "");
            string[] sep = { ")(" };
            string[] sep2 = { "," };
            List<RecWithValue> RecList = new List<RecWithValue>();
            List<string> existkeys = new List<string>();
            foreach (var item in taglist.Split(sep, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] arr = item.Split(sep2, StringSplitOptions.RemoveEmptyEntries);
                string key = arr[0].Trim().Replace("(", "").Replace(")", "");
                int val = int.Parse(arr[1].Trim().Replace("(", "").Replace(")", ""));
                if (!existkeys.Contains(key))
                {
                    existkeys.Add(key);
                    var rec = new RecWithValue(key, val);
                    RecList.Add(rec);
                }
            }
            return RecList;
        }

        public static Dictionary<string, int> CalTotalTopWord_byBizName(string bizname)
        {
            LinqHelper lh = new LinqHelper();
            List<Article> artList = lh.GetArtListByBizName(bizname, false);
            Dictionary<string, int> dict = new Dictionary<string, int>();
            foreach (var art in artList)
            {
                string tagliststr = art.taglist;
                // Strings shorter than three characters cannot hold "(x,n)" and are skipped.
                if (tagliststr != null && tagliststr.Length >= 3)
                {
                    var recs = TagListStr2Dict(tagliststr);
                    foreach (var item in recs)
                    {
                        if (dict.ContainsKey(item.name))
                        {
                            dict[item.name] += item.val;
                        }
                        else
                        {
                            dict[item.name] = item.val;
                        }
                    }
                }
            }
            var dict2 =
                      dict
                     .OrderByDescending(t => t.Value)
                     .ToDictionary(o => o.Key, p => p.Value);
            int maxCount = 0;
            var dict3 = new Dictionary<string, int>();
            foreach (var item in dict2)
            {
                // The first entry is the largest after sorting, so scores are scaled to 0-100
                // against it: 50 against a maximum of 200 gives 25.
                if (maxCount == 0) maxCount = item.Value;
                // A maximum of 0 leaves maxCount at 0 and makes every following entry divide by
                // zero.
                dict3[item.Key] = item.Value * 100 / maxCount;

            }
            return dict3;
        }

       

        public static int[] CalPubHour(string bizname)
        {
            LinqHelper lh = new LinqHelper();
            List<Article> artList = lh.GetArtListByBizName(bizname, false);
            int totalCount = artList.Count;
            int[] arr = new int[24];
            foreach (var art in artList)
            {
                string timestr = TimeHelper.ConvertStringToDateTime_fixwidth(art.pubstamp);
                // Reads the hour from characters 9-10 of the fixed-width time string and depends
                // on that layout; it must give 0-23 to index arr.
                int hour = int.Parse(timestr.Substring(9, 2));
                arr[hour] = arr[hour] + 1;
            }
            return arr;
        }


        private List<string> pubdateList = new List<string>();
        private Dictionary<string, int> IndexCountDict = new Dictionary<string, int>();
        private Dictionary<string, int> ReadDict = new Dictionary<string, int>();
        private Dictionary<string, int> LikeDict = new Dictionary<string, int>();
        private Dictionary<string, int> RewardDict = new Dictionary<string, int>();
        private Dictionary<string, int> WordsDict = new Dictionary<string, int>();
        private Dictionary<string, int> ImgDict = new Dictionary<string, int>();
        private Dictionary<string, int> CommentDict = new Dictionary<string, int>();

        private int totalWords = 0;
        private int totalImgs = 0;
        private int totalReads = 0;
        private int totalLike = 0;
        private int totalReward = 0;
        private int totalComment = 0;

        private int noDelTuWenCount = 0;
        /// <summary>
        /// Expects analyseArtList newest first: its last element is taken as the first post and its
        /// first element as the latest.
        /// </summary>
        public string GetZongHeInfo()
        {
            StringBuilder sb = new StringBuilder();

            List<Article> artList = AnalyseHelper.analyseArtList;


            Article firstArt = artList[artList.Count - 1];
            Article lastArt = artList[0];

            // Span in days, counting both ends: stamps 0 and 86400 give 2.
            int fenzitianshu = (int.Parse(lastArt.pubstamp) - int.Parse(firstArt.pubstamp)) / 86400 + 1;


            sb.AppendLine("第一篇:" + firstArt.pubdate);
            sb.AppendLine("最近一篇:" + lastArt.pubdate);
            sb.AppendLine("时间跨度:" + fenzitianshu.ToString() + "天");

            pubdateList = new List<string>();
            IndexCountDict = new Dictionary<string, int>();
            ReadDict = new Dictionary<string, int>();
            LikeDict = new Dictionary<string, int>();
            RewardDict = new Dictionary<string, int>();
            WordsDict = new Dictionary<string, int>();
            ImgDict = new Dictionary<string, int>();
            CommentDict = new Dictionary<string, int>();

            totalWords = 0;
            totalImgs = 0;
            totalReads = 0;
            totalLike = 0;
            totalReward = 0;
            totalComment = 0;

            foreach (var art in AnalyseHelper.analyseArtList)
            {
                // A null or "1" delflag counts as not deleted; only those articles feed the
                // per-day, per-position and total figures.
                if (art.delflag == null || art.delflag == "1")
                {
                    if (!pubdateList.Contains(art.pubdate))
                    {
                        pubdateList.Add(art.pubdate);
                    }
                    if (art.artidx != null && art.artidx.Length != 0)
                    {
                        //分组
                        Utility.Add2Dict(this.IndexCountDict, art.artidx, 1);
                        Utility.Add2Dict(this.ReadDict, art.artidx, art.readcount);
                        Utility.Add2Dict(this.LikeDict, art.artidx, art.likecount);
                        Utility.Add2Dict(this.RewardDict, art.artidx, art.rewardcount);
                        Utility.Add2Dict(this.WordsDict, art.artidx, art.countofwords);
                        Utility.Add2Dict(this.ImgDict, art.artidx, art.countofimages);
                        Utility.Add2Dict(this.CommentDict, art.artidx, art.commentcount);

                    }
                    //总计
                    totalWords += art.countofwords;
                    totalImgs += art.countofimages;
                    totalReads += art.readcount;
                    totalLike += art.likecount;
                    totalReward += art.rewardcount;
                    totalComment += art.commentcount;
                }
            }
            sb.AppendLine("实际发文天数:" + pubdateList.Count);
            // These type counts and the total include deleted articles, unlike the sums above.
            int tuwenCount = (from p in artList
                              where (p.arttype == "49")
                              select p).Count();
            int wenzhangCount = (from p in artList
                                 where (p.arttype == "1")
                                 select p).Count();
            int tupianCount = (from p in artList
                               where (p.arttype == "3")
                               select p).Count();
            int delCount = (from p in artList
                            where (p.delflag != null && p.delflag != "1")
                            select p).Count();

            sb.AppendLine("共" + artList.Count + "篇");
            sb.AppendLine("图文" + tuwenCount + "篇");
            sb.AppendLine("文本" + wenzhangCount + "篇");
            sb.AppendLine("图片" + tupianCount + "篇");
            sb.AppendLine("删除" + delCount + "篇");
            // Counts articles of type "49" minus all deleted articles of any type, so it can
            // undercount; every per-article average divides by it.
            this.noDelTuWenCount = tuwenCount - delCount;


            return sb.ToString();

        }
        /// <summary>
        /// Needs GetZongHeInfo to run first on the same instance, since it reads the sums and day
        /// list that method fills.
        /// </summary>
        public void BindData2Table_zonghe(DSkinGridList gridlist)
        {
            gridlist.Columns.Clear();
            gridlist.Rows.Clear();
            gridlist.Columns.Add(new DSkinGridListColumn()
            {
                Name = "类别",
                Width = 80,
            });
            gridlist.Columns.Add(new DSkinGridListColumn()
            {
                Name = "总计",
                Width = 80,
            });
            gridlist.Columns.Add(new DSkinGridListColumn()
            {
                Name = "平均每天",
                Width = 80,
            });
            gridlist.Columns.Add(new DSkinGridListColumn()
            {
                Name = "平均每篇",
                Width = 80,
            });
            int item_num = 0;
            string item_name;
            int total_count = analyseArtList.Count;
            int pubdays = this.pubdateList.Count;
            //文章数，文字数，图片数，阅读数，点赞数,赞赏数，留言数

            for (int i = 0; i < 7; i++)
            {
                item_name = "";
                switch (i)
                {
                    case 0:
                        item_name = "文章数";
                        item_num = noDelTuWenCount;
                        break;
                    case 1:
                        item_name = "文字数";
                        item_num = totalWords;
                        break;
                    case 2:
                        item_name = "图片数";
                        item_num = totalImgs;
                        break;
                    case 3:
                        item_name = "阅读数";
                        item_num = totalReads;
                        break;
                    case 4:
                        item_name = "点赞数";
                        item_num = totalLike;
                        break;
                    case 5:
                        item_name = "赞赏数";
                        item_num = totalReward;
                        break;
                    case 6:
                        item_name = "留言数";
                        item_num = totalComment;
                        break;
                    default:
                        break;
                }
                // Float division, so zero publish days or zero articles gives Infinity or NaN in
                // the text rather than an exception.
                string item_everyday = ((float)item_num / (float)pubdays).ToString("f2");
                string item_eachart = ((float)item_num / (float)noDelTuWenCount).ToString("f2");
                GlEx.AddRow(gridlist.Rows, new Object[]
                {
                item_name,item_num,item_everyday,item_eachart
                });
            }

        }

        /// <summary>
        /// 按篇序号统计
        /// </summary>
        /// <param name="gridlist"></param>
        public void BindData2Table_byIdx(DSkinGridList gridlist)
        {           //文章数，文字数，图片数，阅读数，点赞数,赞赏数，留言数

            int total_count = analyseArtList.Count;
            gridlist.Columns.Clear();
            gridlist.Rows.Clear();
            gridlist.Columns.Add(new DSkinGridListColumn()
            {
                Name = "文章序号",
                Width = 70,
            });
            gridlist.Columns.Add(new DSkinGridListColumn()
            {
                Name = "文章数量",
                Width = 70,
            });
            gridlist.Columns.Add(new DSkinGridListColumn()
            {
                Name = "平均阅读",
                Width = 70,
            });
            gridlist.Columns.Add(new DSkinGridListColumn()
            {
                Name = "平均点赞",
                Width = 70,
            });
            gridlist.Columns.Add(new DSkinGridListColumn()
            {
                Name = "平均赞赏",
                Width = 70,
            });
            gridlist.Columns.Add(new DSkinGridListColumn()
            {
                Name = "平均留言",
                Width = 70,
            });
            gridlist.Columns.Add(new DSkinGridListColumn()
            {
                Name = "平均字数",
                Width = 70,
            });
            gridlist.Columns.Add(new DSkinGridListColumn()
            {
                Name = "平均图数",
                Width = 70,
            });

            // The "总体" row uses the same totals and divisor as the summary table.
            string avg1 = ((float)totalReads / (float)noDelTuWenCount).ToString("f2");
            string avg2 = ((float)totalLike / (float)noDelTuWenCount).ToString("f2");
            string avg3 = ((float)totalReward / (float)noDelTuWenCount).ToString("f2");
            string avg4 = ((float)totalComment / (float)noDelTuWenCount).ToString("f2");
            string avg5 = ((float)totalWords / (float)noDelTuWenCount).ToString("f2");
            string avg6 = ((float)totalImgs / (float)noDelTuWenCount).ToString("f2");
            GlEx.AddRow(gridlist.Rows, new Object[]
                {
                  "总体",noDelTuWenCount,avg1,avg2,avg3,avg4,avg5,avg6
                });

            //头条、次条、3条、4条、5条、6条、7条、8条
            int cpo = 0;
            string txt_buwei = "";

            // Positions 1-8 are looked up by the artidx string "1"-"8"; a missing position shows
            // "-" for every average.
            for (int i = 1; i <= 8; i++)
            {
                switch (i)
                {
                    case 1:
                        txt_buwei = "头条";
                        // cpo is only used for the unused range value and has no effect on the
                        // rows.
                        cpo = totalWords;
                        break;
                    case 2:
                        txt_buwei = "次条";
                        cpo = totalImgs;
                        break;
                    case 3:
                        txt_buwei = "3条";
                        cpo = totalReads;
                        break;
                    case 4:
                        txt_buwei = "4条";
                        cpo = totalLike;
                        break;
                    case 5:
                        txt_buwei = "5条";
                        cpo = totalReads;
                        break;
                    case 6:
                        txt_buwei = "6条";
                        cpo = totalComment;
                        break;
                    case 7:
                        txt_buwei = "7条";
                        cpo = totalComment;
                        break;
                    case 8:
                        txt_buwei = "8条";
                        cpo = totalComment;
                        break;
                    default:
                        break;
                }
                int countofart = Utility.GetFromDict(this.IndexCountDict, i.ToString(), 0);
                string str1 = "-";
                string str2 = "-";
                string str3 = "-";
                string str4 = "-";
                string str5 = "-";
                string str6 = "-";
                if (countofart != 0)
                {
                    str1 = ((float)Utility.GetFromDict(this.ReadDict, i.ToString(), 0) / countofart).ToString("f2");
                    str2 = ((float)Utility.GetFromDict(this.LikeDict, i.ToString(), 0) / countofart).ToString("f2");
                    str3 = ((float)Utility.GetFromDict(this.RewardDict, i.ToString(), 0) / countofart).ToString("f2");
                    str4 = ((float)Utility.GetFromDict(this.CommentDict, i.ToString(), 0) / countofart).ToString("f2");
                    str5 = ((float)Utility.GetFromDict(this.WordsDict, i.ToString(), 0) / countofart).ToString("f2");
                    str6 = ((float)Utility.GetFromDict(this.ImgDict, i.ToString(), 0) / countofart).ToString("f2");
                    string range = ((float)cpo / (float)total_count).ToString("f2");
                }
                GlEx.AddRow(gridlist.Rows, new Object[]
               {
                  txt_buwei,countofart.ToString(),str1,str2,str3,str4,str5,str6
               });

            }
        }
    }
}
