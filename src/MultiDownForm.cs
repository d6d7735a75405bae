using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;

namespace wechatSaver
{
    public partial class MultiDownForm
    {
        // The task that the 批量下载 page imports, filters and downloads.
        private TaskConfig taskconfig = new TaskConfig();
        // The data file that the 生成数据 page wrote last (导入刚生成的数据).
        private string lastdtzpath = "";

        public MultiDownForm()
        {
            InitializeComponent();
            ShowLoginState();
        }

        private void btn_analyse_Click(object sender, EventArgs e)
        {
        }

        private void btn_exportexcel_Click(object sender, EventArgs e)
        {
        }

        private void btn_exportcomment_Click(object sender, EventArgs e)
        {
        }

        private void btn_search_Click(object sender, EventArgs e)
        {
        }

        private void btn_htmlrename_Click(object sender, EventArgs e)
        {
        }

        private void bgWorker_down_DoWork(object sender, DoWorkEventArgs e)
        {
        }

        private void bgWorker_down_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        private void bgWorker_down_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }

        private void panel_configmain_Paint(object sender, PaintEventArgs e)
        {
        }

        private void button1_Click_3(object sender, EventArgs e)
        {
        }

        private void btn_set_Click(object sender, EventArgs e)
        {
        }

        private void btn_setuppack_Click(object sender, EventArgs e)
        {
        }

        private void btn_loaddaochu_Click(object sender, EventArgs e)
        {
        }

        private void lbl_loaddaochu_Click(object sender, EventArgs e)
        {
        }

        private void btn_confirmfilter_Click(object sender, EventArgs e)
        {
        }

        private void dt_start_ValueChanged(object sender, EventArgs e)
        {
        }

        private void dt_end_ValueChanged(object sender, EventArgs e)
        {
        }

        private void ckb_bydate_CheckedChanged_1(object sender, EventArgs e)
        {
        }

        private void ckb_comment_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void btn_loaddb_Click(object sender, EventArgs e)
        {
        }

        private void btn_start_Click(object sender, EventArgs e)
        {
        }

        private void button_cancel_Click(object sender, EventArgs e)
        {
        }

        private void btn_readdowned_Click(object sender, EventArgs e)
        {
        }

        private void btn_artlisthelpvideo_Click(object sender, EventArgs e)
        {
        }

        private void btn_openwxpage_Click(object sender, EventArgs e)
        {
        }

        private void btn_getMenu_Click(object sender, EventArgs e)
        {
        }

        private void btn_setwaitdown_Click(object sender, EventArgs e)
        {
        }

        private void btn_FetchArtlistFromPage_Click(object sender, EventArgs e)
        {
        }

        private void skinTabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (skinTabControl1.SelectedTab == skinTabPage7)
            {
                ShowLoginState();
            }
        }

        /// <summary>
        /// With a stored token the bought accounts and the tracking button show; MonitorForm works
        /// only with a token.
        /// </summary>
        private void ShowLoginState()
        {
            bool login = TotalConfig.Checkjwt;
            panel_config.Visible = login;
            btn_addmonitorbiz.Visible = login;
            lbl_login.Text = login ? "已登录 " + TotalConfig.username : "未登录";
        }

        private void button4_Click(object sender, EventArgs e)
        {
            browser_userinfo.Url = browser_userinfo.Url;
        }

        private void btn_allart_Click(object sender, EventArgs e)
        {
        }

        private void btn_getrecent_Click(object sender, EventArgs e)
        {
        }

        private void skinDateTimePicker_searchenddata_SelectedValueChange(object sender, DateTime value)
        {
        }

        private void btn_transurl_Click(object sender, EventArgs e)
        {
        }

        private void btn_ArtComment_Click(object sender, EventArgs e)
        {
        }

        private void button2_Click_3(object sender, EventArgs e)
        {
        }

        private void linklabel_xieyi_LinkClicked_1(object sender, LinkLabelLinkClickedEventArgs e)
        {
            browser_userinfo.Url = CommonHelper.RedirectUrl("https://www.vendor.example/p/xieyi.html");
        }

        private void btn_login_Click(object sender, EventArgs e)
        {
            if (!ckb_user.Checked)
            {
                MessageBox.Show("请先阅读并同意用户协议");
                return;
            }
            if (bgWorker_login != null && bgWorker_login.IsBusy) return;
            JObject qr;
            try
            {
                qr = JObject.Parse(CommonHelper.POSTSelfUrlJSON(TotalConfig.requestQRImgurl, new Dictionary<string, string>()));
            }
            catch (Exception ex)
            {
                CommonHelper.SaveLog("request qr wrong " + ex.ToString());
                MessageBox.Show("获取登录二维码出错,请重试或联系管理员");
                return;
            }
            if ((string)qr["status"] != "ok")
            {
                MessageBox.Show("获取登录二维码出错,请重试或联系管理员");
                return;
            }
            if (pb_loginqr == null)
            {
                pb_loginqr = new PictureBox();
                pb_loginqr.Location = new Point(grpbx_ceshi.Left, grpbx_ceshi.Bottom + 10);
                pb_loginqr.Size = new Size(200, 200);
                pb_loginqr.SizeMode = PictureBoxSizeMode.Zoom;
                skinTabPage7.Controls.Add(pb_loginqr);
                pb_loginqr.BringToFront();
                bgWorker_login = new BackgroundWorker();
                bgWorker_login.DoWork += bgWorker_login_DoWork;
                bgWorker_login.RunWorkerCompleted += bgWorker_login_RunWorkerCompleted;
            }
            pb_loginqr.Image = Image.FromStream(new MemoryStream(Convert.FromBase64String((string)qr["qrimg"])));
            pb_loginqr.Visible = true;
            lbl_login.Text = "请用微信扫码登录";
            bgWorker_login.RunWorkerAsync((string)qr["extinfo"]);
        }

        // The sign-in QR, shown on the page until the scan is confirmed or the time is up.
        private PictureBox pb_loginqr;
        private BackgroundWorker bgWorker_login;
        private const int loginTimeLimit = 120;

        /// <summary>
        /// Asks the server every 2 seconds whether the QR (argument: its id) was scanned; the
        /// answer that carries the token is the result, null when the time limit passes.
        /// </summary>
        private void bgWorker_login_DoWork(object sender, DoWorkEventArgs e)
        {
            Dictionary<string, string> postDic = new Dictionary<string, string>();
            postDic["qrid"] = (string)e.Argument;
            int start = TimeHelper.GetNowStampInt();
            while (TimeHelper.GetNowStampInt() - start < loginTimeLimit)
            {
                try
                {
                    string retStr = CommonHelper.POSTSelfUrlJSON(TotalConfig.checkQRScanResulturl, postDic);
                    if (ConvertHelper.Convert2retItem(retStr).status == "ok")
                    {
                        e.Result = retStr;
                        return;
                    }
                }
                catch (Exception ex)
                {
                    CommonHelper.SaveLog("check qr wrong " + ex.ToString());
                }
                System.Threading.Thread.Sleep(2000);
            }
        }

        private void bgWorker_login_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            pb_loginqr.Visible = false;
            string retStr = e.Result as string;
            if (retStr == null)
            {
                lbl_login.Text = "登录超时，请重新登录";
                return;
            }
            retItem retitem = ConvertHelper.Convert2retItem(retStr);
            TotalConfig.jwt = retitem.jwt;
            TotalConfig.username = (string)JObject.Parse(retStr)["username"] ?? "";
            lsb_bizlist.Items.Clear();
            if (retitem.bizlist != null)
            {
                foreach (BizInfo bizinfo in retitem.bizlist)
                {
                    lsb_bizlist.Items.Add(new DSkin.DirectUI.DuiLabel() { Text = bizinfo.bizname, Tag = bizinfo });
                }
            }
            ShowLoginState();
        }

        private void btn_addmonitorbiz_Click(object sender, EventArgs e)
        {
            if (monitorForm != null)
            {
                monitorForm.Activate();
                return;
            }
            monitorForm = new MonitorForm();
            monitorForm.CloseCB = (string msg) =>
            {
                monitorForm = null;
                return msg;
            };
            monitorForm.Show();
        }

        // The open tracking window; one at a time.
        private MonitorForm monitorForm;

        private void ckb_xiufu_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void panel_xiufu_Paint(object sender, PaintEventArgs e)
        {
        }

        private void btn_setpkg_Click(object sender, EventArgs e)
        {
        }

        private void bgWorker_search_DoWork(object sender, DoWorkEventArgs e)
        {
        }

        private void bgWorker_search_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        private void bgWorker_search_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }

        private void bgWorker_analyse_DoWork(object sender, DoWorkEventArgs e)
        {
        }

        private void bgWorker_analyse_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        private void bgWorker_analyse_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }

        private void bgworker_htmlrename_DoWork(object sender, DoWorkEventArgs e)
        {
        }

        private void bgworker_htmlrename_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        private void bgworker_htmlrename_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }
    }
}
