using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DSkin.Controls;
using OfficeOpenXml;
using Xunit;
using wechatSaver;

namespace wechatSaver.Tests
{
    /// <summary>The 分析 and 搜索 pages, on a small account downloaded from the stand-in.</summary>
    public class AnalyseSearchTests
    {
        private const string Biz = "MzA5OTAwMDAwMQ==";
        private const string Name = "纸船晨报";
        private const string Key = "b7c1e2f0a9d84c6e8f1a2b3c4d5e6f708192a3b4c5d6e7f8091a2b3c4d5e6f70";

        /// <summary>
        /// Both history pages of 纸船晨报 into the database, every article saved with MainSave into
        /// mainDir/纸船晨报/html, the comments of 创刊号 stored; 纸船晨报 is the current account.
        /// </summary>
        private static List<Article> DownloadAccount()
        {
            Standin.Start();
            Standin.NewSaveDir();
            var arts = new List<Article>();
            foreach (var offset in new[] { "0", "10" })
                arts.AddRange(ArtHelper.GetArtListFromJsonTxt(CommonHelper.GetWXUrlTxt("https://mp.weixin.qq.com/mp/profile_ext?action=getmsg&__biz=" + Biz
                    + "&offset=" + offset + "&count=10&uin=MTAwMjAwMzAw&key=" + Key + "&pass_ticket=StandinPassTicketGood0001"), Biz, Name));
            new LinqHelper().InsertArtList(arts);
            var task = new TaskConfig { HtmlDir = Path.Combine(TotalConfig.mainDir, Name, "html"), FinishedArticleIDList = new List<string>() };
            Directory.CreateDirectory(task.HtmlDir);
            foreach (var art in arts)
                new ArtHelper(art, task).MainSave();
            var first = arts.Single(a => a.title == "纸船晨报创刊号");
            first.commentStrBin = ZipHelper.CompressStr2byte(CommonHelper.GetWXUrlTxt("https://mp.weixin.qq.com/mp/appmsg_comment?action=getcomment&__biz=" + Biz
                + "&comment_id=3100000001&offset=0&limit=100&uin=MTAwMjAwMzAw&key=" + Key + "&pass_ticket=StandinPassTicketGood0001"));
            new LinqHelper().UpdateArtReadComment(first, true);
            TotalConfig.nowbizname = Name;
            TotalConfig.nowbiz = Biz;
            return arts;
        }

        /// <summary>Clicks 开始分析 and waits for the page to be filled; returns the messages.</summary>
        private static string Analyse(MultiDownForm form)
        {
            return Ui.Messages(() =>
            {
                Ui.Call(form, "btn_analyse_Click");
                Assert.True(Ui.Pump(() => Ui.Get<Button>(form, "btn_analyse").Enabled));
            });
        }

        [Fact]
        public void AnalyseFillsDatabaseSummaryTablesWordsAndComments()
        {
            DownloadAccount();
            using (var form = new MultiDownForm())
            {
                string summary = Analyse(form);
                Assert.Contains("共18篇", summary);
                Assert.Contains("第一篇:20240102_080500", summary);
                Assert.True(File.Exists(Path.Combine(CommonHelper.GetExePath(), Name + "_excel2.xlsx")));

                var first = new LinqHelper().GetArtListByBizName(Name).Single(a => a.title == "纸船晨报创刊号");
                Assert.Equal(2, first.countofimages);
                Assert.True(first.countofwords > 20);
                Assert.Contains("(纸船,3)", first.taglist);

                Assert.Equal(7, Ui.Get<DSkinGridList>(form, "dgrv_zonghe").Rows.Count);
                Assert.Equal(9, Ui.Get<DSkinGridList>(form, "dgrv_avg").Rows.Count);
                var words = Ui.Get<DSkinGridList>(form, "ddgr_word");
                Assert.Equal(AnalyseHelper.OrderedTFIDFdict.Keys.First(), words.Rows[0].Cells[0].Value);
                Assert.Equal("纸船", words.Rows[0].Cells[1].Value);

                int row = Enumerable.Range(0, words.Rows.Count).First(i => (string)words.Rows[i].Cells[1].Value == "纸船");
                var click = typeof(MultiDownForm).GetMethod("ddgr_word_ItemClick", BindingFlags.NonPublic | BindingFlags.Instance);
                for (int i = 0; i < 2; i++)
                    click.Invoke(form, new object[] { words, new DSkinGridListMouseEventArgs(words.Rows[row], 1, MouseButtons.Left, 1, 0, 0) });
                var arts = Ui.Get<DSkinGridList>(form, "grv_anyArt");
                Assert.Equal(1, Ui.ItemClickHandlers(arts));
                Assert.Equal(AnalyseHelper.InverseDict["纸船"].Count, arts.Rows.Count);
                Assert.Contains(arts.Rows.Cast<DSkinGridListRow>(), r => (string)r.Cells[1].Value == "纸船晨报创刊号" && (int)r.Cells[3].Value == 3);

                var comments = (DataTable)Ui.Get<DataGridView>(form, "dgv_comment").DataSource;
                Assert.Equal(3, comments.Rows.Count);
                Assert.Equal("小河边的读者", comments.Rows[0]["留言作者"]);
            }
        }

        [Fact]
        public void AnalyseNeedsAnAccountWithSavedPages()
        {
            Standin.NewSaveDir();
            using (var form = new MultiDownForm())
            {
                TotalConfig.nowbizname = "";
                Assert.Equal("请先导入或生成一个公众号的数据", Ui.Messages(() => Ui.Call(form, "btn_analyse_Click")));
                TotalConfig.nowbizname = Name;
                Assert.Contains("还没有下载的文章", Ui.Messages(() => Ui.Call(form, "btn_analyse_Click")));
                Assert.True(Ui.Get<Button>(form, "btn_analyse").Enabled);
            }
        }

        [Fact]
        public void FreeExcelExportStopsAtTenArticles()
        {
            DownloadAccount();
            TotalConfig.isvip = false;
            using (var form = new MultiDownForm())
            {
                Analyse(form);
                string path = Path.Combine(TotalConfig.mainDir, "export.xlsx");
                Assert.Equal("导出完成", Ui.Messages(() => Ui.Call(form, "ExportArtExcel", path)));
                using (var pkg = new ExcelPackage(new FileInfo(path)))
                {
                    var sheet = pkg.Workbook.Worksheets["统计表"];
                    Assert.NotNull(sheet.Cells[11, 3].Value);
                    Assert.NotNull(sheet.Cells[11, 18].Value);
                    Assert.Null(sheet.Cells[12, 3].Value);
                    Assert.Equal("免费用户仅可导出10篇文章的数据", sheet.Cells[15, 1].Value);
                }
            }
        }

        [Fact]
        public void CommentExcelListsCommentsWithReplies()
        {
            DownloadAccount();
            using (var form = new MultiDownForm())
            {
                Analyse(form);
                string path = Path.Combine(TotalConfig.mainDir, "comments.xlsx");
                Assert.Equal("导出完成", Ui.Messages(() => Ui.Call(form, "ExportCommentExcel", path)));
                using (var pkg = new ExcelPackage(new FileInfo(path)))
                {
                    var sheet = pkg.Workbook.Worksheets["统计表"];
                    Assert.Equal("纸船晨报创刊号", sheet.Cells[2, 2].Value);
                    Assert.Equal("小河边的读者", sheet.Cells[2, 7].Value);
                    Assert.Equal("|_", sheet.Cells[3, 6].Value);
                    Assert.Equal("谢谢支持，我们会坚持每天一只纸船。", sheet.Cells[3, 8].Value);
                }
                // the list handed in is the one exported
                var analysed = AnalyseHelper.analyseArtList;
                AnalyseHelper.analyseArtList = new List<Article>();
                try
                {
                    new ExcelHelper().GenCommentExcel(analysed, new FileInfo(Path.Combine(TotalConfig.mainDir, "own.xlsx")));
                }
                finally
                {
                    AnalyseHelper.analyseArtList = analysed;
                }
                using (var pkg = new ExcelPackage(new FileInfo(Path.Combine(TotalConfig.mainDir, "own.xlsx"))))
                    Assert.Equal("纸船晨报创刊号", pkg.Workbook.Worksheets["统计表"].Cells[2, 2].Value);
            }
        }

        [Fact]
        public void SearchListsArticlesContainingTheWord()
        {
            DownloadAccount();
            using (var form = new MultiDownForm())
            {
                var word = Ui.Get<TextBox>(form, "txb_searchword");
                word.Text = " ";
                Assert.Equal("请输入关键字", Ui.Messages(() => Ui.Call(form, "btn_search_Click")));

                word.Text = "汤圆";
                Ui.Call(form, "btn_search_Click");
                Assert.True(Ui.Pump(() => Ui.Get<Button>(form, "btn_search").Enabled));
                var row = Assert.Single(Ui.Get<DSkinGridList>(form, "grv_searchresult").Rows.Cast<DSkinGridListRow>());
                Assert.Equal("冬至的汤圆", row.Cells[1].Value);
                Assert.Equal(1, row.Cells[3].Value);
                Assert.Equal("共找到1篇文章", Ui.Get<Label>(form, "lbl_serachinfo").Text);
            }
        }

        [Fact]
        public void RenameGivesPagesTheirTitlesOnce()
        {
            DownloadAccount();
            string dir = Path.Combine(TotalConfig.mainDir, Name, "html");
            int pages = Directory.GetFiles(dir, "*.html").Count(f => !f.EndsWith("_txt.html"));
            using (var form = new MultiDownForm())
            {
                for (int run = 0; run < 2; run++)
                {
                    Ui.Call(form, "btn_htmlrename_Click");
                    Assert.True(Ui.Pump(() => Ui.Get<Button>(form, "btn_htmlrename").Enabled));
                    Assert.Equal("重命名完成，共" + (run == 0 ? pages : 0) + "个文件", Ui.Get<Label>(form, "lbl_serachinfo").Text);
                }
            }
            Assert.True(File.Exists(Path.Combine(dir, "20240102_080500_1_纸船晨报创刊号.html")));
            Assert.False(File.Exists(Path.Combine(dir, "20240102_080500_1.html")));
            Assert.True(File.Exists(Path.Combine(dir, "20240104_184500_2_折纸入门：三步折出一只船.html")));
        }

        [Fact]
        public void SearchAndAnalyseFindPagesAfterRename()
        {
            DownloadAccount();
            using (var form = new MultiDownForm())
            {
                Ui.Call(form, "btn_htmlrename_Click");
                Assert.True(Ui.Pump(() => Ui.Get<Button>(form, "btn_htmlrename").Enabled));
                Ui.Get<TextBox>(form, "txb_searchword").Text = "汤圆";
                Ui.Call(form, "btn_search_Click");
                Assert.True(Ui.Pump(() => Ui.Get<Button>(form, "btn_search").Enabled));
                Assert.Equal("共找到1篇文章", Ui.Get<Label>(form, "lbl_serachinfo").Text);
                Analyse(form);
                Assert.NotEmpty(Ui.Get<DSkinGridList>(form, "ddgr_word").Rows);
                Assert.NotEmpty(AnalyseHelper.InverseDict["纸船"]);
            }
        }

        /// <summary>Three articles of 河灯 with the given page texts, saved and in the database.</summary>
        private static void SmallAccount(params string[] texts)
        {
            Standin.NewSaveDir();
            string dir = Path.Combine(TotalConfig.mainDir, "河灯", "html");
            Directory.CreateDirectory(dir);
            var arts = new List<Article>();
            for (int i = 0; i < texts.Length; i++)
            {
                string stamp = (1704153900 + i * 86400).ToString();
                var art = new Article(null, Biz, "河灯", TimeHelper.ConvertStringToDateTime_fixwidth(stamp), "1", Standin.ArticleUrl("1", "1", "x" + i), "河灯" + i, "49");
                art.pubstamp = stamp;
                arts.Add(art);
                File.WriteAllText(Path.Combine(dir, art.pubdate + "_1.html"), "<div id=\"page-content\">" + texts[i] + "</div>");
            }
            new LinqHelper().InsertArtList(arts);
            AnalyseHelper.analyseArtList = new LinqHelper().GetArtListByBizName("河灯");
        }

        [Fact]
        public void TfidfRanksRareRepeatedWordsFirstAndWordsInEveryArticleLast()
        {
            SmallAccount("灯笼 灯笼 灯笼 河流", "河流 月亮", "河流 星星");
            new AnalyseHelper().CalMainArgs_byBizName("河灯", new BackgroundWorker { WorkerReportsProgress = true });
            var order = AnalyseHelper.OrderedTFIDFdict.Keys.ToList();
            Assert.Equal("灯笼", order[0]);
            Assert.Equal("河流", order.Last());
            Assert.Equal(3 * Math.Log10(3.0 / 2), AnalyseHelper.OrderedTFIDFdict["灯笼"], 6);
            Assert.Equal(3, AnalyseHelper.InverseDict["河流"].Count);
        }

        [Fact]
        public void TagListStr2DictReadsRec2StringOutput()
        {
            var recs = new List<RecWithValue> { new RecWithValue("纸船", 5), new RecWithValue("河流", 2), new RecWithValue("纸船", 1) };
            var back = AnalyseHelper.TagListStr2Dict(AnalyseHelper.Rec2String(recs));
            Assert.Equal(new[] { "纸船:5", "河流:2" }, back.Select(r => r.name + ":" + r.val));
            Assert.Single(AnalyseHelper.TagListStr2Dict(AnalyseHelper.Rec2String(recs, 1)));
        }

        [Fact]
        public void CalPubHourCountsArticlesByBeijingHour()
        {
            Standin.NewSaveDir();
            var arts = new List<Article>();
            foreach (var stamp in new[] { "1704153900", "1704365100", "1704301199", "1704211200", "1704297599" })
            {
                var art = new Article(null, Biz, "河灯", TimeHelper.ConvertStringToDateTime_fixwidth(stamp), "1", Standin.ArticleUrl(stamp, "1", "x"), "t" + stamp, "49");
                art.pubstamp = stamp;
                arts.Add(art);
            }
            new LinqHelper().InsertArtList(arts);
            int[] hours = AnalyseHelper.CalPubHour("河灯");
            Assert.Equal(24, hours.Length);
            Assert.Equal(1, hours[8]);
            Assert.Equal(2, hours[0]);
            Assert.Equal(1, hours[18]);
            Assert.Equal(1, hours[23]);
            Assert.Equal(5, hours.Sum());
        }

        [Fact]
        public void ZongHeInfoLeavesDeletedArticlesOutOfTheSums()
        {
            var arts = new List<Article>();
            for (int i = 0; i < 3; i++)
            {
                var art = new Article(null, Biz, "河灯", "2024010" + (4 - i), "1", "", "t" + i, "49");
                art.pubstamp = (1704326400 - i * 86400).ToString();
                art.readcount = 100;
                art.delflag = i == 1 ? "-2" : "1";
                arts.Add(art);
            }
            AnalyseHelper.analyseArtList = arts;
            var helper = new AnalyseHelper();
            string info = helper.GetZongHeInfo();
            Assert.Contains("第一篇:20240102", info);
            Assert.Contains("时间跨度:3天", info);
            Assert.Contains("实际发文天数:2", info);
            Assert.Contains("共3篇", info);
            Assert.Contains("删除1篇", info);
            var grid = new DSkinGridList();
            helper.BindData2Table_zonghe(grid);
            Assert.Equal(2, grid.Rows[0].Cells[1].Value);
            Assert.Equal(200, grid.Rows[3].Cells[1].Value);
            Assert.Equal("100.00", grid.Rows[3].Cells[3].Value);
        }
    }
}
