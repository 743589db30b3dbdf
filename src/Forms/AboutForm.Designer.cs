using System.Windows.Forms;

namespace HostsConfig.Forms
{
    partial class AboutForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutForm));
            this.lblver = new System.Windows.Forms.Label();
            this.labelVer = new System.Windows.Forms.Label();
            this.labelBuild = new System.Windows.Forms.Label();
            this.lblBuild = new System.Windows.Forms.Label();
            this.lblBuilder = new System.Windows.Forms.Label();
            this.labelBuilder = new System.Windows.Forms.Label();
            this.labelEmail = new System.Windows.Forms.Label();
            this.lblContact = new System.Windows.Forms.Label();
            this.labelContact = new System.Windows.Forms.Label();
            this.labelHome = new System.Windows.Forms.Label();
            this.btnEnter = new System.Windows.Forms.Button();
            this.linklbl = new System.Windows.Forms.LinkLabel();
            this.linklblEmail = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // lblver
            // 
            this.lblver.AutoSize = true;
            this.lblver.Location = new System.Drawing.Point(65, 37);
            this.lblver.Name = "lblver";
            this.lblver.Size = new System.Drawing.Size(0, 12);
            this.lblver.TabIndex = 0;
            // 
            // labelVer
            // 
            this.labelVer.AutoSize = true;
            this.labelVer.Location = new System.Drawing.Point(24, 37);
            this.labelVer.Name = "labelVer";
            this.labelVer.Size = new System.Drawing.Size(29, 12);
            this.labelVer.TabIndex = 0;
            this.labelVer.Text = "Ver:";
            // 
            // labelBuild
            // 
            this.labelBuild.AutoSize = true;
            this.labelBuild.Location = new System.Drawing.Point(135, 37);
            this.labelBuild.Name = "labelBuild";
            this.labelBuild.Size = new System.Drawing.Size(41, 12);
            this.labelBuild.TabIndex = 0;
            this.labelBuild.Text = "Build:";
            // 
            // lblBuild
            // 
            this.lblBuild.AutoSize = true;
            this.lblBuild.Location = new System.Drawing.Point(188, 37);
            this.lblBuild.Name = "lblBuild";
            this.lblBuild.Size = new System.Drawing.Size(0, 12);
            this.lblBuild.TabIndex = 0;
            // 
            // lblBuilder
            // 
            this.lblBuilder.AutoSize = true;
            this.lblBuilder.Location = new System.Drawing.Point(83, 69);
            this.lblBuilder.Name = "lblBuilder";
            this.lblBuilder.Size = new System.Drawing.Size(0, 12);
            this.lblBuilder.TabIndex = 0;
            // 
            // labelBuilder
            // 
            this.labelBuilder.AutoSize = true;
            this.labelBuilder.Location = new System.Drawing.Point(23, 69);
            this.labelBuilder.Name = "labelBuilder";
            this.labelBuilder.Size = new System.Drawing.Size(35, 12);
            this.labelBuilder.TabIndex = 0;
            this.labelBuilder.Text = "制作:";
            // 
            // labelEmail
            // 
            this.labelEmail.AutoSize = true;
            this.labelEmail.Location = new System.Drawing.Point(23, 100);
            this.labelEmail.Name = "labelEmail";
            this.labelEmail.Size = new System.Drawing.Size(41, 12);
            this.labelEmail.TabIndex = 0;
            this.labelEmail.Text = "Email:";
            // 
            // lblContact
            // 
            this.lblContact.AutoSize = true;
            this.lblContact.Location = new System.Drawing.Point(83, 133);
            this.lblContact.Name = "lblContact";
            this.lblContact.Size = new System.Drawing.Size(0, 12);
            this.lblContact.TabIndex = 0;
            // 
            // labelContact
            // 
            this.labelContact.AutoSize = true;
            this.labelContact.Location = new System.Drawing.Point(23, 133);
            this.labelContact.Name = "labelContact";
            this.labelContact.Size = new System.Drawing.Size(59, 12);
            this.labelContact.TabIndex = 0;
            this.labelContact.Text = "联系方式:";
            // 
            // labelHome
            // 
            this.labelHome.AutoSize = true;
            this.labelHome.Location = new System.Drawing.Point(24, 166);
            this.labelHome.Name = "labelHome";
            this.labelHome.Size = new System.Drawing.Size(35, 12);
            this.labelHome.TabIndex = 2;
            this.labelHome.Text = "主页:";
            // 
            // btnEnter
            // 
            this.btnEnter.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnEnter.Location = new System.Drawing.Point(101, 214);
            this.btnEnter.Name = "btnEnter";
            this.btnEnter.Size = new System.Drawing.Size(75, 23);
            this.btnEnter.TabIndex = 3;
            this.btnEnter.Text = "确定";
            this.btnEnter.UseVisualStyleBackColor = true;
            this.btnEnter.Click += new System.EventHandler(this.btnEnter_Click);
            // 
            // linklbl
            // 
            this.linklbl.AutoSize = true;
            this.linklbl.Location = new System.Drawing.Point(75, 166);
            this.linklbl.Name = "linklbl";
            this.linklbl.Size = new System.Drawing.Size(0, 12);
            this.linklbl.TabIndex = 4;
            this.linklbl.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linklbl_LinkClicked);
            // 
            // linklblEmail
            // 
            this.linklblEmail.AutoSize = true;
            this.linklblEmail.Location = new System.Drawing.Point(70, 100);
            this.linklblEmail.Name = "linklblEmail";
            this.linklblEmail.Size = new System.Drawing.Size(0, 12);
            this.linklblEmail.TabIndex = 5;
            this.linklblEmail.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linklblEmail_LinkClicked);
            // 
            // AboutForm
            // 
            this.AcceptButton = this.btnEnter;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.CancelButton = this.btnEnter;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Controls.Add(this.linklblEmail);
            this.Controls.Add(this.linklbl);
            this.Controls.Add(this.btnEnter);
            this.Controls.Add(this.labelHome);
            this.Controls.Add(this.labelContact);
            this.Controls.Add(this.labelEmail);
            this.Controls.Add(this.lblContact);
            this.Controls.Add(this.labelBuild);
            this.Controls.Add(this.lblBuild);
            this.Controls.Add(this.labelBuilder);
            this.Controls.Add(this.lblBuilder);
            this.Controls.Add(this.labelVer);
            this.Controls.Add(this.lblver);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutForm";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "关于HostsConfig";
            this.Load += new System.EventHandler(this.AboutForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblver;
        private System.Windows.Forms.Label labelVer;
        private System.Windows.Forms.Label lblBuild;
        private System.Windows.Forms.Label labelBuild;
        private System.Windows.Forms.Label lblBuilder;
        private System.Windows.Forms.Label labelBuilder;
        private System.Windows.Forms.Label labelEmail;
        private System.Windows.Forms.Label lblContact;
        private System.Windows.Forms.Label labelContact;
        private System.Windows.Forms.Label labelHome;
        private System.Windows.Forms.Button btnEnter;
        private LinkLabel linklbl;
        private LinkLabel linklblEmail;


    }
}
