namespace welsaVik
{
    partial class MainForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.osSkinxFast = new SkinSoft.OSSkin.OSSkin(this.components);
            this.toolStripxFast = new System.Windows.Forms.ToolStrip();
            this.ButtonHome = new System.Windows.Forms.ToolStripButton();
            this.ButtonMail = new System.Windows.Forms.ToolStripButton();
            this.ButtonDonate = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.ButtonAddFile = new System.Windows.Forms.ToolStripButton();
            this.ButtonStartConvert = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.ButtoniPhone = new System.Windows.Forms.ToolStripButton();
            this.ButtoniPod = new System.Windows.Forms.ToolStripButton();
            this.ButtonPSP = new System.Windows.Forms.ToolStripButton();
            this.ButtonZune = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.ButtonAvi = new System.Windows.Forms.ToolStripButton();
            this.ButtonMp4 = new System.Windows.Forms.ToolStripButton();
            this.ButtonMPEG = new System.Windows.Forms.ToolStripButton();
            this.ButtonWmv = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.ButtonAbout = new System.Windows.Forms.ToolStripButton();
            this.contextMenuxFast = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemDel = new System.Windows.Forms.ToolStripMenuItem();
            this.selectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectNoneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.startConvertToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cancelConvertToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TimerConvert = new System.Windows.Forms.Timer(this.components);
            this.CheckTimer = new System.Windows.Forms.Timer(this.components);
            this.LayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.VideoFileListView = new System.Windows.Forms.ListView();
            this.Source = new System.Windows.Forms.ColumnHeader();
            this.FileSize = new System.Windows.Forms.ColumnHeader();
            this.ConvertState = new System.Windows.Forms.ColumnHeader();
            this.OutputFolder = new System.Windows.Forms.ColumnHeader();
            this.Progress = new System.Windows.Forms.ColumnHeader();
            ((System.ComponentModel.ISupportInitialize)(this.osSkinxFast)).BeginInit();
            this.toolStripxFast.SuspendLayout();
            this.contextMenuxFast.SuspendLayout();
            this.LayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // osSkinxFast
            // 
            this.osSkinxFast.License = ((SkinSoft.OSSkin.Licensing.OSSkinLicense)(resources.GetObject("osSkinxFast.License")));
            this.osSkinxFast.Style = (SkinSoft.OSSkin.SkinStyle)4;
            // 
            // toolStripxFast
            // 
            this.toolStripxFast.ImageScalingSize = new System.Drawing.Size(48, 48);
            this.toolStripxFast.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ButtonHome,
            this.ButtonMail,
            this.ButtonDonate,
            this.toolStripSeparator4,
            this.ButtonAddFile,
            this.ButtonStartConvert,
            this.toolStripSeparator1,
            this.ButtoniPhone,
            this.ButtoniPod,
            this.ButtonPSP,
            this.ButtonZune,
            this.toolStripSeparator2,
            this.ButtonAvi,
            this.ButtonMp4,
            this.ButtonMPEG,
            this.ButtonWmv,
            this.toolStripSeparator3,
            this.ButtonAbout});
            this.toolStripxFast.Location = new System.Drawing.Point(0, 0);
            this.toolStripxFast.Name = "toolStripxFast";
            this.toolStripxFast.Size = new System.Drawing.Size(762, 55);
            this.toolStripxFast.TabIndex = 0;
            this.toolStripxFast.Text = "toolStripxFast";
            // 
            // ButtonHome
            // 
            this.ButtonHome.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ButtonHome.Image = global::welsaVik.Properties.Resources.home;
            this.ButtonHome.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ButtonHome.Name = "ButtonHome";
            this.ButtonHome.Size = new System.Drawing.Size(52, 52);
            this.ButtonHome.Text = "Home";
            this.ButtonHome.Click += new System.EventHandler(this.ButtonHome_Click);
            // 
            // ButtonMail
            // 
            this.ButtonMail.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ButtonMail.Image = global::welsaVik.Properties.Resources.email;
            this.ButtonMail.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ButtonMail.Name = "ButtonMail";
            this.ButtonMail.Size = new System.Drawing.Size(52, 52);
            this.ButtonMail.Text = "Email";
            this.ButtonMail.Click += new System.EventHandler(this.ButtonMail_Click);
            // 
            // ButtonDonate
            // 
            this.ButtonDonate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ButtonDonate.Image = global::welsaVik.Properties.Resources.purchase;
            this.ButtonDonate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ButtonDonate.Name = "ButtonDonate";
            this.ButtonDonate.Size = new System.Drawing.Size(52, 52);
            this.ButtonDonate.Text = "Donate";
            this.ButtonDonate.Click += new System.EventHandler(this.ButtonDonate_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 55);
            // 
            // ButtonAddFile
            // 
            this.ButtonAddFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ButtonAddFile.Image = global::welsaVik.Properties.Resources.Addvideo;
            this.ButtonAddFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ButtonAddFile.Name = "ButtonAddFile";
            this.ButtonAddFile.Size = new System.Drawing.Size(52, 52);
            this.ButtonAddFile.Text = "Add Files";
            this.ButtonAddFile.Click += new System.EventHandler(this.ButtonAddFile_Click);
            // 
            // ButtonStartConvert
            // 
            this.ButtonStartConvert.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ButtonStartConvert.Enabled = false;
            this.ButtonStartConvert.Image = global::welsaVik.Properties.Resources.StartConvert;
            this.ButtonStartConvert.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ButtonStartConvert.Name = "ButtonStartConvert";
            this.ButtonStartConvert.Size = new System.Drawing.Size(52, 52);
            this.ButtonStartConvert.Text = "Start Convert";
            this.ButtonStartConvert.Click += new System.EventHandler(this.ButtonStartConvert_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 55);
            // 
            // ButtoniPhone
            // 
            this.ButtoniPhone.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ButtoniPhone.Image = global::welsaVik.Properties.Resources.iPhone;
            this.ButtoniPhone.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ButtoniPhone.Name = "ButtoniPhone";
            this.ButtoniPhone.Size = new System.Drawing.Size(52, 52);
            this.ButtoniPhone.Text = "iPhone";
            this.ButtoniPhone.Click += new System.EventHandler(this.ButtoniPhone_Click);
            // 
            // ButtoniPod
            // 
            this.ButtoniPod.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ButtoniPod.Image = global::welsaVik.Properties.Resources.iPod;
            this.ButtoniPod.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ButtoniPod.Name = "ButtoniPod";
            this.ButtoniPod.Size = new System.Drawing.Size(52, 52);
            this.ButtoniPod.Text = "iPod";
            this.ButtoniPod.Click += new System.EventHandler(this.ButtoniPod_Click);
            // 
            // ButtonPSP
            // 
            this.ButtonPSP.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ButtonPSP.Image = global::welsaVik.Properties.Resources.Psp;
            this.ButtonPSP.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ButtonPSP.Name = "ButtonPSP";
            this.ButtonPSP.Size = new System.Drawing.Size(52, 52);
            this.ButtonPSP.Text = "PSP";
            this.ButtonPSP.Click += new System.EventHandler(this.ButtonPSP_Click);
            // 
            // ButtonZune
            // 
            this.ButtonZune.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ButtonZune.Image = global::welsaVik.Properties.Resources.Zune;
            this.ButtonZune.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ButtonZune.Name = "ButtonZune";
            this.ButtonZune.Size = new System.Drawing.Size(52, 52);
            this.ButtonZune.Text = "Zune";
            this.ButtonZune.Click += new System.EventHandler(this.ButtonZune_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 55);
            // 
            // ButtonAvi
            // 
            this.ButtonAvi.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ButtonAvi.Image = global::welsaVik.Properties.Resources.avi;
            this.ButtonAvi.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ButtonAvi.Name = "ButtonAvi";
            this.ButtonAvi.Size = new System.Drawing.Size(52, 52);
            this.ButtonAvi.Text = "avi";
            this.ButtonAvi.Click += new System.EventHandler(this.ButtonAvi_Click);
            // 
            // ButtonMp4
            // 
            this.ButtonMp4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ButtonMp4.Image = global::welsaVik.Properties.Resources.mp4;
            this.ButtonMp4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ButtonMp4.Name = "ButtonMp4";
            this.ButtonMp4.Size = new System.Drawing.Size(52, 52);
            this.ButtonMp4.Text = "mp4";
            this.ButtonMp4.Click += new System.EventHandler(this.ButtonMp4_Click);
            // 
            // ButtonMPEG
            // 
            this.ButtonMPEG.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ButtonMPEG.Image = global::welsaVik.Properties.Resources.mpeg;
            this.ButtonMPEG.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ButtonMPEG.Name = "ButtonMPEG";
            this.ButtonMPEG.Size = new System.Drawing.Size(52, 52);
            this.ButtonMPEG.Text = "mpeg";
            this.ButtonMPEG.Click += new System.EventHandler(this.ButtonMPEG_Click);
            // 
            // ButtonWmv
            // 
            this.ButtonWmv.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ButtonWmv.Image = global::welsaVik.Properties.Resources.wmv;
            this.ButtonWmv.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ButtonWmv.Name = "ButtonWmv";
            this.ButtonWmv.Size = new System.Drawing.Size(52, 52);
            this.ButtonWmv.Text = "wmv";
            this.ButtonWmv.Click += new System.EventHandler(this.ButtonWmv_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 55);
            // 
            // ButtonAbout
            // 
            this.ButtonAbout.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ButtonAbout.Image = global::welsaVik.Properties.Resources.about;
            this.ButtonAbout.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ButtonAbout.Name = "ButtonAbout";
            this.ButtonAbout.Size = new System.Drawing.Size(52, 52);
            this.ButtonAbout.Text = "About";
            this.ButtonAbout.Click += new System.EventHandler(this.ButtonAbout_Click);
            // 
            // contextMenuxFast
            // 
            this.contextMenuxFast.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemAdd,
            this.MenuItemDel,
            this.selectAllToolStripMenuItem,
            this.selectNoneToolStripMenuItem,
            this.startConvertToolStripMenuItem,
            this.cancelConvertToolStripMenuItem});
            this.contextMenuxFast.Name = "contextMenuStrip1";
            this.contextMenuxFast.Size = new System.Drawing.Size(149, 136);
            this.contextMenuxFast.MouseClick += new System.Windows.Forms.MouseEventHandler(this.contextMenuxFast_MouseClick);
            // 
            // MenuItemAdd
            // 
            this.MenuItemAdd.Name = "MenuItemAdd";
            this.MenuItemAdd.Size = new System.Drawing.Size(148, 22);
            this.MenuItemAdd.Text = "Add Files";
            this.MenuItemAdd.Click += new System.EventHandler(this.MenuItemAdd_Click);
            // 
            // MenuItemDel
            // 
            this.MenuItemDel.Name = "MenuItemDel";
            this.MenuItemDel.Size = new System.Drawing.Size(148, 22);
            this.MenuItemDel.Text = "Del Files";
            this.MenuItemDel.Click += new System.EventHandler(this.MenuItemDel_Click);
            // 
            // selectAllToolStripMenuItem
            // 
            this.selectAllToolStripMenuItem.Name = "selectAllToolStripMenuItem";
            this.selectAllToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.selectAllToolStripMenuItem.Text = "Select All";
            this.selectAllToolStripMenuItem.Click += new System.EventHandler(this.selectAllToolStripMenuItem_Click);
            // 
            // selectNoneToolStripMenuItem
            // 
            this.selectNoneToolStripMenuItem.Name = "selectNoneToolStripMenuItem";
            this.selectNoneToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.selectNoneToolStripMenuItem.Text = "Select None";
            this.selectNoneToolStripMenuItem.Click += new System.EventHandler(this.selectNoneToolStripMenuItem_Click);
            // 
            // startConvertToolStripMenuItem
            // 
            this.startConvertToolStripMenuItem.Name = "startConvertToolStripMenuItem";
            this.startConvertToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.startConvertToolStripMenuItem.Text = "Start Convert";
            this.startConvertToolStripMenuItem.Click += new System.EventHandler(this.startConvertToolStripMenuItem_Click);
            // 
            // cancelConvertToolStripMenuItem
            // 
            this.cancelConvertToolStripMenuItem.Enabled = false;
            this.cancelConvertToolStripMenuItem.Name = "cancelConvertToolStripMenuItem";
            this.cancelConvertToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.cancelConvertToolStripMenuItem.Text = "Cancel Convert";
            this.cancelConvertToolStripMenuItem.Click += new System.EventHandler(this.cancelConvertToolStripMenuItem_Click);
            // 
            // TimerConvert
            // 
            this.TimerConvert.Interval = 1000;
            // 
            // CheckTimer
            // 
            this.CheckTimer.Interval = 1000;
            this.CheckTimer.Tick += new System.EventHandler(this.CheckTimer_Tick);
            // 
            // LayoutPanel
            // 
            this.LayoutPanel.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.InsetDouble;
            this.LayoutPanel.ColumnCount = 1;
            this.LayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.LayoutPanel.Controls.Add(this.VideoFileListView, 0, 0);
            this.LayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LayoutPanel.Location = new System.Drawing.Point(0, 55);
            this.LayoutPanel.Name = "LayoutPanel";
            this.LayoutPanel.RowCount = 1;
            this.LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 591F));
            this.LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 591F));
            this.LayoutPanel.Size = new System.Drawing.Size(762, 416);
            this.LayoutPanel.TabIndex = 1;
            // 
            // VideoFileListView
            // 
            this.VideoFileListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Source,
            this.FileSize,
            this.ConvertState,
            this.OutputFolder,
            this.Progress});
            this.VideoFileListView.FullRowSelect = true;
            this.VideoFileListView.HideSelection = false;
            this.VideoFileListView.Location = new System.Drawing.Point(6, 6);
            this.VideoFileListView.Name = "VideoFileListView";
            this.VideoFileListView.OwnerDraw = true;
            this.VideoFileListView.Size = new System.Drawing.Size(750, 398);
            this.VideoFileListView.TabIndex = 0;
            this.VideoFileListView.UseCompatibleStateImageBehavior = false;
            this.VideoFileListView.View = System.Windows.Forms.View.Details;
            this.VideoFileListView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.VideoFileListView_MouseDoubleClick);
            this.VideoFileListView.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.VideoFileListView_DrawItem);
            this.VideoFileListView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.VideoFileListView_MouseDown);
            this.VideoFileListView.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.VideoFileListView_ItemSelectionChanged);
            this.VideoFileListView.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.VideoFileListView_KeyPress);
            this.VideoFileListView.KeyUp += new System.Windows.Forms.KeyEventHandler(this.VideoFileListView_KeyUp);
            this.VideoFileListView.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.VideoFileListView_DrawSubItem);
            // 
            // Source
            // 
            this.Source.Text = "Source";
            this.Source.Width = 120;
            // 
            // FileSize
            // 
            this.FileSize.Text = "Size";
            this.FileSize.Width = 100;
            // 
            // ConvertState
            // 
            this.ConvertState.Text = "Convert State";
            this.ConvertState.Width = 120;
            // 
            // OutputFolder
            // 
            this.OutputFolder.Text = "Output Folder [F1]";
            this.OutputFolder.Width = 200;
            // 
            // Progress
            // 
            this.Progress.Text = "Progress";
            this.Progress.Width = 180;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(762, 471);
            this.Controls.Add(this.LayoutPanel);
            this.Controls.Add(this.toolStripxFast);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainForm";
            this.Text = "welsaVik";
            this.Load += new System.EventHandler(this.MainForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.osSkinxFast)).EndInit();
            this.toolStripxFast.ResumeLayout(false);
            this.toolStripxFast.PerformLayout();
            this.contextMenuxFast.ResumeLayout(false);
            this.LayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private SkinSoft.OSSkin.OSSkin osSkinxFast;
        private System.Windows.Forms.ToolStrip toolStripxFast;
        private System.Windows.Forms.ToolStripButton ButtonHome;
        private System.Windows.Forms.ToolStripButton ButtonMail;
        private System.Windows.Forms.ToolStripButton ButtonDonate;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton ButtoniPhone;
        private System.Windows.Forms.ToolStripButton ButtoniPod;
        private System.Windows.Forms.ToolStripButton ButtonPSP;
        private System.Windows.Forms.ToolStripButton ButtonZune;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton ButtonAvi;
        private System.Windows.Forms.ToolStripButton ButtonMp4;
        private System.Windows.Forms.ToolStripButton ButtonMPEG;
        private System.Windows.Forms.ToolStripButton ButtonWmv;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton ButtonAbout;
        private System.Windows.Forms.ContextMenuStrip contextMenuxFast;
        private System.Windows.Forms.ToolStripMenuItem MenuItemAdd;
        private System.Windows.Forms.ToolStripMenuItem MenuItemDel;
        private System.Windows.Forms.ToolStripMenuItem selectAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem selectNoneToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem startConvertToolStripMenuItem;
        public System.Windows.Forms.Timer TimerConvert;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton ButtonAddFile;
        private System.Windows.Forms.ToolStripMenuItem cancelConvertToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton ButtonStartConvert;
        private System.Windows.Forms.Timer CheckTimer;
        private System.Windows.Forms.TableLayoutPanel LayoutPanel;
        private System.Windows.Forms.ListView VideoFileListView;
        private System.Windows.Forms.ColumnHeader Source;
        private System.Windows.Forms.ColumnHeader FileSize;
        private System.Windows.Forms.ColumnHeader ConvertState;
        private System.Windows.Forms.ColumnHeader OutputFolder;
        private System.Windows.Forms.ColumnHeader Progress;
    }
}
