using System;
using System.Windows.Forms;
namespace wechatSaver
{
	public partial class MultiDownForm : CCWin.CCSkinMain
	{
		private void InitializeListDataAndUserPages()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(wechatSaver.MultiDownForm));
			this.panel_config.Controls.Add(this.pb_buy);
			this.panel_config.Controls.Add(this.dSkinLabel5);
			this.panel_config.Controls.Add(this.lsb_bizlist);
			this.skinAnimator1.SetDecoration(this.panel_config, CCWin.SkinControl.DecorationType.None);
			this.panel_config.Location = new System.Drawing.Point(1080, 406);
			this.panel_config.Name = "panel_config";
			this.panel_config.RightBottom = ((System.Drawing.Image)(resources.GetObject("panel_config.RightBottom")));
			this.panel_config.Size = new System.Drawing.Size(163, 103);
			this.panel_config.TabIndex = 88;
			this.panel_config.Text = "dSkinPanel2";
			this.panel_config.Visible = false;
			// 
			// pb_buy
			// 
			this.skinAnimator1.SetDecoration(this.pb_buy, CCWin.SkinControl.DecorationType.None);
			this.pb_buy.Location = new System.Drawing.Point(3, 61);
			this.pb_buy.Name = "pb_buy";
			this.pb_buy.Size = new System.Drawing.Size(141, 39);
			this.pb_buy.TabIndex = 17;
			this.pb_buy.TabStop = false;
			// 
			// dSkinLabel5
			// 
			this.skinAnimator1.SetDecoration(this.dSkinLabel5, CCWin.SkinControl.DecorationType.None);
			this.dSkinLabel5.Location = new System.Drawing.Point(3, 7);
			this.dSkinLabel5.Name = "dSkinLabel5";
			this.dSkinLabel5.Size = new System.Drawing.Size(79, 16);
			this.dSkinLabel5.TabIndex = 17;
			this.dSkinLabel5.Text = "已购买公众号";
			// 
			// lsb_bizlist
			// 
			this.lsb_bizlist.BackColor = System.Drawing.Color.Transparent;
			this.lsb_bizlist.Borders.AllColor = System.Drawing.Color.FromArgb(128, 128, 255);
			this.lsb_bizlist.Borders.BottomColor = System.Drawing.Color.FromArgb(128, 128, 255);
			this.lsb_bizlist.Borders.LeftColor = System.Drawing.Color.FromArgb(128, 128, 255);
			this.lsb_bizlist.Borders.RightColor = System.Drawing.Color.FromArgb(128, 128, 255);
			this.lsb_bizlist.Borders.TopColor = System.Drawing.Color.FromArgb(128, 128, 255);
			this.skinAnimator1.SetDecoration(this.lsb_bizlist, CCWin.SkinControl.DecorationType.None);
			this.lsb_bizlist.Location = new System.Drawing.Point(3, 29);
			this.lsb_bizlist.Name = "lsb_bizlist";
			this.lsb_bizlist.ScrollBarWidth = 12;
			this.lsb_bizlist.SelectionMode = DSkin.Controls.SelectionModes.MultiExtended;
			this.lsb_bizlist.Size = new System.Drawing.Size(141, 26);
			this.lsb_bizlist.TabIndex = 1;
			this.lsb_bizlist.Text = "dSkinListBox1";
			this.lsb_bizlist.Value = 0D;
			// 
			// dSkinFlowLayoutPanel1
			// 
			this.dSkinFlowLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
			this.dSkinFlowLayoutPanel1.BitmapCache = false;
			this.dSkinFlowLayoutPanel1.Controls.Add(this.txb_artlistFromPage);
			this.skinAnimator1.SetDecoration(this.dSkinFlowLayoutPanel1, CCWin.SkinControl.DecorationType.None);
			this.dSkinFlowLayoutPanel1.Location = new System.Drawing.Point(679, 77);
			this.dSkinFlowLayoutPanel1.Name = "dSkinFlowLayoutPanel1";
			this.dSkinFlowLayoutPanel1.RightBottom = ((System.Drawing.Image)(resources.GetObject("dSkinFlowLayoutPanel1.RightBottom")));
			this.dSkinFlowLayoutPanel1.Size = new System.Drawing.Size(555, 401);
			this.dSkinFlowLayoutPanel1.TabIndex = 100;
			// 
			// txb_artlistFromPage
			// 
			this.txb_artlistFromPage.BitmapCache = false;
			this.skinAnimator1.SetDecoration(this.txb_artlistFromPage, CCWin.SkinControl.DecorationType.None);
			this.txb_artlistFromPage.Location = new System.Drawing.Point(3, 3);
			this.txb_artlistFromPage.Multiline = true;
			this.txb_artlistFromPage.Name = "txb_artlistFromPage";
			this.txb_artlistFromPage.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txb_artlistFromPage.Size = new System.Drawing.Size(547, 394);
			this.txb_artlistFromPage.TabIndex = 89;
			this.txb_artlistFromPage.TransparencyKey = System.Drawing.Color.Empty;
			this.txb_artlistFromPage.WaterFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.txb_artlistFromPage.WaterText = "";
			this.txb_artlistFromPage.WaterTextOffset = new System.Drawing.Point(0, 0);
			this.txb_artlistFromPage.WordWrap = false;
			// 
			// browser_wxmenu
			// 
			this.browser_wxmenu.Borders.AllColor = System.Drawing.Color.FromArgb(128, 128, 255);
			this.browser_wxmenu.Borders.BottomColor = System.Drawing.Color.FromArgb(128, 128, 255);
			this.browser_wxmenu.Borders.LeftColor = System.Drawing.Color.FromArgb(128, 128, 255);
			this.browser_wxmenu.Borders.RightColor = System.Drawing.Color.FromArgb(128, 128, 255);
			this.browser_wxmenu.Borders.TopColor = System.Drawing.Color.FromArgb(128, 128, 255);
			this.skinAnimator1.SetDecoration(this.browser_wxmenu, CCWin.SkinControl.DecorationType.None);
			this.browser_wxmenu.Location = new System.Drawing.Point(43, 77);
			this.browser_wxmenu.MediaVolume = 0F;
			this.browser_wxmenu.Name = "browser_wxmenu";
			this.browser_wxmenu.Size = new System.Drawing.Size(621, 401);
			this.browser_wxmenu.TabIndex = 95;
			this.browser_wxmenu.Text = "dSkinMiniblink1";
			this.browser_wxmenu.Url = "";
			// 
			// btn_artlisthelpvideo
			// 
			this.skinAnimator1.SetDecoration(this.btn_artlisthelpvideo, CCWin.SkinControl.DecorationType.None);
			this.btn_artlisthelpvideo.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btn_artlisthelpvideo.Location = new System.Drawing.Point(502, 14);
			this.btn_artlisthelpvideo.Name = "btn_artlisthelpvideo";
			this.btn_artlisthelpvideo.Size = new System.Drawing.Size(92, 23);
			this.btn_artlisthelpvideo.TabIndex = 99;
			this.btn_artlisthelpvideo.Text = "一定先看教程";
			this.btn_artlisthelpvideo.UseVisualStyleBackColor = true;
			this.btn_artlisthelpvideo.Click += new System.EventHandler(this.btn_artlisthelpvideo_Click);
			// 
			// dSkinLabel4
			// 
			this.skinAnimator1.SetDecoration(this.dSkinLabel4, CCWin.SkinControl.DecorationType.None);
			this.dSkinLabel4.ForeColor = System.Drawing.Color.SeaGreen;
			this.dSkinLabel4.Location = new System.Drawing.Point(71, 21);
			this.dSkinLabel4.Name = "dSkinLabel4";
			this.dSkinLabel4.Size = new System.Drawing.Size(425, 16);
			this.dSkinLabel4.TabIndex = 98;
			this.dSkinLabel4.Text = "赠送测试功能：提取自已整理列表中的公众号文章(不保证所有网页都能提取)";
			// 
			// btn_openwxpage
			// 
			this.btn_openwxpage.ButtonBorderWidth = 1;
			this.skinAnimator1.SetDecoration(this.btn_openwxpage, CCWin.SkinControl.DecorationType.None);
			this.btn_openwxpage.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btn_openwxpage.HoverColor = System.Drawing.Color.Empty;
			this.btn_openwxpage.HoverImage = null;
			this.btn_openwxpage.Location = new System.Drawing.Point(43, 484);
			this.btn_openwxpage.Name = "btn_openwxpage";
			this.btn_openwxpage.NormalImage = null;
			this.btn_openwxpage.PressColor = System.Drawing.Color.Empty;
			this.btn_openwxpage.PressedImage = null;
			this.btn_openwxpage.Radius = 10;
			this.btn_openwxpage.ShowButtonBorder = true;
			this.btn_openwxpage.Size = new System.Drawing.Size(100, 40);
			this.btn_openwxpage.TabIndex = 97;
			this.btn_openwxpage.Text = "打开网页";
			this.btn_openwxpage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.btn_openwxpage.TextPadding = 0;
			this.btn_openwxpage.Visible = false;
			this.btn_openwxpage.Click += new System.EventHandler(this.btn_openwxpage_Click);
			// 
			// btn_getMenu
			// 
			this.btn_getMenu.ButtonBorderWidth = 1;
			this.skinAnimator1.SetDecoration(this.btn_getMenu, CCWin.SkinControl.DecorationType.None);
			this.btn_getMenu.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btn_getMenu.HoverColor = System.Drawing.Color.Empty;
			this.btn_getMenu.HoverImage = null;
			this.btn_getMenu.Location = new System.Drawing.Point(149, 484);
			this.btn_getMenu.Name = "btn_getMenu";
			this.btn_getMenu.NormalImage = null;
			this.btn_getMenu.PressColor = System.Drawing.Color.Empty;
			this.btn_getMenu.PressedImage = null;
			this.btn_getMenu.Radius = 10;
			this.btn_getMenu.ShowButtonBorder = true;
			this.btn_getMenu.Size = new System.Drawing.Size(100, 40);
			this.btn_getMenu.TabIndex = 96;
			this.btn_getMenu.Text = "提取文章";
			this.btn_getMenu.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.btn_getMenu.TextPadding = 0;
			this.btn_getMenu.Visible = false;
			this.btn_getMenu.Click += new System.EventHandler(this.btn_getMenu_Click);
			// 
			// txb_artsavedir
			// 
			this.txb_artsavedir.BitmapCache = false;
			this.skinAnimator1.SetDecoration(this.txb_artsavedir, CCWin.SkinControl.DecorationType.None);
			this.txb_artsavedir.ImeMode = System.Windows.Forms.ImeMode.On;
			this.txb_artsavedir.Location = new System.Drawing.Point(286, 494);
			this.txb_artsavedir.Name = "txb_artsavedir";
			this.txb_artsavedir.Size = new System.Drawing.Size(100, 21);
			this.txb_artsavedir.TabIndex = 94;
			this.txb_artsavedir.TransparencyKey = System.Drawing.Color.Empty;
			this.txb_artsavedir.WaterFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.txb_artsavedir.WaterText = "保存目录名";
			this.txb_artsavedir.WaterTextOffset = new System.Drawing.Point(0, 0);
			// 
			// dSkinLabel3
			// 
			this.skinAnimator1.SetDecoration(this.dSkinLabel3, CCWin.SkinControl.DecorationType.None);
			this.dSkinLabel3.Location = new System.Drawing.Point(73, 47);
			this.dSkinLabel3.Name = "dSkinLabel3";
			this.dSkinLabel3.Size = new System.Drawing.Size(29, 16);
			this.dSkinLabel3.TabIndex = 93;
			this.dSkinLabel3.Text = "网址";
			// 
			// btn_setwaitdown
			// 
			this.btn_setwaitdown.ButtonBorderWidth = 1;
			this.skinAnimator1.SetDecoration(this.btn_setwaitdown, CCWin.SkinControl.DecorationType.None);
			this.btn_setwaitdown.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btn_setwaitdown.HoverColor = System.Drawing.Color.Empty;
			this.btn_setwaitdown.HoverImage = null;
			this.btn_setwaitdown.Location = new System.Drawing.Point(392, 484);
			this.btn_setwaitdown.Name = "btn_setwaitdown";
			this.btn_setwaitdown.NormalImage = null;
			this.btn_setwaitdown.PressColor = System.Drawing.Color.Empty;
			this.btn_setwaitdown.PressedImage = null;
			this.btn_setwaitdown.Radius = 10;
			this.btn_setwaitdown.ShowButtonBorder = true;
			this.btn_setwaitdown.Size = new System.Drawing.Size(100, 40);
			this.btn_setwaitdown.TabIndex = 92;
			this.btn_setwaitdown.Text = "导入待下载";
			this.btn_setwaitdown.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.btn_setwaitdown.TextPadding = 0;
			this.btn_setwaitdown.Click += new System.EventHandler(this.btn_setwaitdown_Click);
			// 
			// txb_artPageUrl
			// 
			this.txb_artPageUrl.BitmapCache = false;
			this.skinAnimator1.SetDecoration(this.txb_artPageUrl, CCWin.SkinControl.DecorationType.None);
			this.txb_artPageUrl.Location = new System.Drawing.Point(107, 44);
			this.txb_artPageUrl.Name = "txb_artPageUrl";
			this.txb_artPageUrl.Size = new System.Drawing.Size(368, 21);
			this.txb_artPageUrl.TabIndex = 91;
			this.txb_artPageUrl.TransparencyKey = System.Drawing.Color.Empty;
			this.txb_artPageUrl.WaterFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.txb_artPageUrl.WaterText = "";
			this.txb_artPageUrl.WaterTextOffset = new System.Drawing.Point(0, 0);
			// 
			// btn_FetchArtlistFromPage
			// 
			this.btn_FetchArtlistFromPage.ButtonBorderWidth = 1;
			this.skinAnimator1.SetDecoration(this.btn_FetchArtlistFromPage, CCWin.SkinControl.DecorationType.None);
			this.btn_FetchArtlistFromPage.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btn_FetchArtlistFromPage.HoverColor = System.Drawing.Color.Empty;
			this.btn_FetchArtlistFromPage.HoverImage = null;
			this.btn_FetchArtlistFromPage.Location = new System.Drawing.Point(491, 43);
			this.btn_FetchArtlistFromPage.Name = "btn_FetchArtlistFromPage";
			this.btn_FetchArtlistFromPage.NormalImage = null;
			this.btn_FetchArtlistFromPage.PressColor = System.Drawing.Color.Empty;
			this.btn_FetchArtlistFromPage.PressedImage = null;
			this.btn_FetchArtlistFromPage.Radius = 10;
			this.btn_FetchArtlistFromPage.ShowButtonBorder = true;
			this.btn_FetchArtlistFromPage.Size = new System.Drawing.Size(63, 26);
			this.btn_FetchArtlistFromPage.TabIndex = 90;
			this.btn_FetchArtlistFromPage.Text = "打开";
			this.btn_FetchArtlistFromPage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.btn_FetchArtlistFromPage.TextPadding = 0;
			this.btn_FetchArtlistFromPage.Click += new System.EventHandler(this.btn_FetchArtlistFromPage_Click);
			// 
			// skinTabControl1
			// 
			this.skinTabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.skinTabControl1.AnimatorType = CCWin.SkinControl.AnimationType.HorizSlide;
			this.skinTabControl1.CloseRect = new System.Drawing.Rectangle(2, 2, 12, 12);
			this.skinTabControl1.Controls.Add(this.skinTabPage8);
			this.skinTabControl1.Controls.Add(this.skinTabPage1);
			this.skinTabControl1.Controls.Add(this.skinTabPage3);
			this.skinTabControl1.Controls.Add(this.skinTabPage4);
			this.skinTabControl1.Controls.Add(this.skinTabPage6);
			this.skinTabControl1.Controls.Add(this.skinTabPage5);
			this.skinTabControl1.Controls.Add(this.skinTabPage7);
			this.skinAnimator1.SetDecoration(this.skinTabControl1, CCWin.SkinControl.DecorationType.None);
			this.skinTabControl1.HeadBack = null;
			this.skinTabControl1.ImageList = this.imageList1;
			this.skinTabControl1.ImgSize = new System.Drawing.Size(39, 39);
			this.skinTabControl1.ImgTxtOffset = new System.Drawing.Point(0, 0);
			this.skinTabControl1.ImgTxtSpace = 0;
			this.skinTabControl1.ItemSize = new System.Drawing.Size(70, 70);
			this.skinTabControl1.Location = new System.Drawing.Point(4, 28);
			this.skinTabControl1.Margin = new System.Windows.Forms.Padding(0);
			this.skinTabControl1.Name = "skinTabControl1";
			this.skinTabControl1.Padding = new System.Drawing.Point(3, 3);
			this.skinTabControl1.PageArrowDown = ((System.Drawing.Image)(resources.GetObject("skinTabControl1.PageArrowDown")));
			this.skinTabControl1.PageArrowHover = ((System.Drawing.Image)(resources.GetObject("skinTabControl1.PageArrowHover")));
			this.skinTabControl1.PageCloseHover = ((System.Drawing.Image)(resources.GetObject("skinTabControl1.PageCloseHover")));
			this.skinTabControl1.PageCloseNormal = ((System.Drawing.Image)(resources.GetObject("skinTabControl1.PageCloseNormal")));
			this.skinTabControl1.PageDown = ((System.Drawing.Image)(resources.GetObject("skinTabControl1.PageDown")));
			this.skinTabControl1.PageHover = ((System.Drawing.Image)(resources.GetObject("skinTabControl1.PageHover")));
			this.skinTabControl1.PageImagePosition = CCWin.SkinControl.SkinTabControl.ePageImagePosition.Top;
			this.skinTabControl1.PageNorml = null;
			this.skinTabControl1.PageTextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.skinTabControl1.SelectedIndex = 0;
			this.skinTabControl1.Size = new System.Drawing.Size(1244, 605);
			this.skinTabControl1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
			this.skinTabControl1.TabIndex = 82;
			this.skinTabControl1.SelectedIndexChanged += new System.EventHandler(this.skinTabControl1_SelectedIndexChanged);
			// 
			// skinTabPage8
			// 
			this.skinTabPage8.BackColor = System.Drawing.Color.White;
			this.skinTabPage8.Controls.Add(this.mb_main);
			this.skinAnimator1.SetDecoration(this.skinTabPage8, CCWin.SkinControl.DecorationType.None);
			this.skinTabPage8.Dock = System.Windows.Forms.DockStyle.Fill;
			this.skinTabPage8.ImageIndex = 3;
			this.skinTabPage8.Location = new System.Drawing.Point(0, 70);
			this.skinTabPage8.Name = "skinTabPage8";
			this.skinTabPage8.Size = new System.Drawing.Size(1244, 535);
			this.skinTabPage8.TabIndex = 8;
			this.skinTabPage8.TabItemImage = null;
			this.skinTabPage8.Text = "生成数据";
			// 
			// mb_main
			// 
			this.skinAnimator1.SetDecoration(this.mb_main, CCWin.SkinControl.DecorationType.Shadow);
			this.mb_main.Location = new System.Drawing.Point(3, 3);
			this.mb_main.MediaVolume = 0F;
			this.mb_main.Name = "mb_main";
			this.mb_main.Size = new System.Drawing.Size(1238, 529);
			this.mb_main.TabIndex = 0;
			this.mb_main.Text = "dSkinMiniblink1";
			this.mb_main.Url = "https://c.tool.example/soft/mainsimple.html?v=20230216";
			// 
			// skinTabPage5
			// 
			this.skinTabPage5.BackColor = System.Drawing.Color.White;
			this.skinTabPage5.Controls.Add(this.btn_openwxpage);
			this.skinTabPage5.Controls.Add(this.dSkinFlowLayoutPanel1);
			this.skinTabPage5.Controls.Add(this.btn_getMenu);
			this.skinTabPage5.Controls.Add(this.browser_wxmenu);
			this.skinTabPage5.Controls.Add(this.txb_artsavedir);
			this.skinTabPage5.Controls.Add(this.dSkinLabel4);
			this.skinTabPage5.Controls.Add(this.btn_artlisthelpvideo);
			this.skinTabPage5.Controls.Add(this.btn_setwaitdown);
			this.skinTabPage5.Controls.Add(this.dSkinLabel3);
			this.skinTabPage5.Controls.Add(this.txb_artPageUrl);
			this.skinTabPage5.Controls.Add(this.btn_FetchArtlistFromPage);
			this.skinAnimator1.SetDecoration(this.skinTabPage5, CCWin.SkinControl.DecorationType.None);
			this.skinTabPage5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.skinTabPage5.ImageIndex = 0;
			this.skinTabPage5.Location = new System.Drawing.Point(0, 70);
			this.skinTabPage5.Name = "skinTabPage5";
			this.skinTabPage5.Size = new System.Drawing.Size(1244, 535);
			this.skinTabPage5.TabIndex = 7;
			this.skinTabPage5.TabItemImage = null;
			this.skinTabPage5.Text = "自定义列表";
			// 
			// skinTabPage7
			// 
			this.skinTabPage7.BackColor = System.Drawing.Color.White;
			this.skinTabPage7.Controls.Add(this.browser_userinfo);
			this.skinTabPage7.Controls.Add(this.panel_config);
			this.skinAnimator1.SetDecoration(this.skinTabPage7, CCWin.SkinControl.DecorationType.None);
			this.skinTabPage7.Dock = System.Windows.Forms.DockStyle.Fill;
			this.skinTabPage7.ImageIndex = 4;
			this.skinTabPage7.Location = new System.Drawing.Point(0, 70);
			this.skinTabPage7.Name = "skinTabPage7";
			this.skinTabPage7.Size = new System.Drawing.Size(1244, 535);
			this.skinTabPage7.TabIndex = 6;
			this.skinTabPage7.TabItemImage = null;
			this.skinTabPage7.Text = "用户中心";
			// 
			// browser_userinfo
			// 
			this.browser_userinfo.Borders.AllWidth = 0;
			this.browser_userinfo.Borders.BottomWidth = 0;
			this.browser_userinfo.Borders.LeftWidth = 0;
			this.browser_userinfo.Borders.RightWidth = 0;
			this.browser_userinfo.Borders.TopWidth = 0;
			this.skinAnimator1.SetDecoration(this.browser_userinfo, CCWin.SkinControl.DecorationType.None);
			this.browser_userinfo.Location = new System.Drawing.Point(4, 3);
			this.browser_userinfo.MediaVolume = 0F;
			this.browser_userinfo.Name = "browser_userinfo";
			this.browser_userinfo.Size = new System.Drawing.Size(1070, 529);
			this.browser_userinfo.TabIndex = 90;
			this.browser_userinfo.Url = "";
			// 
			// button4
			// 
			this.skinAnimator1.SetDecoration(this.button4, CCWin.SkinControl.DecorationType.None);
			this.button4.Location = new System.Drawing.Point(701, 651);
			this.button4.Name = "button4";
			this.button4.Size = new System.Drawing.Size(75, 23);
			this.button4.TabIndex = 2;
			this.button4.Text = "重载";
			this.button4.UseVisualStyleBackColor = true;
			this.button4.Visible = false;
			this.button4.Click += new System.EventHandler(this.button4_Click);
			// 
			// skinGroupBox1
			// 
			this.skinGroupBox1.BackColor = System.Drawing.Color.Transparent;
			this.skinGroupBox1.BorderColor = System.Drawing.Color.YellowGreen;
			this.skinAnimator1.SetDecoration(this.skinGroupBox1, CCWin.SkinControl.DecorationType.None);
			this.skinGroupBox1.ForeColor = System.Drawing.Color.Blue;
			this.skinGroupBox1.Location = new System.Drawing.Point(18, 89);
			this.skinGroupBox1.Name = "skinGroupBox1";
			this.skinGroupBox1.RectBackColor = System.Drawing.Color.White;
			this.skinGroupBox1.RoundStyle = CCWin.SkinClass.RoundStyle.All;
			this.skinGroupBox1.Size = new System.Drawing.Size(278, 400);
			this.skinGroupBox1.TabIndex = 79;
			this.skinGroupBox1.TabStop = false;
			this.skinGroupBox1.TitleBorderColor = System.Drawing.Color.Transparent;
			this.skinGroupBox1.TitleRectBackColor = System.Drawing.Color.White;
			this.skinGroupBox1.TitleRoundStyle = CCWin.SkinClass.RoundStyle.All;
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.skinAnimator1.SetDecoration(this.label18, CCWin.SkinControl.DecorationType.None);
			this.label18.ForeColor = System.Drawing.Color.Black;
			this.label18.Location = new System.Drawing.Point(9, 307);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(35, 12);
			this.label18.TabIndex = 10;
			// 
			// btn_allart
			// 
			this.btn_allart.BackColor = System.Drawing.Color.White;
			this.skinAnimator1.SetDecoration(this.btn_allart, CCWin.SkinControl.DecorationType.None);
			this.btn_allart.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btn_allart.ForeColor = System.Drawing.Color.Black;
			this.btn_allart.Location = new System.Drawing.Point(50, 299);
			this.btn_allart.Name = "btn_allart";
			this.btn_allart.Size = new System.Drawing.Size(84, 29);
			this.btn_allart.TabIndex = 5;
			this.btn_allart.Text = "文章列表";
			this.btn_allart.UseVisualStyleBackColor = false;
			this.btn_allart.Click += new System.EventHandler(this.btn_allart_Click);
			// 
			// btn_getrecent
			// 
			this.btn_getrecent.BackColor = System.Drawing.Color.White;
			this.skinAnimator1.SetDecoration(this.btn_getrecent, CCWin.SkinControl.DecorationType.None);
			this.btn_getrecent.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btn_getrecent.Location = new System.Drawing.Point(146, 299);
			this.btn_getrecent.Name = "btn_getrecent";
			this.btn_getrecent.Size = new System.Drawing.Size(84, 29);
			this.btn_getrecent.TabIndex = 1;
			this.btn_getrecent.Text = "最近文章";
			this.btn_getrecent.UseVisualStyleBackColor = false;
			this.btn_getrecent.Visible = false;
			this.btn_getrecent.Click += new System.EventHandler(this.btn_getrecent_Click);
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.skinAnimator1.SetDecoration(this.label17, CCWin.SkinControl.DecorationType.None);
			this.label17.ForeColor = System.Drawing.Color.Black;
			this.label17.Location = new System.Drawing.Point(10, 29);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(215, 12);
			this.label17.TabIndex = 9;
			// 
			// skinDateTimePicker_searchenddata
			// 
			this.skinDateTimePicker_searchenddata.BackColor = System.Drawing.Color.Transparent;
			this.skinAnimator1.SetDecoration(this.skinDateTimePicker_searchenddata, CCWin.SkinControl.DecorationType.None);
			this.skinDateTimePicker_searchenddata.DropDownHeight = 180;
			this.skinDateTimePicker_searchenddata.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
			this.skinDateTimePicker_searchenddata.DropDownWidth = 120;
			this.skinDateTimePicker_searchenddata.font = new System.Drawing.Font("微软雅黑", 9F);
			this.skinDateTimePicker_searchenddata.Items = null;
			this.skinDateTimePicker_searchenddata.Location = new System.Drawing.Point(146, 258);
			this.skinDateTimePicker_searchenddata.Name = "skinDateTimePicker_searchenddata";
			this.skinDateTimePicker_searchenddata.Size = new System.Drawing.Size(101, 22);
			this.skinDateTimePicker_searchenddata.TabIndex = 11;
			this.skinDateTimePicker_searchenddata.text = "";
			this.skinDateTimePicker_searchenddata.SelectedValueChange += new CCWin.SkinControl.SkinDateTimePicker.SelectedValueChangeEventHandler(this.skinDateTimePicker_searchenddata_SelectedValueChange);
			// 
			// rdb_recent
			// 
			this.rdb_recent.AutoSize = true;
			this.skinAnimator1.SetDecoration(this.rdb_recent, CCWin.SkinControl.DecorationType.None);
			this.rdb_recent.ForeColor = System.Drawing.Color.Black;
			this.rdb_recent.Location = new System.Drawing.Point(50, 260);
			this.rdb_recent.Name = "rdb_recent";
			this.rdb_recent.Size = new System.Drawing.Size(95, 16);
			this.rdb_recent.TabIndex = 12;
			this.rdb_recent.Text = "此日期至今天";
			this.rdb_recent.UseVisualStyleBackColor = true;
			// 
			// rdb_allart
			// 
			this.rdb_allart.AutoSize = true;
			this.rdb_allart.Checked = true;
			this.skinAnimator1.SetDecoration(this.rdb_allart, CCWin.SkinControl.DecorationType.None);
			this.rdb_allart.ForeColor = System.Drawing.Color.Black;
			this.rdb_allart.Location = new System.Drawing.Point(50, 236);
			this.rdb_allart.Name = "rdb_allart";
			this.rdb_allart.Size = new System.Drawing.Size(95, 16);
			this.rdb_allart.TabIndex = 13;
			this.rdb_allart.TabStop = true;
			this.rdb_allart.Text = "保存所有文章";
			this.rdb_allart.UseVisualStyleBackColor = true;
			// 
			// btn_transurl
			// 
			this.skinAnimator1.SetDecoration(this.btn_transurl, CCWin.SkinControl.DecorationType.None);
			this.btn_transurl.Location = new System.Drawing.Point(194, 49);
			this.btn_transurl.Name = "btn_transurl";
			this.btn_transurl.Size = new System.Drawing.Size(75, 23);
			this.btn_transurl.TabIndex = 89;
			this.btn_transurl.Text = "转换";
			this.btn_transurl.UseVisualStyleBackColor = true;
			this.btn_transurl.Click += new System.EventHandler(this.btn_transurl_Click);
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.skinAnimator1.SetDecoration(this.label8, CCWin.SkinControl.DecorationType.None);
			this.label8.ForeColor = System.Drawing.Color.Black;
			this.label8.Location = new System.Drawing.Point(9, 237);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(35, 12);
			this.label8.TabIndex = 14;
			// 
			// txb_arturl
			// 
			this.skinAnimator1.SetDecoration(this.txb_arturl, CCWin.SkinControl.DecorationType.None);
			this.txb_arturl.Location = new System.Drawing.Point(12, 49);
			this.txb_arturl.Name = "txb_arturl";
			this.txb_arturl.Size = new System.Drawing.Size(176, 21);
			this.txb_arturl.TabIndex = 92;
			this.txb_arturl.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
			this.txb_arturl.WaterText = "输入一篇文章的链接";
			// 
			// txb_homeurl
			// 
			this.skinAnimator1.SetDecoration(this.txb_homeurl, CCWin.SkinControl.DecorationType.None);
			this.txb_homeurl.Location = new System.Drawing.Point(12, 76);
			this.txb_homeurl.Multiline = true;
			this.txb_homeurl.Name = "txb_homeurl";
			this.txb_homeurl.Size = new System.Drawing.Size(257, 60);
			this.txb_homeurl.TabIndex = 93;
			this.txb_homeurl.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
			this.txb_homeurl.WaterText = "输入公众号名称";
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.skinAnimator1.SetDecoration(this.label16, CCWin.SkinControl.DecorationType.None);
			this.label16.ForeColor = System.Drawing.Color.Black;
			this.label16.Location = new System.Drawing.Point(10, 186);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(41, 12);
			this.label16.TabIndex = 94;
			// 
			// lbl_step3
			// 
			this.lbl_step3.AutoSize = true;
			this.skinAnimator1.SetDecoration(this.lbl_step3, CCWin.SkinControl.DecorationType.None);
			this.lbl_step3.ForeColor = System.Drawing.Color.Black;
			this.lbl_step3.Location = new System.Drawing.Point(48, 186);
			this.lbl_step3.Name = "lbl_step3";
			this.lbl_step3.Size = new System.Drawing.Size(113, 24);
			this.lbl_step3.TabIndex = 98;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.skinAnimator1.SetDecoration(this.label3, CCWin.SkinControl.DecorationType.None);
			this.label3.ForeColor = System.Drawing.Color.Black;
			this.label3.Location = new System.Drawing.Point(10, 142);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(197, 12);
			this.label3.TabIndex = 99;
			// 
			// prg_art
			// 
			this.skinAnimator1.SetDecoration(this.prg_art, CCWin.SkinControl.DecorationType.None);
			this.prg_art.Image = global::wechatSaver.Properties.Resources.进度条2;
			this.prg_art.Images = new System.Drawing.Image[] {
        global::wechatSaver.Properties.Resources.进度条2};
			this.prg_art.Interval = 30;
			this.prg_art.Location = new System.Drawing.Point(7, 348);
			this.prg_art.Name = "prg_art";
			this.prg_art.Size = new System.Drawing.Size(259, 46);
			this.prg_art.TabIndex = 100;
			this.prg_art.Visible = false;
			// 
			// skinGroupBox2
			// 
			this.skinGroupBox2.BackColor = System.Drawing.Color.Transparent;
			this.skinGroupBox2.BorderColor = System.Drawing.Color.YellowGreen;
			this.skinAnimator1.SetDecoration(this.skinGroupBox2, CCWin.SkinControl.DecorationType.None);
			this.skinGroupBox2.ForeColor = System.Drawing.Color.Blue;
			this.skinGroupBox2.Location = new System.Drawing.Point(330, 89);
			this.skinGroupBox2.Name = "skinGroupBox2";
			this.skinGroupBox2.RectBackColor = System.Drawing.Color.White;
			this.skinGroupBox2.RoundStyle = CCWin.SkinClass.RoundStyle.All;
			this.skinGroupBox2.Size = new System.Drawing.Size(261, 163);
			this.skinGroupBox2.TabIndex = 80;
			this.skinGroupBox2.TabStop = false;
			this.skinGroupBox2.TitleBorderColor = System.Drawing.Color.Transparent;
			this.skinGroupBox2.TitleRectBackColor = System.Drawing.Color.White;
			this.skinGroupBox2.TitleRoundStyle = CCWin.SkinClass.RoundStyle.All;
			// 
			// btn_ArtComment
			// 
			this.btn_ArtComment.BackColor = System.Drawing.Color.Lavender;
			this.skinAnimator1.SetDecoration(this.btn_ArtComment, CCWin.SkinControl.DecorationType.None);
			this.btn_ArtComment.Location = new System.Drawing.Point(69, 100);
			this.btn_ArtComment.Name = "btn_ArtComment";
			this.btn_ArtComment.Size = new System.Drawing.Size(75, 23);
			this.btn_ArtComment.TabIndex = 77;
			this.btn_ArtComment.Text = "准备评论";
			this.btn_ArtComment.UseVisualStyleBackColor = false;
			this.btn_ArtComment.Click += new System.EventHandler(this.btn_ArtComment_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.skinAnimator1.SetDecoration(this.label1, CCWin.SkinControl.DecorationType.None);
			this.label1.Location = new System.Drawing.Point(24, 29);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(71, 12);
			this.label1.TabIndex = 10;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.skinAnimator1.SetDecoration(this.label2, CCWin.SkinControl.DecorationType.None);
			this.label2.ForeColor = System.Drawing.Color.Crimson;
			this.label2.Location = new System.Drawing.Point(93, 29);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(125, 12);
			this.label2.TabIndex = 11;
			// 
			// label40
			// 
			this.label40.AutoSize = true;
			this.skinAnimator1.SetDecoration(this.label40, CCWin.SkinControl.DecorationType.None);
			this.label40.Location = new System.Drawing.Point(24, 105);
			this.label40.Name = "label40";
			this.label40.Size = new System.Drawing.Size(41, 12);
			this.label40.TabIndex = 98;
			// 
			// lbl_step5
			// 
			this.lbl_step5.AutoSize = true;
			this.skinAnimator1.SetDecoration(this.lbl_step5, CCWin.SkinControl.DecorationType.None);
			this.lbl_step5.Location = new System.Drawing.Point(67, 49);
			this.lbl_step5.Name = "lbl_step5";
			this.lbl_step5.Size = new System.Drawing.Size(65, 12);
			this.lbl_step5.TabIndex = 100;
			// 
			// button2
			// 
			this.skinAnimator1.SetDecoration(this.button2, CCWin.SkinControl.DecorationType.None);
			this.button2.Location = new System.Drawing.Point(544, 60);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(75, 23);
			this.button2.TabIndex = 81;
			this.button2.Text = "测试";
			this.button2.UseVisualStyleBackColor = true;
			this.button2.Visible = false;
			this.button2.Click += new System.EventHandler(this.button2_Click_3);
			// 
			// grpbx_ceshi
			// 
			this.skinAnimator1.SetDecoration(this.grpbx_ceshi, CCWin.SkinControl.DecorationType.None);
			this.grpbx_ceshi.Location = new System.Drawing.Point(18, 20);
			this.grpbx_ceshi.Name = "grpbx_ceshi";
			this.grpbx_ceshi.Size = new System.Drawing.Size(513, 63);
			this.grpbx_ceshi.TabIndex = 82;
			this.grpbx_ceshi.TabStop = false;
			// 
			// linklabel_xieyi
			// 
			this.linklabel_xieyi.AutoSize = true;
			this.skinAnimator1.SetDecoration(this.linklabel_xieyi, CCWin.SkinControl.DecorationType.None);
			this.linklabel_xieyi.Location = new System.Drawing.Point(387, 30);
			this.linklabel_xieyi.Name = "linklabel_xieyi";
			this.linklabel_xieyi.Size = new System.Drawing.Size(53, 12);
			this.linklabel_xieyi.TabIndex = 7;
			this.linklabel_xieyi.TabStop = true;
			this.linklabel_xieyi.Text = "《用户协议》";
			this.linklabel_xieyi.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linklabel_xieyi_LinkClicked_1);
			// 
			// lbl_login
			// 
			this.lbl_login.AutoSize = true;
			this.skinAnimator1.SetDecoration(this.lbl_login, CCWin.SkinControl.DecorationType.None);
			this.lbl_login.Location = new System.Drawing.Point(157, 30);
			this.lbl_login.Name = "lbl_login";
			this.lbl_login.Size = new System.Drawing.Size(41, 12);
			this.lbl_login.TabIndex = 4;
			// 
			// btn_login
			// 
			this.btn_login.BackColor = System.Drawing.Color.White;
			this.btn_login.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.skinAnimator1.SetDecoration(this.btn_login, CCWin.SkinControl.DecorationType.None);
			this.btn_login.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btn_login.Location = new System.Drawing.Point(50, 22);
			this.btn_login.Name = "btn_login";
			this.btn_login.Size = new System.Drawing.Size(84, 29);
			this.btn_login.TabIndex = 3;
			this.btn_login.Text = "登 录 ";
			this.btn_login.UseVisualStyleBackColor = false;
			this.btn_login.Click += new System.EventHandler(this.btn_login_Click);
			// 
			// ckb_user
			// 
			this.ckb_user.AutoSize = true;
			this.ckb_user.Checked = true;
			this.ckb_user.CheckState = System.Windows.Forms.CheckState.Checked;
			this.skinAnimator1.SetDecoration(this.ckb_user, CCWin.SkinControl.DecorationType.None);
			this.ckb_user.Location = new System.Drawing.Point(238, 29);
			this.ckb_user.Name = "ckb_user";
			this.ckb_user.Size = new System.Drawing.Size(144, 16);
			this.ckb_user.TabIndex = 6;
			this.ckb_user.Text = "使用此功能前您需同意";
			this.ckb_user.UseVisualStyleBackColor = true;
			// 
			// btn_addmonitorbiz
			// 
			this.btn_addmonitorbiz.BaseColor = System.Drawing.Color.LightSkyBlue;
			this.btn_addmonitorbiz.ButtonBorderWidth = 1;
			this.skinAnimator1.SetDecoration(this.btn_addmonitorbiz, CCWin.SkinControl.DecorationType.None);
			this.btn_addmonitorbiz.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btn_addmonitorbiz.HoverColor = System.Drawing.Color.Empty;
			this.btn_addmonitorbiz.HoverImage = null;
			this.btn_addmonitorbiz.Location = new System.Drawing.Point(517, 258);
			this.btn_addmonitorbiz.Name = "btn_addmonitorbiz";
			this.btn_addmonitorbiz.NormalImage = null;
			this.btn_addmonitorbiz.PressColor = System.Drawing.Color.Empty;
			this.btn_addmonitorbiz.PressedImage = null;
			this.btn_addmonitorbiz.Radius = 10;
			this.btn_addmonitorbiz.ShowButtonBorder = true;
			this.btn_addmonitorbiz.Size = new System.Drawing.Size(77, 31);
			this.btn_addmonitorbiz.TabIndex = 16;
			this.btn_addmonitorbiz.Text = "公众号跟踪";
			this.btn_addmonitorbiz.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.btn_addmonitorbiz.TextPadding = 0;
			this.btn_addmonitorbiz.Visible = false;
			this.btn_addmonitorbiz.Click += new System.EventHandler(this.btn_addmonitorbiz_Click);
			// 
			// ckb_xiufu
			// 
			this.ckb_xiufu.AutoSize = true;
			this.skinAnimator1.SetDecoration(this.ckb_xiufu, CCWin.SkinControl.DecorationType.None);
			this.ckb_xiufu.Location = new System.Drawing.Point(330, 269);
			this.ckb_xiufu.Name = "ckb_xiufu";
			this.ckb_xiufu.Size = new System.Drawing.Size(72, 16);
			this.ckb_xiufu.TabIndex = 80;
			this.ckb_xiufu.Text = "高级修复";
			this.ckb_xiufu.UseVisualStyleBackColor = true;
			this.ckb_xiufu.CheckedChanged += new System.EventHandler(this.ckb_xiufu_CheckedChanged);
			// 
			// panel_xiufu
			// 
			this.panel_xiufu.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.skinAnimator1.SetDecoration(this.panel_xiufu, CCWin.SkinControl.DecorationType.None);
			this.panel_xiufu.Location = new System.Drawing.Point(319, 291);
			this.panel_xiufu.Name = "panel_xiufu";
			this.panel_xiufu.Size = new System.Drawing.Size(300, 198);
			this.panel_xiufu.TabIndex = 79;
			this.panel_xiufu.Visible = false;
			this.panel_xiufu.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_xiufu_Paint);
			// 
			// btn_setpkg
			// 
			this.btn_setpkg.BackColor = System.Drawing.Color.White;
			this.skinAnimator1.SetDecoration(this.btn_setpkg, CCWin.SkinControl.DecorationType.None);
			this.btn_setpkg.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btn_setpkg.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btn_setpkg.Location = new System.Drawing.Point(72, 13);
			this.btn_setpkg.Name = "btn_setpkg";
			this.btn_setpkg.Size = new System.Drawing.Size(66, 29);
			this.btn_setpkg.TabIndex = 78;
			this.btn_setpkg.Text = "下载补丁";
			this.btn_setpkg.UseVisualStyleBackColor = false;
			this.btn_setpkg.Click += new System.EventHandler(this.btn_setpkg_Click);
			// 
			// label123
			// 
			this.label123.AutoSize = true;
			this.skinAnimator1.SetDecoration(this.label123, CCWin.SkinControl.DecorationType.None);
			this.label123.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label123.Location = new System.Drawing.Point(12, 21);
			this.label123.Name = "label123";
			this.label123.Size = new System.Drawing.Size(59, 12);
			this.label123.TabIndex = 79;
			// 
			// label41
			// 
			this.label41.AutoSize = true;
			this.skinAnimator1.SetDecoration(this.label41, CCWin.SkinControl.DecorationType.None);
			this.label41.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label41.Location = new System.Drawing.Point(141, 21);
			this.label41.Name = "label41";
			this.label41.Size = new System.Drawing.Size(143, 12);
			this.label41.TabIndex = 80;
			// 
			// ckb_shoudong
			// 
			this.ckb_shoudong.AutoSize = true;
			this.skinAnimator1.SetDecoration(this.ckb_shoudong, CCWin.SkinControl.DecorationType.None);
			this.ckb_shoudong.Location = new System.Drawing.Point(10, 97);
			this.ckb_shoudong.Name = "ckb_shoudong";
			this.ckb_shoudong.Size = new System.Drawing.Size(72, 16);
			this.ckb_shoudong.TabIndex = 95;
			this.ckb_shoudong.Text = "手动模式";
			this.ckb_shoudong.UseVisualStyleBackColor = true;
			this.ckb_shoudong.Visible = false;
			// 
			// saveFileDialog1
			// 
			this.saveFileDialog1.Filter = "Excel文件|*.xlsx";
			// 
			// bgWorker_search
			// 
			this.bgWorker_search.WorkerReportsProgress = true;
			this.bgWorker_search.WorkerSupportsCancellation = true;
			this.bgWorker_search.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgWorker_search_DoWork);
			this.bgWorker_search.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgWorker_search_ProgressChanged);
			this.bgWorker_search.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgWorker_search_RunWorkerCompleted);
			// 
			// bgWorker_analyse
			// 
			this.bgWorker_analyse.WorkerReportsProgress = true;
			this.bgWorker_analyse.WorkerSupportsCancellation = true;
			this.bgWorker_analyse.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgWorker_analyse_DoWork);
			this.bgWorker_analyse.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgWorker_analyse_ProgressChanged);
			this.bgWorker_analyse.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgWorker_analyse_RunWorkerCompleted);
			// 
			// bgworker_htmlrename
			// 
			this.bgworker_htmlrename.WorkerReportsProgress = true;
			this.bgworker_htmlrename.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgworker_htmlrename_DoWork);
			this.bgworker_htmlrename.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgworker_htmlrename_ProgressChanged);
			this.bgworker_htmlrename.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgworker_htmlrename_RunWorkerCompleted);
			// 
			// entityCommand1
			// 
			((System.Data.Common.DbCommand)(this.entityCommand1)).CommandTimeout = 0;
			this.entityCommand1.CommandTree = null;
			this.entityCommand1.Connection = null;
			this.entityCommand1.EnablePlanCaching = true;
			this.entityCommand1.Transaction = null;
			// 
			// MultiDownForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.SkyBlue;
			this.CaptionFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.ClientSize = new System.Drawing.Size(1252, 731);
			this.Controls.Add(this.button4);
			this.Controls.Add(this.skinTabControl1);
			this.Controls.Add(this.txb_titan);
			this.skinAnimator1.SetDecoration(this, CCWin.SkinControl.DecorationType.None);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "MultiDownForm";
			this.Text = "小V公众号文章下载器-20240103版";
			this.skinTabPage6.ResumeLayout(false);
			this.skinTabPage6.PerformLayout();
			this.panel3.ResumeLayout(false);
			this.panel3.PerformLayout();
			this.dSkinTabControl1.ResumeLayout(false);
			this.dSkinTabPage5.ResumeLayout(false);
			this.dSkinTabPage5.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgrv_avg)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dgrv_zonghe)).EndInit();
			this.dSkinTabPage1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgrv_barinfo1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dlsb_vallst)).EndInit();
			this.dSkinTabPage2.ResumeLayout(false);
			this.flowLayoutPanel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grv_anyArt)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ddgr_word)).EndInit();
			this.dSkinTabPage4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.chart_xy)).EndInit();
			this.dSkinTabPage6.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.chart_pubhour)).EndInit();
			this.dSkinTabPage3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dSkinGridList1)).EndInit();
			this.dSkinTabPage7.ResumeLayout(false);
			this.dSkinTabPage7.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgv_comment)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chart1)).EndInit();
			this.skinTabPage4.ResumeLayout(false);
			this.skinTabPage4.PerformLayout();
			this.panel_htmlrename.ResumeLayout(false);
			this.panel_htmlrename.PerformLayout();
			this.dSkinPanel1.ResumeLayout(false);
			this.dSkinPanel1.PerformLayout();
			this.panel6.ResumeLayout(false);
			this.panel6.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.grv_searchresult)).EndInit();
			this.skinTabPage3.ResumeLayout(false);
			this.skinTabPage3.PerformLayout();
			this.panel_kefu.ResumeLayout(false);
			this.panel_kefu.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.panel_configmain.ResumeLayout(false);
			this.panel_configmain.PerformLayout();
			this.panel_configfix.ResumeLayout(false);
			this.panel_configfix.PerformLayout();
			this.panel_test.ResumeLayout(false);
			this.panel_test.PerformLayout();
			this.skinTabPage1.ResumeLayout(false);
			this.skinTabPage1.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.panel5.ResumeLayout(false);
			this.panel5.PerformLayout();
			this.panel_date.ResumeLayout(false);
			this.panel_date.PerformLayout();
			this.skinPanel_commentSource.ResumeLayout(false);
			this.skinPanel_commentSource.PerformLayout();
			this.panel_downinfo.ResumeLayout(false);
			this.panel_downinfo.PerformLayout();
			this.panel_config.ResumeLayout(false);
			this.panel_config.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pb_buy)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lsb_bizlist)).EndInit();
			this.dSkinFlowLayoutPanel1.ResumeLayout(false);
			this.dSkinFlowLayoutPanel1.PerformLayout();
			this.skinTabControl1.ResumeLayout(false);
			this.skinTabPage8.ResumeLayout(false);
			this.skinTabPage5.ResumeLayout(false);
			this.skinTabPage5.PerformLayout();
			this.skinTabPage7.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
