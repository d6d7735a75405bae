/*
 * Holds the article records and related data carriers, plus helpers that build article lists from
 * fetched HTML. Article is mapped to an Articles table through LinqToDB attributes. Its derived
 * keys (pubdate_idx, Getfinger) and its comparisons are computed from its own string fields, and
 * every comparison parses the leading digits of pubdate. ArtListDB bundles a list of articles with
 * account-level state and writes it to a file with BinaryFormatter. Reading the file back goes
 * through a nested binder that limits the types a file may contain. ArtListFun turns a parsed
 * HtmlDocument into Article objects, either from plain anchors or from a JSON array embedded in a
 * script.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.Serialization;

using HtmlAgilityPack;

using System.Management;
using LinqToDB;
using LinqToDB.Mapping;

using System.Windows.Forms;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace wechatSaver
{
    /// <summary>
    /// Serializable so BinaryFormatter can write articles inside ArtListDB.artlist. The Table and
    /// Column attributes tie each annotated field to a column of Articles, and CompareTo supplies
    /// the IComparable ordering used when sorting.
    /// </summary>
    [Serializable]
    [Table(Name = "Articles")]
    public class Article : IComparable
    {
        /// <summary>
        /// Marked Identity, so LinqToDB treats this value as generated by the database rather than
        /// taken from the object.
        /// </summary>
        [Column(Name = "ID"), PrimaryKey, Identity]
        public long id;
        [Column(Name = "Biz")]
        public string biz;
        [Column(Name = "Bizname")]
        public string bizname;
        [Column(Name = "Pubdate")]
        public string pubdate;
        [Column(Name = "Artidx")]
        public string artidx;
        /// <summary>
        /// The constructor fills this as pubdate + "_" + artidx, for example pubdate "7" and artidx
        /// "1" give "7_1". Assigning pubdate or artidx afterwards leaves it unchanged.
        /// </summary>
        [Column(Name = "Pubdate_idx")]
        public string pubdate_idx;
        [Column(Name = "PubTime")]
        public string pubTime;
        [Column(Name = "Arturl")]
        public string arturl;
        [Column(Name = "Title")]
        public string title;
        [Column(Name = "Savetitle")]
        public string savetitle;
        [Column(Name = "Arttype")]
        public string arttype;
        [Column(Name = "Pubstamp")]
        public string pubstamp;
        [Column(Name = "Yuanwenurl")]
        public string yuanwenurl;
        [Column(Name = "Digest")]
        public string digest;
        [Column(Name = "Author")]
        public string author;
        [Column(Name = "Copyright")]
        public string copyright;
        [Column(Name = "Delflag")]
        public string delflag;
        [Column(Name = "Status")]
        public string status;
        [Column(Name = "Operatestatus")]
        public string operatestatus;
        [Column(Name = "Content")]
        public string content;
        [Column(Name = "Coverurl")]
        public string coverurl;
        [Column(Name = "Readcount")]
        public int readcount;
        [Column(Name = "Likecount")]
        public int likecount;
        [Column(Name = "Rewardcount")]
        public int rewardcount;
        [Column(Name = "Commentcount")]
        public int commentcount;
        [Column(Name = "Artindexofthisday")]
        public int artindexofthisday;
        [Column(Name = "Countofwords")]
        public int countofwords;
        [Column(Name = "Countofimages")]
        public int countofimages;
        [Column(Name = "Remark")]
        public string remark;
        /// <summary>
        /// Has no Column attribute, so it is not among the mapped Articles columns.
        /// </summary>
        public string commentStr;

        [Column(Name = "CommentStrBin")]
        public byte[] commentStrBin;
        [Column(Name = "Ext_str1")]
        public string ext_str1;
        [Column(Name = "Ext_str2")]
        public string ext_str2;
        [Column(Name = "Ext_int1")]
        public int ext_int1;
        [Column(Name = "Ext_int2")]
        public int ext_int2;
        /// <summary>
        /// Not derived from Getfinger here; the constructor stores whatever finger it is given,
        /// defaulting to an empty string.
        /// </summary>
        [Column(Name = "Finger")]
        public string finger;
        [Column(Name = "Is_need_reward")]
        public string is_need_reward;
        [Column(Name = "TagList")]
        public string taglist;

        [Column(Name = "IsSogou")]
        public string issogou;
        [Column(Name = "SogouNum")]
        public string sogounum;

        [Column(Name = "AddStamp")]
        public int addstamp;
        [Column(Name = "ExpStamp")]
        public int expstamp;
        [Column(Name = "DownStamp")]
        public int downstamp;

        /// <summary>
        /// Builds biz_pubstamp_artidx from trimmed parts, e.g. biz "abcd", pubstamp "1234" and
        /// artidx "2" give "abcd_1234_2". The literal "wrongfinger" comes back when biz or pubstamp
        /// is null or no longer than 3 characters, or artidx is null or empty. Length is checked
        /// before trimming, so padded short values can pass.
        /// </summary>
        public string Getfinger()
        {

            if (this.biz != null && biz.Length > 3
               && (this.pubstamp != null && this.pubstamp.Length > 3)
               && this.artidx != null && artidx.Length > 0)
            {
                return this.biz.Trim() + "_" + pubstamp.Trim() + "_" + artidx.Trim();
            }
            else
            {
                return "wrongfinger";
            }

        }
        /// <summary>
        /// Leaves every field at its default; FindArtListFromMenu uses this and then sets fields
        /// one by one.
        /// </summary>
        public Article()
        {

        }

        /// <summary>
        /// A null id leaves id at 0; any other id goes through int.Parse and throws on non-numeric
        /// text. The savetitle field is set from Utility.FilterTitle(title), and pubdate_idx is
        /// derived once from pubdate and artidx.
        /// </summary>
        public Article(string id, string biz, string bizname, string pubdate, string artidx, string arturl, string title, string arttype, string finger = "")
        {
            if (id != null)
                this.id = int.Parse(id);
            this.biz = biz;
            this.bizname = bizname;
            this.pubdate = pubdate;
            this.artidx = artidx;
            this.pubdate_idx = this.pubdate + "_" + this.artidx;
            this.arturl = arturl;
            this.title = title;
            this.savetitle = Utility.FilterTitle(title);
            this.arttype = arttype;
            this.finger = finger;
        }
        /// <summary>
        /// The four relational operators share one rule. Strip "/" and "-" from pubdate, take the
        /// first 8 characters and parse them as an int, e.g. "1111-22-33 x" becomes 11112233. A
        /// pubdate shorter than 8 characters after stripping, or with non-digits in that span,
        /// throws; a null operand or null pubdate throws too.
        /// </summary>
        public static bool operator >=(Article art1, Article art2)
        {
            int art1pubdate = int.Parse(art1.pubdate.Replace("/", "").Replace("-", "").Substring(0, 8));
            int art2pubdate = int.Parse(art2.pubdate.Replace("/", "").Replace("-", "").Substring(0, 8));
            return art1pubdate >= art2pubdate;
        }
        public static bool operator <=(Article art1, Article art2)
        {
            int art1pubdate = int.Parse(art1.pubdate.Replace("/", "").Replace("-", "").Substring(0, 8));
            int art2pubdate = int.Parse(art2.pubdate.Replace("/", "").Replace("-", "").Substring(0, 8));
            return art1pubdate <= art2pubdate;
        }
        public static bool operator >(Article art1, Article art2)
        {
            int art1pubdate = int.Parse(art1.pubdate.Replace("/", "").Replace("-", "").Substring(0, 8));
            int art2pubdate = int.Parse(art2.pubdate.Replace("/", "").Replace("-", "").Substring(0, 8));
            return art1pubdate > art2pubdate;
        }
        public static bool operator <(Article art1, Article art2)
        {
            int art1pubdate = int.Parse(art1.pubdate.Replace("/", "").Replace("-", "").Substring(0, 8));
            int art2pubdate = int.Parse(art2.pubdate.Replace("/", "").Replace("-", "").Substring(0, 8));
            return art1pubdate < art2pubdate;
        }
        /// <summary>
        /// Orders by the digits of pubdate but returns other minus this. A later obj gives a
        /// positive result, so List.Sort places later pubdates first.
        /// </summary>
        public int CompareTo(object obj)
        {
            Article art1 = obj as Article;
            // A null obj also fails this test and raises the ArgumentException, since null is
            // never an Article.
            if (!(obj is Article))
            {
                throw new ArgumentException("obj is not an Article");
            }

            // Removes "/", "-" and "_" and keeps at most 10 characters, so text after the date can
            // take part. For example "1111-22-33_2" becomes "111122332" and outranks "11112233",
            // while a 10-character result must still fit in an int.
            string pubdate1 = art1.pubdate.Replace("/", "").Replace("-", "").Replace("_", "");
            if (pubdate1.Length > 10)
            {
                pubdate1 = pubdate1.Substring(0, 10);
            }
            int art1pubdate = int.Parse(pubdate1);

            string pubdate = this.pubdate.Replace("/", "").Replace("-", "").Replace("_", "");
            if (pubdate.Length > 10)
            {
                pubdate = pubdate.Substring(0, 10);
            }
            int art2pubdate = int.Parse(pubdate);

            return art1pubdate - art2pubdate;
        }
    }

    /// <summary>
    /// Pairs an article with a keyword, an int count and an optional extra string; both
    /// constructors only store values.
    /// </summary>
    public class ArtForAnalyse
    {
        public Article art;
        public string keyword;
        public int count;
        public string extstr;

        public ArtForAnalyse()
        {

        }
        public ArtForAnalyse(Article art, string keyword, int count, string extstr = "")
        {
            this.art = art;
            this.keyword = keyword;
            this.count = count;
            this.extstr = extstr;
        }
    }

    /// <summary>
    /// Account-level record; the constructor copies every argument unchanged, and recentArtList
    /// stays null unless a list is passed.
    /// </summary>
    public class BizInfo
    {
        public string id;
        public string biz { get; set; } //主键
        public string bizname { get; set; } //公众号名字有时右空格 注意
        public string bizID;//编号，微信号
        public string biztmpid;
        public string bizdescription;
        public int artCount;
        public string headurl;//头像地址
        public string showinfourl;//二维码地址
        public List<Article> recentArtList;//最近文章
        public string status;
        public string extinfo;

        //状态记录，暂时用不到，一直未空
        public string onearturl;
        //点开一篇文章，进入本途径进入文章的，都有个一次性的url 转换进入历史消息那个url 这个仅仅对本地目前有意义

        public BizInfo(string id, string biz, string bizname, string bizID, string biztmpid, string bizdescription, int artCount, string headurl, string showinfourl, List<Article> recentArtList = null, string status = "", string extinfo = "", string onearturl = "")
        {
            this.id = id;
            this.biz = biz;
            this.bizname = bizname;
            this.bizID = bizID;
            this.biztmpid = biztmpid;
            this.bizdescription = bizdescription;
            this.artCount = artCount;
            this.headurl = headurl;
            this.showinfourl = showinfourl;
            this.recentArtList = recentArtList;
            this.status = status;
            this.extinfo = extinfo;
            this.onearturl = onearturl;
        }

    }

    public class jsonItem
    {
        public string bizname;
        public string username;
        public string salt; //biztmpid
        public string time;
        public string thistype; //normalmsg pubmsg
        public List<Article> data;
    }
    /// <summary>
    /// Return envelope whose optional parameters default to empty strings and null lists.
    /// </summary>
    public class retItem
    {
        public string type;
        public string status;
        public string imgurl;
        public string extinfo;
        public string jwt;
        public List<BizInfo> bizlist;
        public List<Article> artList;//把所有由url换来的arttList拿过来作为返回值
        public retItem(string type = "", string status = "", string imgurl = "", string extinfo = "", string jwt = "", List<BizInfo> bizlist = null, List<Article> artList = null)
        {
            this.type = type;
            this.status = status;
            this.imgurl = imgurl;
            this.extinfo = extinfo;
            this.jwt = jwt;
            this.bizlist = bizlist;
            this.artList = artList;
        }
    }

    /// <summary>
    /// Serializable bundle that save2dtz and dtz2db write and read as one object graph, holding an
    /// account's article list and its paging state.
    /// </summary>
    [Serializable]
    public class ArtListDB
    {

        public List<Article> artlist;
        public string biz;//biz可以用来区分公众号
        public string bizname;
        public string formac;
        public string foruserjwt;//如果以后导出数据，用不同用户登录，就有用了
        public int totalcount;
        public bool toEnd;//这个公众号里的数据是否已经到头了
        public string issogou;
        public string sogouNum;
        //反爬用的cookie
        public string cookie;
        public List<int> wrongOffsetList;


        public ArtListDB()
        {

        }

        public ArtListDB(List<Article> artlist, string biz, string bizname, int totalcount, bool toEnd, List<int> wrongOffsetList)
        {
            this.artlist = artlist;
            this.biz = biz;
            this.bizname = bizname;
            this.totalcount = totalcount;
            this.toEnd = toEnd;
            this.wrongOffsetList = wrongOffsetList;
        }

        /// <summary>
        /// FileMode.Create truncates any existing file at tosavepath, so a failed Serialize can
        /// leave a partial file in its place.
        /// </summary>
        public static void save2dtz(string tosavepath, ArtListDB db)
        {

            using (FileStream fs = new FileStream(tosavepath, FileMode.Create))
            {
                System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                bf.Serialize(fs, db);
            }
        }

        /// <summary>
        /// Opens read-only and deserializes through ArtListDBBinder, so a file naming any type
        /// outside that binder's set throws SerializationException instead of returning. A missing
        /// file throws from the FileStream constructor.
        /// </summary>
        public static ArtListDB dtz2db(string dtzsavepath)
        {

            using (FileStream fs = new FileStream(dtzsavepath, FileMode.Open, FileAccess.Read))
            {
                System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                bf.Binder = new ArtListDBBinder();
                return (ArtListDB)bf.Deserialize(fs);
            }
        }

        /// <summary>
        /// 只允许反序列化本数据结构用到的类型
        /// </summary>
        private sealed class ArtListDBBinder : SerializationBinder
        {
            /// <summary>
            /// Only these types pass BindToType. Adding a field of another non-primitive type to
            /// ArtListDB or Article makes dtz2db reject files containing it until the type is
            /// listed here.
            /// </summary>
            private static readonly HashSet<Type> allowedTypes = new HashSet<Type>
            {
                typeof(ArtListDB), typeof(Article), typeof(List<Article>), typeof(List<int>),
                typeof(Article[]), typeof(int[]), typeof(string), typeof(byte[])
            };

            /// <summary>
            /// Resolves the type recorded in the stream and accepts it only if it is exactly one of
            /// allowedTypes.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                Type type = Type.GetType(typeName + ", " + assemblyName, false);
                if (type == null)
                {
                    // When the recorded assembly name does not resolve, the type name is looked up
                    // in the assembly that defines ArtListDB.
                    type = typeof(ArtListDB).Assembly.GetType(typeName, false);
                }
                if (type == null || !allowedTypes.Contains(type))
                {
                    throw new SerializationException("Unexpected type in file: " + typeName);
                }
                return type;
            }
        }
    }


    /// <summary>
    /// 转成comment存到art里面
    /// </summary>
    public class CommentItemBase
    {

        public string nickname;
        public string logourl;
        public string content;
        public string createtime;
        public string createtime_bj;
        public int likenum;

        /// <summary>
        /// createtime_bj is computed once here from createtime through TimeHelper, so changing
        /// createtime later does not update it.
        /// </summary>
        public CommentItemBase(string nickname, string logourl, string content, string createtime, int likenum = 0)
        {
            this.nickname = nickname;
            this.logourl = logourl;
            this.content = content;
            this.createtime = createtime;
            this.createtime_bj = TimeHelper.ConvertStringToDateTime_fixwidth(createtime);
            this.likenum = likenum;
        }
    }
    public class NormalComment : CommentItemBase
    {

        public string artid;
        public string artfinger;
        public int isTop;
        public List<CommentItemBase> replycommentList;

        //不存  不序列化
        public Article art;

        /// <summary>
        /// artid and artfinger are not set here and stay null until a caller assigns them.
        /// </summary>
        public NormalComment(string nickname, string logourl, string content, string createtime, int likenum = 0, int istop = 0, List<CommentItemBase> replycommentList = null) : base(nickname, logourl, content, createtime, likenum)
        {

            this.isTop = istop;
            // Without a list, replycommentList remains null rather than empty, so readers must
            // check for null.
            if (replycommentList != null)
            {
                this.replycommentList = replycommentList;
            }

        }

    }


    /// <summary>
    /// 一个结果 A：value
    /// </summary>
    public class RecWithValue
    {
        public string name;
        public int val;
        public RecWithValue(string name, int value)
        {
            this.name = name;
            this.val = value;
        }

    }
    /// <summary>
    /// 一个结果 A：value
    /// </summary>
    public class RecWithValuedouble
    {
        public string name;
        public double val;
        public RecWithValuedouble(string name, double value)
        {
            this.name = name;
            this.val = value;
        }

    }
    /// <summary>
    /// GetArtFromPage strips script, style, link and class='desc' nodes, then makes one Article per
    /// anchor that passes its filters. FindArtListFromMenu instead reads the article array embedded
    /// in a script.
    /// </summary>
    public class ArtListFun
    {
        ///无论何种方式搜出来的 我都用它来分析
        public static List<Article> GetArtFromPage(HtmlAgilityPack.HtmlDocument doc)
        {
            ////去除某些node
            foreach (var node in doc.DocumentNode.Descendants("script").ToArray())
            {
                // ToArray on each Descendants call materialises the nodes first, so removing them
                // does not disturb the sequence being enumerated.
                node.Remove();
            }
            foreach (var node in doc.DocumentNode.Descendants("style").ToArray())
            {
                node.Remove();
            }
            foreach (var node in doc.DocumentNode.Descendants("link").ToArray())
            {
                node.Remove();
            }

            HtmlAgilityPack.HtmlNodeCollection eliminates = doc.DocumentNode.SelectNodes("//*[@class='desc']"); //历史文章后方进度条tips元素

            // SelectNodes yields null, not an empty collection, when nothing matches, hence the
            // check.
            if (eliminates != null)
            {
                foreach (HtmlNode node in eliminates)
                {
                    node.Remove();
                }
            }

            //构造完整文章url列表
            var anchors = doc.DocumentNode.Descendants("a");
            StringBuilder sb_total = new StringBuilder();
            // Counts every anchor, including those without href or filtered out, so linum is the
            // anchor's position in the document.
            int linum = 0;
            List<Article> fromweb = new List<Article>();
            List<string> hasAdd = new List<string>();
            foreach (var node in anchors)
            {
                linum++;
                if (node.Attributes["href"] != null)
                {
                    string hrefvalue = node.Attributes["href"].Value;
                    string valuetxt = node.InnerText.Replace("&nbsp;", "").Replace(" ", "").Replace("\n", "");
                    // Keeps an anchor only if its text lacks 阅读原文, its href contains "http", its
                    // squeezed text is longer than 3 characters, and the same href has not been
                    // kept before. Duplicate hrefs therefore keep only their first anchor.
                    if (!valuetxt.Contains("阅读原文") && hrefvalue.Contains("http") && valuetxt.Length > 3 && !hasAdd.Contains(hrefvalue))
                    {
                        hasAdd.Add(hrefvalue);
                        sb_total.AppendLine(valuetxt);

                        // Fields are placeholders built from the position. For the 7th anchor, id
                        // is 7, pubdate is "7", artidx is "1" and pubdate_idx is "7_1", with biz
                        // and bizname set to the literal words.
                        Article artforshow = new Article(linum.ToString(), "biz", "bizname", linum.ToString(), "1", hrefvalue, valuetxt, "");
                        artforshow.pubdate_idx = artforshow.pubdate + "_" + artforshow.artidx; //对自定义的artidx进行个变化
                        fromweb.Add(artforshow);
                    }
                }
            }
            return fromweb;
        }
        public static List<Article> FindArtListFromMenu(HtmlAgilityPack.HtmlDocument doc)
        {
            // Uses only the first script whose text contains appmsg_list. A null return means no
            // such script exists, and callers must handle it.
            var nodelist = doc.DocumentNode.Descendants("script");
            int i = 0;
            foreach (var node in nodelist)
            {
                string nodetxt = node.InnerText;
                if (nodetxt.Contains("appmsg_list"))
                {
                    // Always 1 when used, since the method returns inside this first match, so
                    // every article gets artidx "1".
                    i++;
                    string starttag = "appmsg_list";
                    string endtag = "cate_list";
                    // Cuts two characters after the start tag and two before the end tag. In
                    // appmsg_list":[...],"cate_list this skips ": and drops ," to leave [...]. If
                    // cate_list is absent, IndexOf returns -1 and Substring throws.
                    int inner_start = nodetxt.IndexOf(starttag) + starttag.Length + 2;
                    int inner_end = nodetxt.IndexOf(endtag) - 2;
                    string json = nodetxt.Substring(inner_start, inner_end - inner_start);


                    // The cast fails unless the extracted JSON is an array.
                    JArray jarray = (JArray)JsonConvert.DeserializeObject(json.Trim());
                    List<Article> artlist = new List<Article>();
                    foreach (var jarr in jarray)
                    {
                        Article art = new Article();
                        // A missing title, cover, link, digest or sendtime property gives a null
                        // token, and ToString on it throws.
                        art.title = jarr["title"].ToString();
                        art.coverurl = jarr["cover"].ToString();
                        art.arturl = jarr["link"].ToString();
                        art.digest = jarr["digest"].ToString();
                        // Keeps the first 10 characters of the converted sendtime, and the same
                        // string becomes pubdate and the prefix of pubdate_idx.
                        string date = TimeHelper.ConvertStringToDateTime_human(jarr["sendtime"].ToString()).Substring(0, 10);
                        art.artidx = i.ToString();
                        art.pubdate = date;
                        art.pubdate_idx = date + "_" + i.ToString();

                        artlist.Add(art);
                    }
                    return artlist;
                }
            }
            return null;
        }
    }

}
