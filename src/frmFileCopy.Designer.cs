using System.Windows.Forms;

namespace FileTool
{
    partial class frmFileCopy
    {
        private System.Windows.Forms.DataGridView dgvwjlb;
        private System.Windows.Forms.Button btnbclslj;
        private System.Windows.Forms.Button btnksdb;
        private System.Windows.Forms.ComboBox cmblslj;
        private System.Windows.Forms.Label lblbclj;
        private System.Windows.Forms.ComboBox cmbxgwj;
        private System.Windows.Forms.Label lblxgwj;
        private System.Windows.Forms.ComboBox cmbyswj;
        private System.Windows.Forms.Label lblyswj;
        private System.Windows.Forms.TextBox txtbhwjj;
        private System.Windows.Forms.Label lblbhwjj;
        private System.Windows.Forms.Label lblbhkzm;
        private System.Windows.Forms.TextBox txtbhkzm;
        private System.Windows.Forms.Button btndkwjj3;
        private System.Windows.Forms.Button btnkcxzwjj;
        private System.Windows.Forms.Button btndkwjj1;
        private System.Windows.Forms.Button btnbcpz;
        private System.Windows.Forms.Label lblbhwjm;
        private System.Windows.Forms.TextBox txtbhwjm;
        private System.Windows.Forms.Label lblxxjd;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbfblj;
        private System.Windows.Forms.Button btndkwjj2;
        private System.Windows.Forms.Button btnbcfblj;
        private System.Windows.Forms.DataGridViewTextBoxColumn colwjmc;
        private System.Windows.Forms.DataGridViewTextBoxColumn colxgrq;
        private System.Windows.Forms.DataGridViewTextBoxColumn colyrq;
        private System.Windows.Forms.DataGridViewTextBoxColumn colwjdx;
        private System.Windows.Forms.DataGridViewTextBoxColumn colzt;
        private System.Windows.Forms.DataGridViewTextBoxColumn colwjdz;
        private System.Windows.Forms.Button btndkwjjxgwj;
        private System.Windows.Forms.Button btnjp;

        private NotifyIcon notifyIcon1;
        private System.Windows.Forms.ContextMenuStrip cmsNotify;
        private System.Windows.Forms.ToolStripMenuItem tsmixs;
        private System.Windows.Forms.ToolStripSeparator tsmix2;
        private System.Windows.Forms.ToolStripMenuItem tsmitc;
        private CheckBox chkqit;
   
        private System.ComponentModel.IContainer components = null;

        //清理所有正在使用的资源。
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //设计器支持所需的方法 - 不要
        //使用代码编辑器修改此方法的内容。
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFileCopy));
            this.dgvwjlb = new System.Windows.Forms.DataGridView();
            this.colwjmc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colxgrq = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colyrq = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colwjdx = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colzt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colwjdz = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnbclslj = new System.Windows.Forms.Button();
            this.btnksdb = new System.Windows.Forms.Button();
            this.cmblslj = new System.Windows.Forms.ComboBox();
            this.lblbclj = new System.Windows.Forms.Label();
            this.cmbxgwj = new System.Windows.Forms.ComboBox();
            this.lblxgwj = new System.Windows.Forms.Label();
            this.cmbyswj = new System.Windows.Forms.ComboBox();
            this.lblyswj = new System.Windows.Forms.Label();
            this.txtbhwjj = new System.Windows.Forms.TextBox();
            this.lblbhwjj = new System.Windows.Forms.Label();
            this.lblbhkzm = new System.Windows.Forms.Label();
            this.txtbhkzm = new System.Windows.Forms.TextBox();
            this.btndkwjj3 = new System.Windows.Forms.Button();
            this.btnkcxzwjj = new System.Windows.Forms.Button();
            this.btndkwjj1 = new System.Windows.Forms.Button();
            this.btnbcpz = new System.Windows.Forms.Button();
            this.lblbhwjm = new System.Windows.Forms.Label();
            this.txtbhwjm = new System.Windows.Forms.TextBox();
            this.lblxxjd = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbfblj = new System.Windows.Forms.ComboBox();
            this.btndkwjj2 = new System.Windows.Forms.Button();
            this.btnbcfblj = new System.Windows.Forms.Button();
            this.btndkwjjxgwj = new System.Windows.Forms.Button();
            this.btnjp = new System.Windows.Forms.Button();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.cmsNotify = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmixs = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmix2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmitc = new System.Windows.Forms.ToolStripMenuItem();
            this.chkqit = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgvwjlb)).BeginInit();
            this.cmsNotify.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvwjlb
            // 
            this.dgvwjlb.AllowUserToAddRows = false;
            this.dgvwjlb.AllowUserToDeleteRows = false;
            this.dgvwjlb.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvwjlb.ColumnHeadersHeight = 24;
            this.dgvwjlb.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colwjmc,
            this.colxgrq,
            this.colyrq,
            this.colwjdx,
            this.colzt,
            this.colwjdz});
            this.dgvwjlb.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvwjlb.Location = new System.Drawing.Point(2, 157);
            this.dgvwjlb.Name = "dgvwjlb";
            this.dgvwjlb.RowHeadersWidth = 24;
            this.dgvwjlb.RowTemplate.Height = 23;
            this.dgvwjlb.Size = new System.Drawing.Size(939, 551);
            this.dgvwjlb.TabIndex = 22;
            this.dgvwjlb.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dgvwjlb_RowPostPaint);
            // 
            // colwjmc
            // 
            this.colwjmc.Frozen = true;
            this.colwjmc.HeaderText = "文件名称";
            this.colwjmc.Name = "colwjmc";
            this.colwjmc.ReadOnly = true;
            this.colwjmc.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colwjmc.Width = 160;
            // 
            // colxgrq
            // 
            this.colxgrq.HeaderText = "修改日期";
            this.colxgrq.Name = "colxgrq";
            this.colxgrq.ReadOnly = true;
            this.colxgrq.Width = 130;
            // 
            // colyrq
            // 
            this.colyrq.HeaderText = "原日期";
            this.colyrq.Name = "colyrq";
            this.colyrq.ReadOnly = true;
            this.colyrq.Width = 130;
            // 
            // colwjdx
            // 
            this.colwjdx.HeaderText = "文件大小";
            this.colwjdx.Name = "colwjdx";
            this.colwjdx.ReadOnly = true;
            this.colwjdx.Width = 60;
            // 
            // colzt
            // 
            this.colzt.HeaderText = "状态";
            this.colzt.Name = "colzt";
            this.colzt.ReadOnly = true;
            this.colzt.Width = 50;
            // 
            // colwjdz
            // 
            this.colwjdz.HeaderText = "文件地址";
            this.colwjdz.Name = "colwjdz";
            this.colwjdz.ReadOnly = true;
            this.colwjdz.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colwjdz.Width = 420;
            // 
            // btnbclslj
            // 
            this.btnbclslj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnbclslj.BackColor = System.Drawing.Color.LightSkyBlue;
            this.btnbclslj.Font = new System.Drawing.Font("宋体", 10.0F);
            this.btnbclslj.Location = new System.Drawing.Point(681, 123);
            this.btnbclslj.Name = "btnbclslj";
            this.btnbclslj.Size = new System.Drawing.Size(122, 28);
            this.btnbclslj.TabIndex = 20;
            this.btnbclslj.Text = "&T 保存临时路径";
            this.btnbclslj.UseVisualStyleBackColor = false;
            this.btnbclslj.Click += new System.EventHandler(this.btnbclslj_Click);
            // 
            // btnksdb
            // 
            this.btnksdb.BackColor = System.Drawing.Color.YellowGreen;
            this.btnksdb.Font = new System.Drawing.Font("宋体", 10.0F);
            this.btnksdb.Location = new System.Drawing.Point(91, 121);
            this.btnksdb.Name = "btnksdb";
            this.btnksdb.Size = new System.Drawing.Size(112, 28);
            this.btnksdb.TabIndex = 17;
            this.btnksdb.Text = "&F 开始比对";
            this.btnksdb.UseVisualStyleBackColor = false;
            this.btnksdb.Click += new System.EventHandler(this.btnksdb_Click);
            // 
            // cmblslj
            // 
            this.cmblslj.Font = new System.Drawing.Font("宋体", 10.0F);
            this.cmblslj.FormattingEnabled = true;
            this.cmblslj.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.cmblslj.Location = new System.Drawing.Point(560, 36);
            this.cmblslj.Name = "cmblslj";
            this.cmblslj.Size = new System.Drawing.Size(293, 21);
            this.cmblslj.TabIndex = 9;
            this.cmblslj.TabStop = false;
            this.cmblslj.SelectedIndexChanged += new System.EventHandler(this.cmblslj_SelectedIndexChanged);
            // 
            // lblbclj
            // 
            this.lblbclj.AutoSize = true;
            this.lblbclj.Font = new System.Drawing.Font("宋体", 10F);
            this.lblbclj.Location = new System.Drawing.Point(491, 39);
            this.lblbclj.Name = "lblbclj";
            this.lblbclj.Size = new System.Drawing.Size(63, 14);
            this.lblbclj.TabIndex = 8;
            this.lblbclj.Text = "临时路径";
            // 
            // cmbxgwj
            // 
            this.cmbxgwj.Font = new System.Drawing.Font("宋体", 10.0F);
            this.cmbxgwj.FormattingEnabled = true;
            this.cmbxgwj.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.cmbxgwj.Location = new System.Drawing.Point(91, 7);
            this.cmbxgwj.Name = "cmbxgwj";
            this.cmbxgwj.Size = new System.Drawing.Size(310, 21);
            this.cmbxgwj.TabIndex = 1;
            this.cmbxgwj.TabStop = false;
            this.cmbxgwj.SelectedIndexChanged += new System.EventHandler(this.cmbxgwj_SelectedIndexChanged);
            // 
            // lblxgwj
            // 
            this.lblxgwj.AutoSize = true;
            this.lblxgwj.Font = new System.Drawing.Font("宋体", 10F);
            this.lblxgwj.Location = new System.Drawing.Point(22, 10);
            this.lblxgwj.Name = "lblxgwj";
            this.lblxgwj.Size = new System.Drawing.Size(63, 14);
            this.lblxgwj.TabIndex = 0;
            this.lblxgwj.Text = "新改文件";
            // 
            // cmbyswj
            // 
            this.cmbyswj.Font = new System.Drawing.Font("宋体", 10.0F);
            this.cmbyswj.FormattingEnabled = true;
            this.cmbyswj.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.cmbyswj.Location = new System.Drawing.Point(560, 7);
            this.cmbyswj.Name = "cmbyswj";
            this.cmbyswj.Size = new System.Drawing.Size(293, 21);
            this.cmbyswj.TabIndex = 3;
            this.cmbyswj.TabStop = false;
            this.cmbyswj.SelectedIndexChanged += new System.EventHandler(this.cmbyswj_SelectedIndexChanged);
            // 
            // lblyswj
            // 
            this.lblyswj.AutoSize = true;
            this.lblyswj.Font = new System.Drawing.Font("宋体", 10F);
            this.lblyswj.Location = new System.Drawing.Point(491, 10);
            this.lblyswj.Name = "lblyswj";
            this.lblyswj.Size = new System.Drawing.Size(63, 14);
            this.lblyswj.TabIndex = 2;
            this.lblyswj.Text = "原始文件";
            // 
            // txtbhwjj
            // 
            this.txtbhwjj.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtbhwjj.Font = new System.Drawing.Font("宋体", 10.0F);
            this.txtbhwjj.Location = new System.Drawing.Point(91, 63);
            this.txtbhwjj.Name = "txtbhwjj";
            this.txtbhwjj.Size = new System.Drawing.Size(839, 23);
            this.txtbhwjj.TabIndex = 12;
            this.txtbhwjj.TabStop = false;
            this.txtbhwjj.Text = "App_Data|ext|aspnet_client|Service References|SalesManage|ademo|App_Themes|lhgdial" +
                "og|LogFiles|qq|Debug|config|ItemManage|ueditor|Highcharts-2.2.1|Properties|OA|Sl" +
                "ickflow|HomePage|DXTempFolder|zh-Hans";
            // 
            // lblbhwjj
            // 
            this.lblbhwjj.AutoSize = true;
            this.lblbhwjj.Font = new System.Drawing.Font("宋体", 10F);
            this.lblbhwjj.Location = new System.Drawing.Point(8, 66);
            this.lblbhwjj.Name = "lblbhwjj";
            this.lblbhwjj.Size = new System.Drawing.Size(77, 14);
            this.lblbhwjj.TabIndex = 11;
            this.lblbhwjj.Text = "不含文件夹";
            // 
            // lblbhkzm
            // 
            this.lblbhkzm.AutoSize = true;
            this.lblbhkzm.Font = new System.Drawing.Font("宋体", 10F);
            this.lblbhkzm.Location = new System.Drawing.Point(8, 95);
            this.lblbhkzm.Name = "lblbhkzm";
            this.lblbhkzm.Size = new System.Drawing.Size(77, 14);
            this.lblbhkzm.TabIndex = 13;
            this.lblbhkzm.Text = "不含扩展名";
            // 
            // txtbhkzm
            // 
            this.txtbhkzm.Font = new System.Drawing.Font("宋体", 10.0F);
            this.txtbhkzm.Location = new System.Drawing.Point(91, 92);
            this.txtbhkzm.Name = "txtbhkzm";
            this.txtbhkzm.Size = new System.Drawing.Size(380, 23);
            this.txtbhkzm.TabIndex = 14;
            this.txtbhkzm.TabStop = false;
            this.txtbhkzm.Text = "cs|pdb|db|config|licx|user|csproj|orig";
            // 
            // btndkwjj3
            // 
            this.btndkwjj3.Font = new System.Drawing.Font("宋体", 10.0F);
            this.btndkwjj3.Location = new System.Drawing.Point(859, 33);
            this.btndkwjj3.Name = "btndkwjj3";
            this.btndkwjj3.Size = new System.Drawing.Size(72, 24);
            this.btndkwjj3.TabIndex = 10;
            this.btndkwjj3.TabStop = false;
            this.btndkwjj3.Text = "打开路径";
            this.btndkwjj3.UseVisualStyleBackColor = true;
            this.btndkwjj3.Click += new System.EventHandler(this.btndkwjj3_Click);
            // 
            // btnkcxzwjj
            // 
            this.btnkcxzwjj.Font = new System.Drawing.Font("宋体", 10.0F);
            this.btnkcxzwjj.Location = new System.Drawing.Point(209, 121);
            this.btnkcxzwjj.Name = "btnkcxzwjj";
            this.btnkcxzwjj.Size = new System.Drawing.Size(122, 28);
            this.btnkcxzwjj.TabIndex = 18;
            this.btnkcxzwjj.TabStop = false;
            this.btnkcxzwjj.Text = "查看选择文件夹";
            this.btnkcxzwjj.UseVisualStyleBackColor = true;
            this.btnkcxzwjj.Click += new System.EventHandler(this.btnkcxzwjj_Click);
            // 
            // btndkwjj1
            // 
            this.btndkwjj1.Font = new System.Drawing.Font("宋体", 10.0F);
            this.btndkwjj1.Location = new System.Drawing.Point(858, 4);
            this.btndkwjj1.Name = "btndkwjj1";
            this.btndkwjj1.Size = new System.Drawing.Size(72, 24);
            this.btndkwjj1.TabIndex = 4;
            this.btndkwjj1.TabStop = false;
            this.btndkwjj1.Text = "打开路径";
            this.btndkwjj1.UseVisualStyleBackColor = true;
            this.btndkwjj1.Click += new System.EventHandler(this.btndkwjj1_Click);
            // 
            // btnbcpz
            // 
            this.btnbcpz.Font = new System.Drawing.Font("宋体", 10.0F);
            this.btnbcpz.Location = new System.Drawing.Point(337, 121);
            this.btnbcpz.Name = "btnbcpz";
            this.btnbcpz.Size = new System.Drawing.Size(93, 28);
            this.btnbcpz.TabIndex = 19;
            this.btnbcpz.TabStop = false;
            this.btnbcpz.Text = "保存配置";
            this.btnbcpz.UseVisualStyleBackColor = true;
            this.btnbcpz.Click += new System.EventHandler(this.btnbcpz_Click);
            // 
            // lblbhwjm
            // 
            this.lblbhwjm.AutoSize = true;
            this.lblbhwjm.Font = new System.Drawing.Font("宋体", 10F);
            this.lblbhwjm.Location = new System.Drawing.Point(477, 95);
            this.lblbhwjm.Name = "lblbhwjm";
            this.lblbhwjm.Size = new System.Drawing.Size(77, 14);
            this.lblbhwjm.TabIndex = 15;
            this.lblbhwjm.Text = "不含文件名";
            // 
            // txtbhwjm
            // 
            this.txtbhwjm.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtbhwjm.Font = new System.Drawing.Font("宋体", 10.0F);
            this.txtbhwjm.Location = new System.Drawing.Point(560, 92);
            this.txtbhwjm.Name = "txtbhwjm";
            this.txtbhwjm.Size = new System.Drawing.Size(370, 23);
            this.txtbhwjm.TabIndex = 16;
            this.txtbhwjm.TabStop = false;
            // 
            // lblxxjd
            // 
            this.lblxxjd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblxxjd.AutoSize = true;
            this.lblxxjd.ForeColor = System.Drawing.Color.Blue;
            this.lblxxjd.Location = new System.Drawing.Point(10, 711);
            this.lblxxjd.Name = "lblxxjd";
            this.lblxxjd.Size = new System.Drawing.Size(53, 12);
            this.lblxxjd.TabIndex = 15;
            this.lblxxjd.Text = "剩余  秒";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 10F);
            this.label1.Location = new System.Drawing.Point(22, 39);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 14);
            this.label1.TabIndex = 5;
            this.label1.Text = "发布路径";
            // 
            // cmbfblj
            // 
            this.cmbfblj.Font = new System.Drawing.Font("宋体", 10.0F);
            this.cmbfblj.FormattingEnabled = true;
            this.cmbfblj.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.cmbfblj.Location = new System.Drawing.Point(91, 33);
            this.cmbfblj.Name = "cmbfblj";
            this.cmbfblj.Size = new System.Drawing.Size(310, 21);
            this.cmbfblj.TabIndex = 6;
            this.cmbfblj.TabStop = false;
            this.cmbfblj.SelectedIndexChanged += new System.EventHandler(this.cmbfblj_SelectedIndexChanged);
            // 
            // btndkwjj2
            // 
            this.btndkwjj2.Font = new System.Drawing.Font("宋体", 10.0F);
            this.btndkwjj2.Location = new System.Drawing.Point(407, 33);
            this.btndkwjj2.Name = "btndkwjj2";
            this.btndkwjj2.Size = new System.Drawing.Size(78, 24);
            this.btndkwjj2.TabIndex = 7;
            this.btndkwjj2.TabStop = false;
            this.btndkwjj2.Text = "打开路径";
            this.btndkwjj2.UseVisualStyleBackColor = true;
            this.btndkwjj2.Click += new System.EventHandler(this.btndkwjj2_Click);
            // 
            // btnbcfblj
            // 
            this.btnbcfblj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnbcfblj.BackColor = System.Drawing.Color.LightGreen;
            this.btnbcfblj.Font = new System.Drawing.Font("宋体", 10.0F);
            this.btnbcfblj.Location = new System.Drawing.Point(809, 123);
            this.btnbcfblj.Name = "btnbcfblj";
            this.btnbcfblj.Size = new System.Drawing.Size(122, 28);
            this.btnbcfblj.TabIndex = 21;
            this.btnbcfblj.Text = "&S 保存发布路径";
            this.btnbcfblj.UseVisualStyleBackColor = false;
            this.btnbcfblj.Click += new System.EventHandler(this.btnbcfblj_Click);
            // 
            // btndkwjjxgwj
            // 
            this.btndkwjjxgwj.Font = new System.Drawing.Font("宋体", 10.0F);
            this.btndkwjjxgwj.Location = new System.Drawing.Point(407, 7);
            this.btndkwjjxgwj.Name = "btndkwjjxgwj";
            this.btndkwjjxgwj.Size = new System.Drawing.Size(78, 24);
            this.btndkwjjxgwj.TabIndex = 7;
            this.btndkwjjxgwj.TabStop = false;
            this.btndkwjjxgwj.Text = "打开路径";
            this.btndkwjjxgwj.UseVisualStyleBackColor = true;
            this.btndkwjjxgwj.Click += new System.EventHandler(this.btndkwjjxgwj_Click);
            // 
            // btnjp
            // 
            this.btnjp.Font = new System.Drawing.Font("宋体", 10.0F);
            this.btnjp.Location = new System.Drawing.Point(2, 121);
            this.btnjp.Name = "btnjp";
            this.btnjp.Size = new System.Drawing.Size(43, 28);
            this.btnjp.TabIndex = 19;
            this.btnjp.TabStop = false;
            this.btnjp.Text = "截屏";
            this.btnjp.UseVisualStyleBackColor = true;
            this.btnjp.Click += new System.EventHandler(this.btnjp_Click);
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.BalloonTipText = "比对工具";
            this.notifyIcon1.ContextMenuStrip = this.cmsNotify;
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Text = "文件比对器(Alt+A切换)";
            this.notifyIcon1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseDoubleClick);
            // 
            // cmsNotify
            // 
            this.cmsNotify.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmixs,
            this.tsmix2,
            this.tsmitc});
            this.cmsNotify.Name = "cmsNotify";
            this.cmsNotify.Size = new System.Drawing.Size(101, 54);
            // 
            // tsmixs
            // 
            this.tsmixs.Name = "tsmixs";
            this.tsmixs.Size = new System.Drawing.Size(100, 22);
            this.tsmixs.Text = "显示";
            this.tsmixs.Click += new System.EventHandler(this.tsmixs_Click);
            // 
            // tsmix2
            // 
            this.tsmix2.Name = "tsmix2";
            this.tsmix2.Size = new System.Drawing.Size(97, 6);
            // 
            // tsmitc
            // 
            this.tsmitc.Name = "tsmitc";
            this.tsmitc.Size = new System.Drawing.Size(100, 22);
            this.tsmitc.Text = "退出";
            this.tsmitc.Click += new System.EventHandler(this.tsmitc_Click);
            // 
            // chkqit
            // 
            this.chkqit.AutoSize = true;
            this.chkqit.Checked = true;
            this.chkqit.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkqit.Font = new System.Drawing.Font("宋体", 10.0F);
            this.chkqit.Location = new System.Drawing.Point(436, 127);
            this.chkqit.Name = "chkqit";
            this.chkqit.Size = new System.Drawing.Size(103, 18);
            this.chkqit.TabIndex = 23;
            this.chkqit.Text = "对比最近7天";
            this.chkqit.UseVisualStyleBackColor = true;
            // 
            // frmFileCopy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(943, 727);
            this.Controls.Add(this.chkqit);
            this.Controls.Add(this.lblxxjd);
            this.Controls.Add(this.txtbhwjm);
            this.Controls.Add(this.txtbhkzm);
            this.Controls.Add(this.txtbhwjj);
            this.Controls.Add(this.dgvwjlb);
            this.Controls.Add(this.btnkcxzwjj);
            this.Controls.Add(this.btndkwjj1);
            this.Controls.Add(this.btnjp);
            this.Controls.Add(this.btnbcpz);
            this.Controls.Add(this.btndkwjjxgwj);
            this.Controls.Add(this.btndkwjj2);
            this.Controls.Add(this.btndkwjj3);
            this.Controls.Add(this.btnbcfblj);
            this.Controls.Add(this.btnbclslj);
            this.Controls.Add(this.btnksdb);
            this.Controls.Add(this.lblbhwjm);
            this.Controls.Add(this.lblbhkzm);
            this.Controls.Add(this.cmbfblj);
            this.Controls.Add(this.cmblslj);
            this.Controls.Add(this.lblbhwjj);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblbclj);
            this.Controls.Add(this.cmbxgwj);
            this.Controls.Add(this.lblxgwj);
            this.Controls.Add(this.cmbyswj);
            this.Controls.Add(this.lblyswj);
            this.Name = "frmFileCopy";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "云易云文件比对器";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmFileCopy_FormClosed);
            this.Load += new System.EventHandler(this.frmFileCopy_Load);
            this.Resize += new System.EventHandler(this.frmFileCopy_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.dgvwjlb)).EndInit();
            this.cmsNotify.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
