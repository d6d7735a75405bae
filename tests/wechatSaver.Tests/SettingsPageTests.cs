using System.IO;
using System.Windows.Forms;
using Xunit;
using wechatSaver;

namespace wechatSaver.Tests
{
    public class SettingsPageTests
    {
        [Fact]
        public void TestButtonReportsOkWithTheStandinAndFailureWithoutIt()
        {
            Standin.Start();
            Standin.NewSaveDir();
            var form = new MultiDownForm();
            Assert.StartsWith("测试成功", Ui.Messages(() => Ui.Call(form, "btn_set_Click")));
            Assert.True(File.Exists(Path.Combine(CommonHelper.GetExePath(), "test.pdf")));
            Standin.Stop();
            Assert.StartsWith("测试失败", Ui.Messages(() => Ui.Call(form, "btn_set_Click")));
        }

        [Fact]
        public void WaitSecondsNotAWholeNumberFallsBackToThreeAndTheFieldShowsIt()
        {
            var form = new MultiDownForm();
            var field = Ui.Get<TextBox>(form, "txb_waitseconds");
            field.Text = "5";
            Assert.Equal(5, Ui.Call(form, "GetWaitSeconds"));
            field.Text = "2.5";
            Assert.Equal(3, Ui.Call(form, "GetWaitSeconds"));
            Assert.Equal("3", field.Text);
        }

        [Fact]
        public void SetupPackSaysNotDownloadedThenDownloadPkgSavesTheInstallerBesideTheProgram()
        {
            Standin.Start();
            string file = Path.Combine(CommonHelper.GetExePath(), "setuppack.exe");
            File.Delete(file);
            var form = new MultiDownForm();
            Assert.Contains("尚未下载补丁", Ui.Messages(() => Ui.Call(form, "btn_setuppack_Click")));
            string msg = Ui.Messages(() =>
            {
                Ui.Call(form, "btn_setpkg_Click");
                Ui.Pump(() => File.Exists(file));
                Ui.Pump(() => false, 1);
            });
            Assert.Equal("补丁已下载到" + file + "，请点击[安装补丁]", msg);
            Assert.Equal("stand-in system update installer\n", File.ReadAllText(file));
            Assert.Equal("已下载100%", Ui.Get<Label>(form, "label41").Text);
            File.Delete(file);
        }
    }
}
