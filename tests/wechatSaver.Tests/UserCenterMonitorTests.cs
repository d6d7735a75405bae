using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DSkin.Controls;
using Xunit;
using wechatSaver;

namespace wechatSaver.Tests
{
    public class UserCenterMonitorTests
    {
        /// <summary>Signs in with the calls that 登录 makes (RequestQR, then CheckQRScanedLoop); returns the stand-in's token.</summary>
        private static string SignIn()
        {
            string qrid = ConvertHelper.Convert2retItem(CommonHelper.POSTSelfUrlJSON(TotalConfig.requestQRImgurl, new Dictionary<string, string>())).extinfo;
            var post = new Dictionary<string, string> { { "qrid", qrid } };
            CommonHelper.POSTSelfUrlJSON(TotalConfig.checkQRScanResulturl, post);   // the first check answers "wait"
            return ConvertHelper.Convert2retItem(CommonHelper.POSTSelfUrlJSON(TotalConfig.checkQRScanResulturl, post)).jwt;
        }

        [Fact]
        public void LoginNeedsAgreementThenStoresTokenFromQRAndShowsTracking()
        {
            Standin.Start();
            TotalConfig.jwt = "";
            using (var form = new MultiDownForm())
            {
                form.Show();
                var tabs = Ui.Get<TabControl>(form, "skinTabControl1");
                tabs.SelectedTab = Ui.Get<TabPage>(form, "skinTabPage7");
                var ckb = Ui.Get<CheckBox>(form, "ckb_user");
                ckb.Checked = false;
                Assert.Equal("请先阅读并同意用户协议", Ui.Messages(() => Ui.Call(form, "btn_login_Click")));
                Assert.Null(Ui.Get<PictureBox>(form, "pb_loginqr"));

                ckb.Checked = true;
                Ui.Call(form, "btn_login_Click");
                Assert.NotNull(Ui.Get<PictureBox>(form, "pb_loginqr").Image);
                Assert.False(TotalConfig.Checkjwt);
                var worker = Ui.Get<BackgroundWorker>(form, "bgWorker_login");
                Assert.True(Ui.Pump(() => !worker.IsBusy, 30));

                Assert.StartsWith("standin.", TotalConfig.jwt);
                Assert.StartsWith("已登录 测试用户", Ui.Get<Label>(form, "lbl_login").Text);
                Assert.True(Ui.Get<Control>(form, "panel_config").Visible);
                tabs.SelectedTab = Ui.Get<TabPage>(form, "skinTabPage3");
                Assert.True(Ui.Get<Control>(form, "btn_addmonitorbiz").Visible);
                Assert.False(TotalConfig.isvip);
            }
        }

        [Fact]
        public void TrackingAddsAccountSavesNewArticlesAsHtmlAndPdfAndRemovesIt()
        {
            Standin.Start();
            string dir = Standin.NewSaveDir();
            TotalConfig.jwt = SignIn();
            using (var form = new MultiDownForm())
            {
                Ui.Call(form, "btn_addmonitorbiz_Click");
                var mf = Ui.Get<MonitorForm>(form, "monitorForm");
                Ui.Call(form, "btn_addmonitorbiz_Click");
                Assert.Same(mf, Ui.Get<MonitorForm>(form, "monitorForm"));

                var txb = Ui.Get<TextBox>(mf, "txb_arturl");
                txb.Text = "https://example.com/a.html";
                Assert.Contains("请输入公众号任意一篇文章的网址", Ui.Messages(() => Ui.Call(mf, "btn_searchBiz_Click")));
                txb.Text = Standin.ArticleUrl("2650000301", "1", "dade68dc87d7b91c977746dc9e75a8bd", "MzA5OTAwMDAwMw==");
                Ui.Call(mf, "btn_searchBiz_Click");
                Assert.Equal("星河杂记", Ui.Get<TextBox>(mf, "txb_name").Text);
                Assert.NotNull(Ui.Get<PictureBox>(mf, "pb_face").Image);
                Assert.Equal("成功添加跟踪[星河杂记]", Ui.Messages(() => Ui.Call(mf, "btn_addmonitorbiz_Click")));

                Ui.Call(mf, "btn_fetchnew_Click");
                var grid = Ui.Get<DSkinGridList>(mf, "glst_artlst");
                Assert.Equal(2, grid.Rows.Count);
                Assert.True(Ui.Pump(() => grid.Rows.All(r => (string)r.Cells[3].Value == "已下载"), 90));
                Assert.True(File.Exists(Path.Combine(dir, "星河杂记", "html", "20240110_1.html")));
                Assert.True(File.Exists(Path.Combine(dir, "星河杂记", "pdf", "20240110_1_星空下的河流.pdf")));
                Assert.True(File.Exists(Path.Combine(dir, "星河杂记", "pdf", "20240113_1_清晨观星笔记.pdf")));

                var bizlist = Ui.Get<DSkinListBox>(mf, "lsb_bizlist");
                bizlist.SelectedIndex = 0;
                Ui.Call(mf, "btn_delBiz_Click");
                Assert.Empty(bizlist.Items);

                mf.Close();
                Assert.Null(Ui.Get<MonitorForm>(form, "monitorForm"));
            }
        }

        [Fact]
        public void AvatarThatCannotBeHadLeavesThePictureEmptyAndAFailedRemovalIsReported()
        {
            Standin.Start();
            Standin.NewSaveDir();
            TotalConfig.jwt = SignIn();
            using (var mf = new MonitorForm())
            {
                mf.CloseCB = s => s;
                string url = Standin.ArticleUrl("2650000301", "1", "dade68dc87d7b91c977746dc9e75a8bd", "MzA5OTAwMDAwMw==");
                byte[] page = System.Text.Encoding.UTF8.GetBytes(CommonHelper.GetWXUrlTxt(url));
                Ui.Get<TextBox>(mf, "txb_arturl").Text = url;
                Ui.Call(mf, "btn_searchBiz_Click");
                var face = Ui.Get<PictureBox>(mf, "pb_face");
                Assert.NotNull(face.Image);
                Assert.Equal("成功添加跟踪[星河杂记]", Ui.Messages(() => Ui.Call(mf, "AddMonitor", "MzA5OTAwMDAwMw==", "星河杂记", "")));
                Ui.Get<DSkinListBox>(mf, "lsb_bizlist").SelectedIndex = 0;
                string standin = CommonHelper.serverBase;
                try
                {
                    // the page is served, the avatar is not
                    CommonHelper.serverBase = Standin.Serve(ctx =>
                    {
                        if (ctx.Request.Url.AbsolutePath.StartsWith("/mp.weixin.qq.com/"))
                            ctx.Response.OutputStream.Write(page, 0, page.Length);
                        else
                            ctx.Response.StatusCode = 404;
                    });
                    Ui.Call(mf, "btn_searchBiz_Click");
                    Assert.Equal("星河杂记", Ui.Get<TextBox>(mf, "txb_name").Text);
                    Assert.Null(face.Image);

                    CommonHelper.serverBase = Standin.Serve(ctx => ctx.Response.StatusCode = 500);
                    Assert.Equal("删除失败，请重试", Ui.Messages(() => Ui.Call(mf, "btn_delBiz_Click")));
                    Assert.Single(Ui.Get<DSkinListBox>(mf, "lsb_bizlist").Items);
                }
                finally
                {
                    CommonHelper.serverBase = standin;
                }
            }
        }

        [Fact]
        public void AddMonitorReadsServerAnswersNologinOkNobizAndCountlimit()
        {
            Standin.Start();
            TotalConfig.jwt = "standin.test" + Guid.NewGuid().ToString("N");
            using (var mf = new MonitorForm())
            {
                mf.CloseCB = s => s;
                Assert.Equal("请先登录", Ui.Messages(() => Ui.Call(mf, "AddMonitor", "MzA5OTAwMDAwMQ==", "纸船晨报", "")));
                TotalConfig.jwt = SignIn();
                string msgs = Ui.Messages(() =>
                {
                    Ui.Call(mf, "AddMonitor", "MzA5OTAwMDAwMQ==", "纸船晨报", "");
                    Ui.Call(mf, "AddMonitor", "MzA5OTAwMDAwMg==", "灯笼笔记", "");
                    Ui.Call(mf, "AddMonitor", "MzA5OTAwMDAwMw==", "星河杂记", "");
                    Ui.Call(mf, "AddMonitor", "MzA5OTAwMDAwOQ==", "无此号", "");
                });
                Assert.Equal("成功添加跟踪[纸船晨报]|成功添加跟踪[灯笼笔记]|达到最多跟踪数量|抱歉我们的跟踪数据库中暂无此号[无此号]，后期可能会添加。", msgs);
                var names = Ui.Get<DSkinListBox>(mf, "lsb_bizlist").Items.Select(i => i.Text);
                Assert.Equal(new[] { "纸船晨报", "灯笼笔记" }, names);
            }
        }

        [Fact]
        public void MergeKeepsOldArticlesFirstAndDropsNewOnesWithTheSameKey()
        {
            using (var mf = new MonitorForm())
            {
                mf.CloseCB = s => s;
                Func<string, string, string, Article> art = (date, idx, title) =>
                    new Article { biz = "B", pubdate = date, artidx = idx, title = title };
                var old = new List<Article> { art("20240110", "1", "旧一"), art("20240110", "2", "旧二") };
                var merged = (List<Article>)Ui.Call(mf, "Merge2Artlist",
                    new List<Article> { art("20240110", "2", "重复"), art("20240113", "1", "新:文") }, old);
                Assert.Equal(new[] { "旧一", "旧二", "新:文" }, merged.Select(a => a.title));
                Assert.Equal("20240113_1", merged[2].pubdate_idx);
                Assert.Equal(Utility.FilterTitle("新:文"), merged[2].savetitle);
            }
        }
    }
}
