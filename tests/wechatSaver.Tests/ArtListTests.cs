using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using wechatSaver;

namespace wechatSaver.Tests
{
    /// <summary>The 生成数据 page: article link → account → key parameters → history → .dtz and rows.</summary>
    public class ArtListTests
    {
        private const string Biz = "MzA5OTAwMDAwMQ==";

        private static MultiDownForm ReadyForm(string capture = "capture_good.txt")
        {
            Standin.Start();
            Standin.NewSaveDir();
            TotalConfig.enddata = "";
            var form = new MultiDownForm();
            form.Show();
            Ui.Get<TextBox>(form, "txb_arturl").Text = Standin.ArticleUrl("2650000101", "1", "8be672f80843c0151fad71c3d877f0da");
            Ui.Call(form, "btn_transurl_Click");
            Ui.Call(form, "LoadKeyFile", Path.Combine(Standin.DataDir, capture));
            return form;
        }

        private static string RunList(MultiDownForm form, string handler)
        {
            return Ui.Messages(() =>
            {
                Ui.Call(form, handler);
                Assert.True(Ui.Get<Control>(form, "prg_art").Visible);
                Assert.True(Ui.Pump(() => Ui.Get<Button>(form, "btn_allart").Enabled));
            });
        }

        [Fact]
        public void ArticleLinkGivesWholeAccountListInDtzAndDatabase()
        {
            var form = ReadyForm();
            Assert.Equal("https://mp.weixin.qq.com/mp/profile_ext?action=home&__biz=" + Biz, Ui.Get<TextBox>(form, "txb_homeurl").Text);
            Assert.Equal("纸船晨报", TotalConfig.nowbizname);
            Assert.Equal(Biz, Ui.Get<TaskConfig>(form, "taskconfig").nowbiz);
            Assert.Equal("已获取参数", Ui.Get<Label>(form, "lbl_step5").Text);

            string msg = RunList(form, "btn_allart_Click");
            string dtz = Ui.Get<string>(form, "lastdtzpath");
            Assert.Equal("数据已生成：" + dtz, msg);
            Assert.Equal(Path.Combine(TotalConfig.mainDir, "纸船晨报"), Path.GetDirectoryName(dtz));
            Ui.Get<TabControl>(form, "skinTabControl1").SelectedIndex = 1;
            Assert.True(Ui.Get<Control>(form, "btn_loaddaochu").Visible);

            var db = ArtListDB.dtz2db(dtz);
            Assert.Equal(18, db.artlist.Count);
            Assert.Equal(18, db.totalcount);
            Assert.True(db.toEnd);
            Assert.Empty(db.wrongOffsetList);
            Assert.Equal(Biz, db.biz);
            Assert.Equal("纸船晨报", db.bizname);
            Assert.Contains("wap_sid2=", db.cookie);
            Assert.Equal("20240115_084500", db.artlist[0].pubdate);
            Assert.Equal("20240102_080500", db.artlist.Last().pubdate);
            Assert.Equal(18, new LinqHelper().GetArtListByBiz(Biz).Count);
            form.Close();
        }

        [Fact]
        public void DateStopsTheListAndRecentTakesTheNewestPageOnly()
        {
            var form = ReadyForm();
            var picker = Ui.Get<DateTimePicker>(form, "skinDateTimePicker_searchenddata");
            picker.Value = new DateTime(2024, 1, 10);
            Assert.True(Ui.Get<RadioButton>(form, "rdb_recent").Checked);

            RunList(form, "btn_allart_Click");
            var recent = ArtListDB.dtz2db(Ui.Get<string>(form, "lastdtzpath"));
            Assert.Equal(7, recent.artlist.Count);
            Assert.False(recent.toEnd);
            Assert.Equal("20240110_101000", recent.artlist.Min(a => a.pubdate));

            Ui.Get<RadioButton>(form, "rdb_allart").Checked = true;
            RunList(form, "btn_getrecent_Click");
            var newest = ArtListDB.dtz2db(Ui.Get<string>(form, "lastdtzpath"));
            Assert.Equal(13, newest.artlist.Count);
            Assert.False(newest.toEnd);
            Assert.Equal("20240105_211000", newest.artlist.Min(a => a.pubdate));
            form.Close();
        }

        [Fact]
        public void ExpiredKeyGivesTheBreakReasonAndTestButtonTellsKeysApart()
        {
            var form = ReadyForm("capture_expired.txt");
            Assert.Equal("已获取参数", Ui.Get<Label>(form, "lbl_step5").Text);
            Assert.Equal(TotalConfig.breakreason, RunList(form, "btn_allart_Click"));
            Assert.Equal("", Ui.Get<string>(form, "lastdtzpath"));
            Assert.Equal(TotalConfig.breakreason, Ui.Messages(() => Ui.Call(form, "button2_Click_3")));

            Ui.Call(form, "LoadKeyFile", Path.Combine(Standin.DataDir, "capture_good.txt"));
            Assert.Equal("参数有效，可以获取文章列表", Ui.Messages(() => Ui.Call(form, "button2_Click_3")));
            form.Close();
        }

        [Fact]
        public void WrongInputsAreReported()
        {
            Standin.Start();
            Standin.NewSaveDir();
            var form = new MultiDownForm();
            var arturl = Ui.Get<TextBox>(form, "txb_arturl");
            arturl.Text = "";
            Assert.Equal("请输入正确的微信文章链接", Ui.Messages(() => Ui.Call(form, "btn_transurl_Click")));
            arturl.Text = "https://mp.weixin.qq.com/mp/profile_ext?action=home&__biz=" + Biz;
            Assert.Equal("请输入正确的微信文章链接", Ui.Messages(() => Ui.Call(form, "btn_transurl_Click")));
            arturl.Text = Standin.ArticleUrl("2650000101", "1", "wrongsn");
            Assert.Equal("未能从此文章找到公众号，请换一篇文章", Ui.Messages(() => Ui.Call(form, "btn_transurl_Click")));

            TotalConfig.nowbiz = Biz;
            ReadCommentHelper.keyparamsDict = null;
            Assert.Equal("请先点击[准备评论]，选择抓取到的请求文件", Ui.Messages(() => Ui.Call(form, "btn_allart_Click")));

            string capture = File.ReadAllText(Path.Combine(Standin.DataDir, "capture_good.txt"));
            string nomarker = Path.Combine(TotalConfig.mainDir, "nomarker.txt");
            File.WriteAllText(nomarker, capture.Replace(">>>>^<<<", ""));
            Assert.Equal("所选文件不是抓取到的请求文件，请重新选择", Ui.Messages(() => Ui.Call(form, "LoadKeyFile", nomarker)));
            string nokey = Path.Combine(TotalConfig.mainDir, "nokey.txt");
            File.WriteAllText(nokey, capture.Replace("&key=", "&nokey="));
            Assert.Equal("未获取到参数，请打开此号的另一篇文章重新抓取", Ui.Messages(() => Ui.Call(form, "LoadKeyFile", nokey)));
            Assert.Equal("未获取到参数", Ui.Get<Label>(form, "lbl_step5").Text);
            Assert.Null(ReadCommentHelper.keyparamsDict);
            form.Dispose();
        }

        [Fact]
        public void HistoryPageParsesTextImageAndMultiPostsAndSkipsDuplicateLinks()
        {
            string link = "https://mp.weixin.qq.com/s?__biz=QQ==&amp;mid=7&amp;idx={0}&amp;sn=s{0}#wechat_redirect";
            Func<int, string> art = i => "\"title\":\"t" + i + "\",\"content_url\":\"" + string.Format(link, i) + "\",\"digest\":\"d\",\"source_url\":\"\",\"cover\":\"c\",\"author\":\"a\",\"del_flag\":1";
            string list = "{\"list\":["
                + "{\"comm_msg_info\":{\"type\":1,\"datetime\":1704153900,\"content\":\"早上好 planning\\\\n\\\\n明天见\"}},"
                + "{\"comm_msg_info\":{\"type\":3,\"datetime\":1704153800},\"image_msg_ext_info\":{\"cdn_url\":\"https://mmbiz.qpic.cn/x\"}},"
                + "{\"comm_msg_info\":{\"type\":49,\"datetime\":1704153700},\"app_msg_ext_info\":{" + art(1) + ",\"is_multi\":1,\"multi_app_msg_item_list\":[{" + art(2) + "},{" + art(1) + "},{" + art(3) + "}]}},"
                + "{\"comm_msg_info\":{\"type\":49,\"datetime\":1704153600},\"app_msg_ext_info\":{" + art(3) + ",\"is_multi\":0,\"multi_app_msg_item_list\":[]}}]}";
            string page = new Newtonsoft.Json.Linq.JObject { ["errmsg"] = "ok", ["general_msg_list"] = list }.ToString();

            var arts = ArtHelper.GetArtListFromJsonTxt(page, "QQ==", "号");
            Assert.Equal(new[] { "1", "3", "49", "49", "49" }, arts.Select(a => a.arttype));
            Assert.Equal("早上好 planning<br>明天见", arts[0].content);
            Assert.Equal("https://mmbiz.qpic.cn/x", arts[1].arturl);
            Assert.Equal(new[] { "t1", "t2", "t3" }, arts.Skip(2).Select(a => a.title));
            Assert.Equal(new[] { "1", "2", "3" }, arts.Skip(2).Select(a => a.artidx));
            Assert.All(arts, a => Assert.Equal("号", a.bizname));
        }

        [Fact]
        public void HistoryReadForCommentsGivesYearFirstDatesAndSkipsEmptyLinks()
        {
            string link = "https://mp.weixin.qq.com/s?__biz=QQ==&mid=7&idx={0}&sn=s{0}";
            string list = "{\"list\":[{\"comm_msg_info\":{\"type\":49,\"datetime\":1704153700},\"app_msg_ext_info\":{\"title\":\"t1\",\"content_url\":\"" + string.Format(link, 1)
                + "\",\"is_multi\":1,\"multi_app_msg_item_list\":[{\"title\":\"gone\",\"content_url\":\"\"},{\"title\":\"t2\",\"content_url\":\"" + string.Format(link, 2) + "\"}]}}]}";
            string page = new Newtonsoft.Json.Linq.JObject { ["general_msg_list"] = list }.ToString();
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
            try
            {
                var arts = ReadCommentHelper.GetArtListFromJsonTxt(page, "QQ==", "号");
                Assert.Equal(new[] { "t1", "t2" }, arts.Select(a => a.title));
                Assert.All(arts, a => Assert.Equal("2024-01-02", a.pubdate));
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }
    }
}
