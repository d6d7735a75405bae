using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;
using wechatSaver;

namespace wechatSaver.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartCreatesDatabaseFromSchemaAndLinqHelperRoundTripsAnArticle()
        {
            Standin.NewSaveDir();
            Assert.True(File.Exists(TotalConfig.dbPath));
            var art = new Article(null, "MzA5OTAwMDAwMQ==", "纸船晨报", "2024-01-02", "1", Standin.ArticleUrl("2650000101", "1", "x"), "纸船晨报创刊号", "9");
            art.pubstamp = "1704153900";
            art.readcount = 12;
            new LinqHelper().InsertArtList(new List<Article> { art });
            var back = new LinqHelper().GetArtListByBiz("MzA5OTAwMDAwMQ==");
            Assert.Single(back);
            Assert.Equal("纸船晨报创刊号", back[0].title);
            Assert.Equal(12, back[0].readcount);
            Assert.Equal("MzA5OTAwMDAwMQ==_1704153900_1", back[0].finger);
            new LinqHelper().UpdateArtDelFlag(back[0], "-2");
            Assert.Equal("-2", new LinqHelper().GetArtListByBiz("MzA5OTAwMDAwMQ==")[0].delflag);
        }

        [Fact]
        public void FreshStartOpensConfigFormAndAStoredFolderOpensBatchPage()
        {
            TotalConfig.mainDir = "未设置保存目录";
            using (var start = new StartForm())
            {
                start.Show();
                Assert.True(Ui.Pump(() => Ui.Get<ConfigForm>(start, "configForm") != null, 10));
                Assert.True(Ui.Get<ConfigForm>(start, "configForm").Visible);
                Assert.Null(Ui.Get<MultiDownForm>(start, "multidownForm"));
            }
            Standin.NewSaveDir();
            using (var start = new StartForm())
            {
                start.Show();
                Assert.True(Ui.Pump(() => Ui.Get<MultiDownForm>(start, "multidownForm") != null, 10));
                Assert.Null(Ui.Get<ConfigForm>(start, "configForm"));
            }
        }

        [Fact]
        public void GalleryPageAndHistoryHomeBodyAreRead()
        {
            string dir = Standin.NewSaveDir();
            Standin.Start();
            string page = Path.Combine(dir, "gallery.html");
            File.WriteAllText(page, CommonHelper.GetWXUrlTxt(Standin.ArticleUrl("2650000109", "1", "cde692cfc10891fd3f23ec92a130f804")));
            var gallery = GalleryHelper.GetImgPage(page);
            Assert.Equal(3, gallery.imgurllist.Count);
            Assert.StartsWith("https://mmbiz.qpic.cn/", gallery.imgurllist[0]);

            string home = CommonHelper.GetWXUrlTxt("https://mp.weixin.qq.com/mp/profile_ext?action=home&__biz=MzA5OTAwMDAwMQ==&uin=MTAwMjAwMzAw&key=b7c1e2f0a9d84c6e8f1a2b3c4d5e6f708192a3b4c5d6e7f8091a2b3c4d5e6f70");
            string changed = JsonHelper.GetChangedBodyForHome(home, 3000);
            Assert.Contains("setTimeout(function(){window.open('http://mp.weixin.qq.com/s?__biz=MzA5OTAwMDAwMQ==", changed);
        }
    }
}
