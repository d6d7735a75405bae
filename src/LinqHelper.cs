/*
 * Stores and reads articles in a SQLite database file whose path comes from TotalConfig.dbPath,
 * mixing LinqToDB data connections with hand-written System.Data.SQLite commands. Batches of
 * Article are merged into the Articles table by fingerprint: InsertArtList reads the stored
 * fingerprints and rows for the batch's account, sorts each input item into insert, overwrite or
 * skip, then writes the result in one transaction. Per-article updates of counters, delete flag,
 * comment blob and analysis fields all find rows by finger, while GetArtById and the list readers
 * map reader columns back into Article or SGArticle objects. Each method that touches the database
 * opens and disposes its own connection, so no connection is shared between calls.
 */
using LinqToDB;
using LinqToDB.Data;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.SQLite;
using LinqToDB.DataProvider.SQLite;
using System.Threading.Tasks;
using HtmlAgilityPack;
using wechatSaver;

namespace wechatSaver
{
    //linq connect to sqlite
    public class LinqHelper
    {
        // Linq link 
        private string ConnectionString;

        /// <summary>
        /// Builds the connection string once per instance from the configured database path, so
        /// every instance created while TotalConfig.dbPath is unchanged points at the same file.
        /// </summary>
        public LinqHelper()
        {
            // FailIfMissing=True makes System.Data.SQLite refuse to open a database file that does
            // not exist instead of creating an empty one, so a wrong path surfaces as an error on
            // the first query.
            ConnectionString = "Data Source="+TotalConfig.dbPath+"; Version=3;UTF8Encoding=True;FailIfMissing=True;";
        }

        // async add article list
        public Task<string> InsertArtListAsync( List<Article> ToFillArtList, string type = "conditionoveride" )
        {
            // Runs the synchronous merge on the thread pool; any exception it throws, such as an
            // empty input list, is stored in the returned task and only rethrown when the task is
            // awaited.
            return Task.Run<string>( () => {
                return this.InsertArtList(ToFillArtList,type);
            });
        }

        // add article list 
        public string InsertArtList( List<Article> InputArtList, string type = "conditionoveride" )
        {
            // Sorting newest first by pubdate (compared as strings) decides which item is at index
            // 0, and so which item's biz and bizname define the account for the whole batch.
            InputArtList = InputArtList.OrderByDescending(s => s.pubdate).ToList();
            // An empty list throws ArgumentOutOfRangeException here, before any database access;
            // items in the batch whose biz differs from the first item's are still checked against
            // this account's fingerprints.
            var biz = InputArtList[0].biz.Trim();
            var bizName = InputArtList[0].bizname.Trim();
            // This list grows during the loop below, so a fingerprint that appears twice in one
            // batch is queued for insert only the first time.
            List<String> BizArtFingerList = this.GetArtFingerListbyBiz(biz);
            // A second instance is built only to run the name lookup; it reads the same database
            // because the constructor takes its path from TotalConfig.
            LinqHelper artRep = new LinqHelper();
            // Rows are looked up by bizname, not biz, so the comparison below only finds rows
            // whose stored Bizname matches the first input item's name.
            // A name that GetArtListByBizName refuses gives no stored rows to compare with.
            List<Article> allartListByBizName = artRep.GetArtListByBizName(bizName) ?? new List<Article>();
            List<Article> tofillartList = new List<Article>();
            List<Article> tofillNewArtList = new List<Article>();
            foreach (var inputArt in InputArtList)
            {
                // The fingerprint is recomputed for each input item rather than trusted from the
                // caller, and it is the only key used to match stored rows.
                inputArt.finger = inputArt.Getfinger();
                // In "nooveride" mode stored articles are never touched; only fingerprints not yet
                // seen are queued as new rows.
                if (type == "nooveride")
                {
                    if (!BizArtFingerList.Contains(inputArt.finger))
                    {
                        tofillNewArtList.Add(inputArt);
                        BizArtFingerList.Add(inputArt.finger);
                    }
                }
                else if (type == "conditionoveride")
                {
                    // In "conditionoveride" mode a known fingerprint is a candidate for overwrite,
                    // but only if the stored row is found in the by-name list loaded above. A
                    // duplicate within the batch that was just added at the else branch is not in
                    // that list, so it is dropped.
                    if (BizArtFingerList.Contains(inputArt.finger))
                    {
                        var tmpart = allartListByBizName.Where(p => p.finger == inputArt.finger).FirstOrDefault();
                        // The stored row is replaced when its read count is lower or equal.
                        // Example: stored readcount 120 with input 150 queues an overwrite; stored
                        // 150 with input 120 keeps the stored row unchanged.
                        if ((tmpart != null) && tmpart.readcount <= inputArt.readcount )
                        {
                            //oldart重新读取信息后才覆盖更新
                            inputArt.id = tmpart.id;
                            // Copying the stored id onto the input object makes the later
                            // db.Update write to the existing row instead of some other row.
                            tofillartList.Add(inputArt);
                        }
                    }
                    else
                    {
                        // An unseen fingerprint is queued for insert and recorded so later items
                        // in the same batch with that fingerprint are treated as existing.
                        tofillNewArtList.Add(inputArt);
                        BizArtFingerList.Add(inputArt.finger);

                    }
                }
            }

            // All new articles go in, and the queued stored rows are overwritten by id, through one
            // connection and one transaction. If a write throws, the commit is skipped and none
            // of this batch is committed.
            using (var db = SQLiteTools.CreateDataConnection(ConnectionString))
            {
                // Any type value other than the two handled modes queues nothing, so the
                // transaction is opened and committed empty and the method still returns "ok".
                db.BeginTransaction();
                foreach ( var art in tofillNewArtList ) {
                    db.Insert( art );
                }
                foreach ( var art in tofillartList ) {
                    db.Update( art );
                }
                db.CommitTransaction();
            }

            // The result is always the literal "ok" once the transaction commits; failures reach
            // the caller only as exceptions.
            return "ok";
        }

        /// <summary>
        /// Inserts Sogou articles one by one, each through a fresh connection and without a
        /// transaction, so if one insert throws, the rows inserted before it stay saved and the
        /// rest are not attempted.
        /// </summary>
        public string InsertSGArtList(List<SGArticle> SGArtList)
        {

            foreach (SGArticle onearticle in SGArtList)

            {
                using (var db = SQLiteTools.CreateDataConnection(ConnectionString))
                {
                    db.Insert(onearticle);
                }
            }
            return "ok";
        }

        //update arts list
        public void UpdateArtReadComment(Article art, bool addcomment = false )
        {
            // Updates counters for every row whose finger equals art.finger; rows are matched by
            // fingerprint only, so the art object needs a correct finger but no id.
            using (var db = SQLiteTools.CreateDataConnection(ConnectionString))
            {
                
                var tmpart = db.GetTable<Article>().Where(a => a.finger == art.finger).Select(a=>a.id);
                if ( tmpart != null )
                {
                    // With addcomment the compressed comment blob is written as well; without it
                    // commentStrBin in the database is left as it was.
                    if ( addcomment )
                    {
                        //access addcommnet 时要更新全部
                        db.GetTable<Article>().Where(p => p.finger == art.finger)
    .Set(p => p.delflag, art.delflag)
    .Set(p => p.readcount, art.readcount)
    .Set(p => p.ext_int2, art.ext_int2)//老版本阅读数据
    .Set(p => p.likecount, art.likecount)
    .Set(p => p.rewardcount, art.rewardcount)
    .Set(p => p.commentcount, art.commentcount)
     .Set(p => p.commentStrBin, art.commentStrBin)
    .Set(p => p.ext_int1, int.Parse( TimeHelper.GetNowStamp()))
   .Update();
                    }
                    else
                    {
                        // Same counters as the branch above, including delflag and ext_int2, but
                        // without the comment blob. ext_int1 takes the current stamp, which
                        // int.Parse must read as digits inside int range or a FormatException or
                        // OverflowException is thrown.
                        db.GetTable<Article>().Where(p => p.finger == art.finger)
   .Set(p => p.delflag, art.delflag)
   .Set(p => p.readcount, art.readcount)
    .Set(p => p.likecount, art.likecount)
      .Set(p => p.ext_int2, art.ext_int2)//老版本阅读数据
    .Set(p => p.rewardcount, art.rewardcount)
   .Set(p => p.commentcount, art.commentcount)
   .Set(p => p.ext_int1, int.Parse(TimeHelper.GetNowStamp()))
  .Update();
                    }

                }
            }

        }
        //update arts  List
        public void UpdateArtDelFlag(Article art, string delflag)
        {
            // Sets the delete flag on every row sharing art.finger; the delflag value carried on
            // art itself is ignored.
            using (var db = SQLiteTools.CreateDataConnection(ConnectionString))
            {

                var tmpart = db.GetTable<Article>().Where(a => a.finger == art.finger).Select(a => a.id);
                if (tmpart != null)
                {
                   // Only delflag is written, from the delflag parameter.
                   db.GetTable<Article>().Where(p => p.finger == art.finger).Set(p => p.delflag, delflag).Update();
                }
            }

        }

        /// <summary>
        /// Sets the status of one SGArticles row by its numeric ID and reports whether any row
        /// changed.
        /// </summary>
        public bool UpdateSoGouArtStatus(long artid, string status)
        {
            // The id is a long and so can only add digits and a minus sign to the SQL text, while
            // status goes in as a bound parameter.
            string sql = "update  SGArticles set status=@status where ID=" + artid;//插入字段
            using SQLiteConnection conn = new SQLiteConnection(ConnectionString);
            conn.Open();
            using SQLiteCommand command = new SQLiteCommand(sql, conn);
            // Status is trimmed before binding, so a null status throws NullReferenceException
            // before the command runs.
            command.Parameters.AddWithValue("@status", status.Trim());
            int effectrow = command.ExecuteNonQuery();
            command.Dispose();
            conn.Close();
            // ExecuteNonQuery reports the number of rows changed; an id with no row gives 0 and
            // the method returns false.
            if (effectrow > 0)
            {
                return true;
            }

            return false;
        }

        //update arts  List
        public void UpdateArtAnalyseParams(Article art)
        {
            // Writes the analysis fields (tag list, image count, word count) for every row sharing
            // art.finger, leaving counters and flags untouched.
            using (var db = SQLiteTools.CreateDataConnection(ConnectionString))
            {

                var tmpart = db.GetTable<Article>().Where(a => a.finger == art.finger).Select(a => a.id);
                if (tmpart != null)
                {
                    db.GetTable<Article>().Where(p => p.finger == art.finger)
                    .Set(p => p.taglist, art.taglist)
                    .Set(p => p.countofimages, art.countofimages)
                    .Set(p => p.countofwords, art.countofwords)
                  .Update();
                }
            }
        }

        // get article tag list
        public string GetArtTagListByArt( Article art )
        {
            using (var db = SQLiteTools.CreateDataConnection(ConnectionString))
            {

                // Lookup uses art.finger as given. When no row matches, or the tag list is NULL,
                // null is returned.
                var taglist = db.GetTable<Article>().Where(a => a.finger == art.finger).Select(a => a.taglist).FirstOrDefault();
                if (taglist != null)
                {
                    return taglist;
                }

            }
            return null;
        }

        //update arts  List
        public void UpdateArtReadComment(List<Article> artList, bool addcomment=false)
        {
            // The whole list is updated inside one transaction on one connection: if any row's
            // update throws, the commit is skipped and none of the list's changes are committed.
            using (var db = SQLiteTools.CreateDataConnection(ConnectionString))
            {
                db.BeginTransaction();
                foreach (Article art in artList)
                {
                    // Unlike the single-article overload, this version writes neither delflag nor
                    // ext_int2.
                    var tmpart = db.GetTable<Article>().Where(a => a.finger == art.finger).Select(a => a.id);
                    if (tmpart != null) { 
                        // With addcomment the comment blob is replaced along with the counters;
                        // each row's ext_int1 stamp is computed at the moment that row is updated.
                        if (addcomment)
                        {
                            //access addcommnet 时要更新全部
                            db.GetTable<Article>().Where(p => p.finger == art.finger)
                            .Set(p => p.readcount, art.readcount)
                            .Set(p => p.likecount, art.likecount)
                            .Set(p => p.rewardcount, art.rewardcount)
                            .Set(p => p.commentcount, art.commentcount)
                            .Set(p => p.commentStrBin, art.commentStrBin)
                            .Set(p => p.ext_int1, int.Parse(TimeHelper.GetNowStamp()))
                         .Update();
                        }
                        else
                        {
                            //direct file access ，更新阅读数即可
                            db.GetTable<Article>().Where(p => p.finger == art.finger)
                              .Set(p => p.readcount, art.readcount)
                               .Set(p => p.likecount, art.likecount)
                              .Set(p => p.rewardcount, art.rewardcount)
                              .Set(p => p.commentcount, art.commentcount)
                              .Set(p => p.ext_int1, int.Parse(TimeHelper.GetNowStamp()))
                            .Update();
                        }


                    }
                }
                db.CommitTransaction();
            }
        
        }

        /// <summary>
        /// Returns the fingerprints of all stored rows whose biz equals the argument exactly; no
        /// trimming is done here, so InsertArtList trims before calling.
        /// </summary>
        public List<string> GetArtFingerListbyBiz(string biz )
        {

            using (var db = SQLiteTools.CreateDataConnection(ConnectionString))
            {
                var query = db.GetTable<Article>().Where(c => c.biz == biz)
                    .Select(c => c.finger);
                var Num =query.Count();
                // ToList runs the query while the connection is still open inside the using block;
                // returning the bare query would run it after disposal.
                return query.ToList();

            }
        }

        // get article commnet by access 
        public string GetCommentByArt(Article art)
        {
            // Reads the comment blob of the first row matching art.finger and returns it as text,
            // or null when no row matches or the column is NULL.
            using (var db = SQLiteTools.CreateDataConnection(ConnectionString))
            {
                   
                    var commstr = db.GetTable<Article>().Where(a => a.finger == art.finger).Select(a=>a.commentStrBin).FirstOrDefault();
                    if ( commstr != null)
                    {
                        // The column holds compressed bytes, so ZipHelper turns them back into the
                        // comment string before it is returned.
                        return ZipHelper.Decompressbyte2string(commstr);
                    }
                                  
            }
            return null;
        }

        /// <summary>
        /// Returns the stored counters of the first row matching art.finger through out parameters;
        /// oldlikecount is read from the ext_int2 column.
        /// </summary>
        public void GetReadLikeByArt(Article art,out int readcount ,out int likecount, out int oldlikecount, out int rewardcount, out int commentcount)
        {
            using (var db = SQLiteTools.CreateDataConnection(ConnectionString))
            {

                var tmpart = db.GetTable<Article>().Where(a => a.finger == art.finger);
                // The projection fetches only the five counter columns, which keeps the comment
                // blob and content out of this query.
                var tmpartlist = tmpart.Select(a =>
                    new Article()
                    {
                        readcount = a.readcount,
                        likecount = a.likecount,
                        rewardcount = a.rewardcount,
                        commentcount = a.commentcount,
                        ext_int2 = a.ext_int2 //将老版本的覆盖回去读取
                    }
                    ).ToArray();
                // When no row matches art.finger the array is empty and indexing it throws
                // IndexOutOfRangeException, so callers must only ask for articles already stored.
                readcount = tmpartlist[0].readcount;
                likecount = tmpartlist[0].likecount;
                rewardcount = tmpartlist[0].rewardcount;
                commentcount = tmpartlist[0].commentcount;
                oldlikecount = tmpartlist[0].ext_int2;

            }
        }

        /// <summary>
        /// Loads one article by ID through a parameterized query, returning null when no row
        /// exists.
        /// </summary>
        public Article GetArtById(string artid)
        {
            string sql = "select * from Articles where ID=@id";
            using SQLiteConnection conn = new SQLiteConnection(ConnectionString);
            conn.Open();
            using SQLiteCommand command = new SQLiteCommand(sql, conn);
            command.Parameters.AddWithValue("@id", artid);
            using SQLiteDataReader dataReader = command.ExecuteReader();
            Article onearticle = null;
            // If several rows were returned, each pass replaces onearticle, so the last row read
            // wins.
            while (dataReader.Read())
            {
                onearticle = new Article()
                {
                    biz = dataReader["Biz"].ToString(),
                    bizname = dataReader["Bizname"].ToString(),

                    pubdate = dataReader["Pubdate"].ToString(),
                    artidx = dataReader["Artidx"].ToString(),

                    arturl = dataReader["Arturl"].ToString(),
                    title = dataReader["Title"].ToString(),

                    arttype = dataReader["Arttype"].ToString(),
                    pubstamp = dataReader["Pubstamp"].ToString(),
                    yuanwenurl = dataReader["Yuanwenurl"].ToString(),
                    digest = dataReader["Digest"].ToString(),
                    author = dataReader["Author"].ToString(),

                    status = dataReader["Status"].ToString(),
                    operatestatus = dataReader["Operatestatus"].ToString(),
                    content = dataReader["Content"].ToString(),

                    coverurl = dataReader["Coverurl"].ToString(),
                    readcount = int.Parse(dataReader["Readcount"].ToString()),
                    likecount = int.Parse(dataReader["Likecount"].ToString()),
                    ext_int2 = int.Parse(dataReader["ext_int2"].ToString()),

                    rewardcount = int.Parse(dataReader["Rewardcount"].ToString()),
                    commentcount = int.Parse(dataReader["Commentcount"].ToString()),
                    artindexofthisday = int.Parse(dataReader["Artindexofthisday"].ToString()),
                    countofwords = int.Parse(dataReader["Countofwords"].ToString()),
                    countofimages = int.Parse(dataReader["Countofimages"].ToString()),

                    finger = dataReader["Finger"].ToString(),
                    remark = dataReader["Remark"].ToString(),

                    delflag = dataReader["Delflag"].ToString(),
                };


            }
            command.Dispose();
            conn.Close();
            return onearticle;
        }

        //get Article List  根据Biz取公众号文章，不包含评论数据
        public List<Article> GetArtListByBiz(string biz, bool withCommentByte = false)
        {
            // Any biz containing ">" is refused with null rather than an empty list, so callers
            // must handle both.
            if (biz.Contains(">")|| biz.Contains(">"))
            {
                return null ;
            }
            // Rows come back oldest first by Pubstamp and are not re-sorted, unlike
            // GetArtListByBizName.
            var sql = "select * from Articles where biz=@biz order by Pubstamp ";
            using SQLiteConnection conn = new SQLiteConnection(ConnectionString);
            conn.Open();
            using SQLiteCommand command = new SQLiteCommand(sql, conn);
            // The value is trimmed before binding, so biz values with surrounding spaces still
            // match stored rows saved without them.
            command.Parameters.AddWithValue("@biz", biz.Trim());
            using SQLiteDataReader dataReader = command.ExecuteReader();
            List<Article> onebizartList = new List<Article>();
            while (dataReader.Read())
            {
                // ID is not read here, so every returned Article has the default id and cannot be
                // passed to a by-id update as it is.
                Article onearticle = new Article()
                {
                    biz = dataReader["Biz"].ToString(),
                    bizname = dataReader["Bizname"].ToString(),

                    pubdate = dataReader["Pubdate"].ToString(),
                    artidx = dataReader["Artidx"].ToString(),

                    arturl = dataReader["Arturl"].ToString(),
                    title = dataReader["Title"].ToString(),

                    arttype = dataReader["Arttype"].ToString(),
                    pubstamp = dataReader["Pubstamp"].ToString(),
                    yuanwenurl = dataReader["Yuanwenurl"].ToString(),
                    digest = dataReader["Digest"].ToString(),
                    author = dataReader["Author"].ToString(),

                    status = dataReader["Status"].ToString(),
                    operatestatus = dataReader["Operatestatus"].ToString(),
                    content = dataReader["Content"].ToString(),

                    coverurl = dataReader["Coverurl"].ToString(),
                    readcount = int.Parse(dataReader["Readcount"].ToString()),
                    likecount = int.Parse(dataReader["Likecount"].ToString()),
                    ext_int2 = int.Parse(dataReader["ext_int2"].ToString()),

                    rewardcount = int.Parse(dataReader["Rewardcount"].ToString()),
                    commentcount = int.Parse(dataReader["Commentcount"].ToString()),
                    artindexofthisday = int.Parse(dataReader["Artindexofthisday"].ToString()),
                    countofwords = int.Parse(dataReader["Countofwords"].ToString()),
                    countofimages = int.Parse(dataReader["Countofimages"].ToString()),

                    finger = dataReader["Finger"].ToString(),
                    remark = dataReader["Remark"].ToString(),

                    delflag = dataReader["Delflag"].ToString()
                };

                onebizartList.Add(onearticle);
            }
            command.Dispose();
            conn.Close();
            return onebizartList;
        }

        /// <summary>
        /// Loads every article stored under a display name, including ID, TagList and Ext_int1,
        /// which GetArtListByBiz leaves out; InsertArtList relies on the ID to overwrite rows.
        /// </summary>
        public List<Article> GetArtListByBizName(string bizName, bool withCommentByte = false)
        {
            // A name containing ">" is refused with null instead of a query; InsertArtList
            // replaces that null with an empty list.
            if (bizName.Contains(">") || bizName.Contains(">"))
            {
                return null;
            }
            var sql = "select * from Articles where Bizname=@bizname order by Pubstamp ";
            using SQLiteConnection conn = new SQLiteConnection(ConnectionString);
            conn.Open();
            using SQLiteCommand command = new SQLiteCommand(sql, conn);
            // Trimming here matches InsertArtList, which trims bizname before passing it in.
            command.Parameters.AddWithValue("@bizname", bizName.Trim());
            using SQLiteDataReader dataReader = command.ExecuteReader();
            var resultlist = new List<Article>();
            while (dataReader.Read())
            {
                Article onearticle = new Article()
                {
                    id = int.Parse(dataReader["ID"].ToString()),
                    biz = dataReader["Biz"].ToString(),
                    bizname = dataReader["Bizname"].ToString(),

                    pubdate = dataReader["Pubdate"].ToString(),
                    artidx = dataReader["Artidx"].ToString(),

                    copyright = dataReader["Copyright"].ToString(),
                    arturl = dataReader["Arturl"].ToString(),
                    title = dataReader["Title"].ToString(),

                    arttype = dataReader["Arttype"].ToString(),
                    pubstamp = dataReader["Pubstamp"].ToString(),
                    yuanwenurl = dataReader["Yuanwenurl"].ToString(),
                    digest = dataReader["Digest"].ToString(),
                    author = dataReader["Author"].ToString(),

                    status = dataReader["Status"].ToString(),
                    operatestatus = dataReader["Operatestatus"].ToString(),
                    content = dataReader["Content"].ToString(),

                    coverurl = dataReader["Coverurl"].ToString(),
                    readcount = int.Parse(dataReader["Readcount"].ToString()),
                    likecount = int.Parse(dataReader["Likecount"].ToString()),
                    ext_int2 = int.Parse(dataReader["ext_int2"].ToString()),

                    rewardcount = int.Parse(dataReader["Rewardcount"].ToString()),
                    commentcount = int.Parse(dataReader["Commentcount"].ToString()),
                    artindexofthisday = int.Parse(dataReader["Artindexofthisday"].ToString()),
                    countofwords = int.Parse(dataReader["Countofwords"].ToString()),
                    countofimages = int.Parse(dataReader["Countofimages"].ToString()),

                    finger = dataReader["Finger"].ToString(),
                    remark = dataReader["Remark"].ToString(),
                    ext_int1 = int.Parse(dataReader["Ext_int1"].ToString()),
                    taglist = dataReader["TagList"].ToString(),

                    delflag = dataReader["Delflag"].ToString()
                };

                resultlist.Add(onearticle);
            }
            command.Dispose();
            conn.Close();
            // The SQL order by Pubstamp is replaced by a newest-first sort on the pubdate string,
            // so the returned order follows pubdate, not the stamp column.
            resultlist = resultlist.OrderByDescending(s => s.pubdate).ToList();
            return resultlist;
        }

        //get Article List
        public List<SGArticle> GetSoGouArtListByNum(string SoGounum)
        {
            // Returns all SGArticles rows for one Sogou number, oldest first by Pubstamp, with the
            // three stamp columns and the number itself mapped as ints and string.
            string sql = "select * from SGArticles where SogouNum=@sogounum order by Pubstamp ";
            using SQLiteConnection conn = new SQLiteConnection(ConnectionString);
            conn.Open();
            using SQLiteCommand command = new SQLiteCommand(sql, conn);
            // A null SoGounum throws NullReferenceException at Trim; a number with no rows gives
            // an empty list, never null.
            command.Parameters.AddWithValue("@sogounum", SoGounum .Trim());
            using SQLiteDataReader dataReader = command.ExecuteReader();
            List<SGArticle> onebizartList = new List<SGArticle>();
            while (dataReader.Read())
            {
               
                // AddStamp, ExpStamp and DownStamp go through int.Parse, so a NULL or non-numeric
                // value in any of them throws and aborts the whole read.
                SGArticle onearticle = new SGArticle()
                {
                    id = int.Parse(dataReader["ID"].ToString()),
                    biz = dataReader["Biz"].ToString(),
                    bizname = dataReader["Bizname"].ToString(),

                    pubdate = dataReader["Pubdate"].ToString(),
                    artidx = dataReader["Artidx"].ToString(),

                    copyright = dataReader["Copyright"].ToString(),
                    arturl = dataReader["Arturl"].ToString(),
                    title = dataReader["Title"].ToString(),

                    arttype = dataReader["Arttype"].ToString(),
                    pubstamp = dataReader["Pubstamp"].ToString(),
                    yuanwenurl = dataReader["Yuanwenurl"].ToString(),
                    digest = dataReader["Digest"].ToString(),
                    author = dataReader["Author"].ToString(),

                    status = dataReader["Status"].ToString(),
                    operatestatus = dataReader["Operatestatus"].ToString(),
                    content = dataReader["Content"].ToString(),

                    coverurl = dataReader["Coverurl"].ToString(),
                    readcount = int.Parse(dataReader["Readcount"].ToString()),
                    likecount = int.Parse(dataReader["Likecount"].ToString()),
                    ext_int2 = int.Parse(dataReader["ext_int2"].ToString()),


                    rewardcount = int.Parse(dataReader["Rewardcount"].ToString()),
                    commentcount = int.Parse(dataReader["Commentcount"].ToString()),
                    artindexofthisday = int.Parse(dataReader["Artindexofthisday"].ToString()),
                    countofwords = int.Parse(dataReader["Countofwords"].ToString()),
                    countofimages = int.Parse(dataReader["Countofimages"].ToString()),

                    finger = dataReader["Finger"].ToString(),
                    remark = dataReader["Remark"].ToString(),
                    ext_int1 = int.Parse(dataReader["Ext_int1"].ToString()),
                    addstamp = int.Parse(dataReader["AddStamp"].ToString()),
                    expstamp = int.Parse(dataReader["ExpStamp"].ToString()),
                    downstamp = int.Parse(dataReader["DownStamp"].ToString()),
                    sogounum = dataReader["SogouNum"].ToString(),
                };

                onebizartList.Add(onearticle);
            }
          command.Dispose();
        conn.Close();
            return onebizartList;

        }
    }
}
