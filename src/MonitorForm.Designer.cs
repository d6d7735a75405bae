namespace wechatSaver
{
    partial class MonitorForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MonitorForm));
            this.lsb_bizlist = new DSkin.Controls.DSkinListBox();
            this.glst_artlst = new DSkin.Controls.DSkinGridList();
            this.wbrowser = new DSkin.Controls.DSkinMiniblink();
            this.txb_arturl = new DSkin.Controls.DSkinTextBox();
            this.dSkinLabel1 = new DSkin.Controls.DSkinLabel();
            this.dSkinPanel1 = new DSkin.Controls.DSkinPanel();
            this.btn_addmonitorbiz = new DSkin.Controls.DSkinButton();
            this.txb_gongneng = new DSkin.Controls.DSkinTextBox();
            this.pb_face = new DSkin.Controls.DSkinPictureBox();
            this.dSkinLabel3 = new DSkin.Controls.DSkinLabel();
            this.txb_id = new DSkin.Controls.DSkinTextBox();
            this.dSkinLabel2 = new DSkin.Controls.DSkinLabel();
            this.txb_name = new DSkin.Controls.DSkinTextBox();
            this.dSkinLabel4 = new DSkin.Controls.DSkinLabel();
            this.btn_searchBiz = new DSkin.Controls.DSkinButton();
            this.btn_fetchnew = new DSkin.Controls.DSkinButton();
            this.bgworker1 = new System.ComponentModel.BackgroundWorker();
            this.lbl_downstatus = new System.Windows.Forms.Label();
            this.dSkinLabel5 = new DSkin.Controls.DSkinLabel();
            this.btn_delBiz = new DSkin.Controls.DSkinButton();
            this.btn_config = new DSkin.Controls.DSkinButton();
            this.panel_config = new DSkin.Controls.DSkinPanel();
            this.dSkinButton1 = new DSkin.Controls.DSkinButton();
            this.panel_artlist = new DSkin.Controls.DSkinPanel();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.dSkinFlowLayoutPanel1 = new DSkin.Controls.DSkinFlowLayoutPanel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.lsb_bizlist)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.glst_artlst)).BeginInit();
            this.dSkinPanel1.SuspendLayout();
            this.panel_config.SuspendLayout();
            this.panel_artlist.SuspendLayout();
            this.dSkinFlowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lsb_bizlist
            // 
            this.lsb_bizlist.BackColor = System.Drawing.Color.Transparent;
            this.lsb_bizlist.Borders.AllColor = System.Drawing.Color.FromArgb(128, 128, 255);
            this.lsb_bizlist.Borders.BottomColor = System.Drawing.Color.FromArgb(128, 128, 255);
            this.lsb_bizlist.Borders.LeftColor = System.Drawing.Color.FromArgb(128, 128, 255);
            this.lsb_bizlist.Borders.RightColor = System.Drawing.Color.FromArgb(128, 128, 255);
            this.lsb_bizlist.Borders.TopColor = System.Drawing.Color.FromArgb(128, 128, 255);
            this.lsb_bizlist.Location = new System.Drawing.Point(3, 20);
            this.lsb_bizlist.Name = "lsb_bizlist";
            this.lsb_bizlist.ScrollBarWidth = 12;
            this.lsb_bizlist.SelectionMode = DSkin.Controls.SelectionModes.One;
            this.lsb_bizlist.Size = new System.Drawing.Size(100, 155);
            this.lsb_bizlist.TabIndex = 1;
            this.lsb_bizlist.Text = "dSkinListBox1";
            this.lsb_bizlist.Value = 0D;
            this.lsb_bizlist.ItemSelectedChanged += new System.EventHandler<DSkin.DirectUI.DuiControlEventArgs>(this.lsb_bizlist_ItemSelectedChanged);
            // 
            // glst_artlst
            // 
            this.glst_artlst.BackPageButton.AdaptImage = true;
            this.glst_artlst.BackPageButton.BaseColor = System.Drawing.Color.FromArgb(239, 239, 239);
            this.glst_artlst.BackPageButton.ButtonBorderColor = System.Drawing.Color.FromArgb(219, 219, 219);
            this.glst_artlst.BackPageButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.glst_artlst.BackPageButton.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.glst_artlst.BackPageButton.HoverColor = System.Drawing.Color.FromArgb(219, 219, 219);
            this.glst_artlst.BackPageButton.Location = new System.Drawing.Point(400, 4);
            this.glst_artlst.BackPageButton.Name = "BtnBackPage";
            this.glst_artlst.BackPageButton.PressColor = System.Drawing.Color.FromArgb(179, 179, 179);
            this.glst_artlst.BackPageButton.Radius = 0;
            this.glst_artlst.BackPageButton.Size = new System.Drawing.Size(50, 24);
            this.glst_artlst.BackPageButton.Text = "上一页";
            this.glst_artlst.BackPageButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.glst_artlst.BackPageButton.TextRenderMode = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            this.glst_artlst.Borders.AllColor = System.Drawing.Color.Silver;
            this.glst_artlst.Borders.BottomColor = System.Drawing.Color.Silver;
            this.glst_artlst.Borders.LeftColor = System.Drawing.Color.Silver;
            this.glst_artlst.Borders.RightColor = System.Drawing.Color.Silver;
            this.glst_artlst.Borders.TopColor = System.Drawing.Color.Silver;
            this.glst_artlst.ColumnHeight = 30;
            this.glst_artlst.DoubleItemsBackColor = System.Drawing.Color.FromArgb(245, 245, 245);
            this.glst_artlst.EnabledOrder = true;
            this.glst_artlst.FirstPageButton.AdaptImage = true;
            this.glst_artlst.FirstPageButton.BaseColor = System.Drawing.Color.FromArgb(239, 239, 239);
            this.glst_artlst.FirstPageButton.ButtonBorderColor = System.Drawing.Color.FromArgb(219, 219, 219);
            this.glst_artlst.FirstPageButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.glst_artlst.FirstPageButton.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.glst_artlst.FirstPageButton.HoverColor = System.Drawing.Color.FromArgb(219, 219, 219);
            this.glst_artlst.FirstPageButton.Location = new System.Drawing.Point(352, 4);
            this.glst_artlst.FirstPageButton.Name = "BtnFistPage";
            this.glst_artlst.FirstPageButton.PressColor = System.Drawing.Color.FromArgb(179, 179, 179);
            this.glst_artlst.FirstPageButton.Radius = 0;
            this.glst_artlst.FirstPageButton.Size = new System.Drawing.Size(44, 24);
            this.glst_artlst.FirstPageButton.Text = "首页";
            this.glst_artlst.FirstPageButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.glst_artlst.FirstPageButton.TextRenderMode = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            this.glst_artlst.GoPageButton.AdaptImage = true;
            this.glst_artlst.GoPageButton.BaseColor = System.Drawing.Color.FromArgb(239, 239, 239);
            this.glst_artlst.GoPageButton.ButtonBorderColor = System.Drawing.Color.FromArgb(30, 0, 0, 0);
            this.glst_artlst.GoPageButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.glst_artlst.GoPageButton.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.glst_artlst.GoPageButton.HoverColor = System.Drawing.Color.FromArgb(219, 219, 219);
            this.glst_artlst.GoPageButton.Location = new System.Drawing.Point(290, 4);
            this.glst_artlst.GoPageButton.Name = "BtnGoPage";
            this.glst_artlst.GoPageButton.PressColor = System.Drawing.Color.FromArgb(179, 179, 179);
            this.glst_artlst.GoPageButton.Radius = 0;
            this.glst_artlst.GoPageButton.Size = new System.Drawing.Size(44, 24);
            this.glst_artlst.GoPageButton.Text = "跳转";
            this.glst_artlst.GoPageButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.glst_artlst.GoPageButton.TextRenderMode = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            this.glst_artlst.GridLineColor = System.Drawing.Color.Silver;
            this.glst_artlst.HeaderFont = new System.Drawing.Font("微软雅黑", 9F);
            this.glst_artlst.HScrollBar.AutoSize = false;
            this.glst_artlst.HScrollBar.Fillet = true;
            this.glst_artlst.HScrollBar.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.glst_artlst.HScrollBar.Location = new System.Drawing.Point(0, 56);
            this.glst_artlst.HScrollBar.Name = "";
            this.glst_artlst.HScrollBar.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.glst_artlst.HScrollBar.ScrollBarPartitionWidth = new System.Windows.Forms.Padding(5);
            this.glst_artlst.HScrollBar.Size = new System.Drawing.Size(556, 12);
            this.glst_artlst.HScrollBar.Visible = false;
            this.glst_artlst.LastPageButton.AdaptImage = true;
            this.glst_artlst.LastPageButton.BaseColor = System.Drawing.Color.FromArgb(239, 239, 239);
            this.glst_artlst.LastPageButton.ButtonBorderColor = System.Drawing.Color.FromArgb(219, 219, 219);
            this.glst_artlst.LastPageButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.glst_artlst.LastPageButton.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.glst_artlst.LastPageButton.HoverColor = System.Drawing.Color.FromArgb(219, 219, 219);
            this.glst_artlst.LastPageButton.Location = new System.Drawing.Point(508, 4);
            this.glst_artlst.LastPageButton.Name = "BtnLastPage";
            this.glst_artlst.LastPageButton.PressColor = System.Drawing.Color.FromArgb(179, 179, 179);
            this.glst_artlst.LastPageButton.Radius = 0;
            this.glst_artlst.LastPageButton.Size = new System.Drawing.Size(44, 24);
            this.glst_artlst.LastPageButton.Text = "末页";
            this.glst_artlst.LastPageButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.glst_artlst.LastPageButton.TextRenderMode = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            this.glst_artlst.LastPageButton.Visible = false;
            this.glst_artlst.Location = new System.Drawing.Point(5, 35);
            this.glst_artlst.Name = "glst_artlst";
            this.glst_artlst.NextPageButton.AdaptImage = true;
            this.glst_artlst.NextPageButton.BaseColor = System.Drawing.Color.FromArgb(239, 239, 239);
            this.glst_artlst.NextPageButton.ButtonBorderColor = System.Drawing.Color.FromArgb(219, 219, 219);
            this.glst_artlst.NextPageButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.glst_artlst.NextPageButton.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.glst_artlst.NextPageButton.HoverColor = System.Drawing.Color.FromArgb(219, 219, 219);
            this.glst_artlst.NextPageButton.Location = new System.Drawing.Point(454, 4);
            this.glst_artlst.NextPageButton.Name = "BtnNextPage";
            this.glst_artlst.NextPageButton.PressColor = System.Drawing.Color.FromArgb(179, 179, 179);
            this.glst_artlst.NextPageButton.Radius = 0;
            this.glst_artlst.NextPageButton.Size = new System.Drawing.Size(50, 24);
            this.glst_artlst.NextPageButton.Text = "下一页";
            this.glst_artlst.NextPageButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.glst_artlst.NextPageButton.TextRenderMode = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            this.glst_artlst.PageSize = 50;
            this.glst_artlst.SelectedItem = null;
            this.glst_artlst.Size = new System.Drawing.Size(556, 650);
            this.glst_artlst.TabIndex = 2;
            this.glst_artlst.Text = "dSkinGridList1";
            this.glst_artlst.VScrollBar.AutoSize = false;
            this.glst_artlst.VScrollBar.BitmapCache = true;
            this.glst_artlst.VScrollBar.Fillet = true;
            this.glst_artlst.VScrollBar.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.glst_artlst.VScrollBar.LargeChange = 1000;
            this.glst_artlst.VScrollBar.Location = new System.Drawing.Point(543, 1);
            this.glst_artlst.VScrollBar.Margin = new System.Windows.Forms.Padding(1);
            this.glst_artlst.VScrollBar.Maximum = 10000;
            this.glst_artlst.VScrollBar.Name = "";
            this.glst_artlst.VScrollBar.ScrollBarPartitionWidth = new System.Windows.Forms.Padding(5);
            this.glst_artlst.VScrollBar.Size = new System.Drawing.Size(12, 585);
            this.glst_artlst.VScrollBar.SmallChange = 500;
            this.glst_artlst.VScrollBar.Visible = false;
            // 
            // wbrowser
            // 
            this.wbrowser.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.wbrowser.Borders.RightColor = System.Drawing.Color.FromArgb(128, 128, 255);
            this.wbrowser.Location = new System.Drawing.Point(582, 37);
            this.wbrowser.MaximumSize = new System.Drawing.Size(900, 900);
            this.wbrowser.MediaVolume = 0F;
            this.wbrowser.Name = "wbrowser";
            this.wbrowser.Size = new System.Drawing.Size(591, 719);
            this.wbrowser.TabIndex = 3;
            this.wbrowser.Text = "dSkinMiniblink1";
            this.wbrowser.Url = "http://www.zenvanex.example/wxsaver/monitorad.html";
            // 
            // txb_arturl
            // 
            this.txb_arturl.BitmapCache = false;
            this.txb_arturl.Location = new System.Drawing.Point(158, 25);
            this.txb_arturl.Multiline = true;
            this.txb_arturl.Name = "txb_arturl";
            this.txb_arturl.Size = new System.Drawing.Size(236, 34);
            this.txb_arturl.TabIndex = 4;
            this.txb_arturl.TransparencyKey = System.Drawing.Color.Empty;
            this.txb_arturl.WaterFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txb_arturl.WaterText = "";
            this.txb_arturl.WaterTextOffset = new System.Drawing.Point(0, 0);
            // 
            // dSkinLabel1
            // 
            this.dSkinLabel1.Location = new System.Drawing.Point(3, 20);
            this.dSkinLabel1.Name = "dSkinLabel1";
            this.dSkinLabel1.Size = new System.Drawing.Size(42, 16);
            this.dSkinLabel1.TabIndex = 5;
            this.dSkinLabel1.Text = "公众号";
            // 
            // dSkinPanel1
            // 
            this.dSkinPanel1.BackColor = System.Drawing.Color.Transparent;
            this.dSkinPanel1.Controls.Add(this.btn_addmonitorbiz);
            this.dSkinPanel1.Controls.Add(this.txb_gongneng);
            this.dSkinPanel1.Controls.Add(this.pb_face);
            this.dSkinPanel1.Controls.Add(this.dSkinLabel3);
            this.dSkinPanel1.Controls.Add(this.txb_id);
            this.dSkinPanel1.Controls.Add(this.dSkinLabel2);
            this.dSkinPanel1.Controls.Add(this.txb_name);
            this.dSkinPanel1.Controls.Add(this.dSkinLabel1);
            this.dSkinPanel1.Location = new System.Drawing.Point(158, 68);
            this.dSkinPanel1.Name = "dSkinPanel1";
            this.dSkinPanel1.RightBottom = ((System.Drawing.Image)(resources.GetObject("dSkinPanel1.RightBottom")));
            this.dSkinPanel1.Size = new System.Drawing.Size(369, 168);
            this.dSkinPanel1.TabIndex = 6;
            this.dSkinPanel1.Text = "dSkinPanel1";
            this.dSkinPanel1.Visible = false;
            // 
            // btn_addmonitorbiz
            // 
            this.btn_addmonitorbiz.BaseColor = System.Drawing.Color.LightSkyBlue;
            this.btn_addmonitorbiz.ButtonBorderWidth = 1;
            this.btn_addmonitorbiz.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btn_addmonitorbiz.HoverColor = System.Drawing.Color.Empty;
            this.btn_addmonitorbiz.HoverImage = null;
            this.btn_addmonitorbiz.Location = new System.Drawing.Point(270, 20);
            this.btn_addmonitorbiz.Name = "btn_addmonitorbiz";
            this.btn_addmonitorbiz.NormalImage = null;
            this.btn_addmonitorbiz.PressColor = System.Drawing.Color.Empty;
            this.btn_addmonitorbiz.PressedImage = null;
            this.btn_addmonitorbiz.Radius = 10;
            this.btn_addmonitorbiz.ShowButtonBorder = true;
            this.btn_addmonitorbiz.Size = new System.Drawing.Size(77, 31);
            this.btn_addmonitorbiz.TabIndex = 16;
            this.btn_addmonitorbiz.Text = "跟踪此号";
            this.btn_addmonitorbiz.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_addmonitorbiz.TextPadding = 0;
            this.btn_addmonitorbiz.Click += new System.EventHandler(this.btn_addmonitorbiz_Click);
            // 
            // txb_gongneng
            // 
            this.txb_gongneng.BitmapCache = false;
            this.txb_gongneng.Location = new System.Drawing.Point(51, 100);
            this.txb_gongneng.Multiline = true;
            this.txb_gongneng.Name = "txb_gongneng";
            this.txb_gongneng.Size = new System.Drawing.Size(213, 53);
            this.txb_gongneng.TabIndex = 12;
            this.txb_gongneng.TransparencyKey = System.Drawing.Color.Empty;
            this.txb_gongneng.WaterFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txb_gongneng.WaterText = "";
            this.txb_gongneng.WaterTextOffset = new System.Drawing.Point(0, 0);
            // 
            // pb_face
            // 
            this.pb_face.Borders.AllColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.pb_face.Borders.BottomColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.pb_face.Borders.LeftColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.pb_face.Borders.RightColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.pb_face.Borders.TopColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.pb_face.Image = null;
            this.pb_face.Images = null;
            this.pb_face.Location = new System.Drawing.Point(164, 13);
            this.pb_face.Name = "pb_face";
            this.pb_face.Size = new System.Drawing.Size(100, 81);
            this.pb_face.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pb_face.TabIndex = 11;
            this.pb_face.Text = "dSkinPictureBox1";
            // 
            // dSkinLabel3
            // 
            this.dSkinLabel3.Location = new System.Drawing.Point(15, 109);
            this.dSkinLabel3.Name = "dSkinLabel3";
            this.dSkinLabel3.Size = new System.Drawing.Size(29, 16);
            this.dSkinLabel3.TabIndex = 9;
            this.dSkinLabel3.Text = "简介";
            // 
            // txb_id
            // 
            this.txb_id.BitmapCache = false;
            this.txb_id.Location = new System.Drawing.Point(51, 56);
            this.txb_id.Name = "txb_id";
            this.txb_id.Size = new System.Drawing.Size(100, 21);
            this.txb_id.TabIndex = 8;
            this.txb_id.TransparencyKey = System.Drawing.Color.Empty;
            this.txb_id.WaterFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txb_id.WaterText = "";
            this.txb_id.WaterTextOffset = new System.Drawing.Point(0, 0);
            // 
            // dSkinLabel2
            // 
            this.dSkinLabel2.Location = new System.Drawing.Point(16, 60);
            this.dSkinLabel2.Name = "dSkinLabel2";
            this.dSkinLabel2.Size = new System.Drawing.Size(17, 14);
            this.dSkinLabel2.TabIndex = 7;
            this.dSkinLabel2.Text = "ID";
            // 
            // txb_name
            // 
            this.txb_name.BitmapCache = false;
            this.txb_name.Location = new System.Drawing.Point(51, 13);
            this.txb_name.Name = "txb_name";
            this.txb_name.Size = new System.Drawing.Size(100, 21);
            this.txb_name.TabIndex = 6;
            this.txb_name.TransparencyKey = System.Drawing.Color.Empty;
            this.txb_name.WaterFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txb_name.WaterText = "";
            this.txb_name.WaterTextOffset = new System.Drawing.Point(0, 0);
            // 
            // dSkinLabel4
            // 
            this.dSkinLabel4.Location = new System.Drawing.Point(160, 3);
            this.dSkinLabel4.Name = "dSkinLabel4";
            this.dSkinLabel4.Size = new System.Drawing.Size(239, 16);
            this.dSkinLabel4.TabIndex = 13;
            this.dSkinLabel4.Text = "新增跟踪：输入公众号的任意一篇文章链接";
            // 
            // btn_searchBiz
            // 
            this.btn_searchBiz.BaseColor = System.Drawing.Color.LightSkyBlue;
            this.btn_searchBiz.ButtonBorderWidth = 1;
            this.btn_searchBiz.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btn_searchBiz.HoverColor = System.Drawing.Color.Empty;
            this.btn_searchBiz.HoverImage = null;
            this.btn_searchBiz.Location = new System.Drawing.Point(400, 25);
            this.btn_searchBiz.Name = "btn_searchBiz";
            this.btn_searchBiz.NormalImage = null;
            this.btn_searchBiz.PressColor = System.Drawing.Color.Empty;
            this.btn_searchBiz.PressedImage = null;
            this.btn_searchBiz.Radius = 10;
            this.btn_searchBiz.ShowButtonBorder = true;
            this.btn_searchBiz.Size = new System.Drawing.Size(65, 33);
            this.btn_searchBiz.TabIndex = 14;
            this.btn_searchBiz.Text = "查询";
            this.btn_searchBiz.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_searchBiz.TextPadding = 0;
            this.btn_searchBiz.Click += new System.EventHandler(this.btn_searchBiz_Click);
            // 
            // btn_fetchnew
            // 
            this.btn_fetchnew.ButtonBorderWidth = 1;
            this.btn_fetchnew.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btn_fetchnew.HoverColor = System.Drawing.Color.Empty;
            this.btn_fetchnew.HoverImage = null;
            this.btn_fetchnew.Location = new System.Drawing.Point(127, 3);
            this.btn_fetchnew.Name = "btn_fetchnew";
            this.btn_fetchnew.NormalImage = null;
            this.btn_fetchnew.PressColor = System.Drawing.Color.Empty;
            this.btn_fetchnew.PressedImage = null;
            this.btn_fetchnew.Radius = 10;
            this.btn_fetchnew.ShowButtonBorder = true;
            this.btn_fetchnew.Size = new System.Drawing.Size(100, 29);
            this.btn_fetchnew.TabIndex = 15;
            this.btn_fetchnew.Text = "手动更新";
            this.btn_fetchnew.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_fetchnew.TextPadding = 0;
            this.btn_fetchnew.Click += new System.EventHandler(this.btn_fetchnew_Click);
            // 
            // bgworker1
            // 
            this.bgworker1.WorkerReportsProgress = true;
            this.bgworker1.WorkerSupportsCancellation = true;
            this.bgworker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgworker1_DoWork);
            this.bgworker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgworker1_ProgressChanged);
            this.bgworker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgworker1_RunWorkerCompleted);
            // 
            // lbl_downstatus
            // 
            this.lbl_downstatus.AutoSize = true;
            this.lbl_downstatus.Location = new System.Drawing.Point(233, 6);
            this.lbl_downstatus.Name = "lbl_downstatus";
            this.lbl_downstatus.Size = new System.Drawing.Size(53, 12);
            this.lbl_downstatus.TabIndex = 16;
            this.lbl_downstatus.Text = "欢迎使用";
            // 
            // dSkinLabel5
            // 
            this.dSkinLabel5.Location = new System.Drawing.Point(3, 3);
            this.dSkinLabel5.Name = "dSkinLabel5";
            this.dSkinLabel5.Size = new System.Drawing.Size(79, 16);
            this.dSkinLabel5.TabIndex = 17;
            this.dSkinLabel5.Text = "已跟踪公众号";
            // 
            // btn_delBiz
            // 
            this.btn_delBiz.ButtonBorderWidth = 1;
            this.btn_delBiz.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btn_delBiz.HoverColor = System.Drawing.Color.Empty;
            this.btn_delBiz.HoverImage = null;
            this.btn_delBiz.Location = new System.Drawing.Point(3, 181);
            this.btn_delBiz.Name = "btn_delBiz";
            this.btn_delBiz.NormalImage = null;
            this.btn_delBiz.PressColor = System.Drawing.Color.Empty;
            this.btn_delBiz.PressedImage = null;
            this.btn_delBiz.Radius = 10;
            this.btn_delBiz.ShowButtonBorder = true;
            this.btn_delBiz.Size = new System.Drawing.Size(100, 29);
            this.btn_delBiz.TabIndex = 18;
            this.btn_delBiz.Text = "取消跟踪";
            this.btn_delBiz.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_delBiz.TextPadding = 0;
            this.btn_delBiz.Click += new System.EventHandler(this.btn_delBiz_Click);
            // 
            // btn_config
            // 
            this.btn_config.ButtonBorderWidth = 1;
            this.btn_config.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btn_config.HoverColor = System.Drawing.Color.Empty;
            this.btn_config.HoverImage = null;
            this.btn_config.Location = new System.Drawing.Point(12, 3);
            this.btn_config.Name = "btn_config";
            this.btn_config.NormalImage = null;
            this.btn_config.PressColor = System.Drawing.Color.Empty;
            this.btn_config.PressedImage = null;
            this.btn_config.Radius = 10;
            this.btn_config.ShowButtonBorder = true;
            this.btn_config.Size = new System.Drawing.Size(100, 29);
            this.btn_config.TabIndex = 17;
            this.btn_config.Text = "设置";
            this.btn_config.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_config.TextPadding = 0;
            this.btn_config.Click += new System.EventHandler(this.btn_setmonitor_Click);
            // 
            // panel_config
            // 
            this.panel_config.BackColor = System.Drawing.Color.Transparent;
            this.panel_config.Controls.Add(this.dSkinButton1);
            this.panel_config.Controls.Add(this.btn_delBiz);
            this.panel_config.Controls.Add(this.dSkinLabel5);
            this.panel_config.Controls.Add(this.btn_searchBiz);
            this.panel_config.Controls.Add(this.lsb_bizlist);
            this.panel_config.Controls.Add(this.dSkinLabel4);
            this.panel_config.Controls.Add(this.txb_arturl);
            this.panel_config.Controls.Add(this.dSkinPanel1);
            this.panel_config.Location = new System.Drawing.Point(3, 3);
            this.panel_config.Name = "panel_config";
            this.panel_config.RightBottom = ((System.Drawing.Image)(resources.GetObject("panel_config.RightBottom")));
            this.panel_config.Size = new System.Drawing.Size(566, 243);
            this.panel_config.TabIndex = 20;
            this.panel_config.Text = "dSkinPanel2";
            this.panel_config.Visible = false;
            // 
            // dSkinButton1
            // 
            this.dSkinButton1.BaseColor = System.Drawing.Color.LightGreen;
            this.dSkinButton1.ButtonBorderWidth = 1;
            this.dSkinButton1.DialogResult = System.Windows.Forms.DialogResult.None;
            this.dSkinButton1.HoverColor = System.Drawing.Color.Empty;
            this.dSkinButton1.HoverImage = null;
            this.dSkinButton1.Location = new System.Drawing.Point(3, 216);
            this.dSkinButton1.Name = "dSkinButton1";
            this.dSkinButton1.NormalImage = null;
            this.dSkinButton1.PressColor = System.Drawing.Color.Empty;
            this.dSkinButton1.PressedImage = null;
            this.dSkinButton1.Radius = 10;
            this.dSkinButton1.ShowButtonBorder = true;
            this.dSkinButton1.Size = new System.Drawing.Size(100, 24);
            this.dSkinButton1.TabIndex = 19;
            this.dSkinButton1.Text = "完成设置";
            this.dSkinButton1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.dSkinButton1.TextPadding = 0;
            this.dSkinButton1.Click += new System.EventHandler(this.dSkinButton1_Click);
            // 
            // panel_artlist
            // 
            this.panel_artlist.BackColor = System.Drawing.Color.Transparent;
            this.panel_artlist.Controls.Add(this.comboBox1);
            this.panel_artlist.Controls.Add(this.glst_artlst);
            this.panel_artlist.Controls.Add(this.btn_fetchnew);
            this.panel_artlist.Controls.Add(this.btn_config);
            this.panel_artlist.Controls.Add(this.lbl_downstatus);
            this.panel_artlist.Location = new System.Drawing.Point(3, 252);
            this.panel_artlist.Name = "panel_artlist";
            this.panel_artlist.RightBottom = ((System.Drawing.Image)(resources.GetObject("panel_artlist.RightBottom")));
            this.panel_artlist.Size = new System.Drawing.Size(566, 685);
            this.panel_artlist.TabIndex = 21;
            this.panel_artlist.Text = "dSkinPanel3";
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
            "按时间排序",
            "按公众号"});
            this.comboBox1.Location = new System.Drawing.Point(454, 9);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(98, 20);
            this.comboBox1.TabIndex = 18;
            this.comboBox1.Visible = false;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // dSkinFlowLayoutPanel1
            // 
            this.dSkinFlowLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.dSkinFlowLayoutPanel1.BitmapCache = false;
            this.dSkinFlowLayoutPanel1.Controls.Add(this.panel_config);
            this.dSkinFlowLayoutPanel1.Controls.Add(this.panel_artlist);
            this.dSkinFlowLayoutPanel1.Location = new System.Drawing.Point(7, 37);
            this.dSkinFlowLayoutPanel1.Name = "dSkinFlowLayoutPanel1";
            this.dSkinFlowLayoutPanel1.RightBottom = ((System.Drawing.Image)(resources.GetObject("dSkinFlowLayoutPanel1.RightBottom")));
            this.dSkinFlowLayoutPanel1.Size = new System.Drawing.Size(569, 719);
            this.dSkinFlowLayoutPanel1.TabIndex = 22;
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 2000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // MonitorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderColor = System.Drawing.Color.DodgerBlue;
            this.ClientSize = new System.Drawing.Size(1180, 771);
            this.Controls.Add(this.dSkinFlowLayoutPanel1);
            this.Controls.Add(this.wbrowser);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MonitorForm";
            this.Text = "公众号文章跟踪";
            ((System.ComponentModel.ISupportInitialize)(this.lsb_bizlist)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.glst_artlst)).EndInit();
            this.dSkinPanel1.ResumeLayout(false);
            this.dSkinPanel1.PerformLayout();
            this.panel_config.ResumeLayout(false);
            this.panel_config.PerformLayout();
            this.panel_artlist.ResumeLayout(false);
            this.panel_artlist.PerformLayout();
            this.dSkinFlowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private DSkin.Controls.DSkinListBox lsb_bizlist;
        private DSkin.Controls.DSkinGridList glst_artlst;
        private DSkin.Controls.DSkinMiniblink wbrowser;
        private DSkin.Controls.DSkinTextBox txb_arturl;
        private DSkin.Controls.DSkinLabel dSkinLabel1;
        private DSkin.Controls.DSkinPanel dSkinPanel1;
        private DSkin.Controls.DSkinTextBox txb_gongneng;
        private DSkin.Controls.DSkinPictureBox pb_face;
        private DSkin.Controls.DSkinLabel dSkinLabel3;
        private DSkin.Controls.DSkinTextBox txb_id;
        private DSkin.Controls.DSkinLabel dSkinLabel2;
        private DSkin.Controls.DSkinTextBox txb_name;
        private DSkin.Controls.DSkinLabel dSkinLabel4;
        private DSkin.Controls.DSkinButton btn_searchBiz;
        private DSkin.Controls.DSkinButton btn_fetchnew;
        private System.ComponentModel.BackgroundWorker bgworker1;
        private DSkin.Controls.DSkinButton btn_addmonitorbiz;
        private System.Windows.Forms.Label lbl_downstatus;
        private DSkin.Controls.DSkinLabel dSkinLabel5;
        private DSkin.Controls.DSkinButton btn_config;
        private DSkin.Controls.DSkinButton btn_delBiz;
        private DSkin.Controls.DSkinPanel panel_config;
        private DSkin.Controls.DSkinPanel panel_artlist;
        private DSkin.Controls.DSkinFlowLayoutPanel dSkinFlowLayoutPanel1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ComboBox comboBox1;
        private DSkin.Controls.DSkinButton dSkinButton1;
    }
}
