namespace welsaVik
{
    partial class UpdateForm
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
            this.richTextMessage = new System.Windows.Forms.RichTextBox();
            this.ButtonDownload = new System.Windows.Forms.Button();
            this.ButtonClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // richTextMessage
            // 
            this.richTextMessage.Location = new System.Drawing.Point(12, 12);
            this.richTextMessage.Name = "richTextMessage";
            this.richTextMessage.ReadOnly = true;
            this.richTextMessage.Size = new System.Drawing.Size(360, 150);
            this.richTextMessage.TabIndex = 0;
            this.richTextMessage.Text = "";
            // 
            // ButtonDownload
            // 
            this.ButtonDownload.Location = new System.Drawing.Point(216, 172);
            this.ButtonDownload.Name = "ButtonDownload";
            this.ButtonDownload.Size = new System.Drawing.Size(75, 23);
            this.ButtonDownload.TabIndex = 1;
            this.ButtonDownload.Text = "Download";
            this.ButtonDownload.Click += new System.EventHandler(this.ButtonDownload_Click);
            // 
            // ButtonClose
            // 
            this.ButtonClose.Location = new System.Drawing.Point(297, 172);
            this.ButtonClose.Name = "ButtonClose";
            this.ButtonClose.Size = new System.Drawing.Size(75, 23);
            this.ButtonClose.TabIndex = 2;
            this.ButtonClose.Text = "Close";
            this.ButtonClose.Click += new System.EventHandler(this.ButtonClose_Click);
            // 
            // UpdateForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.ButtonClose;
            this.ClientSize = new System.Drawing.Size(384, 207);
            this.Controls.Add(this.richTextMessage);
            this.Controls.Add(this.ButtonDownload);
            this.Controls.Add(this.ButtonClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UpdateForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "New version";
            this.ResumeLayout(false);
        }

        public System.Windows.Forms.RichTextBox richTextMessage;
        private System.Windows.Forms.Button ButtonDownload;
        private System.Windows.Forms.Button ButtonClose;
    }
}
