using System.IO;
using System.Collections.Generic;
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
        }
    }
}
