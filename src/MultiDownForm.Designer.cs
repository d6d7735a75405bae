using CCWin.SkinControl;

namespace wechatSaver
{
    public partial class MultiDownForm
    {
        private void InitializeSettingsAndDownloadPages()
        {
            // 
            // label42
            // 
            skinAnimator1.SetDecoration(this.label42, DecorationType.None);
            this.label42.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label42.Location = new System.Drawing.Point(12, 18);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(233, 12);
            this.label42.TabIndex = 97;
            this.label42.Text = "搜索包含关键字的文章(需先完成批量下载)";
            // 
            // txb_searchword
            // 
            skinAnimator1.SetDecoration(this.txb_searchword, DecorationType.None);
            this.txb_searchword.Location = new System.Drawing.Point(331, 18);
            this.txb_searchword.Name = "txb_searchword";
            this.txb_searchword.Size = new System.Drawing.Size(100, 21);
            this.txb_searchword.TabIndex = 90;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            skinAnimator1.SetDecoration(this.label43, DecorationType.None);
            this.label43.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label43.Location = new System.Drawing.Point(284, 21);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(41, 12);
            this.label43.TabIndex = 81;
            this.label43.Text = "关键字";
            // 
            // lbl_serachinfo
            // 
            this.lbl_serachinfo.AutoSize = true;
            skinAnimator1.SetDecoration(this.lbl_serachinfo, DecorationType.None);
            this.lbl_serachinfo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_serachinfo.Location = new System.Drawing.Point(277, 48);
            this.lbl_serachinfo.Name = "lbl_serachinfo";
            this.lbl_serachinfo.Size = new System.Drawing.Size(11, 12);
            this.lbl_serachinfo.TabIndex = 93;
            this.lbl_serachinfo.Text = " ";
            //
            // skinTabPage3
            //
            this.skinTabPage3.BackColor = System.Drawing.Color.White;
            this.skinTabPage3.Controls.Add(this.panel_kefu);
            this.skinTabPage3.Controls.Add(this.dSkinLabel6);
            this.skinTabPage3.Controls.Add(this.dSkinPictureBox1);
            this.skinTabPage3.Controls.Add(this.lbl_buy2);
            this.skinTabPage3.Controls.Add(this.panel_configmain);
            this.skinTabPage3.Controls.Add(this.panel_configfix);
            skinAnimator1.SetDecoration(this.skinTabPage3, DecorationType.None);
            this.skinTabPage3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.skinTabPage3.ImageIndex = 2;
            this.skinTabPage3.Location = new System.Drawing.Point(0, 70);
            this.skinTabPage3.Name = "skinTabPage3";
            this.skinTabPage3.Size = new System.Drawing.Size(1244, 535);
            this.skinTabPage3.TabIndex = 2;
            this.skinTabPage3.TabItemImage = null;
            this.skinTabPage3.Text = "设置";
            // 
            // panel_kefu
            // 
            this.panel_kefu.Controls.Add(this.pictureBox1);
            this.panel_kefu.Controls.Add(this.dSkinLabel2);
            skinAnimator1.SetDecoration(this.panel_kefu, DecorationType.None);
            this.panel_kefu.Location = new System.Drawing.Point(939, 251);
            this.panel_kefu.Name = "panel_kefu";
            this.panel_kefu.Size = new System.Drawing.Size(244, 270);
            this.panel_kefu.TabIndex = 93;
            // 
            // pictureBox1
            // 
            skinAnimator1.SetDecoration(this.pictureBox1, DecorationType.None);
            this.pictureBox1.Image = global::wechatSaver.Properties.Resources.qr2_20190506;
            this.pictureBox1.Location = new System.Drawing.Point(44, 107);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(163, 156);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 79;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.WaitOnLoad = true;
            // 
            // dSkinLabel2
            // 
            skinAnimator1.SetDecoration(this.dSkinLabel2, DecorationType.None);
            this.dSkinLabel2.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dSkinLabel2.ForeColor = System.Drawing.Color.Blue;
            this.dSkinLabel2.Location = new System.Drawing.Point(70, 35);
            this.dSkinLabel2.Name = "dSkinLabel2";
            this.dSkinLabel2.Size = new System.Drawing.Size(94, 27);
            this.dSkinLabel2.TabIndex = 89;
            this.dSkinLabel2.Text = "联系客服";
            // 
            // dSkinLabel6
            // 
            skinAnimator1.SetDecoration(this.dSkinLabel6, DecorationType.None);
            this.dSkinLabel6.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dSkinLabel6.ForeColor = System.Drawing.Color.SlateGray;
            this.dSkinLabel6.Location = new System.Drawing.Point(67, 503);
            this.dSkinLabel6.Name = "dSkinLabel6";
            this.dSkinLabel6.Size = new System.Drawing.Size(193, 18);
            this.dSkinLabel6.TabIndex = 92;
            this.dSkinLabel6.Text = "此二维码与\"批量下载\"处相同";
            // 
            // dSkinPictureBox1
            // 
            skinAnimator1.SetDecoration(this.dSkinPictureBox1, DecorationType.None);
            this.dSkinPictureBox1.Image = global::wechatSaver.Properties.Resources.buyqr;
            this.dSkinPictureBox1.Images = new System.Drawing.Image[] {
        global::wechatSaver.Properties.Resources.buyqr};
            this.dSkinPictureBox1.Location = new System.Drawing.Point(92, 359);
            this.dSkinPictureBox1.Name = "dSkinPictureBox1";
            this.dSkinPictureBox1.Size = new System.Drawing.Size(123, 138);
            this.dSkinPictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.dSkinPictureBox1.TabIndex = 91;
            this.dSkinPictureBox1.Text = "dSkinPictureBox1";
            // 
            // lbl_buy2
            // 
            skinAnimator1.SetDecoration(this.lbl_buy2, DecorationType.None);
            this.lbl_buy2.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_buy2.ForeColor = System.Drawing.Color.Blue;
            this.lbl_buy2.Location = new System.Drawing.Point(35, 328);
            this.lbl_buy2.Name = "lbl_buy2";
            this.lbl_buy2.Size = new System.Drawing.Size(242, 25);
            this.lbl_buy2.TabIndex = 90;
            this.lbl_buy2.Text = "微信扫码开通正式版或续费";
            // 
            // panel_configmain
            // 
            this.panel_configmain.Controls.Add(this.label25);
            this.panel_configmain.Controls.Add(this.label26);
            this.panel_configmain.Controls.Add(this.txb_waitseconds);
            this.panel_configmain.Controls.Add(this.button1);
            this.panel_configmain.Controls.Add(this.txb_savedir);
            skinAnimator1.SetDecoration(this.panel_configmain, DecorationType.None);
            this.panel_configmain.Location = new System.Drawing.Point(18, 36);
            this.panel_configmain.Name = "panel_configmain";
            this.panel_configmain.Size = new System.Drawing.Size(383, 172);
            this.panel_configmain.TabIndex = 85;
            this.panel_configmain.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_configmain_Paint);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            skinAnimator1.SetDecoration(this.label25, DecorationType.None);
            this.label25.Location = new System.Drawing.Point(138, 144);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(83, 12);
            this.label25.TabIndex = 89;
            this.label25.Text = "秒(建议3-6秒)";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            skinAnimator1.SetDecoration(this.label26, DecorationType.None);
            this.label26.Location = new System.Drawing.Point(15, 144);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(77, 12);
            this.label26.TabIndex = 88;
            this.label26.Text = "下载等待时间";
            // 
            // txb_waitseconds
            // 
            skinAnimator1.SetDecoration(this.txb_waitseconds, DecorationType.None);
            this.txb_waitseconds.Location = new System.Drawing.Point(98, 140);
            this.txb_waitseconds.Name = "txb_waitseconds";
            this.txb_waitseconds.Size = new System.Drawing.Size(34, 21);
            this.txb_waitseconds.TabIndex = 87;
            this.txb_waitseconds.Text = "3";
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.White;
            skinAnimator1.SetDecoration(this.button1, DecorationType.None);
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Location = new System.Drawing.Point(17, 42);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(115, 29);
            this.button1.TabIndex = 69;
            this.button1.Text = "设置保存目录";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click_3);
            // 
            // txb_savedir
            // 
            this.txb_savedir.BackColor = System.Drawing.Color.White;
            this.txb_savedir.BorderStyle = System.Windows.Forms.BorderStyle.None;
            skinAnimator1.SetDecoration(this.txb_savedir, DecorationType.None);
            this.txb_savedir.Location = new System.Drawing.Point(17, 77);
            this.txb_savedir.Multiline = true;
            this.txb_savedir.Name = "txb_savedir";
            this.txb_savedir.ReadOnly = true;
            this.txb_savedir.Size = new System.Drawing.Size(336, 35);
            this.txb_savedir.TabIndex = 70;
            // 
            // panel_configfix
            // 
            this.panel_configfix.Controls.Add(this.panel_test);
            this.panel_configfix.Controls.Add(this.btn_setuppack);
            this.panel_configfix.Controls.Add(this.label15);
            this.panel_configfix.Controls.Add(this.linkLabel1);
            skinAnimator1.SetDecoration(this.panel_configfix, DecorationType.None);
            this.panel_configfix.Location = new System.Drawing.Point(407, 23);
            this.panel_configfix.Name = "panel_configfix";
            this.panel_configfix.Size = new System.Drawing.Size(319, 212);
            this.panel_configfix.TabIndex = 84;
            this.panel_configfix.Visible = false;
            // 
            // panel_test
            // 
            this.panel_test.Controls.Add(this.label20);
            this.panel_test.Controls.Add(this.label10);
            this.panel_test.Controls.Add(this.btn_set);
            this.panel_test.Controls.Add(this.label14);
            skinAnimator1.SetDecoration(this.panel_test, DecorationType.None);
            this.panel_test.Location = new System.Drawing.Point(19, 109);
            this.panel_test.Name = "panel_test";
            this.panel_test.Size = new System.Drawing.Size(290, 86);
            this.panel_test.TabIndex = 73;
            this.panel_test.Visible = false;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            skinAnimator1.SetDecoration(this.label20, DecorationType.None);
            this.label20.Location = new System.Drawing.Point(3, 13);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(137, 12);
            this.label20.TabIndex = 55;
            this.label20.Text = "安装完后点击右侧[测试]";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            skinAnimator1.SetDecoration(this.label10, DecorationType.None);
            this.label10.Location = new System.Drawing.Point(3, 62);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(101, 12);
            this.label10.TabIndex = 58;
            this.label10.Text = "可能需要重启软件";
            // 
            // btn_set
            // 
            this.btn_set.BackColor = System.Drawing.Color.AliceBlue;
            skinAnimator1.SetDecoration(this.btn_set, DecorationType.None);
            this.btn_set.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_set.Location = new System.Drawing.Point(170, 31);
            this.btn_set.Name = "btn_set";
            this.btn_set.Size = new System.Drawing.Size(87, 32);
            this.btn_set.TabIndex = 50;
            this.btn_set.Text = "测试";
            this.btn_set.UseVisualStyleBackColor = false;
            this.btn_set.Click += new System.EventHandler(this.btn_set_Click);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            skinAnimator1.SetDecoration(this.label14, DecorationType.None);
            this.label14.Location = new System.Drawing.Point(3, 36);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(125, 12);
            this.label14.TabIndex = 49;
            this.label14.Text = "此过程可能需要几十秒";
            // 
            // btn_setuppack
            // 
            this.btn_setuppack.BackColor = System.Drawing.Color.AliceBlue;
            skinAnimator1.SetDecoration(this.btn_setuppack, DecorationType.None);
            this.btn_setuppack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_setuppack.Location = new System.Drawing.Point(95, 45);
            this.btn_setuppack.Name = "btn_setuppack";
            this.btn_setuppack.Size = new System.Drawing.Size(105, 39);
            this.btn_setuppack.TabIndex = 59;
            this.btn_setuppack.Text = "安装补丁";
            this.btn_setuppack.UseVisualStyleBackColor = false;
            this.btn_setuppack.Click += new System.EventHandler(this.btn_setuppack_Click);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            skinAnimator1.SetDecoration(this.label15, DecorationType.None);
            this.label15.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label15.ForeColor = System.Drawing.Color.OrangeRed;
            this.label15.Location = new System.Drawing.Point(38, 17);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(247, 16);
            this.label15.TabIndex = 56;
            this.label15.Text = "您的电脑需要先安装系统升级补丁";
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            skinAnimator1.SetDecoration(this.linkLabel1, DecorationType.None);
            this.linkLabel1.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.linkLabel1.Location = new System.Drawing.Point(93, 94);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(137, 12);
            this.linkLabel1.TabIndex = 52;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "也可点此从微软官网下载";
            this.linkLabel1.Visible = false;
            // 
            // pb_buy2
            // 
            skinAnimator1.SetDecoration(this.pb_buy2, DecorationType.None);
            this.pb_buy2.Image = global::wechatSaver.Properties.Resources.buyqr;
            this.pb_buy2.Images = new System.Drawing.Image[] {
        global::wechatSaver.Properties.Resources.buyqr};
            this.pb_buy2.Location = new System.Drawing.Point(707, 372);
            this.pb_buy2.Name = "pb_buy2";
            this.pb_buy2.Size = new System.Drawing.Size(107, 111);
            this.pb_buy2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pb_buy2.TabIndex = 88;
            this.pb_buy2.Text = "dSkinPictureBox1";
            this.pb_buy2.Visible = false;
            // 
            // lbl_buy
            // 
            skinAnimator1.SetDecoration(this.lbl_buy, DecorationType.None);
            this.lbl_buy.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_buy.ForeColor = System.Drawing.Color.Blue;
            this.lbl_buy.Location = new System.Drawing.Point(692, 346);
            this.lbl_buy.Name = "lbl_buy";
            this.lbl_buy.Size = new System.Drawing.Size(135, 18);
            this.lbl_buy.TabIndex = 87;
            this.lbl_buy.Text = "微信扫码开通正式版";
            this.lbl_buy.Visible = false;
            //
            // skinTabPage1
            //
            this.skinTabPage1.BackColor = System.Drawing.Color.White;
            this.skinTabPage1.Controls.Add(this.browser_ad);
            this.skinTabPage1.Controls.Add(this.txb_downinfo);
            this.skinTabPage1.Controls.Add(this.pb_buy2);
            this.skinTabPage1.Controls.Add(this.panel2);
            this.skinTabPage1.Controls.Add(this.lbl_buy);
            this.skinTabPage1.Controls.Add(this.lbl_nowbiz);
            this.skinTabPage1.Controls.Add(this.ckb_artfilter);
            this.skinTabPage1.Controls.Add(this.btn_start);
            this.skinTabPage1.Controls.Add(this.skinPanel_commentSource);
            this.skinTabPage1.Controls.Add(this.panel_downinfo);
            this.skinTabPage1.Controls.Add(this.gifBox1);
            skinAnimator1.SetDecoration(this.skinTabPage1, DecorationType.None);
            this.skinTabPage1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.skinTabPage1.ImageIndex = 6;
            this.skinTabPage1.Location = new System.Drawing.Point(0, 70);
            this.skinTabPage1.Name = "skinTabPage1";
            this.skinTabPage1.Size = new System.Drawing.Size(1244, 535);
            this.skinTabPage1.TabIndex = 0;
            this.skinTabPage1.TabItemImage = null;
            this.skinTabPage1.Text = "批量下载";
            // 
            // browser_ad
            //
            this.browser_ad.Borders.AllWidth = 0;
            this.browser_ad.Borders.BottomWidth = 0;
            this.browser_ad.Borders.LeftWidth = 0;
            this.browser_ad.Borders.RightWidth = 0;
            this.browser_ad.Borders.TopWidth = 0;
            skinAnimator1.SetDecoration(this.browser_ad, DecorationType.None);
            this.browser_ad.Location = new System.Drawing.Point(611, 16);
            this.browser_ad.MediaVolume = 0F;
            this.browser_ad.Name = "browser_ad";
            this.browser_ad.Size = new System.Drawing.Size(520, 291);
            this.browser_ad.TabIndex = 89;
            this.browser_ad.Url = "";
            this.browser_ad.Visible = false;
            // 
            // txb_downinfo
            // 
            this.txb_downinfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            skinAnimator1.SetDecoration(this.txb_downinfo, DecorationType.None);
            this.txb_downinfo.Location = new System.Drawing.Point(248, 280);
            this.txb_downinfo.Multiline = true;
            this.txb_downinfo.Name = "txb_downinfo";
            this.txb_downinfo.Size = new System.Drawing.Size(350, 63);
            this.txb_downinfo.TabIndex = 86;
            //
            // panel2
            //
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.lbl_daoru);
            this.panel2.Controls.Add(this.panel1);
            skinAnimator1.SetDecoration(this.panel2, DecorationType.None);
            this.panel2.Location = new System.Drawing.Point(11, 16);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(562, 252);
            this.panel2.TabIndex = 88;
            // 
            // lbl_daoru
            // 
            this.lbl_daoru.AutoSize = true;
            skinAnimator1.SetDecoration(this.lbl_daoru, DecorationType.None);
            this.lbl_daoru.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lbl_daoru.Location = new System.Drawing.Point(41, 115);
            this.lbl_daoru.Name = "lbl_daoru";
            this.lbl_daoru.Size = new System.Drawing.Size(0, 12);
            this.lbl_daoru.TabIndex = 77;
            //
            // panel1
            //
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.btn_loaddaochu);
            this.panel1.Controls.Add(this.ckb_filterSGtitle);
            this.panel1.Controls.Add(this.txb_daoru);
            this.panel1.Controls.Add(this.txb_titleblack);
            this.panel1.Controls.Add(this.label29);
            this.panel1.Controls.Add(this.lbl_loaddaochu);
            this.panel1.Controls.Add(this.btn_confirmfilter);
            this.panel1.Controls.Add(this.panel5);
            this.panel1.Controls.Add(this.txb_filtertitle);
            this.panel1.Controls.Add(this.label28);
            this.panel1.Controls.Add(this.panel_date);
            this.panel1.Controls.Add(this.ckb_bydate);
            this.panel1.Controls.Add(this.ckb_comment);
            this.panel1.Controls.Add(this.btn_loaddb);
            this.panel1.Controls.Add(this.ckb_transferpdf);
            this.panel1.Controls.Add(this.ckb_downimg);
            skinAnimator1.SetDecoration(this.panel1, DecorationType.None);
            this.panel1.Location = new System.Drawing.Point(15, 9);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(531, 240);
            this.panel1.TabIndex = 70;
            // 
            // btn_loaddaochu
            // 
            this.btn_loaddaochu.BackColor = System.Drawing.Color.White;
            skinAnimator1.SetDecoration(this.btn_loaddaochu, DecorationType.None);
            this.btn_loaddaochu.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_loaddaochu.Location = new System.Drawing.Point(358, 46);
            this.btn_loaddaochu.Name = "btn_loaddaochu";
            this.btn_loaddaochu.Size = new System.Drawing.Size(115, 23);
            this.btn_loaddaochu.TabIndex = 101;
            this.btn_loaddaochu.Text = "导入刚生成的数据";
            this.btn_loaddaochu.UseVisualStyleBackColor = false;
            this.btn_loaddaochu.Visible = false;
            this.btn_loaddaochu.Click += new System.EventHandler(this.btn_loaddaochu_Click);
            // 
            // ckb_filterSGtitle
            // 
            this.ckb_filterSGtitle.AutoSize = true;
            skinAnimator1.SetDecoration(this.ckb_filterSGtitle, DecorationType.None);
            this.ckb_filterSGtitle.Location = new System.Drawing.Point(7, 210);
            this.ckb_filterSGtitle.Name = "ckb_filterSGtitle";
            this.ckb_filterSGtitle.Size = new System.Drawing.Size(96, 16);
            this.ckb_filterSGtitle.TabIndex = 100;
            this.ckb_filterSGtitle.Text = "过滤重复标题";
            this.ckb_filterSGtitle.UseVisualStyleBackColor = true;
            // 
            // txb_daoru
            // 
            this.txb_daoru.BackColor = System.Drawing.Color.White;
            this.txb_daoru.BorderStyle = System.Windows.Forms.BorderStyle.None;
            skinAnimator1.SetDecoration(this.txb_daoru, DecorationType.None);
            this.txb_daoru.Location = new System.Drawing.Point(358, 101);
            this.txb_daoru.Multiline = true;
            this.txb_daoru.Name = "txb_daoru";
            this.txb_daoru.Size = new System.Drawing.Size(152, 43);
            this.txb_daoru.TabIndex = 78;
            // 
            // txb_titleblack
            // 
            skinAnimator1.SetDecoration(this.txb_titleblack, DecorationType.None);
            this.txb_titleblack.Location = new System.Drawing.Point(183, 125);
            this.txb_titleblack.Name = "txb_titleblack";
            this.txb_titleblack.Size = new System.Drawing.Size(90, 21);
            this.txb_titleblack.TabIndex = 99;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            skinAnimator1.SetDecoration(this.label29, DecorationType.None);
            this.label29.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label29.Location = new System.Drawing.Point(5, 129);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(173, 12);
            this.label29.TabIndex = 98;
            this.label29.Text = "标题不含关键字(留空则全下载)";
            // 
            // lbl_loaddaochu
            // 
            this.lbl_loaddaochu.AutoSize = true;
            skinAnimator1.SetDecoration(this.lbl_loaddaochu, DecorationType.None);
            this.lbl_loaddaochu.Location = new System.Drawing.Point(356, 80);
            this.lbl_loaddaochu.Name = "lbl_loaddaochu";
            this.lbl_loaddaochu.Size = new System.Drawing.Size(101, 12);
            this.lbl_loaddaochu.TabIndex = 79;
            this.lbl_loaddaochu.Text = "导入刚生成的文件";
            this.lbl_loaddaochu.Visible = false;
            this.lbl_loaddaochu.Click += new System.EventHandler(this.lbl_loaddaochu_Click);
            // 
            // btn_confirmfilter
            // 
            skinAnimator1.SetDecoration(this.btn_confirmfilter, DecorationType.None);
            this.btn_confirmfilter.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btn_confirmfilter.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btn_confirmfilter.Location = new System.Drawing.Point(183, 207);
            this.btn_confirmfilter.Name = "btn_confirmfilter";
            this.btn_confirmfilter.Size = new System.Drawing.Size(75, 23);
            this.btn_confirmfilter.TabIndex = 96;
            this.btn_confirmfilter.Text = "筛选";
            this.btn_confirmfilter.UseVisualStyleBackColor = true;
            this.btn_confirmfilter.Click += new System.EventHandler(this.btn_confirmfilter_Click);
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.ckb_idx_all);
            this.panel5.Controls.Add(this.ckb_idx_8);
            this.panel5.Controls.Add(this.ckb_idx_6);
            this.panel5.Controls.Add(this.ckb_idx_7);
            this.panel5.Controls.Add(this.ckb_idx_4);
            this.panel5.Controls.Add(this.ckb_idx_5);
            this.panel5.Controls.Add(this.ckb_idx_3);
            this.panel5.Controls.Add(this.ckb_idx_2);
            this.panel5.Controls.Add(this.ckb_idx_1);
            skinAnimator1.SetDecoration(this.panel5, DecorationType.None);
            this.panel5.Location = new System.Drawing.Point(6, 154);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(276, 47);
            this.panel5.TabIndex = 95;
            // 
            // ckb_idx_all
            // 
            this.ckb_idx_all.AutoSize = true;
            this.ckb_idx_all.Checked = true;
            this.ckb_idx_all.CheckState = System.Windows.Forms.CheckState.Checked;
            skinAnimator1.SetDecoration(this.ckb_idx_all, DecorationType.None);
            this.ckb_idx_all.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ckb_idx_all.Location = new System.Drawing.Point(1, 3);
            this.ckb_idx_all.Name = "ckb_idx_all";
            this.ckb_idx_all.Size = new System.Drawing.Size(48, 16);
            this.ckb_idx_all.TabIndex = 8;
            this.ckb_idx_all.Text = "全选";
            this.ckb_idx_all.UseVisualStyleBackColor = true;
            // 
            // ckb_idx_8
            // 
            this.ckb_idx_8.AutoSize = true;
            this.ckb_idx_8.Checked = true;
            this.ckb_idx_8.CheckState = System.Windows.Forms.CheckState.Checked;
            skinAnimator1.SetDecoration(this.ckb_idx_8, DecorationType.None);
            this.ckb_idx_8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ckb_idx_8.Location = new System.Drawing.Point(226, 25);
            this.ckb_idx_8.Name = "ckb_idx_8";
            this.ckb_idx_8.Size = new System.Drawing.Size(42, 16);
            this.ckb_idx_8.TabIndex = 7;
            this.ckb_idx_8.Text = "8条";
            this.ckb_idx_8.UseVisualStyleBackColor = true;
            // 
            // ckb_idx_6
            // 
            this.ckb_idx_6.AutoSize = true;
            this.ckb_idx_6.Checked = true;
            this.ckb_idx_6.CheckState = System.Windows.Forms.CheckState.Checked;
            skinAnimator1.SetDecoration(this.ckb_idx_6, DecorationType.None);
            this.ckb_idx_6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ckb_idx_6.Location = new System.Drawing.Point(118, 25);
            this.ckb_idx_6.Name = "ckb_idx_6";
            this.ckb_idx_6.Size = new System.Drawing.Size(42, 16);
            this.ckb_idx_6.TabIndex = 6;
            this.ckb_idx_6.Text = "6条";
            this.ckb_idx_6.UseVisualStyleBackColor = true;
            // 
            // ckb_idx_7
            // 
            this.ckb_idx_7.AutoSize = true;
            this.ckb_idx_7.Checked = true;
            this.ckb_idx_7.CheckState = System.Windows.Forms.CheckState.Checked;
            skinAnimator1.SetDecoration(this.ckb_idx_7, DecorationType.None);
            this.ckb_idx_7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ckb_idx_7.Location = new System.Drawing.Point(172, 25);
            this.ckb_idx_7.Name = "ckb_idx_7";
            this.ckb_idx_7.Size = new System.Drawing.Size(42, 16);
            this.ckb_idx_7.TabIndex = 5;
            this.ckb_idx_7.Text = "7条";
            this.ckb_idx_7.UseVisualStyleBackColor = true;
            // 
            // ckb_idx_4
            // 
            this.ckb_idx_4.AutoSize = true;
            this.ckb_idx_4.Checked = true;
            this.ckb_idx_4.CheckState = System.Windows.Forms.CheckState.Checked;
            skinAnimator1.SetDecoration(this.ckb_idx_4, DecorationType.None);
            this.ckb_idx_4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ckb_idx_4.Location = new System.Drawing.Point(226, 3);
            this.ckb_idx_4.Name = "ckb_idx_4";
            this.ckb_idx_4.Size = new System.Drawing.Size(42, 16);
            this.ckb_idx_4.TabIndex = 4;
            this.ckb_idx_4.Text = "4条";
            this.ckb_idx_4.UseVisualStyleBackColor = true;
            // 
            // ckb_idx_5
            // 
            this.ckb_idx_5.AutoSize = true;
            this.ckb_idx_5.Checked = true;
            this.ckb_idx_5.CheckState = System.Windows.Forms.CheckState.Checked;
            skinAnimator1.SetDecoration(this.ckb_idx_5, DecorationType.None);
            this.ckb_idx_5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ckb_idx_5.Location = new System.Drawing.Point(64, 25);
            this.ckb_idx_5.Name = "ckb_idx_5";
            this.ckb_idx_5.Size = new System.Drawing.Size(42, 16);
            this.ckb_idx_5.TabIndex = 3;
            this.ckb_idx_5.Text = "5条";
            this.ckb_idx_5.UseVisualStyleBackColor = true;
            // 
            // ckb_idx_3
            // 
            this.ckb_idx_3.AutoSize = true;
            this.ckb_idx_3.Checked = true;
            this.ckb_idx_3.CheckState = System.Windows.Forms.CheckState.Checked;
            skinAnimator1.SetDecoration(this.ckb_idx_3, DecorationType.None);
            this.ckb_idx_3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ckb_idx_3.Location = new System.Drawing.Point(172, 3);
            this.ckb_idx_3.Name = "ckb_idx_3";
            this.ckb_idx_3.Size = new System.Drawing.Size(42, 16);
            this.ckb_idx_3.TabIndex = 2;
            this.ckb_idx_3.Text = "3条";
            this.ckb_idx_3.UseVisualStyleBackColor = true;
            // 
            // ckb_idx_2
            // 
            this.ckb_idx_2.AutoSize = true;
            this.ckb_idx_2.Checked = true;
            this.ckb_idx_2.CheckState = System.Windows.Forms.CheckState.Checked;
            skinAnimator1.SetDecoration(this.ckb_idx_2, DecorationType.None);
            this.ckb_idx_2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ckb_idx_2.Location = new System.Drawing.Point(118, 3);
            this.ckb_idx_2.Name = "ckb_idx_2";
            this.ckb_idx_2.Size = new System.Drawing.Size(42, 16);
            this.ckb_idx_2.TabIndex = 1;
            this.ckb_idx_2.Text = "2条";
            this.ckb_idx_2.UseVisualStyleBackColor = true;
            // 
            // ckb_idx_1
            // 
            this.ckb_idx_1.AutoSize = true;
            this.ckb_idx_1.Checked = true;
            this.ckb_idx_1.CheckState = System.Windows.Forms.CheckState.Checked;
            skinAnimator1.SetDecoration(this.ckb_idx_1, DecorationType.None);
            this.ckb_idx_1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ckb_idx_1.Location = new System.Drawing.Point(63, 3);
            this.ckb_idx_1.Name = "ckb_idx_1";
            this.ckb_idx_1.Size = new System.Drawing.Size(48, 16);
            this.ckb_idx_1.TabIndex = 0;
            this.ckb_idx_1.Text = "头条";
            this.ckb_idx_1.UseVisualStyleBackColor = true;
            // 
            // txb_filtertitle
            // 
            skinAnimator1.SetDecoration(this.txb_filtertitle, DecorationType.None);
            this.txb_filtertitle.Location = new System.Drawing.Point(183, 98);
            this.txb_filtertitle.Name = "txb_filtertitle";
            this.txb_filtertitle.Size = new System.Drawing.Size(90, 21);
            this.txb_filtertitle.TabIndex = 94;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            skinAnimator1.SetDecoration(this.label28, DecorationType.None);
            this.label28.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label28.Location = new System.Drawing.Point(4, 102);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(173, 12);
            this.label28.TabIndex = 93;
            this.label28.Text = "标题含此关键字(留空则全下载)";
            // 
            // panel_date
            // 
            this.panel_date.BackColor = System.Drawing.Color.White;
            this.panel_date.Controls.Add(this.label12);
            this.panel_date.Controls.Add(this.dt_start);
            this.panel_date.Controls.Add(this.label13);
            this.panel_date.Controls.Add(this.dt_end);
            skinAnimator1.SetDecoration(this.panel_date, DecorationType.None);
            this.panel_date.Enabled = false;
            this.panel_date.Location = new System.Drawing.Point(6, 33);
            this.panel_date.Name = "panel_date";
            this.panel_date.Size = new System.Drawing.Size(180, 59);
            this.panel_date.TabIndex = 54;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            skinAnimator1.SetDecoration(this.label12, DecorationType.None);
            this.label12.Location = new System.Drawing.Point(3, 10);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(53, 12);
            this.label12.TabIndex = 50;
            this.label12.Text = "开始时间";
            // 
            // dt_start
            // 
            skinAnimator1.SetDecoration(this.dt_start, DecorationType.None);
            this.dt_start.Location = new System.Drawing.Point(62, 6);
            this.dt_start.Name = "dt_start";
            this.dt_start.Size = new System.Drawing.Size(107, 21);
            this.dt_start.TabIndex = 49;
            this.dt_start.ValueChanged += new System.EventHandler(this.dt_start_ValueChanged);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            skinAnimator1.SetDecoration(this.label13, DecorationType.None);
            this.label13.Location = new System.Drawing.Point(3, 36);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(53, 12);
            this.label13.TabIndex = 52;
            this.label13.Text = "结束时间";
            // 
            // dt_end
            // 
            skinAnimator1.SetDecoration(this.dt_end, DecorationType.None);
            this.dt_end.Location = new System.Drawing.Point(62, 33);
            this.dt_end.Name = "dt_end";
            this.dt_end.Size = new System.Drawing.Size(107, 21);
            this.dt_end.TabIndex = 51;
            this.dt_end.ValueChanged += new System.EventHandler(this.dt_end_ValueChanged);
            // 
            // ckb_bydate
            // 
            this.ckb_bydate.AutoSize = true;
            skinAnimator1.SetDecoration(this.ckb_bydate, DecorationType.None);
            this.ckb_bydate.Location = new System.Drawing.Point(6, 11);
            this.ckb_bydate.Name = "ckb_bydate";
            this.ckb_bydate.Size = new System.Drawing.Size(84, 16);
            this.ckb_bydate.TabIndex = 53;
            this.ckb_bydate.Text = "按时间筛选";
            this.ckb_bydate.UseVisualStyleBackColor = true;
            this.ckb_bydate.CheckedChanged += new System.EventHandler(this.ckb_bydate_CheckedChanged_1);
            // 
            // ckb_comment
            // 
            this.ckb_comment.AutoSize = true;
            skinAnimator1.SetDecoration(this.ckb_comment, DecorationType.None);
            this.ckb_comment.ForeColor = System.Drawing.Color.DodgerBlue;
            this.ckb_comment.Location = new System.Drawing.Point(210, 69);
            this.ckb_comment.Name = "ckb_comment";
            this.ckb_comment.Size = new System.Drawing.Size(114, 16);
            this.ckb_comment.TabIndex = 56;
            this.ckb_comment.Text = "下载留言/阅读数";
            this.ckb_comment.UseVisualStyleBackColor = true;
            this.ckb_comment.CheckedChanged += new System.EventHandler(this.ckb_comment_CheckedChanged);
            // 
            // btn_loaddb
            // 
            this.btn_loaddb.BackColor = System.Drawing.Color.Honeydew;
            skinAnimator1.SetDecoration(this.btn_loaddb, DecorationType.None);
            this.btn_loaddb.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_loaddb.Location = new System.Drawing.Point(357, 11);
            this.btn_loaddb.Name = "btn_loaddb";
            this.btn_loaddb.Size = new System.Drawing.Size(115, 29);
            this.btn_loaddb.TabIndex = 8;
            this.btn_loaddb.Text = "导入数据文件";
            this.btn_loaddb.UseVisualStyleBackColor = false;
            this.btn_loaddb.Click += new System.EventHandler(this.btn_loaddb_Click);
            // 
            // ckb_transferpdf
            // 
            this.ckb_transferpdf.AutoSize = true;
            this.ckb_transferpdf.Checked = true;
            this.ckb_transferpdf.CheckState = System.Windows.Forms.CheckState.Checked;
            skinAnimator1.SetDecoration(this.ckb_transferpdf, DecorationType.None);
            this.ckb_transferpdf.Location = new System.Drawing.Point(210, 11);
            this.ckb_transferpdf.Name = "ckb_transferpdf";
            this.ckb_transferpdf.Size = new System.Drawing.Size(54, 16);
            this.ckb_transferpdf.TabIndex = 55;
            this.ckb_transferpdf.Text = "转PDF";
            this.ckb_transferpdf.UseVisualStyleBackColor = true;
            // 
            // ckb_downimg
            // 
            this.ckb_downimg.AutoSize = true;
            this.ckb_downimg.Checked = true;
            this.ckb_downimg.CheckState = System.Windows.Forms.CheckState.Checked;
            skinAnimator1.SetDecoration(this.ckb_downimg, DecorationType.None);
            this.ckb_downimg.Location = new System.Drawing.Point(210, 42);
            this.ckb_downimg.Name = "ckb_downimg";
            this.ckb_downimg.Size = new System.Drawing.Size(72, 16);
            this.ckb_downimg.TabIndex = 46;
            this.ckb_downimg.Text = "下载图片";
            this.ckb_downimg.UseVisualStyleBackColor = true;
            // 
            // lbl_nowbiz
            // 
            this.lbl_nowbiz.AutoSize = true;
            skinAnimator1.SetDecoration(this.lbl_nowbiz, DecorationType.None);
            this.lbl_nowbiz.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_nowbiz.ForeColor = System.Drawing.Color.Blue;
            this.lbl_nowbiz.Location = new System.Drawing.Point(51, 346);
            this.lbl_nowbiz.Name = "lbl_nowbiz";
            this.lbl_nowbiz.Size = new System.Drawing.Size(0, 14);
            this.lbl_nowbiz.TabIndex = 85;
            // 
            // ckb_artfilter
            // 
            this.ckb_artfilter.AutoSize = true;
            skinAnimator1.SetDecoration(this.ckb_artfilter, DecorationType.None);
            this.ckb_artfilter.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ckb_artfilter.Location = new System.Drawing.Point(1020, 346);
            this.ckb_artfilter.Name = "ckb_artfilter";
            this.ckb_artfilter.Size = new System.Drawing.Size(58, 20);
            this.ckb_artfilter.TabIndex = 71;
            this.ckb_artfilter.Text = "高级";
            this.ckb_artfilter.UseVisualStyleBackColor = true;
            this.ckb_artfilter.Visible = false;
            // 
            // btn_start
            // 
            this.btn_start.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_start.AutoSize = true;
            this.btn_start.BackColor = System.Drawing.Color.Transparent;
            this.btn_start.ControlState = CCWin.SkinClass.ControlState.Normal;
            skinAnimator1.SetDecoration(this.btn_start, DecorationType.None);
            this.btn_start.DownBack = global::wechatSaver.Properties.Resources.normal;
            this.btn_start.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btn_start.Location = new System.Drawing.Point(25, 274);
            this.btn_start.MouseBack = global::wechatSaver.Properties.Resources.mouseover;
            this.btn_start.Name = "btn_start";
            this.btn_start.NormlBack = global::wechatSaver.Properties.Resources.normal;
            this.btn_start.Size = new System.Drawing.Size(188, 63);
            this.btn_start.TabIndex = 74;
            this.btn_start.UseVisualStyleBackColor = false;
            this.btn_start.Visible = false;
            this.btn_start.Click += new System.EventHandler(this.btn_start_Click);
            // 
            // skinPanel_commentSource
            // 
            this.skinPanel_commentSource.BackColor = System.Drawing.Color.WhiteSmoke;
            this.skinPanel_commentSource.Controls.Add(this.label4);
            this.skinPanel_commentSource.Controls.Add(this.lbl_mobile);
            this.skinPanel_commentSource.Controls.Add(this.btn_listenAllInOne);
            this.skinPanel_commentSource.Controls.Add(this.skinrd_pc);
            this.skinPanel_commentSource.Controls.Add(this.skinrd_mobile);
            this.skinPanel_commentSource.ControlState = CCWin.SkinClass.ControlState.Normal;
            skinAnimator1.SetDecoration(this.skinPanel_commentSource, DecorationType.None);
            this.skinPanel_commentSource.DownBack = null;
            this.skinPanel_commentSource.Location = new System.Drawing.Point(982, 399);
            this.skinPanel_commentSource.MouseBack = null;
            this.skinPanel_commentSource.Name = "skinPanel_commentSource";
            this.skinPanel_commentSource.NormlBack = null;
            this.skinPanel_commentSource.Size = new System.Drawing.Size(180, 71);
            this.skinPanel_commentSource.TabIndex = 69;
            this.skinPanel_commentSource.Visible = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            skinAnimator1.SetDecoration(this.label4, DecorationType.None);
            this.label4.Location = new System.Drawing.Point(3, 16);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 12);
            this.label4.TabIndex = 79;
            this.label4.Text = "评论源";
            // 
            // lbl_mobile
            // 
            this.lbl_mobile.AutoSize = true;
            skinAnimator1.SetDecoration(this.lbl_mobile, DecorationType.None);
            this.lbl_mobile.ForeColor = System.Drawing.Color.DeepSkyBlue;
            this.lbl_mobile.Location = new System.Drawing.Point(18, 50);
            this.lbl_mobile.Name = "lbl_mobile";
            this.lbl_mobile.Size = new System.Drawing.Size(0, 12);
            this.lbl_mobile.TabIndex = 78;
            // 
            // btn_listenAllInOne
            // 
            this.btn_listenAllInOne.BackColor = System.Drawing.Color.Lavender;
            skinAnimator1.SetDecoration(this.btn_listenAllInOne, DecorationType.None);
            this.btn_listenAllInOne.Location = new System.Drawing.Point(96, 22);
            this.btn_listenAllInOne.Name = "btn_listenAllInOne";
            this.btn_listenAllInOne.Size = new System.Drawing.Size(75, 23);
            this.btn_listenAllInOne.TabIndex = 77;
            this.btn_listenAllInOne.Text = "手机数据";
            this.btn_listenAllInOne.UseVisualStyleBackColor = false;
            // 
            // skinrd_pc
            // 
            this.skinrd_pc.AutoSize = true;
            this.skinrd_pc.BackColor = System.Drawing.Color.Transparent;
            this.skinrd_pc.ControlState = CCWin.SkinClass.ControlState.Normal;
            skinAnimator1.SetDecoration(this.skinrd_pc, DecorationType.None);
            this.skinrd_pc.DownBack = null;
            this.skinrd_pc.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.skinrd_pc.Location = new System.Drawing.Point(50, 3);
            this.skinrd_pc.MouseBack = null;
            this.skinrd_pc.Name = "skinrd_pc";
            this.skinrd_pc.NormlBack = null;
            this.skinrd_pc.SelectedDownBack = null;
            this.skinrd_pc.SelectedMouseBack = null;
            this.skinrd_pc.SelectedNormlBack = null;
            this.skinrd_pc.Size = new System.Drawing.Size(47, 16);
            this.skinrd_pc.TabIndex = 67;
            this.skinrd_pc.TabStop = true;
            this.skinrd_pc.Text = "电脑";
            this.skinrd_pc.UseVisualStyleBackColor = false;
            // 
            // skinrd_mobile
            // 
            this.skinrd_mobile.AutoSize = true;
            this.skinrd_mobile.BackColor = System.Drawing.Color.Transparent;
            this.skinrd_mobile.ControlState = CCWin.SkinClass.ControlState.Normal;
            skinAnimator1.SetDecoration(this.skinrd_mobile, DecorationType.None);
            this.skinrd_mobile.DownBack = null;
            this.skinrd_mobile.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.skinrd_mobile.Location = new System.Drawing.Point(50, 25);
            this.skinrd_mobile.MouseBack = null;
            this.skinrd_mobile.Name = "skinrd_mobile";
            this.skinrd_mobile.NormlBack = null;
            this.skinrd_mobile.SelectedDownBack = null;
            this.skinrd_mobile.SelectedMouseBack = null;
            this.skinrd_mobile.SelectedNormlBack = null;
            this.skinrd_mobile.Size = new System.Drawing.Size(47, 16);
            this.skinrd_mobile.TabIndex = 68;
            this.skinrd_mobile.TabStop = true;
            this.skinrd_mobile.Text = "手机";
            this.skinrd_mobile.UseVisualStyleBackColor = false;
            // 
            // panel_downinfo
            // 
            this.panel_downinfo.Controls.Add(this.dSkinTextBox2);
            this.panel_downinfo.Controls.Add(this.progressBar_pdf);
            this.panel_downinfo.Controls.Add(this.label11);
            this.panel_downinfo.Controls.Add(this.label7);
            this.panel_downinfo.Controls.Add(this.label_report);
            this.panel_downinfo.Controls.Add(this.ProgressBar1);
            this.panel_downinfo.Controls.Add(this.button_cancel);
            this.panel_downinfo.Controls.Add(this.btn_readdowned);
            this.panel_downinfo.Controls.Add(this.label6);
            this.panel_downinfo.Controls.Add(this.lbl_pdfmsg);
            skinAnimator1.SetDecoration(this.panel_downinfo, DecorationType.None);
            this.panel_downinfo.Location = new System.Drawing.Point(11, 346);
            this.panel_downinfo.Name = "panel_downinfo";
            this.panel_downinfo.Size = new System.Drawing.Size(628, 174);
            this.panel_downinfo.TabIndex = 72;
            this.panel_downinfo.Visible = false;
            // 
            // dSkinTextBox2
            // 
            this.dSkinTextBox2.BitmapCache = false;
            this.dSkinTextBox2.BorderColor = System.Drawing.Color.Transparent;
            this.dSkinTextBox2.Borders.AllWidth = 0;
            this.dSkinTextBox2.Borders.BottomWidth = 0;
            this.dSkinTextBox2.Borders.LeftWidth = 0;
            this.dSkinTextBox2.Borders.RightWidth = 0;
            this.dSkinTextBox2.Borders.TopWidth = 0;
            skinAnimator1.SetDecoration(this.dSkinTextBox2, DecorationType.None);
            this.dSkinTextBox2.Location = new System.Drawing.Point(398, 88);
            this.dSkinTextBox2.Multiline = true;
            this.dSkinTextBox2.Name = "dSkinTextBox2";
            this.dSkinTextBox2.Size = new System.Drawing.Size(216, 67);
            this.dSkinTextBox2.TabIndex = 86;
            this.dSkinTextBox2.Text = "被删除的文章不会下载，所以此处显示的Html和PDF数量仅供参考，不要纠结数字，以实际下到电脑上的为准。\r\n";
            this.dSkinTextBox2.TransparencyKey = System.Drawing.Color.Empty;
            this.dSkinTextBox2.WaterFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dSkinTextBox2.WaterText = "";
            this.dSkinTextBox2.WaterTextOffset = new System.Drawing.Point(0, 0);
            // 
            // progressBar_pdf
            // 
            this.progressBar_pdf.Back = null;
            this.progressBar_pdf.BackColor = System.Drawing.Color.Transparent;
            this.progressBar_pdf.BarBack = null;
            this.progressBar_pdf.BarRadius = 6;
            this.progressBar_pdf.BarRadiusStyle = CCWin.SkinClass.RoundStyle.All;
            skinAnimator1.SetDecoration(this.progressBar_pdf, DecorationType.None);
            this.progressBar_pdf.ForeColor = System.Drawing.Color.White;
            this.progressBar_pdf.Location = new System.Drawing.Point(77, 53);
            this.progressBar_pdf.Name = "progressBar_pdf";
            this.progressBar_pdf.RadiusStyle = CCWin.SkinClass.RoundStyle.All;
            this.progressBar_pdf.Size = new System.Drawing.Size(280, 15);
            this.progressBar_pdf.TabIndex = 85;
            this.progressBar_pdf.TrackFore = System.Drawing.Color.RoyalBlue;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            skinAnimator1.SetDecoration(this.label11, DecorationType.None);
            this.label11.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label11.Location = new System.Drawing.Point(173, 96);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(89, 12);
            this.label11.TabIndex = 42;
            this.label11.Text = "下次开机可续传";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            skinAnimator1.SetDecoration(this.label7, DecorationType.None);
            this.label7.Location = new System.Drawing.Point(21, 52);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(47, 12);
            this.label7.TabIndex = 29;
            this.label7.Text = "PDF进度";
            // 
            // label_report
            // 
            this.label_report.AutoSize = true;
            skinAnimator1.SetDecoration(this.label_report, DecorationType.None);
            this.label_report.Location = new System.Drawing.Point(371, 26);
            this.label_report.Name = "label_report";
            this.label_report.Size = new System.Drawing.Size(155, 12);
            this.label_report.TabIndex = 4;
            this.label_report.Text = "自动先下载Html再转换为PDF";
            // 
            // ProgressBar1
            // 
            this.ProgressBar1.Back = null;
            this.ProgressBar1.BackColor = System.Drawing.Color.Transparent;
            this.ProgressBar1.BarBack = null;
            this.ProgressBar1.BarRadius = 6;
            this.ProgressBar1.BarRadiusStyle = CCWin.SkinClass.RoundStyle.All;
            skinAnimator1.SetDecoration(this.ProgressBar1, DecorationType.None);
            this.ProgressBar1.ForeColor = System.Drawing.Color.White;
            this.ProgressBar1.Location = new System.Drawing.Point(77, 26);
            this.ProgressBar1.Name = "ProgressBar1";
            this.ProgressBar1.RadiusStyle = CCWin.SkinClass.RoundStyle.All;
            this.ProgressBar1.Size = new System.Drawing.Size(280, 15);
            this.ProgressBar1.TabIndex = 82;
            this.ProgressBar1.TrackFore = System.Drawing.Color.CornflowerBlue;
            // 
            // button_cancel
            // 
            this.button_cancel.BackColor = System.Drawing.Color.White;
            skinAnimator1.SetDecoration(this.button_cancel, DecorationType.None);
            this.button_cancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button_cancel.Location = new System.Drawing.Point(77, 88);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new System.Drawing.Size(90, 29);
            this.button_cancel.TabIndex = 6;
            this.button_cancel.Text = "暂停任务";
            this.button_cancel.UseVisualStyleBackColor = false;
            this.button_cancel.Click += new System.EventHandler(this.button_cancel_Click);
            // 
            // btn_readdowned
            // 
            this.btn_readdowned.BackColor = System.Drawing.Color.White;
            skinAnimator1.SetDecoration(this.btn_readdowned, DecorationType.None);
            this.btn_readdowned.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_readdowned.Location = new System.Drawing.Point(268, 88);
            this.btn_readdowned.Name = "btn_readdowned";
            this.btn_readdowned.Size = new System.Drawing.Size(115, 29);
            this.btn_readdowned.TabIndex = 59;
            this.btn_readdowned.Text = "查看已下载 ";
            this.btn_readdowned.UseVisualStyleBackColor = false;
            this.btn_readdowned.Click += new System.EventHandler(this.btn_readdowned_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            skinAnimator1.SetDecoration(this.label6, DecorationType.None);
            this.label6.Location = new System.Drawing.Point(18, 26);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 28;
            this.label6.Text = "Html进度";
            // 
            // lbl_pdfmsg
            // 
            this.lbl_pdfmsg.AutoSize = true;
            skinAnimator1.SetDecoration(this.lbl_pdfmsg, DecorationType.None);
            this.lbl_pdfmsg.Location = new System.Drawing.Point(371, 53);
            this.lbl_pdfmsg.Name = "lbl_pdfmsg";
            this.lbl_pdfmsg.Size = new System.Drawing.Size(47, 12);
            this.lbl_pdfmsg.TabIndex = 22;
            this.lbl_pdfmsg.Text = "pdf进度";
            // 
            // gifBox1
            // 
            this.gifBox1.BorderColor = System.Drawing.Color.Transparent;
            this.gifBox1.Cursor = System.Windows.Forms.Cursors.Arrow;
            skinAnimator1.SetDecoration(this.gifBox1, DecorationType.None);
            this.gifBox1.Image = null;
            this.gifBox1.Location = new System.Drawing.Point(56, 402);
            this.gifBox1.Name = "gifBox1";
            this.gifBox1.Size = new System.Drawing.Size(75, 23);
            this.gifBox1.TabIndex = 84;
            this.gifBox1.Text = "gifBox1";
            // 
            // panel_config
            // 
            this.panel_config.BackColor = System.Drawing.Color.Transparent;
        }

        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 设计器生成的代码

        /// <summary>
        ///  设计器支持所需的方法 - 不要修改
        ///  使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.skinAnimator1 = new CCWin.SkinControl.SkinAnimator(this.components);
            this.skinTabControl1 = new CCWin.SkinControl.SkinTabControl();
            this.skinTabPage6 = new CCWin.SkinControl.SkinTabPage();
            this.btn_analyse = new System.Windows.Forms.Button();
            this.btn_exportexcel = new System.Windows.Forms.Button();
            this.btn_exportcomment = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.dSkinTabControl1 = new DSkin.Controls.DSkinTabControl();
            this.dSkinTabPage5 = new DSkin.Controls.DSkinTabPage();
            this.dSkinTabPage1 = new DSkin.Controls.DSkinTabPage();
            this.dSkinTabPage2 = new DSkin.Controls.DSkinTabPage();
            this.dSkinTabPage4 = new DSkin.Controls.DSkinTabPage();
            this.dSkinTabPage6 = new DSkin.Controls.DSkinTabPage();
            this.dSkinTabPage3 = new DSkin.Controls.DSkinTabPage();
            this.dSkinTabPage7 = new DSkin.Controls.DSkinTabPage();
            this.dgrv_avg = new DSkin.Controls.DSkinGridList();
            this.dgrv_zonghe = new DSkin.Controls.DSkinGridList();
            this.dlsb_vallst = new DSkin.Controls.DSkinListBox();
            this.dgrv_barinfo1 = new DSkin.Controls.DSkinGridList();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.grv_anyArt = new DSkin.Controls.DSkinGridList();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ddgr_word = new DSkin.Controls.DSkinGridList();
            this.chart_xy = new wechatSaver.InitSafeChart();
            this.chart_pubhour = new wechatSaver.InitSafeChart();
            this.dSkinGridList1 = new DSkin.Controls.DSkinGridList();
            this.chart1 = new wechatSaver.InitSafeChart();
            this.dgv_comment = new System.Windows.Forms.DataGridView();
            this.skinTabPage4 = new CCWin.SkinControl.SkinTabPage();
            this.dSkinPanel1 = new DSkin.Controls.DSkinPanel();
            this.panel_htmlrename = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.btn_search = new System.Windows.Forms.Button();
            this.lbl_serachinfo = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.txb_searchword = new System.Windows.Forms.TextBox();
            this.label42 = new System.Windows.Forms.Label();
            this.btn_htmlrename = new System.Windows.Forms.Button();
            this.grv_searchresult = new DSkin.Controls.DSkinGridList();
            this.skinTabPage8 = new CCWin.SkinControl.SkinTabPage();
            this.button2 = new System.Windows.Forms.Button();
            this.skinGroupBox2 = new CCWin.SkinControl.SkinGroupBox();
            this.skinGroupBox1 = new CCWin.SkinControl.SkinGroupBox();
            this.prg_art = new DSkin.Controls.DSkinPictureBox();
            this.label18 = new System.Windows.Forms.Label();
            this.btn_allart = new System.Windows.Forms.Button();
            this.btn_getrecent = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.rdb_allart = new System.Windows.Forms.RadioButton();
            this.rdb_recent = new System.Windows.Forms.RadioButton();
            this.skinDateTimePicker_searchenddata = new CCWin.SkinControl.SkinDateTimePicker();
            this.lbl_step3 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txb_homeurl = new CCWin.SkinControl.SkinWaterTextBox();
            this.btn_transurl = new System.Windows.Forms.Button();
            this.txb_arturl = new CCWin.SkinControl.SkinWaterTextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.btn_ArtComment = new System.Windows.Forms.Button();
            this.label40 = new System.Windows.Forms.Label();
            this.lbl_step5 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.skinTabPage7 = new CCWin.SkinControl.SkinTabPage();
            this.grpbx_ceshi = new System.Windows.Forms.GroupBox();
            this.linklabel_xieyi = new System.Windows.Forms.LinkLabel();
            this.ckb_user = new System.Windows.Forms.CheckBox();
            this.lbl_login = new System.Windows.Forms.Label();
            this.btn_login = new System.Windows.Forms.Button();
            this.skinTabPage3 = new CCWin.SkinControl.SkinTabPage();
            this.btn_addmonitorbiz = new DSkin.Controls.DSkinButton();
            this.panel_xiufu = new System.Windows.Forms.Panel();
            this.ckb_xiufu = new System.Windows.Forms.CheckBox();
            this.ckb_shoudong = new System.Windows.Forms.CheckBox();
            this.label41 = new System.Windows.Forms.Label();
            this.label123 = new System.Windows.Forms.Label();
            this.btn_setpkg = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.txb_titan = new System.Windows.Forms.TextBox();
            this.bgWorker_down = new System.ComponentModel.BackgroundWorker();
            this.panel_kefu = new System.Windows.Forms.Panel();
            this.dSkinLabel6 = new DSkin.Controls.DSkinLabel();
            this.dSkinPictureBox1 = new DSkin.Controls.DSkinPictureBox();
            this.lbl_buy2 = new DSkin.Controls.DSkinLabel();
            this.panel_configmain = new System.Windows.Forms.Panel();
            this.panel_configfix = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.dSkinLabel2 = new DSkin.Controls.DSkinLabel();
            this.label25 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.txb_waitseconds = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.txb_savedir = new System.Windows.Forms.TextBox();
            this.panel_test = new System.Windows.Forms.Panel();
            this.btn_setuppack = new System.Windows.Forms.Button();
            this.label15 = new System.Windows.Forms.Label();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.label20 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.btn_set = new System.Windows.Forms.Button();
            this.label14 = new System.Windows.Forms.Label();
            this.pb_buy2 = new DSkin.Controls.DSkinPictureBox();
            this.lbl_buy = new DSkin.Controls.DSkinLabel();
            this.skinTabPage1 = new CCWin.SkinControl.SkinTabPage();
            this.browser_ad = new DSkin.Controls.DSkinMiniblink();
            this.txb_downinfo = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lbl_nowbiz = new System.Windows.Forms.Label();
            this.ckb_artfilter = new System.Windows.Forms.CheckBox();
            this.btn_start = new CCWin.SkinControl.SkinButton();
            this.skinPanel_commentSource = new CCWin.SkinControl.SkinPanel();
            this.panel_downinfo = new System.Windows.Forms.Panel();
            this.gifBox1 = new CCWin.SkinControl.GifBox();
            this.lbl_daoru = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_loaddaochu = new System.Windows.Forms.Button();
            this.ckb_filterSGtitle = new System.Windows.Forms.CheckBox();
            this.txb_daoru = new System.Windows.Forms.TextBox();
            this.txb_titleblack = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.lbl_loaddaochu = new System.Windows.Forms.Label();
            this.btn_confirmfilter = new System.Windows.Forms.Button();
            this.panel5 = new System.Windows.Forms.Panel();
            this.txb_filtertitle = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.panel_date = new System.Windows.Forms.Panel();
            this.ckb_bydate = new System.Windows.Forms.CheckBox();
            this.ckb_comment = new System.Windows.Forms.CheckBox();
            this.btn_loaddb = new System.Windows.Forms.Button();
            this.ckb_transferpdf = new System.Windows.Forms.CheckBox();
            this.ckb_downimg = new System.Windows.Forms.CheckBox();
            this.ckb_idx_all = new System.Windows.Forms.CheckBox();
            this.ckb_idx_8 = new System.Windows.Forms.CheckBox();
            this.ckb_idx_6 = new System.Windows.Forms.CheckBox();
            this.ckb_idx_7 = new System.Windows.Forms.CheckBox();
            this.ckb_idx_4 = new System.Windows.Forms.CheckBox();
            this.ckb_idx_5 = new System.Windows.Forms.CheckBox();
            this.ckb_idx_3 = new System.Windows.Forms.CheckBox();
            this.ckb_idx_2 = new System.Windows.Forms.CheckBox();
            this.ckb_idx_1 = new System.Windows.Forms.CheckBox();
            this.label12 = new System.Windows.Forms.Label();
            this.dt_start = new System.Windows.Forms.DateTimePicker();
            this.label13 = new System.Windows.Forms.Label();
            this.dt_end = new System.Windows.Forms.DateTimePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.lbl_mobile = new System.Windows.Forms.Label();
            this.btn_listenAllInOne = new System.Windows.Forms.Button();
            this.skinrd_pc = new CCWin.SkinControl.SkinRadioButton();
            this.skinrd_mobile = new CCWin.SkinControl.SkinRadioButton();
            this.dSkinTextBox2 = new DSkin.Controls.DSkinTextBox();
            this.progressBar_pdf = new CCWin.SkinControl.SkinProgressBar();
            this.label11 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label_report = new System.Windows.Forms.Label();
            this.ProgressBar1 = new CCWin.SkinControl.SkinProgressBar();
            this.button_cancel = new System.Windows.Forms.Button();
            this.btn_readdowned = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.lbl_pdfmsg = new System.Windows.Forms.Label();
            this.panel_config = new DSkin.Controls.DSkinPanel();
            this.pb_buy = new System.Windows.Forms.PictureBox();
            this.dSkinLabel5 = new DSkin.Controls.DSkinLabel();
            this.lsb_bizlist = new DSkin.Controls.DSkinListBox();
            this.dSkinFlowLayoutPanel1 = new DSkin.Controls.DSkinFlowLayoutPanel();
            this.txb_artlistFromPage = new DSkin.Controls.DSkinTextBox();
            this.browser_wxmenu = new DSkin.Controls.DSkinMiniblink();
            this.btn_artlisthelpvideo = new System.Windows.Forms.Button();
            this.dSkinLabel4 = new DSkin.Controls.DSkinLabel();
            this.btn_openwxpage = new DSkin.Controls.DSkinButton();
            this.btn_getMenu = new DSkin.Controls.DSkinButton();
            this.txb_artsavedir = new DSkin.Controls.DSkinTextBox();
            this.dSkinLabel3 = new DSkin.Controls.DSkinLabel();
            this.btn_setwaitdown = new DSkin.Controls.DSkinButton();
            this.txb_artPageUrl = new DSkin.Controls.DSkinTextBox();
            this.btn_FetchArtlistFromPage = new DSkin.Controls.DSkinButton();
            this.skinTabPage5 = new CCWin.SkinControl.SkinTabPage();
            this.mb_main = new DSkin.Controls.DSkinMiniblink();
            this.browser_userinfo = new DSkin.Controls.DSkinMiniblink();
            this.button4 = new System.Windows.Forms.Button();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.bgWorker_search = new System.ComponentModel.BackgroundWorker();
            this.bgWorker_analyse = new System.ComponentModel.BackgroundWorker();
            this.bgworker_htmlrename = new System.ComponentModel.BackgroundWorker();
            this.entityCommand1 = new System.Data.EntityClient.EntityCommand();
            this.skinTabPage6.SuspendLayout();
            this.panel3.SuspendLayout();
            this.dSkinTabControl1.SuspendLayout();
            this.dSkinTabPage5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgrv_avg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgrv_zonghe)).BeginInit();
            this.dSkinTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgrv_barinfo1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dlsb_vallst)).BeginInit();
            this.dSkinTabPage2.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grv_anyArt)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ddgr_word)).BeginInit();
            this.dSkinTabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart_xy)).BeginInit();
            this.dSkinTabPage6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart_pubhour)).BeginInit();
            this.dSkinTabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dSkinGridList1)).BeginInit();
            this.dSkinTabPage7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_comment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).BeginInit();
            this.skinTabPage4.SuspendLayout();
            this.panel_htmlrename.SuspendLayout();
            this.dSkinPanel1.SuspendLayout();
            this.panel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grv_searchresult)).BeginInit();
            this.skinTabPage3.SuspendLayout();
            this.panel_kefu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel_configmain.SuspendLayout();
            this.panel_configfix.SuspendLayout();
            this.panel_test.SuspendLayout();
            this.skinTabPage1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel_date.SuspendLayout();
            this.skinPanel_commentSource.SuspendLayout();
            this.panel_downinfo.SuspendLayout();
            this.panel_config.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_buy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lsb_bizlist)).BeginInit();
            this.dSkinFlowLayoutPanel1.SuspendLayout();
            this.skinTabControl1.SuspendLayout();
            this.skinTabPage8.SuspendLayout();
            this.skinTabPage5.SuspendLayout();
            this.skinTabPage7.SuspendLayout();
            this.SuspendLayout();
            // 
            // skinTabPage6
            // 
            this.skinTabPage6.BackColor = System.Drawing.Color.White;
            this.skinTabPage6.Controls.Add(this.btn_analyse);
            this.skinTabPage6.Controls.Add(this.btn_exportexcel);
            this.skinTabPage6.Controls.Add(this.btn_exportcomment);
            this.skinTabPage6.Controls.Add(this.panel3);
            skinAnimator1.SetDecoration(this.skinTabPage6, DecorationType.None);
            this.skinTabPage6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.skinTabPage6.ImageIndex = 5;
            this.skinTabPage6.Location = new System.Drawing.Point(0, 70);
            this.skinTabPage6.Name = "skinTabPage6";
            this.skinTabPage6.Size = new System.Drawing.Size(1244, 535);
            this.skinTabPage6.TabIndex = 5;
            this.skinTabPage6.TabItemImage = null;
            this.skinTabPage6.Text = "分析";
            // 
            // btn_analyse
            // 
            skinAnimator1.SetDecoration(this.btn_analyse, DecorationType.None);
            this.btn_analyse.Location = new System.Drawing.Point(12, 8);
            this.btn_analyse.Name = "btn_analyse";
            this.btn_analyse.Size = new System.Drawing.Size(90, 29);
            this.btn_analyse.TabIndex = 1;
            this.btn_analyse.Text = "开始分析";
            this.btn_analyse.UseVisualStyleBackColor = true;
            this.btn_analyse.Click += new System.EventHandler(this.btn_analyse_Click);
            // 
            // btn_exportexcel
            // 
            skinAnimator1.SetDecoration(this.btn_exportexcel, DecorationType.None);
            this.btn_exportexcel.Location = new System.Drawing.Point(108, 8);
            this.btn_exportexcel.Name = "btn_exportexcel";
            this.btn_exportexcel.Size = new System.Drawing.Size(90, 29);
            this.btn_exportexcel.TabIndex = 2;
            this.btn_exportexcel.Text = "导出Excel";
            this.btn_exportexcel.UseVisualStyleBackColor = true;
            this.btn_exportexcel.Click += new System.EventHandler(this.btn_exportexcel_Click);
            // 
            // btn_exportcomment
            // 
            skinAnimator1.SetDecoration(this.btn_exportcomment, DecorationType.None);
            this.btn_exportcomment.Location = new System.Drawing.Point(204, 8);
            this.btn_exportcomment.Name = "btn_exportcomment";
            this.btn_exportcomment.Size = new System.Drawing.Size(90, 29);
            this.btn_exportcomment.TabIndex = 3;
            this.btn_exportcomment.Text = "导出留言";
            this.btn_exportcomment.UseVisualStyleBackColor = true;
            this.btn_exportcomment.Click += new System.EventHandler(this.btn_exportcomment_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.dSkinTabControl1);
            skinAnimator1.SetDecoration(this.panel3, DecorationType.None);
            this.panel3.Location = new System.Drawing.Point(3, 43);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1238, 489);
            this.panel3.TabIndex = 0;
            // 
            // dSkinTabControl1
            // 
            this.dSkinTabControl1.Controls.Add(this.dSkinTabPage5);
            this.dSkinTabControl1.Controls.Add(this.dSkinTabPage1);
            this.dSkinTabControl1.Controls.Add(this.dSkinTabPage2);
            this.dSkinTabControl1.Controls.Add(this.dSkinTabPage4);
            this.dSkinTabControl1.Controls.Add(this.dSkinTabPage6);
            this.dSkinTabControl1.Controls.Add(this.dSkinTabPage3);
            this.dSkinTabControl1.Controls.Add(this.dSkinTabPage7);
            skinAnimator1.SetDecoration(this.dSkinTabControl1, DecorationType.None);
            this.dSkinTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dSkinTabControl1.Location = new System.Drawing.Point(0, 0);
            this.dSkinTabControl1.Name = "dSkinTabControl1";
            this.dSkinTabControl1.SelectedIndex = 0;
            this.dSkinTabControl1.Size = new System.Drawing.Size(1238, 489);
            this.dSkinTabControl1.TabIndex = 0;
            // 
            // dSkinTabPage5
            // 
            this.dSkinTabPage5.Controls.Add(this.dgrv_avg);
            this.dSkinTabPage5.Controls.Add(this.dgrv_zonghe);
            skinAnimator1.SetDecoration(this.dSkinTabPage5, DecorationType.None);
            this.dSkinTabPage5.Location = new System.Drawing.Point(4, 22);
            this.dSkinTabPage5.Name = "dSkinTabPage5";
            this.dSkinTabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.dSkinTabPage5.Size = new System.Drawing.Size(1230, 463);
            this.dSkinTabPage5.TabIndex = 0;
            this.dSkinTabPage5.Text = "综合";
            this.dSkinTabPage5.UseVisualStyleBackColor = true;
            // 
            // dgrv_avg
            // 
            skinAnimator1.SetDecoration(this.dgrv_avg, DecorationType.None);
            this.dgrv_avg.Location = new System.Drawing.Point(352, 6);
            this.dgrv_avg.Name = "dgrv_avg";
            this.dgrv_avg.Size = new System.Drawing.Size(600, 450);
            this.dgrv_avg.TabIndex = 1;
            // 
            // dgrv_zonghe
            // 
            skinAnimator1.SetDecoration(this.dgrv_zonghe, DecorationType.None);
            this.dgrv_zonghe.Location = new System.Drawing.Point(6, 6);
            this.dgrv_zonghe.Name = "dgrv_zonghe";
            this.dgrv_zonghe.Size = new System.Drawing.Size(340, 450);
            this.dgrv_zonghe.TabIndex = 0;
            // 
            // dSkinTabPage1
            // 
            this.dSkinTabPage1.Controls.Add(this.dlsb_vallst);
            this.dSkinTabPage1.Controls.Add(this.dgrv_barinfo1);
            skinAnimator1.SetDecoration(this.dSkinTabPage1, DecorationType.None);
            this.dSkinTabPage1.Location = new System.Drawing.Point(4, 22);
            this.dSkinTabPage1.Name = "dSkinTabPage1";
            this.dSkinTabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.dSkinTabPage1.Size = new System.Drawing.Size(1230, 463);
            this.dSkinTabPage1.TabIndex = 1;
            this.dSkinTabPage1.Text = "数值分布";
            this.dSkinTabPage1.UseVisualStyleBackColor = true;
            // 
            // dlsb_vallst
            // 
            skinAnimator1.SetDecoration(this.dlsb_vallst, DecorationType.None);
            this.dlsb_vallst.Location = new System.Drawing.Point(712, 6);
            this.dlsb_vallst.Name = "dlsb_vallst";
            this.dlsb_vallst.ScrollBarWidth = 12;
            this.dlsb_vallst.SelectionMode = DSkin.Controls.SelectionModes.One;
            this.dlsb_vallst.Size = new System.Drawing.Size(200, 450);
            this.dlsb_vallst.TabIndex = 1;
            this.dlsb_vallst.Value = 0D;
            // 
            // dgrv_barinfo1
            // 
            skinAnimator1.SetDecoration(this.dgrv_barinfo1, DecorationType.None);
            this.dgrv_barinfo1.Location = new System.Drawing.Point(6, 6);
            this.dgrv_barinfo1.Name = "dgrv_barinfo1";
            this.dgrv_barinfo1.Size = new System.Drawing.Size(700, 450);
            this.dgrv_barinfo1.TabIndex = 0;
            // 
            // dSkinTabPage2
            // 
            this.dSkinTabPage2.Controls.Add(this.flowLayoutPanel2);
            skinAnimator1.SetDecoration(this.dSkinTabPage2, DecorationType.None);
            this.dSkinTabPage2.Location = new System.Drawing.Point(4, 22);
            this.dSkinTabPage2.Name = "dSkinTabPage2";
            this.dSkinTabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.dSkinTabPage2.Size = new System.Drawing.Size(1230, 463);
            this.dSkinTabPage2.TabIndex = 2;
            this.dSkinTabPage2.Text = "关键词";
            this.dSkinTabPage2.UseVisualStyleBackColor = true;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this.groupBox1);
            this.flowLayoutPanel2.Controls.Add(this.grv_anyArt);
            skinAnimator1.SetDecoration(this.flowLayoutPanel2, DecorationType.None);
            this.flowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(3, 3);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(1224, 457);
            this.flowLayoutPanel2.TabIndex = 0;
            // 
            // grv_anyArt
            // 
            skinAnimator1.SetDecoration(this.grv_anyArt, DecorationType.None);
            this.grv_anyArt.Location = new System.Drawing.Point(329, 3);
            this.grv_anyArt.Name = "grv_anyArt";
            this.grv_anyArt.Size = new System.Drawing.Size(880, 440);
            this.grv_anyArt.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ddgr_word);
            skinAnimator1.SetDecoration(this.groupBox1, DecorationType.None);
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(320, 440);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "高频词";
            // 
            // ddgr_word
            // 
            skinAnimator1.SetDecoration(this.ddgr_word, DecorationType.None);
            this.ddgr_word.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ddgr_word.Location = new System.Drawing.Point(3, 17);
            this.ddgr_word.Name = "ddgr_word";
            this.ddgr_word.Size = new System.Drawing.Size(314, 420);
            this.ddgr_word.TabIndex = 0;
            // 
            // dSkinTabPage4
            // 
            this.dSkinTabPage4.Controls.Add(this.chart_xy);
            skinAnimator1.SetDecoration(this.dSkinTabPage4, DecorationType.None);
            this.dSkinTabPage4.Location = new System.Drawing.Point(4, 22);
            this.dSkinTabPage4.Name = "dSkinTabPage4";
            this.dSkinTabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.dSkinTabPage4.Size = new System.Drawing.Size(1230, 463);
            this.dSkinTabPage4.TabIndex = 3;
            this.dSkinTabPage4.Text = "发文趋势";
            this.dSkinTabPage4.UseVisualStyleBackColor = true;
            // 
            // chart_xy
            // 
            skinAnimator1.SetDecoration(this.chart_xy, DecorationType.None);
            this.chart_xy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chart_xy.Location = new System.Drawing.Point(3, 3);
            this.chart_xy.Name = "chart_xy";
            this.chart_xy.Size = new System.Drawing.Size(1224, 457);
            this.chart_xy.TabIndex = 0;
            this.chart_xy.Text = "chart_xy";
            // 
            // dSkinTabPage6
            // 
            this.dSkinTabPage6.Controls.Add(this.chart_pubhour);
            skinAnimator1.SetDecoration(this.dSkinTabPage6, DecorationType.None);
            this.dSkinTabPage6.Location = new System.Drawing.Point(4, 22);
            this.dSkinTabPage6.Name = "dSkinTabPage6";
            this.dSkinTabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.dSkinTabPage6.Size = new System.Drawing.Size(1230, 463);
            this.dSkinTabPage6.TabIndex = 4;
            this.dSkinTabPage6.Text = "发文时段";
            this.dSkinTabPage6.UseVisualStyleBackColor = true;
            // 
            // chart_pubhour
            // 
            skinAnimator1.SetDecoration(this.chart_pubhour, DecorationType.None);
            this.chart_pubhour.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chart_pubhour.Location = new System.Drawing.Point(3, 3);
            this.chart_pubhour.Name = "chart_pubhour";
            this.chart_pubhour.Size = new System.Drawing.Size(1224, 457);
            this.chart_pubhour.TabIndex = 0;
            this.chart_pubhour.Text = "chart_pubhour";
            // 
            // dSkinTabPage3
            // 
            this.dSkinTabPage3.Controls.Add(this.dSkinGridList1);
            skinAnimator1.SetDecoration(this.dSkinTabPage3, DecorationType.None);
            this.dSkinTabPage3.Location = new System.Drawing.Point(4, 22);
            this.dSkinTabPage3.Name = "dSkinTabPage3";
            this.dSkinTabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.dSkinTabPage3.Size = new System.Drawing.Size(1230, 463);
            this.dSkinTabPage3.TabIndex = 5;
            this.dSkinTabPage3.Text = "文章列表";
            this.dSkinTabPage3.UseVisualStyleBackColor = true;
            // 
            // dSkinGridList1
            // 
            skinAnimator1.SetDecoration(this.dSkinGridList1, DecorationType.None);
            this.dSkinGridList1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dSkinGridList1.Location = new System.Drawing.Point(3, 3);
            this.dSkinGridList1.Name = "dSkinGridList1";
            this.dSkinGridList1.Size = new System.Drawing.Size(1224, 457);
            this.dSkinGridList1.TabIndex = 0;
            this.dSkinGridList1.Text = "dSkinGridList1";
            // 
            // dSkinTabPage7
            // 
            this.dSkinTabPage7.Controls.Add(this.chart1);
            this.dSkinTabPage7.Controls.Add(this.dgv_comment);
            skinAnimator1.SetDecoration(this.dSkinTabPage7, DecorationType.None);
            this.dSkinTabPage7.Location = new System.Drawing.Point(4, 22);
            this.dSkinTabPage7.Name = "dSkinTabPage7";
            this.dSkinTabPage7.Padding = new System.Windows.Forms.Padding(3);
            this.dSkinTabPage7.Size = new System.Drawing.Size(1230, 463);
            this.dSkinTabPage7.TabIndex = 6;
            this.dSkinTabPage7.Text = "留言";
            this.dSkinTabPage7.UseVisualStyleBackColor = true;
            // 
            // chart1
            // 
            skinAnimator1.SetDecoration(this.chart1, DecorationType.None);
            this.chart1.Location = new System.Drawing.Point(712, 6);
            this.chart1.Name = "chart1";
            this.chart1.Size = new System.Drawing.Size(512, 450);
            this.chart1.TabIndex = 1;
            this.chart1.Text = "chart1";
            // 
            // dgv_comment
            // 
            this.dgv_comment.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            skinAnimator1.SetDecoration(this.dgv_comment, DecorationType.None);
            this.dgv_comment.Location = new System.Drawing.Point(6, 6);
            this.dgv_comment.Name = "dgv_comment";
            this.dgv_comment.RowTemplate.Height = 23;
            this.dgv_comment.Size = new System.Drawing.Size(700, 450);
            this.dgv_comment.TabIndex = 0;
            // 
            // skinTabPage4
            // 
            this.skinTabPage4.BackColor = System.Drawing.Color.White;
            this.skinTabPage4.Controls.Add(this.dSkinPanel1);
            this.skinTabPage4.Controls.Add(this.panel_htmlrename);
            this.skinTabPage4.Controls.Add(this.panel6);
            skinAnimator1.SetDecoration(this.skinTabPage4, DecorationType.None);
            this.skinTabPage4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.skinTabPage4.ImageIndex = 1;
            this.skinTabPage4.Location = new System.Drawing.Point(0, 70);
            this.skinTabPage4.Name = "skinTabPage4";
            this.skinTabPage4.Size = new System.Drawing.Size(1244, 535);
            this.skinTabPage4.TabIndex = 3;
            this.skinTabPage4.TabItemImage = null;
            this.skinTabPage4.Text = "搜索";
            // 
            // dSkinPanel1
            // 
            this.dSkinPanel1.BackColor = System.Drawing.Color.Transparent;
            this.dSkinPanel1.Controls.Add(this.btn_search);
            this.dSkinPanel1.Controls.Add(this.lbl_serachinfo);
            this.dSkinPanel1.Controls.Add(this.label43);
            this.dSkinPanel1.Controls.Add(this.txb_searchword);
            this.dSkinPanel1.Controls.Add(this.label42);
            skinAnimator1.SetDecoration(this.dSkinPanel1, DecorationType.None);
            this.dSkinPanel1.Location = new System.Drawing.Point(3, 3);
            this.dSkinPanel1.Name = "dSkinPanel1";
            this.dSkinPanel1.Size = new System.Drawing.Size(660, 70);
            this.dSkinPanel1.TabIndex = 0;
            this.dSkinPanel1.Text = "dSkinPanel1";
            // 
            // btn_search
            // 
            skinAnimator1.SetDecoration(this.btn_search, DecorationType.None);
            this.btn_search.Location = new System.Drawing.Point(437, 16);
            this.btn_search.Name = "btn_search";
            this.btn_search.Size = new System.Drawing.Size(75, 23);
            this.btn_search.TabIndex = 91;
            this.btn_search.Text = "搜索";
            this.btn_search.UseVisualStyleBackColor = true;
            this.btn_search.Click += new System.EventHandler(this.btn_search_Click);
            // 
            // panel_htmlrename
            // 
            this.panel_htmlrename.Controls.Add(this.btn_htmlrename);
            skinAnimator1.SetDecoration(this.panel_htmlrename, DecorationType.None);
            this.panel_htmlrename.Location = new System.Drawing.Point(669, 3);
            this.panel_htmlrename.Name = "panel_htmlrename";
            this.panel_htmlrename.Size = new System.Drawing.Size(300, 70);
            this.panel_htmlrename.TabIndex = 1;
            // 
            // btn_htmlrename
            // 
            skinAnimator1.SetDecoration(this.btn_htmlrename, DecorationType.None);
            this.btn_htmlrename.Location = new System.Drawing.Point(12, 16);
            this.btn_htmlrename.Name = "btn_htmlrename";
            this.btn_htmlrename.Size = new System.Drawing.Size(75, 23);
            this.btn_htmlrename.TabIndex = 0;
            this.btn_htmlrename.Text = "重命名";
            this.btn_htmlrename.UseVisualStyleBackColor = true;
            this.btn_htmlrename.Click += new System.EventHandler(this.btn_htmlrename_Click);
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.grv_searchresult);
            skinAnimator1.SetDecoration(this.panel6, DecorationType.None);
            this.panel6.Location = new System.Drawing.Point(3, 79);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(1238, 453);
            this.panel6.TabIndex = 2;
            // 
            // grv_searchresult
            // 
            skinAnimator1.SetDecoration(this.grv_searchresult, DecorationType.None);
            this.grv_searchresult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grv_searchresult.Location = new System.Drawing.Point(0, 0);
            this.grv_searchresult.Name = "grv_searchresult";
            this.grv_searchresult.Size = new System.Drawing.Size(1238, 453);
            this.grv_searchresult.TabIndex = 0;
            // 
            // skinTabPage8
            // 
            this.skinTabPage8.Controls.Add(this.button2);
            this.skinTabPage8.Controls.Add(this.skinGroupBox2);
            this.skinTabPage8.Controls.Add(this.skinGroupBox1);
            // 
            // skinGroupBox1
            // 
            this.skinGroupBox1.Controls.Add(this.prg_art);
            this.skinGroupBox1.Controls.Add(this.label18);
            this.skinGroupBox1.Controls.Add(this.btn_allart);
            this.skinGroupBox1.Controls.Add(this.btn_getrecent);
            this.skinGroupBox1.Controls.Add(this.label8);
            this.skinGroupBox1.Controls.Add(this.rdb_allart);
            this.skinGroupBox1.Controls.Add(this.rdb_recent);
            this.skinGroupBox1.Controls.Add(this.skinDateTimePicker_searchenddata);
            this.skinGroupBox1.Controls.Add(this.lbl_step3);
            this.skinGroupBox1.Controls.Add(this.label16);
            this.skinGroupBox1.Controls.Add(this.label3);
            this.skinGroupBox1.Controls.Add(this.txb_homeurl);
            this.skinGroupBox1.Controls.Add(this.btn_transurl);
            this.skinGroupBox1.Controls.Add(this.txb_arturl);
            this.skinGroupBox1.Controls.Add(this.label17);
            // 
            // skinGroupBox2
            // 
            this.skinGroupBox2.Controls.Add(this.btn_ArtComment);
            this.skinGroupBox2.Controls.Add(this.label40);
            this.skinGroupBox2.Controls.Add(this.lbl_step5);
            this.skinGroupBox2.Controls.Add(this.label2);
            this.skinGroupBox2.Controls.Add(this.label1);
            // 
            // skinTabPage7
            // 
            this.skinTabPage7.Controls.Add(this.grpbx_ceshi);
            // 
            // grpbx_ceshi
            // 
            this.grpbx_ceshi.Controls.Add(this.linklabel_xieyi);
            this.grpbx_ceshi.Controls.Add(this.ckb_user);
            this.grpbx_ceshi.Controls.Add(this.lbl_login);
            this.grpbx_ceshi.Controls.Add(this.btn_login);
            // 
            // skinTabPage3
            // 
            this.skinTabPage3.Controls.Add(this.btn_addmonitorbiz);
            this.skinTabPage3.Controls.Add(this.panel_xiufu);
            this.skinTabPage3.Controls.Add(this.ckb_xiufu);
            // 
            // panel_xiufu
            // 
            this.panel_xiufu.Controls.Add(this.ckb_shoudong);
            this.panel_xiufu.Controls.Add(this.label41);
            this.panel_xiufu.Controls.Add(this.label123);
            this.panel_xiufu.Controls.Add(this.btn_setpkg);
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(39, 39);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // txb_titan
            // 
            skinAnimator1.SetDecoration(this.txb_titan, DecorationType.None);
            this.txb_titan.Location = new System.Drawing.Point(782, 651);
            this.txb_titan.Name = "txb_titan";
            this.txb_titan.Size = new System.Drawing.Size(100, 21);
            this.txb_titan.TabIndex = 3;
            this.txb_titan.Visible = false;
            // 
            // bgWorker_down
            // 
            this.bgWorker_down.WorkerReportsProgress = true;
            this.bgWorker_down.WorkerSupportsCancellation = true;
            this.bgWorker_down.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgWorker_down_DoWork);
            this.bgWorker_down.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgWorker_down_ProgressChanged);
            this.bgWorker_down.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgWorker_down_RunWorkerCompleted);
            this.InitializeSettingsAndDownloadPages();
            this.InitializeListDataAndUserPages();
        }

        #endregion

        private CCWin.SkinControl.SkinAnimator skinAnimator1;
        private CCWin.SkinControl.SkinTabControl skinTabControl1;
        private CCWin.SkinControl.SkinTabPage skinTabPage6;
        private System.Windows.Forms.Button btn_analyse;
        private System.Windows.Forms.Button btn_exportexcel;
        private System.Windows.Forms.Button btn_exportcomment;
        private System.Windows.Forms.Panel panel3;
        private DSkin.Controls.DSkinTabControl dSkinTabControl1;
        private DSkin.Controls.DSkinTabPage dSkinTabPage5;
        private DSkin.Controls.DSkinTabPage dSkinTabPage1;
        private DSkin.Controls.DSkinTabPage dSkinTabPage2;
        private DSkin.Controls.DSkinTabPage dSkinTabPage4;
        private DSkin.Controls.DSkinTabPage dSkinTabPage6;
        private DSkin.Controls.DSkinTabPage dSkinTabPage3;
        private DSkin.Controls.DSkinTabPage dSkinTabPage7;
        private DSkin.Controls.DSkinGridList dgrv_avg;
        private DSkin.Controls.DSkinGridList dgrv_zonghe;
        private DSkin.Controls.DSkinListBox dlsb_vallst;
        private DSkin.Controls.DSkinGridList dgrv_barinfo1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private DSkin.Controls.DSkinGridList grv_anyArt;
        private System.Windows.Forms.GroupBox groupBox1;
        private DSkin.Controls.DSkinGridList ddgr_word;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart_xy;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart_pubhour;
        private DSkin.Controls.DSkinGridList dSkinGridList1;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart1;
        private System.Windows.Forms.DataGridView dgv_comment;
        private CCWin.SkinControl.SkinTabPage skinTabPage4;
        private DSkin.Controls.DSkinPanel dSkinPanel1;
        private System.Windows.Forms.Panel panel_htmlrename;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Button btn_search;
        private System.Windows.Forms.Label lbl_serachinfo;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.TextBox txb_searchword;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Button btn_htmlrename;
        private DSkin.Controls.DSkinGridList grv_searchresult;
        private CCWin.SkinControl.SkinTabPage skinTabPage8;
        private System.Windows.Forms.Button button2;
        private CCWin.SkinControl.SkinGroupBox skinGroupBox2;
        private CCWin.SkinControl.SkinGroupBox skinGroupBox1;
        private DSkin.Controls.DSkinPictureBox prg_art;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Button btn_allart;
        private System.Windows.Forms.Button btn_getrecent;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.RadioButton rdb_allart;
        private System.Windows.Forms.RadioButton rdb_recent;
        private CCWin.SkinControl.SkinDateTimePicker skinDateTimePicker_searchenddata;
        private System.Windows.Forms.Label lbl_step3;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label3;
        private CCWin.SkinControl.SkinWaterTextBox txb_homeurl;
        private System.Windows.Forms.Button btn_transurl;
        private CCWin.SkinControl.SkinWaterTextBox txb_arturl;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Button btn_ArtComment;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label lbl_step5;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private CCWin.SkinControl.SkinTabPage skinTabPage7;
        private System.Windows.Forms.GroupBox grpbx_ceshi;
        private System.Windows.Forms.LinkLabel linklabel_xieyi;
        private System.Windows.Forms.CheckBox ckb_user;
        private System.Windows.Forms.Label lbl_login;
        private System.Windows.Forms.Button btn_login;
        private CCWin.SkinControl.SkinTabPage skinTabPage3;
        private DSkin.Controls.DSkinButton btn_addmonitorbiz;
        private System.Windows.Forms.Panel panel_xiufu;
        private System.Windows.Forms.CheckBox ckb_xiufu;
        private System.Windows.Forms.CheckBox ckb_shoudong;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label123;
        private System.Windows.Forms.Button btn_setpkg;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.TextBox txb_titan;
        private System.ComponentModel.BackgroundWorker bgWorker_down;
        private System.Windows.Forms.Panel panel_kefu;
        private DSkin.Controls.DSkinLabel dSkinLabel6;
        private DSkin.Controls.DSkinPictureBox dSkinPictureBox1;
        private DSkin.Controls.DSkinLabel lbl_buy2;
        private System.Windows.Forms.Panel panel_configmain;
        private System.Windows.Forms.Panel panel_configfix;
        private System.Windows.Forms.PictureBox pictureBox1;
        private DSkin.Controls.DSkinLabel dSkinLabel2;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox txb_waitseconds;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox txb_savedir;
        private System.Windows.Forms.Panel panel_test;
        private System.Windows.Forms.Button btn_setuppack;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button btn_set;
        private System.Windows.Forms.Label label14;
        private DSkin.Controls.DSkinPictureBox pb_buy2;
        private DSkin.Controls.DSkinLabel lbl_buy;
        private CCWin.SkinControl.SkinTabPage skinTabPage1;
        private DSkin.Controls.DSkinMiniblink browser_ad;
        private System.Windows.Forms.TextBox txb_downinfo;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lbl_nowbiz;
        private System.Windows.Forms.CheckBox ckb_artfilter;
        private CCWin.SkinControl.SkinButton btn_start;
        private CCWin.SkinControl.SkinPanel skinPanel_commentSource;
        private System.Windows.Forms.Panel panel_downinfo;
        private CCWin.SkinControl.GifBox gifBox1;
        private System.Windows.Forms.Label lbl_daoru;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btn_loaddaochu;
        private System.Windows.Forms.CheckBox ckb_filterSGtitle;
        private System.Windows.Forms.TextBox txb_daoru;
        private System.Windows.Forms.TextBox txb_titleblack;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label lbl_loaddaochu;
        private System.Windows.Forms.Button btn_confirmfilter;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.TextBox txb_filtertitle;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Panel panel_date;
        private System.Windows.Forms.CheckBox ckb_bydate;
        private System.Windows.Forms.CheckBox ckb_comment;
        private System.Windows.Forms.Button btn_loaddb;
        private System.Windows.Forms.CheckBox ckb_transferpdf;
        private System.Windows.Forms.CheckBox ckb_downimg;
        private System.Windows.Forms.CheckBox ckb_idx_all;
        private System.Windows.Forms.CheckBox ckb_idx_8;
        private System.Windows.Forms.CheckBox ckb_idx_6;
        private System.Windows.Forms.CheckBox ckb_idx_7;
        private System.Windows.Forms.CheckBox ckb_idx_4;
        private System.Windows.Forms.CheckBox ckb_idx_5;
        private System.Windows.Forms.CheckBox ckb_idx_3;
        private System.Windows.Forms.CheckBox ckb_idx_2;
        private System.Windows.Forms.CheckBox ckb_idx_1;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.DateTimePicker dt_start;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.DateTimePicker dt_end;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lbl_mobile;
        private System.Windows.Forms.Button btn_listenAllInOne;
        private CCWin.SkinControl.SkinRadioButton skinrd_pc;
        private CCWin.SkinControl.SkinRadioButton skinrd_mobile;
        private DSkin.Controls.DSkinTextBox dSkinTextBox2;
        private CCWin.SkinControl.SkinProgressBar progressBar_pdf;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label_report;
        private CCWin.SkinControl.SkinProgressBar ProgressBar1;
        private System.Windows.Forms.Button button_cancel;
        private System.Windows.Forms.Button btn_readdowned;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lbl_pdfmsg;
        private DSkin.Controls.DSkinPanel panel_config;
        private System.Windows.Forms.PictureBox pb_buy;
        private DSkin.Controls.DSkinLabel dSkinLabel5;
        private DSkin.Controls.DSkinListBox lsb_bizlist;
        private DSkin.Controls.DSkinFlowLayoutPanel dSkinFlowLayoutPanel1;
        private DSkin.Controls.DSkinTextBox txb_artlistFromPage;
        private DSkin.Controls.DSkinMiniblink browser_wxmenu;
        private System.Windows.Forms.Button btn_artlisthelpvideo;
        private DSkin.Controls.DSkinLabel dSkinLabel4;
        private DSkin.Controls.DSkinButton btn_openwxpage;
        private DSkin.Controls.DSkinButton btn_getMenu;
        private DSkin.Controls.DSkinTextBox txb_artsavedir;
        private DSkin.Controls.DSkinLabel dSkinLabel3;
        private DSkin.Controls.DSkinButton btn_setwaitdown;
        private DSkin.Controls.DSkinTextBox txb_artPageUrl;
        private DSkin.Controls.DSkinButton btn_FetchArtlistFromPage;
        private CCWin.SkinControl.SkinTabPage skinTabPage5;
        private DSkin.Controls.DSkinMiniblink mb_main;
        private DSkin.Controls.DSkinMiniblink browser_userinfo;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.ComponentModel.BackgroundWorker bgWorker_search;
        private System.ComponentModel.BackgroundWorker bgWorker_analyse;
        private System.ComponentModel.BackgroundWorker bgworker_htmlrename;
        private System.Data.EntityClient.EntityCommand entityCommand1;
    }
}
