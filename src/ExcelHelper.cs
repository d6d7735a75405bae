/*
 * Writes article lists into a one-sheet Excel workbook with EPPlus. One method writes one row per
 * article with its metadata and counters. The other lists each stored comment and its replies,
 * grouped under the article they belong to. Both share the pkg field, which each call replaces
 * with a new package on the given file, fills, saves and disposes, so calls on one instance must
 * not overlap. Header rows get bold white text on a blue fill with an autofilter, and an empty
 * list returns before any file is created.
 */
using System;
using System.Collections.Generic;
using System.IO;

using OfficeOpenXml;
using OfficeOpenXml.Style;
using System.Drawing;

namespace wechatSaver
{
    public class ExcelHelper
    {
        /// <summary>
        /// Set anew by each export and disposed at its end; it holds no workbook between calls.
        /// </summary>
        ExcelPackage pkg;
        public void GenExcelByArtList(List<Article> artList, FileInfo fileInfo, bool addbizname = false, bool limitcount = false)
        {
            if (artList.Count == 0) return;
            // The first article decides the layout: the word and image count columns appear only
            // when its countofwords exceeds 1, and that choice then holds for every row.
            Article artHeader = artList[0];
            pkg = new ExcelPackage(fileInfo);
            var headerSheet = pkg.Workbook.Worksheets.Add("统计表");
            headerSheet.Cells[1, 1].Value = "标题";
            headerSheet.Cells[1, 2].Value = "类型";
            headerSheet.Cells[1, 3].Value = "发布时间";
            headerSheet.Cells[1, 4].Value = "图文序号";
            headerSheet.Cells[1, 5].Value = "摘要";
            headerSheet.Cells[1, 6].Value = "文本消息";
            headerSheet.Cells[1, 7].Value = "文章链接";
            headerSheet.Cells[1, 8].Value = "阅读原文链接";
            headerSheet.Cells[1, 9].Value = "封面图链接";
            headerSheet.Cells[1, 10].Value = "作者";
            headerSheet.Cells[1, 11].Value = "原创类型";
            headerSheet.Cells[1, 12].Value = "阅读数";
            headerSheet.Cells[1, 13].Value = "点赞数";
            headerSheet.Cells[1, 14].Value = "在看数";
            headerSheet.Cells[1, 15].Value = "赞赏数";
            headerSheet.Cells[1, 16].Value = "评论数";

            if (artHeader.countofwords > 1)
            {
                headerSheet.Cells[1, 18].Value = "文字数";
                headerSheet.Cells[1, 19].Value = "图片数";
            }

            if (addbizname)
            {
                headerSheet.Cells[1, 17].Value = "公众号名";
            }
            // Styling and the filter cover only columns 1–16, so the optional columns 17–19 get
            // header text but no fill.
            using (ExcelRange r = headerSheet.Cells[1, 1, 1, 16])
            {
                r.Style.Font.Bold = true;//设置粗体
                r.Style.Fill.PatternType = ExcelFillStyle.Solid;//填充
                System.Drawing.Color colFromHex = System.Drawing.Color.FromArgb(39, 149, 247);
                r.Style.Fill.BackgroundColor.SetColor(colFromHex);//蓝色背景
                r.Style.Font.Color.SetColor(Color.White);
                r.AutoFilter = true;
            }

            int artrow = 2;
            foreach (Article art in artList)
            {
                headerSheet.Cells[artrow, 1].Value = art.title;
                var arttype = art.arttype;
                // Type codes "49", "1" and "3" map to the 图文, 文本 and 图片 labels; any other code
                // keeps the 图文 default.
                var arttypestr = "图文";
                if (arttype == "49")
                {
                    arttypestr = "图文";
                }
                else if (arttype == "1")
                {
                    arttypestr = "文本";
                }
                else if (arttype == "3")
                {
                    arttypestr = "图片";
                }
                headerSheet.Cells[artrow, 2].Value = arttypestr;
                string pubstr = "";
                // The timestamp is preferred and formatted by TimeHelper; a null or empty stamp
                // falls back to the raw pubdate text.
                if (art.pubstamp == null || art.pubstamp.Length == 0)
                {
                    pubstr = art.pubdate;
                }
                else
                {
                    pubstr = TimeHelper.ConvertStringToDateTime_human(art.pubstamp);
                }
                headerSheet.Cells[artrow, 3].Value = pubstr;
                headerSheet.Cells[artrow, 4].Value = art.artidx;
                headerSheet.Cells[artrow, 5].Value = art.digest;
                headerSheet.Cells[artrow, 6].Value = art.content;
                
                // A hyperlink is attached only when the URL is longer than one character. The link
                // target keeps the raw URL, while the shown value has &amp; turned back into &.
                if(art.arturl != null && art.arturl.Length > 1)
                    headerSheet.Cells[artrow, 7].Hyperlink = new ExcelHyperLink(art.arturl, UriKind.Absolute);

                headerSheet.Cells[artrow, 7].Value = art.arturl?.Replace("&amp;", "&");
                headerSheet.Cells[artrow, 8].Value = art.yuanwenurl;
                headerSheet.Cells[artrow, 9].Value = art.coverurl;
                headerSheet.Cells[artrow, 10].Value = art.author;
                var copyright = art.copyright;
                string copystr = "";
                if (copyright != null && copyright.Trim().Length == 0)
                    copystr = "";
                else if (copyright == "11")
                    copystr = "原创";
                else
                    copystr = "非原创";
                headerSheet.Cells[artrow, 11].Value = copystr;
                headerSheet.Cells[artrow, 12].Value = art.readcount;
                // Column 13, headed 点赞数, is read from ext_int2, and column 14, headed 在看数, is read
                // from likecount.
                headerSheet.Cells[artrow, 13].Value = art.ext_int2;
                headerSheet.Cells[artrow, 14].Value = art.likecount;
                headerSheet.Cells[artrow, 15].Value = art.rewardcount;
                headerSheet.Cells[artrow, 16].Value = art.commentcount;

                if (addbizname)
                {
                    headerSheet.Cells[artrow, 17].Value = art.bizname;
                }

                // Any non-null delflag other than "1" writes 已删除 into column 17, overwriting the
                // account name when addbizname is set.
                if(art.delflag != null && art.delflag != "1")
                {
                    headerSheet.Cells[artrow, 17].Value = "已删除";
                }

                if (artHeader.countofwords > 1)
                {
                    headerSheet.Cells[artrow, 18].Value = art.countofwords;
                    headerSheet.Cells[artrow, 19].Value = art.countofimages;
                }

                // Rows start at 2 and the check runs after a row is written, so with limitcount
                // the loop breaks after row 11, which is the tenth article. The notice then goes
                // into cell A15.
                if(limitcount && artrow > 10)
                {
                    headerSheet.Cells[15, 1].Value = "免费用户仅可导出10篇文章的数据";
                    break;
                }

                artrow++;
            }

            //写入文件
            pkg.Save();
            // Save writes to fileInfo and Dispose releases the package; each method builds a fresh
            // package before using pkg again.
            pkg.Dispose();
            
        }

        /// <summary>
        /// For each article, LinqHelper finds its stored comment file and ReadCommentHelper parses
        /// it. Each top-level comment gets a row, and its replies follow on rows marked |_.
        /// </summary>
        public void GenCommentExcel(List<Article> artList, FileInfo fileInfo)
        {
            if (artList.Count == 0) return;
            var artHeader = artList[0];
            pkg = new ExcelPackage(fileInfo);
            var headerSheet = pkg.Workbook.Worksheets.Add("统计表");
            headerSheet.Cells[1, 1].Value = "文章序号";
            headerSheet.Cells[1, 2].Value = "文章标题";
            headerSheet.Cells[1, 3].Value = "文章发布时间";
            headerSheet.Cells[1, 4].Value = "文章链接";
            headerSheet.Cells[1, 5].Value = "留言序号";
            headerSheet.Cells[1, 6].Value = "留言类型";
            headerSheet.Cells[1, 7].Value = "留言作者";
            headerSheet.Cells[1, 8].Value = "留言内容";
            headerSheet.Cells[1, 9].Value = "留言赞数";
            headerSheet.Cells[1, 10].Value = "留言时间";

            using (ExcelRange r = headerSheet.Cells[1, 1, 1, 10])
            {
                r.Style.Font.Bold = true;//设置粗体
                r.Style.Fill.PatternType = ExcelFillStyle.Solid;//填充
                System.Drawing.Color colFromHex = System.Drawing.Color.FromArgb(39, 149, 247);
                r.Style.Fill.BackgroundColor.SetColor(colFromHex);//蓝色背景
                r.Style.Font.Color.SetColor(Color.White);
                r.AutoFilter = true;
            }
            LinqHelper db = new LinqHelper();
            var artRow = 0;
            var excelRow = 1;
            var grayColorRow = 0;
            foreach (Article art in artList)
            {
                // Articles with no stored comment file, or whose file yields no comments, take no
                // rows and do not advance artRow, so the article numbers count only articles that
                // have comments.
                var filepath = db.GetCommentByArt(art);
                if (filepath != null)
                {
                    var commentlist = ReadCommentHelper.GenCommentList(filepath, null);
                    if (commentlist.Count > 0)
                    {
                        artRow += 1;
                        if(artRow % 2 == 0)
                        {
                            // excelRow still points at the previous block's last row, so +1 is the
                            // first row this article will use. For example, if the previous block
                            // ended on row 7, shading starts at row 8.
                            grayColorRow = excelRow + 1;
                        }
                        int idx = 0;
                        bool firstflag = true;
                        foreach(var item in commentlist)
                        {
                            excelRow += 1;
                            idx += 1;
                            // The article columns are filled only on the first comment row of each
                            // block; later comment and reply rows leave them empty.
                            if (firstflag)
                            {
                                firstflag = false;
                                headerSheet.Cells[excelRow, 1].Value = artRow;
                                headerSheet.Cells[excelRow, 2].Value = art.title;
                                headerSheet.Cells[excelRow, 3].Value = TimeHelper.ConvertStringToDateTime_human(art.pubstamp);
                                headerSheet.Cells[excelRow, 4].Value = art.arturl.Replace("&amp;", "&");
                            }
                            // idx numbers top-level comments from 1 within each article; reply
                            // rows get no number.
                            headerSheet.Cells[excelRow, 5].Value = idx;
                            headerSheet.Cells[excelRow, 6].Value = "留言";
                            headerSheet.Cells[excelRow, 7].Value = item.nickname;
                            headerSheet.Cells[excelRow, 8].Value = item.content;
                            headerSheet.Cells[excelRow, 9].Value = item.likenum;
                            headerSheet.Cells[excelRow, 10].Value = TimeHelper.ConvertStringToDateTime_human(item.createtime);
                            if (item.replycommentList !=null && item.replycommentList.Count > 0)
                            {
                                foreach (var subitem in item.replycommentList)
                                {
                                    excelRow += 1;
                                    headerSheet.Cells[excelRow, 6].Value = "|_";
                                    headerSheet.Cells[excelRow, 7].Value = subitem.nickname;
                                    headerSheet.Cells[excelRow, 8].Value = subitem.content;
                                    headerSheet.Cells[excelRow, 9].Value = subitem.likenum;
                                    headerSheet.Cells[excelRow, 10].Value = TimeHelper.ConvertStringToDateTime_human(subitem.createtime);
                                }
                            }
                            
                        }

                        //给双数行添加灰色
                        if (artRow % 2 == 0)
                        {
                            // Every second article with comments has its whole block shaded grey
                            // in columns 1–10, from its first comment row through its last reply
                            // row. For example, the second such article spanning rows 5–9 gets
                            // rows 5–9 shaded.
                            using (ExcelRange r = headerSheet.Cells[grayColorRow, 1, excelRow, 10])
                            {
                                r.Style.Fill.PatternType = ExcelFillStyle.Solid;//填充
                                System.Drawing.Color colFromHex = System.Drawing.Color.FromArgb(226, 226, 226);
                                r.Style.Fill.BackgroundColor.SetColor(colFromHex);//灰色背景
                            }
                        }
                    }
                }
            }


            //写入文件
            pkg.Save();
            pkg.Dispose();
        }
    }
}
