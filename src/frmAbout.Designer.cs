namespace Communicator_Custom_States
{
    partial class frmAbout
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.picLogo = new System.Windows.Forms.PictureBox();
            this.lblAppName = new System.Windows.Forms.Label();
            this.gpBox = new System.Windows.Forms.GroupBox();
            this.llblHomepage = new System.Windows.Forms.LinkLabel();
            this.llblDeveloper = new System.Windows.Forms.LinkLabel();
            this.lblHeaderHomepage = new System.Windows.Forms.Label();
            this.lblHeaderDeveloper = new System.Windows.Forms.Label();
            this.lblHeaderLCID = new System.Windows.Forms.Label();
            this.lblHeaderBuiltDate = new System.Windows.Forms.Label();
            this.lblBuiltDate = new System.Windows.Forms.Label();
            this.lblLCID = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.lblHeaderVersion = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            this.gpBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // picLogo
            // 
            this.picLogo.Image = global::Communicator_Custom_States.Properties.Resources.logo;
            this.picLogo.Location = new System.Drawing.Point(110, 13);
            this.picLogo.Name = "picLogo";
            this.picLogo.Size = new System.Drawing.Size(32, 32);
            this.picLogo.TabIndex = 0;
            this.picLogo.TabStop = false;
            // 
            // lblAppName
            // 
            this.lblAppName.Location = new System.Drawing.Point(39, 54);
            this.lblAppName.Name = "lblAppName";
            this.lblAppName.Size = new System.Drawing.Size(176, 49);
            this.lblAppName.TabIndex = 1;
            this.lblAppName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // gpBox
            // 
            this.gpBox.Controls.Add(this.llblHomepage);
            this.gpBox.Controls.Add(this.llblDeveloper);
            this.gpBox.Controls.Add(this.lblHeaderHomepage);
            this.gpBox.Controls.Add(this.lblHeaderDeveloper);
            this.gpBox.Controls.Add(this.lblHeaderLCID);
            this.gpBox.Controls.Add(this.lblHeaderBuiltDate);
            this.gpBox.Controls.Add(this.lblBuiltDate);
            this.gpBox.Controls.Add(this.lblLCID);
            this.gpBox.Controls.Add(this.lblVersion);
            this.gpBox.Controls.Add(this.lblHeaderVersion);
            this.gpBox.Location = new System.Drawing.Point(12, 113);
            this.gpBox.Name = "gpBox";
            this.gpBox.Size = new System.Drawing.Size(229, 139);
            this.gpBox.TabIndex = 2;
            this.gpBox.TabStop = false;
            this.gpBox.Text = " Information ";
            // 
            // llblHomepage
            // 
            this.llblHomepage.AutoSize = true;
            this.llblHomepage.Location = new System.Drawing.Point(83, 107);
            this.llblHomepage.Name = "llblHomepage";
            this.llblHomepage.Size = new System.Drawing.Size(117, 13);
            this.llblHomepage.TabIndex = 1;
            this.llblHomepage.TabStop = true;
            this.llblHomepage.Text = "http://developer-homepage.example/";
            this.llblHomepage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llblHomepage_LinkClicked);
            // 
            // llblDeveloper
            // 
            this.llblDeveloper.AutoSize = true;
            this.llblDeveloper.Location = new System.Drawing.Point(83, 87);
            this.llblDeveloper.Name = "llblDeveloper";
            this.llblDeveloper.Size = new System.Drawing.Size(98, 13);
            this.llblDeveloper.TabIndex = 1;
            this.llblDeveloper.TabStop = true;
            this.llblDeveloper.Text = "Alex Sample";
            this.llblDeveloper.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llblDeveloper_LinkClicked);
            // 
            // lblHeaderHomepage
            // 
            this.lblHeaderHomepage.AutoSize = true;
            this.lblHeaderHomepage.Location = new System.Drawing.Point(12, 107);
            this.lblHeaderHomepage.Name = "lblHeaderHomepage";
            this.lblHeaderHomepage.Size = new System.Drawing.Size(62, 13);
            this.lblHeaderHomepage.TabIndex = 0;
            this.lblHeaderHomepage.Text = "Homepage:";
            // 
            // lblHeaderDeveloper
            // 
            this.lblHeaderDeveloper.AutoSize = true;
            this.lblHeaderDeveloper.Location = new System.Drawing.Point(12, 87);
            this.lblHeaderDeveloper.Name = "lblHeaderDeveloper";
            this.lblHeaderDeveloper.Size = new System.Drawing.Size(59, 13);
            this.lblHeaderDeveloper.TabIndex = 0;
            this.lblHeaderDeveloper.Text = "Developer:";
            // 
            // lblHeaderLCID
            // 
            this.lblHeaderLCID.AutoSize = true;
            this.lblHeaderLCID.Location = new System.Drawing.Point(12, 47);
            this.lblHeaderLCID.Name = "lblHeaderLCID";
            this.lblHeaderLCID.Size = new System.Drawing.Size(34, 13);
            this.lblHeaderLCID.TabIndex = 0;
            this.lblHeaderLCID.Text = "LCID:";
            // 
            // lblHeaderBuiltDate
            // 
            this.lblHeaderBuiltDate.AutoSize = true;
            this.lblHeaderBuiltDate.Location = new System.Drawing.Point(12, 67);
            this.lblHeaderBuiltDate.Name = "lblHeaderBuiltDate";
            this.lblHeaderBuiltDate.Size = new System.Drawing.Size(53, 13);
            this.lblHeaderBuiltDate.TabIndex = 0;
            this.lblHeaderBuiltDate.Text = "Compiled:";
            // 
            // lblBuiltDate
            // 
            this.lblBuiltDate.AutoSize = true;
            this.lblBuiltDate.Location = new System.Drawing.Point(83, 67);
            this.lblBuiltDate.Name = "lblBuiltDate";
            this.lblBuiltDate.Size = new System.Drawing.Size(70, 13);
            this.lblBuiltDate.TabIndex = 0;
            this.lblBuiltDate.Text = "17 July, 2011";
            // 
            // lblLCID
            // 
            this.lblLCID.AutoSize = true;
            this.lblLCID.Location = new System.Drawing.Point(83, 47);
            this.lblLCID.Name = "lblLCID";
            this.lblLCID.Size = new System.Drawing.Size(31, 13);
            this.lblLCID.TabIndex = 0;
            this.lblLCID.Text = "LCID";
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Location = new System.Drawing.Point(83, 27);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(55, 13);
            this.lblVersion.TabIndex = 0;
            this.lblVersion.Text = "VERSION";
            // 
            // lblHeaderVersion
            // 
            this.lblHeaderVersion.AutoSize = true;
            this.lblHeaderVersion.Location = new System.Drawing.Point(12, 27);
            this.lblHeaderVersion.Name = "lblHeaderVersion";
            this.lblHeaderVersion.Size = new System.Drawing.Size(45, 13);
            this.lblHeaderVersion.TabIndex = 0;
            this.lblHeaderVersion.Text = "Version:";
            // 
            // frmAbout
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(253, 264);
            this.Controls.Add(this.gpBox);
            this.Controls.Add(this.lblAppName);
            this.Controls.Add(this.picLogo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAbout";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "About";
            this.Load += new System.EventHandler(this.frmAbout_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            this.gpBox.ResumeLayout(false);
            this.gpBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox picLogo;
        private System.Windows.Forms.Label lblAppName;
        private System.Windows.Forms.GroupBox gpBox;
        private System.Windows.Forms.Label lblHeaderDeveloper;
        private System.Windows.Forms.Label lblHeaderBuiltDate;
        private System.Windows.Forms.Label lblHeaderVersion;
        private System.Windows.Forms.Label lblHeaderHomepage;
        private System.Windows.Forms.Label lblBuiltDate;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.LinkLabel llblHomepage;
        private System.Windows.Forms.LinkLabel llblDeveloper;
        private System.Windows.Forms.Label lblHeaderLCID;
        private System.Windows.Forms.Label lblLCID;
    }
}
