/*
 * Maps one saved article to a row of the SGArticles table through LinqToDB column attributes. Each
 * public field with a Column attribute is one column, and id is an identity key. Getfinger builds
 * an identity string from biz, pubstamp and artidx. The comparison operators and CompareTo order
 * articles by the date text in pubdate. The static converters copy fields one by one between this
 * type and Article, singly or per list, so a field added to either type must also be added to both
 * converter initialisers.
 */
using LinqToDB;
using LinqToDB.Common;
using LinqToDB.Mapping;
using System;
using System.Collections.Generic;


namespace wechatSaver
{
    /// <summary>
    /// IComparable lets List.Sort and similar order articles through CompareTo below, newest first.
    /// </summary>
    [Serializable]
    [Table("SGArticles")]
    public class SGArticle : IComparable
    {
        /// <summary>
        /// The parameterless constructor leaves this at 0. The string constructor fills it with
        /// int.Parse, which throws on non-numeric text.
        /// </summary>
        [Column("ID"), PrimaryKey, Identity]
        public long id;
        /// <summary>
        /// 公众号的Biz
        /// </summary>
        [Column("Biz")]
        public string biz;

        /// <summary>
        /// 公众号的名称
        /// </summary>
        [Column("Bizname")]
        public string bizname;

        /// <summary>
        /// 发布日期，格式：2020/02/13_11:22:33
        /// </summary>
        [Column("Pubdate")]
        public string pubdate;

        /// <summary>
        ///  推文序号，1,2,3
        /// </summary>
        [Column("Artidx")]
        public string artidx;

        /// <summary>
        /// 2020/02/13_1
        /// </summary>
        [Column("Pubdate_idx")]
        public string pubdate_idx;

        /// <summary>
        /// 推文的发布时间，格式：11:22:33
        /// </summary>
        [Column("PubTime")]
        public string pubTime;


        /// <summary>
        /// 推文链接
        /// </summary>
        [Column("Arturl")]
        public string arturl;


        /// <summary>
        /// 推文标题
        /// </summary>
        [Column("Title")]
        public string title;

        /// <summary>
        /// 推文保存标题
        /// </summary>
        [Column("Savetitle")]
        public string savetitle;

        /// <summary>
        /// 跟踪类型，默认是空，加入候选、完成归档、不跟踪
        /// </summary>
        [Column("Arttype")]
        public string arttype;

        /// <summary>
        /// 文章发布时间的时间戳
        /// </summary>
        [Column("Pubstamp")]
        public string pubstamp;

        /// <summary>
        /// 推文的原文链接
        /// </summary>
        [Column("Yuanwenurl")]
        public string yuanwenurl;

        /// <summary>
        /// 推文的摘要
        /// </summary>
        [Column("Digest")]
        public string digest;

        /// <summary>
        /// 推文的作者
        /// </summary>
        [Column("Author")]
        public string author;

        /// <summary>
        /// 推文的版权，boolean
        /// </summary>
        [Column("Copyright")]
        public string copyright;

        /// <summary>
        /// 推文是否被删除，sql
        /// </summary>
        [Column("Delflag")]
        public string delflag;

        /// <summary>
        /// 推文的状态
        /// </summary>
        [Column("Status")]
        public string status;

        /// <summary>
        /// 推文的操作状态，可以是optimized，删除card等等
        /// </summary>
        [Column("Operatestatus")]
        public string operatestatus;

        /// <summary>
        /// 文章内容，html格式的
        /// </summary>
        [Column("Content")]
        public string content;

        /// <summary>
        /// 首图链接
        /// </summary>
        [Column("Coverurl")]
        public string coverurl;

        /// <summary>
        /// 文章的阅读量
        /// </summary>
        [Column("Readcount")]
        public int readcount;

        /// <summary>
        /// 文章的喜欢量
        /// </summary>
        [Column("Likecount")]
        public int likecount;

        /// <summary>
        /// 文章的赞赏量
        /// </summary>
        [Column("Rewardcount")]
        public int rewardcount;

        /// <summary>
        /// 文章的评论量
        /// </summary>
        [Column("Commentcount")]
        public int commentcount;

        /// <summary>
        /// 文章在当天发布的索引
        /// </summary>
        [Column("Artindexofthisday")]
        public int artindexofthisday;

        /// <summary>
        /// 文章文字数量
        /// </summary>
        [Column("Countofwords")]
        public int countofwords;

        /// <summary>
        /// 文章图片数量
        /// </summary>
        [Column("Countofimages")]
        public int countofimages;

        /// <summary>
        /// 备注
        /// </summary>
        [Column("Remark")]
        public string remark;
        /// <summary>
        /// 评论的字符串
        /// </summary>
        public string commentStr;

        /// <summary>
        /// 评论的bin
        /// </summary>
        [Column("CommentStrBin")]
        public byte[] commentStrBin;
        /// <summary>
        /// 额外字段1，字符串类型
        /// </summary>
        [Column("Ext_str1")]
        public string ext_str1;

        /// <summary>
        /// 额外字段2，字符串类型
        /// </summary>
        [Column("Ext_str2")]
        public string ext_str2;

        /// <summary>
        /// 额外字段1，数字类型
        /// </summary>
        [Column("Ext_int1")]
        public int ext_int1;

        /// <summary>
        /// 额外字段2，数字类型
        /// </summary>
        [Column("Ext_int2")]
        public int ext_int2;

        /// <summary>
        /// 推文的指纹
        /// </summary>
        [Column("Finger")]
        public string finger;

        /// <summary>
        /// 是否需要赞赏才能看到文章,0不需要，1需要
        /// </summary>
        [Column("Is_need_reward")]
        public string is_need_reward;

        /// <summary>
        /// 推文的标签列表
        /// </summary>
        [Column("TagList")]
        public string taglist;

        /// <summary>
        /// 推文是不是搜狗收录的
        /// </summary>
        [Column("IsSogou")]
        public string issogou;

        /// <summary>
        /// 推文的搜狗序号，只和搜狗收录的推文相关
        /// </summary>
        [Column("SogouNum")]
        public string sogounum;

        /// <summary>
        /// 插入数据库的时间戳
        /// </summary>
        [Column("AddStamp")]
        public int addstamp;

        /// <summary>
        /// 数据最后更新的时间戳
        /// </summary>
        [Column("ExpStamp")]
        public int expstamp;

        /// <summary>
        /// 数据被下载全文的时间戳
        /// </summary>
        [Column("DownStamp")]
        public int downstamp;


        /// <summary>
        /// Joins the trimmed biz, pubstamp and artidx with underscores. For example, biz "abcd",
        /// pubstamp " 1581564153" and artidx "2" give "abcd_1581564153_2". Trimming happens only
        /// after the length checks, so surrounding whitespace counts toward them.
        /// </summary>
        public string Getfinger()
        {
            // Each part must be non-null. biz and pubstamp need more than 3 characters and artidx
            // at least one; otherwise the fixed marker below is returned instead of throwing.
            if (this.biz != null && this.biz.Length > 3 && this.pubstamp != null &&
                this.pubstamp.Length > 3 && this.artidx != null && this.artidx.Length > 0)
            {
                return this.biz.Trim() + "_" + this.pubstamp.Trim() + "_" + this.artidx.Trim();
            }
            else
            {
                // The same constant comes back for every article that fails the checks, so it does
                // not tell one such article from another.
                return "wrongfinger";
            }
        }
        /// <summary>
        /// Leaves null strings and zero numbers; the converters below fill fields on top of it
        /// through object initialisers.
        /// </summary>
        public SGArticle() { }

        /// <summary>
        /// Fills only the listing fields, so counts, content and timestamps stay at their defaults.
        /// finger is stored as given, empty by default, and is not computed with Getfinger.
        /// pubstamp is not set here, so Getfinger on a freshly built instance returns the marker.
        /// </summary>
        public SGArticle(string id, string biz,
            string bizname, string pubdate, string artidx,
            string arturl, string title, string arttype, string finger = "")
        {
            // A null id keeps the default 0. A value beyond int range throws OverflowException
            // even though the field is long.
            if (id != null)
            {
                this.id = int.Parse(id);
            }


            this.biz = biz;
            this.bizname = bizname;
            this.pubdate = pubdate;
            this.artidx = artidx;
            // For example, pubdate "2020/02/13" and artidx "1" give "2020/02/13_1". A null part
            // joins as empty text, so a null artidx yields "2020/02/13_".
            this.pubdate_idx = pubdate + "_" + artidx;
            this.arturl = arturl;
            this.title = title;
            // savetitle is derived once here, so later changes to title do not update it.
            this.savetitle = Utility.FilterTitle(title);
            this.arttype = arttype;
            this.finger = finger;
        }


        /// <summary>
        /// All four relational operators compare calendar days only. They remove "/" and "-" and
        /// parse the first 8 characters, so "2020/02/13_11:22:33" becomes 20200213. Two articles on
        /// the same day are therefore neither &lt; nor &gt; each other. A null pubdate throws
        /// NullReferenceException, fewer than 8 remaining characters throw
        /// ArgumentOutOfRangeException, and non-digits throw FormatException. == is not overloaded
        /// and still compares references.
        /// </summary>
        public static bool operator >=(SGArticle art1, SGArticle art2)
        {
            int pubdateStamp1 = int.Parse(art1.pubdate.Replace("/", "").Replace("-", "").Substring(0, 8));
            int pubdateStamp2 = int.Parse(art2.pubdate.Replace("/", "").Replace("-", "").Substring(0, 8));

            return (pubdateStamp1 >= pubdateStamp2);
        }

        /// <summary>
        /// Uses the same day-level parse as &gt;=, so it is true whenever both fall on the same
        /// day.
        /// </summary>
        public static bool operator <=(SGArticle art1, SGArticle art2)
        {
            int pubdateStamp1 = int.Parse(art1.pubdate.Replace("/", "").Replace("-", "").Substring(0, 8));
            int pubdateStamp2 = int.Parse(art2.pubdate.Replace("/", "").Replace("-", "").Substring(0, 8));

            return (pubdateStamp1 <= pubdateStamp2);
        }

        /// <summary>
        /// Strict: false for two articles published on the same day, whatever their times.
        /// </summary>
        public static bool operator >(SGArticle art1, SGArticle art2)
        {
            int pubdateStamp1 = int.Parse(art1.pubdate.Replace("/", "").Replace("-", "").Substring(0, 8));
            int pubdateStamp2 = int.Parse(art2.pubdate.Replace("/", "").Replace("-", "").Substring(0, 8));

            return (pubdateStamp1 > pubdateStamp2);
        }

        /// <summary>
        /// Strict counterpart of &lt;=; same-day articles give false.
        /// </summary>
        public static bool operator <(SGArticle art1, SGArticle art2)
        {
            int pubdateStamp1 = int.Parse(art1.pubdate.Replace("/", "").Replace("-", "").Substring(0, 8));
            int pubdateStamp2 = int.Parse(art2.pubdate.Replace("/", "").Replace("-", "").Substring(0, 8));

            return (pubdateStamp1 < pubdateStamp2);
        }

        /// <summary>
        /// Orders by date and hour, newest first. It subtracts this article's key from the other's,
        /// so a later this gives a negative result and sorts earlier. Unlike the operators it also
        /// strips "_" and keeps 10 digits: "2020/02/13_11:22:33" gives 2020021311, and articles
        /// within the same hour compare as 0.
        /// </summary>
        public int CompareTo(object obj)
        {
            SGArticle objArt = obj as SGArticle;
            // A null or non-SGArticle argument throws NotImplementedException rather than
            // returning a value.
            if (!(obj is SGArticle))
            {
                throw new NotImplementedException();
            }

            // A pubdate whose stripped text is shorter than 10 characters, such as a bare
            // "2020/02/13", throws ArgumentOutOfRangeException. Ten digits fit in int only for
            // years up to 2147.
            int pubdateStamp1 = int.Parse(objArt.pubdate.Replace("/", "").Replace("-", "").Replace("_", "").Substring(0, 10));
            int pubdateStamp2 = int.Parse(this.pubdate.Replace("/", "").Replace("-", "").Replace("_", "").Substring(0, 10));

            // Both keys are positive ints, so the difference cannot overflow.
            return pubdateStamp1 - pubdateStamp2;
        }

        /// <summary>
        /// Copies the listed fields from an Article into a new SGArticle. id is not copied and
        /// stays 0, and commentStr and commentStrBin are left unset. Strings and other reference
        /// fields are shared with the source, not cloned.
        /// </summary>
        public static SGArticle ConvertArt2SGArt(Article art)
        {
            SGArticle sgArt = new SGArticle()
            {
                addstamp = art.addstamp,
                artidx = art.artidx,
                artindexofthisday = art.artindexofthisday,
                arttype = art.arttype,
                arturl = art.arturl,
                author = art.author,
                biz = art.biz,
                bizname = art.bizname,
                commentcount = art.commentcount,
                content = art.content,
                copyright = art.copyright,
                countofimages = art.countofimages,
                countofwords = art.countofwords,
                coverurl = art.coverurl,
                delflag = art.delflag,
                digest = art.digest,
                downstamp = art.downstamp,
                expstamp = art.expstamp,
                ext_int1 = art.ext_int1,
                ext_int2 = art.ext_int2,
                ext_str1 = art.ext_str1,
                ext_str2 = art.ext_str2,
                finger = art.finger,
                issogou = art.issogou,
                is_need_reward = art.is_need_reward,
                likecount = art.likecount,
                operatestatus = art.operatestatus,
                pubdate = art.pubdate,
                pubdate_idx = art.pubdate_idx,
                pubstamp = art.pubstamp,
                pubTime = art.pubTime,
                readcount = art.readcount,
                remark = art.remark,
                rewardcount = art.rewardcount,
                savetitle = art.savetitle,
                sogounum = art.sogounum,
                status = art.status,
                taglist = art.taglist,
                title = art.title,
                yuanwenurl = art.yuanwenurl
            };

            return sgArt;
        }

        /// <summary>
        /// Reverse copy that does carry id across; commentStr and commentStrBin are still not set.
        /// Because the forward converter drops id, any round trip through both converters ends with
        /// id 0.
        /// </summary>
        public static Article ConvertSGArt2Art(SGArticle sg)
        {
            Article art = new Article()
            {
                id = sg.id,
                addstamp = sg.addstamp,
                artidx = sg.artidx,
                artindexofthisday = sg.artindexofthisday,
                arttype = sg.arttype,
                arturl = sg.arturl,
                author = sg.author,
                biz = sg.biz,
                bizname = sg.bizname,
                commentcount = sg.commentcount,
                content = sg.content,
                copyright = sg.copyright,
                countofimages = sg.countofimages,
                countofwords = sg.countofwords,
                coverurl = sg.coverurl,
                delflag = sg.delflag,
                digest = sg.digest,
                downstamp = sg.downstamp,
                expstamp = sg.expstamp,
                ext_int1 = sg.ext_int1,
                ext_int2 = sg.ext_int2,
                ext_str1 = sg.ext_str1,
                ext_str2 = sg.ext_str2,
                finger = sg.finger,
                issogou = sg.issogou,
                is_need_reward = sg.is_need_reward,
                likecount = sg.likecount,
                operatestatus = sg.operatestatus,
                pubdate = sg.pubdate,
                pubdate_idx = sg.pubdate_idx,
                pubstamp = sg.pubstamp,
                pubTime = sg.pubTime,
                readcount = sg.readcount,
                remark = sg.remark,
                rewardcount = sg.rewardcount,
                savetitle = sg.savetitle,
                sogounum = sg.sogounum,
                status = sg.status,
                taglist = sg.taglist,
                title = sg.title,
                yuanwenurl = sg.yuanwenurl
            };

            return art;
        }

        /// <summary>
        /// Converts each element in order into a new list. An empty input gives an empty list,
        /// while a null list or a null element throws NullReferenceException.
        /// </summary>
        public static List<SGArticle> ConvertArtList2SGArtList(List<Article> artList)
        {
            List<SGArticle> downedArts = new List<SGArticle>();

            foreach (var o in artList)
            {
                SGArticle art = SGArticle.ConvertArt2SGArt(o);
                downedArts.Add(art);
            }

            return downedArts;
        }

        /// <summary>
        /// Mirror of the list converter above using ConvertSGArt2Art; the result keeps input order
        /// and ids.
        /// </summary>
        public static List<Article> ConvertSGArtList2ArtList(List<SGArticle> sgartList)
        {
            List<Article> artList = new List<Article>();

            foreach (var o in sgartList)
            {
                Article art = SGArticle.ConvertSGArt2Art(o);
                artList.Add(art);
            }

            return artList;
        }
    }
}
