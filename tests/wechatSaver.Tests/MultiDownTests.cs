using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using wechatSaver;

namespace wechatSaver.Tests
{
    /// <summary>The 批量下载 page: import of a .dtz, filters, the download worker, pause and resume.</summary>
    public class MultiDownTests
    {
        const string Biz = "MzA5OTAwMDAwMQ==";

        /// <summary>The newest history page of 纸船晨报, parsed by the program, in a fresh save folder.</summary>
        static List<Article> NewestPage()
        {
            Standin.Start();
            Standin.NewSaveDir();
            string json = CommonHelper.GetWXUrlTxt("https://mp.weixin.qq.com/mp/profile_ext?action=getmsg&__biz=" + Biz
                + "&offset=0&count=10&uin=MTAwMjAwMzAw&key=b7c1e2f0a9d84c6e8f1a2b3c4d5e6f708192a3b4c5d6e7f8091a2b3c4d5e6f70&pass_ticket=StandinPassTicketGood0001");
            return ArtHelper.GetArtListFromJsonTxt(json, Biz, "纸船晨报");
        }

        static void Load(MultiDownForm form, string dtz)
        {
            typeof(MultiDownForm).GetField("lastdtzpath", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, dtz);
            Ui.Call(form, "btn_loaddaochu_Click");
        }

        /// <summary>
        /// A fresh save folder, the newest history page of 纸船晨报 parsed by the program and written
        /// as a .dtz (only the articles whose titles are given, when any), and the page with that
        /// file imported as 导入刚生成的数据 does; wait 0 seconds.
        /// </summary>
        static MultiDownForm Imported(params string[] titles)
        {
            List<Article> list = NewestPage();
            if (titles.Length > 0)
                list = titles.Select(t => list.First(a => a.title == t)).ToList();
            string dtz = Path.Combine(TotalConfig.mainDir, "paperboat.dtz");
            ArtListDB.save2dtz(dtz, new ArtListDB(list, Biz, "纸船晨报", list.Count, false, new List<int>()));
            var form = new MultiDownForm();
            Ui.Get<TextBox>(form, "txb_waitseconds").Text = "0";
            Load(form, dtz);
            return form;
        }

        static TaskConfig Task(MultiDownForm form)
        {
            return Ui.Get<TaskConfig>(form, "taskconfig");
        }

        static void Check(MultiDownForm form, string name, bool value)
        {
            Ui.Get<CheckBox>(form, name).Checked = value;
        }

        /// <summary>Clicks 开始 and pumps until the worker is done; returns the run's messages.</summary>
        static string Run(MultiDownForm form)
        {
            Ui.Call(form, "btn_start_Click");
            Assert.True(Ui.Pump(() => !Ui.Get<System.ComponentModel.BackgroundWorker>(form, "bgWorker_down").IsBusy, 120));
            return Ui.Get<TextBox>(form, "txb_downinfo").Text;
        }

        static string HtmlDir { get { return Path.Combine(TotalConfig.mainDir, "纸船晨报", "html"); } }

        [Fact]
        public void ImportAndDownloadWithImagesPdfCountsAndComments()
        {
            var form = Imported("纸船的一周回顾");
            Assert.Contains("纸船晨报", Ui.Get<Label>(form, "lbl_nowbiz").Text);
            Assert.Equal("已导入[纸船晨报]共1篇", Ui.Get<TextBox>(form, "txb_daoru").Text);

            ReadCommentHelper.RequestDictFromRemote(File.ReadAllText(Path.Combine(Standin.DataDir, "capture_good.txt")));
            Check(form, "ckb_comment", true);
            Assert.Equal("", Run(form));

            string html = File.ReadAllText(Path.Combine(HtmlDir, "20240113_203000_1.html"));
            Assert.Contains("src=\"images/20240113_203000_1_2.png\"", html);
            Assert.True(File.Exists(Path.Combine(HtmlDir, "images", "20240113_203000_1_2.png")));
            Assert.Matches("阅读 \\d+", html);
            Assert.Contains("div_onecomment", html);
            Assert.True(File.Exists(Path.Combine(TotalConfig.mainDir, "纸船晨报", "pdf", "20240113_203000_1_纸船的一周回顾.pdf")));
            var stored = new LinqHelper().GetArtListByBiz(Biz).Single(a => a.title == "纸船的一周回顾");
            Assert.True(stored.readcount > 0);
            Assert.Contains("下载完成", Ui.Get<Label>(form, "label_report").Text);
        }
    
        [Fact]
        public void FilterKeepsDatesInclusiveTitlesAndTickedPositions()
        {
            var form = Imported();
            var daoru = Ui.Get<TextBox>(form, "txb_daoru");
            Check(form, "ckb_bydate", true);
            Ui.Get<DateTimePicker>(form, "dt_start").Value = new DateTime(2024, 1, 8);
            Ui.Get<DateTimePicker>(form, "dt_end").Value = new DateTime(2024, 1, 11);
            Ui.Call(form, "btn_confirmfilter_Click");
            Assert.EndsWith("筛选后共7篇待下载", daoru.Text);
            Ui.Get<TextBox>(form, "txb_filtertitle").Text = "纸船";
            Ui.Get<TextBox>(form, "txb_titleblack").Text = "热门";
            Ui.Call(form, "btn_confirmfilter_Click");
            Assert.Equal(new[] { "图集：冬日纸船", "搬家通知：纸船去了新地方" }, Task(form).ArticleList.Select(a => a.title));
            Ui.Get<TextBox>(form, "txb_titleblack").Text = "";
            for (int i = 2; i <= 8; i++)
                Check(form, "ckb_idx_" + i, false);
            Check(form, "ckb_bydate", false);
            Ui.Call(form, "btn_confirmfilter_Click");
            Assert.Equal(new[] { "新年计划：一百只纸船", "纸船的一周回顾", "图集：冬日纸船", "搬家通知：纸船去了新地方" }, Task(form).ArticleList.Select(a => a.title));
        }
    
        [Fact]
        public void DeletedMovedAndRateLimitedArticles()
        {
            var form = Imported("一篇被删除的旧文", "搬家通知：纸船去了新地方", "热门文章：纸船折法大全");
            Check(form, "ckb_transferpdf", false);
            string info = Run(form);
            Assert.Contains("文章已被删除：一篇被删除的旧文", info);
            Assert.Contains("访问过于频繁，未下载：热门文章：纸船折法大全", info);
            Assert.Contains("纸船的新家", File.ReadAllText(Path.Combine(HtmlDir, "20240109_190000_1.html")));
            Assert.Equal(new[] { "20240109_190000_1" }, Task(form).FinishedArticleIDList);
        }

        [Fact]
        public void ExpiredKeyStopsTheRunWithTheBreakReason()
        {
            var form = Imported("纸船的一周回顾", "冬至的汤圆");
            ReadCommentHelper.RequestDictFromRemote(File.ReadAllText(Path.Combine(Standin.DataDir, "capture_expired.txt")));
            Check(form, "ckb_comment", true);
            Check(form, "ckb_transferpdf", false);
            Assert.Contains("生成数据", Run(form));
            Assert.Empty(Task(form).FinishedArticleIDList);
            Assert.False(File.Exists(Path.Combine(HtmlDir, "20240111_165000_1.html")));
            Assert.DoesNotContain("下载完成", Ui.Get<Label>(form, "label_report").Text);
        }

        [Fact]
        public void PauseStopsAfterTheCurrentArticleAndStartContinuesWithoutRedoingIt()
        {
            var form = Imported("新年计划：一百只纸船", "纸船的一周回顾", "冬至的汤圆");
            Check(form, "ckb_transferpdf", false);
            Ui.Get<TextBox>(form, "txb_waitseconds").Text = "1";
            var worker = Ui.Get<System.ComponentModel.BackgroundWorker>(form, "bgWorker_down");
            Ui.Call(form, "btn_start_Click");
            Assert.True(Ui.Pump(() => Task(form).FinishedArticleIDList.Count == 1));
            Ui.Call(form, "button_cancel_Click");
            Assert.True(Ui.Pump(() => !worker.IsBusy));
            Assert.Single(Task(form).FinishedArticleIDList);
            string first = Path.Combine(HtmlDir, "20240115_084500_1.html");
            File.Delete(first);
            Ui.Get<TextBox>(form, "txb_waitseconds").Text = "0";
            Run(form);
            Assert.False(File.Exists(first));
            Assert.True(File.Exists(Path.Combine(HtmlDir, "20240113_203000_1.html")));
            Assert.True(File.Exists(Path.Combine(HtmlDir, "20240111_165000_1.html")));
            Assert.Equal(3, Task(form).FinishedArticleIDList.Count);
        }

        [Fact]
        public void ImportOverwritesStoredArticlesOnlyWithCountsAtLeastAsHigh()
        {
            var form = Imported("纸船的一周回顾");
            var list = Task(form).ArticleList;
            string dtz = Path.Combine(TotalConfig.mainDir, "newer.dtz");
            foreach (int count in new[] { 150, 120 })
            {
                list[0].readcount = count;
                ArtListDB.save2dtz(dtz, new ArtListDB(list, Biz, "纸船晨报", 1, false, new List<int>()));
                Load(form, dtz);
                Assert.Equal(150, new LinqHelper().GetArtListByBiz(Biz).Single().readcount);
            }
        }

        [Fact]
        public void MainSaveTakesOnlyTheKindsAskedForSavesGivenPageTextAndRedoesAnImagePost()
        {
            var list = NewestPage();
            new LinqHelper().InsertArtList(list);
            ReadCommentHelper.RequestDictFromRemote(File.ReadAllText(Path.Combine(Standin.DataDir, "capture_good.txt")));
            var task = new TaskConfig { HtmlDir = HtmlDir, PDFDir = Path.Combine(TotalConfig.mainDir, "纸船晨报", "pdf"),
                FinishedArticleIDList = new List<string>(), AddComment = true, commentSource = "pc", TransferPDF = true };
            Directory.CreateDirectory(task.HtmlDir);
            Directory.CreateDirectory(task.PDFDir);
            Func<string, Article> art = t => list.First(a => a.title == t);
            var linq = new LinqHelper();

            Assert.Equal("ok", new ArtHelper(art("纸船的一周回顾"), task) { downReadLikeFlag = true }.MainSave());
            Assert.True(art("纸船的一周回顾").readcount > 0);
            Assert.Null(linq.GetCommentByArt(art("纸船的一周回顾")));
            Assert.Equal("ok", new ArtHelper(art("冬至的汤圆"), task) { downCommentFlag = true }.MainSave());
            Assert.Equal(0, art("冬至的汤圆").readcount);
            Assert.NotNull(linq.GetCommentByArt(art("冬至的汤圆")));

            var given = art("新年计划：一百只纸船");
            new ArtHelper(given, new TaskConfig { HtmlDir = HtmlDir, FinishedArticleIDList = new List<string>() }).MainSave(CommonHelper.GetWXUrlTxt(given.arturl));
            Assert.Contains("一百只纸船", File.ReadAllText(Path.Combine(HtmlDir, given.pubdate + "_1.html")));

            var image = list.First(a => a.arttype == "3");
            new ArtHelper(image, task).MainSave();
            new ArtHelper(image, task).MainSave();
            Assert.True(File.Exists(Path.Combine(task.PDFDir, image.pubdate + "_1_img.jpg")));
        }

        [Fact]
        public void PagesAndAnswersThatCannotBeUsedGiveEmptyOrBreak()
        {
            var doc = new HtmlAgilityPack.HtmlDocument();
            doc.LoadHtml("<script>window.msg_link = \"\";\nwindow.appmsgid = '2650000101' || '';</script>");
            Assert.Equal("empty", new ReadCommentHelper(doc).GenArgsFromArt());

            Assert.Equal("break", ReadCommentHelper.CheckReadLikestr("wrong"));

            doc.LoadHtml("<script>var msg_link = \"http://mp.weixin.qq.com/s?__biz=QQ==&mid=1&idx=1&sn=s#rd\";\nvar comment_id = \"0\" || \"0\" * 1;</script>");
            Assert.Empty(ReadCommentHelper.GenCommentList(new ReadCommentHelper(doc).GetCommentstr_m()));
        }

        [Fact]
        public void DataFileWithNoArticlesIsImportedAsAnEmptyList()
        {
            Standin.NewSaveDir();
            string dtz = Path.Combine(TotalConfig.mainDir, "empty.dtz");
            ArtListDB.save2dtz(dtz, new ArtListDB(new List<Article>(), Biz, "纸船晨报", 0, false, new List<int>()));
            var form = new MultiDownForm();
            Assert.Equal("", Ui.Messages(() => Load(form, dtz)));
            Assert.Equal("已导入[纸船晨报]共0篇", Ui.Get<TextBox>(form, "txb_daoru").Text);
        }

        [Fact]
        public void ImportAndStartRefuseWhatTheyCannotUse()
        {
            Standin.NewSaveDir();
            var form = new MultiDownForm();
            Assert.Equal("请先导入数据文件", Ui.Messages(() => Ui.Call(form, "btn_start_Click")));
            string notdtz = Path.Combine(TotalConfig.mainDir, "notes.dtz");
            File.WriteAllText(notdtz, "not a data file");
            Assert.Contains("导入失败", Ui.Messages(() => Load(form, notdtz)));
            Assert.Null(Task(form).ArticleListOriginal);

            form = Imported("纸船的一周回顾");
            string dir = TotalConfig.mainDir;
            TotalConfig.mainDir = "";
            try
            {
                Assert.Contains("保存目录", Ui.Messages(() => Ui.Call(form, "btn_start_Click")));
                Assert.False(Ui.Get<Panel>(form, "panel_downinfo").Visible);
            }
            finally
            {
                TotalConfig.mainDir = dir;
            }
        }
    }
}
