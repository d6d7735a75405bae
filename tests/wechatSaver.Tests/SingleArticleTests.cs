using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using wechatSaver;

namespace wechatSaver.Tests
{
    public class SingleArticleTests
    {
        [Fact]
        public void SaveOneArtFormSavesAStandinArticleWithItsImages()
        {
            string dir = Standin.NewSaveDir();
            Standin.Start();
            using (var form = new SaveOneArtForm())
            {
                form.Show();
                Ui.Get<TextBox>(form, "txb_arturl").Text = Standin.ArticleUrl("2650000101", "1", "8be672f80843c0151fad71c3d877f0da");
                Ui.Call(form, "btn_down_Click");
                var status = Ui.Get<Label>(form, "lbl_status");
                Assert.True(Ui.Pump(() => status.Text.StartsWith("已保存") || status.Text.StartsWith("下载失败")));
                Assert.StartsWith("已保存", status.Text);
                string html = status.Text.Substring("已保存：".Length);
                Assert.Equal(Path.Combine(dir, "单篇文章"), Path.GetDirectoryName(html));
                string saved = File.ReadAllText(html);
                Assert.Contains("纸船晨报创刊号", saved);
                Assert.Contains("2024-01-02", saved);
                Assert.Contains(" src=\"images/", saved);
                Assert.DoesNotContain("src=\"//res.wx.qq.com", saved);
                Assert.Equal(2, Directory.GetFiles(Path.Combine(dir, "单篇文章", "images")).Length);
            }
        }

        [Fact]
        public void ImageSentInChunksWithoutLengthIsSavedWhole()
        {
            byte[] png = File.ReadAllBytes(Path.Combine(Standin.DataDir, "media", "sbPng01.png"));
            string server = Standin.Serve(ctx =>
            {
                ctx.Response.SendChunked = true;
                ctx.Response.OutputStream.Write(png, 0, png.Length);
            });
            string saved = Path.Combine(Standin.NewSaveDir(), "chunked.png");
            string old = CommonHelper.serverBase;
            CommonHelper.serverBase = server;
            try
            {
                Assert.Equal("ok", new ImgHelper(null).DownImg("https://mmbiz.qpic.cn/mmbiz_png/sbPng01/640?wx_fmt=png", saved));
            }
            finally
            {
                CommonHelper.serverBase = old;
            }
            Assert.Equal(png, File.ReadAllBytes(saved));
        }

        [Fact]
        public void EmptyOrNonArticleLinkIsRefusedWithoutRequest()
        {
            using (var form = new SaveOneArtForm())
            {
                foreach (var link in new[] { "", "https://example.com/a" })
                {
                    Ui.Get<TextBox>(form, "txb_arturl").Text = link;
                    Assert.Equal("请输入正确的微信文章链接", Ui.Messages(() => Ui.Call(form, "btn_down_Click")));
                    Assert.Equal("", Ui.Get<Label>(form, "lbl_status").Text);
                }
            }
        }

        [Fact]
        public void CapturedRequestBecomesKeysThroughTheSignedEncryptedExchange()
        {
            Standin.Start();
            var keys = ReadCommentHelper.RequestDictFromRemote(File.ReadAllText(Path.Combine(Standin.DataDir, "capture_good.txt")));
            Assert.Equal("MTAwMjAwMzAw", keys["uin"]);
            Assert.Equal("b7c1e2f0a9d84c6e8f1a2b3c4d5e6f708192a3b4c5d6e7f8091a2b3c4d5e6f70", keys["key"]);
            Assert.Same(keys, ReadCommentHelper.keyparamsDict);
            var withoutKey = string.Join("\n", File.ReadAllLines(Path.Combine(Standin.DataDir, "capture_good.txt")).Select(l => l.Replace("key=", "nokey=")));
            Assert.Null(ReadCommentHelper.RequestDictFromRemote(withoutKey));
        }
    }
}
