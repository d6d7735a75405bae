using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using wechatSaver;

namespace wechatSaver.Tests
{
    /// <summary>The 自定义列表 page: 打开, 提取文章, 导入待下载, then the "sogou" download through 开始.</summary>
    public class CustomListTests
    {
        private static string[] Lines(MultiDownForm form)
        {
            return Ui.Get<TextBox>(form, "txb_artlistFromPage").Text.Split(new[] { '\r', '\n' }, System.StringSplitOptions.RemoveEmptyEntries);
        }

        [Fact]
        public void MenuPageAndPageOfLinksAreExtractedImportedAndDownloadedThroughStart()
        {
            Standin.Start();
            string dir = Standin.NewSaveDir();
            using (var form = new MultiDownForm())
            {
                var url = Ui.Get<TextBox>(form, "txb_artPageUrl");
                var savedir = Ui.Get<TextBox>(form, "txb_artsavedir");
                var task = Ui.Get<TaskConfig>(form, "taskconfig");

                url.Text = "https://mp.weixin.qq.com/mp/homepage?__biz=MzA5OTAwMDAwMQ==&hid=1";
                Ui.Call(form, "btn_FetchArtlistFromPage_Click");
                Ui.Call(form, "btn_getMenu_Click");
                Assert.Equal(14, Lines(form).Length);
                Assert.Contains("纸船晨报创刊号  http://mp.weixin.qq.com/s?__biz=MzA5OTAwMDAwMQ==&mid=2650000101&idx=1&sn=8be672f80843c0151fad71c3d877f0da#rd", Lines(form));
                savedir.Text = "纸船菜单";
                Ui.Call(form, "btn_setwaitdown_Click");
                Assert.Equal("sogou", task.issogou);
                Assert.Equal(14, task.ArticleList.Count);
                Assert.Equal("已导入14篇文章", Ui.Get<TextBox>(form, "txb_daoru").Text);

                // the Sogou result page opened as a link: a plain page of article links
                url.Text = "https://weixin.sogou.com/weixin?type=2&query=灯笼";
                Ui.Call(form, "btn_FetchArtlistFromPage_Click");
                Ui.Call(form, "btn_getMenu_Click");
                savedir.Text = "灯笼列表";
                Ui.Call(form, "btn_setwaitdown_Click");
                Assert.Equal("灯笼列表", task.nowbizname);
                Assert.Equal(new[] { "灯笼的做法", "纸船的新家" }, task.ArticleList.Select(a => a.title).ToArray());

                Ui.Call(form, "btn_start_Click");
                Assert.True(Ui.Pump(() => !Ui.Get<System.ComponentModel.BackgroundWorker>(form, "bgWorker_down").IsBusy, 60));
                Assert.Equal("下载完成", Ui.Get<Label>(form, "label_report").Text);

                var pages = Directory.GetFiles(Path.Combine(dir, "灯笼列表", "html"), "*.html");
                Assert.Equal(2, pages.Length);
                Assert.Contains(pages, p => File.ReadAllText(p).Contains("纸船的新家"));
                Assert.NotEmpty(Directory.GetFiles(Path.Combine(dir, "灯笼列表", "html", "images")));
                var linq = new LinqHelper();
                Assert.All(linq.GetSoGouArtListByNum("灯笼列表"), a => Assert.Equal("down", a.status));
                Assert.All(linq.GetSoGouArtListByNum("纸船菜单"), a => Assert.Equal("", a.status));
                Assert.Equal(5, SGArticle.ConvertSGArt2Art(SGArticle.ConvertArt2SGArt(new Article { commentcount = 5 })).commentcount);
            }
        }

        [Fact]
        public void SogouWordIsKeptWithUnderscoresSearchedWithSpacesAndNamesTheList()
        {
            Standin.Start();
            Standin.NewSaveDir();
            using (var form = new MultiDownForm())
            {
                var url = Ui.Get<TextBox>(form, "txb_artPageUrl");
                var task = Ui.Get<TaskConfig>(form, "taskconfig");
                Assert.Equal("请输入网址或搜索关键词", Ui.Messages(() => Ui.Call(form, "btn_FetchArtlistFromPage_Click")));

                // hits only when the space comes back: title and digest are joined by a space
                url.Text = "冬至的汤圆 冬至吃汤圆";
                Ui.Call(form, "btn_FetchArtlistFromPage_Click");
                Assert.Equal("冬至的汤圆_冬至吃汤圆", TotalConfig.lastSogouSearchWord);
                Ui.Call(form, "btn_getMenu_Click");
                Assert.Single(Lines(form));
                Ui.Call(form, "btn_setwaitdown_Click");
                Assert.Equal("冬至的汤圆_冬至吃汤圆", task.nowbizname);
                var rows = new LinqHelper().GetSoGouArtListByNum("冬至的汤圆_冬至吃汤圆");
                Assert.Equal(rows.Single().id, task.ArticleList.Single().id);
                Assert.Equal("冬至的汤圆", rows.Single().title);

                // no hit: the result page holds neither links nor scripts
                url.Text = "没有这个词";
                Ui.Call(form, "btn_FetchArtlistFromPage_Click");
                Assert.Equal("此网页中没有找到文章", Ui.Messages(() => Ui.Call(form, "btn_getMenu_Click")));
            }
        }

        [Fact]
        public void PageThatAnswersAnErrorIsReportedAndNothingIsOpened()
        {
            Standin.Start();
            using (var form = new MultiDownForm())
            {
                Ui.Get<TextBox>(form, "txb_artPageUrl").Text = "https://mp.weixin.qq.com/s?__biz=bad";
                Assert.StartsWith("网页打开失败：", Ui.Messages(() => Ui.Call(form, "btn_FetchArtlistFromPage_Click")));
            }
        }

        [Fact]
        public void PageWithoutMenuKeepsArticleLinksOnlyAndImportDropsRepeatedTitles()
        {
            Standin.NewSaveDir();
            using (var form = new MultiDownForm())
            {
                typeof(MultiDownForm).GetField("artPageHtml", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form,
                    "<html><body><script>var x = 1;</script>" +
                    "<a href=\"https://mp.weixin.qq.com/s?a=1\">第一篇文章</a>" +
                    "<a href=\"https://mp.weixin.qq.com/s?a=1\">同一链接的文章</a>" +
                    "<a href=\"https://mp.weixin.qq.com/s?a=2\">第一篇文章</a>" +
                    "<a href=\"https://mp.weixin.qq.com/s?a=3\">更 多</a>" +
                    "<a href=\"https://mp.weixin.qq.com/s?a=4\">阅读原文的链接</a>" +
                    "<a href=\"/s?a=5\">站内链接的文章</a></body></html>");
                Ui.Call(form, "btn_getMenu_Click");
                Assert.Equal(new[] { "第一篇文章  https://mp.weixin.qq.com/s?a=1", "第一篇文章  https://mp.weixin.qq.com/s?a=2" }, Lines(form));

                Ui.Get<CheckBox>(form, "ckb_filterSGtitle").Checked = true;
                Ui.Get<TextBox>(form, "txb_artsavedir").Text = "自定义";
                Ui.Call(form, "btn_setwaitdown_Click");
                var task = Ui.Get<TaskConfig>(form, "taskconfig");
                Assert.Equal(2, task.ArticleListOriginal.Count);
                Assert.Equal("https://mp.weixin.qq.com/s?a=1", task.ArticleList.Single().arturl);
                // the title filter still applies with 过滤重复标题
                Ui.Get<TextBox>(form, "txb_titleblack").Text = "第一";
                Ui.Call(form, "btn_confirmfilter_Click");
                Assert.Empty(task.ArticleList);
            }
        }
    }
}
