using System;
using System.Windows.Forms;
using HostsConfig.Models;

namespace HostsConfig.Forms
{
    partial class PlansForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PlansForm));
            this.dgnames = new System.Windows.Forms.DataGridView();
            this.lbxPlans = new System.Windows.Forms.ListBox();
            this.btnAddPlan = new System.Windows.Forms.Button();
            this.btnDelPlan = new System.Windows.Forms.Button();
            this.btnSavePlan = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgnames)).BeginInit();
            this.SuspendLayout();
            // 
            // dgnames
            // 
            this.dgnames.AllowUserToAddRows = false;
            this.dgnames.AllowUserToResizeColumns = false;
            this.dgnames.AllowUserToResizeRows = false;
            this.dgnames.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.dgnames.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgnames.Location = new System.Drawing.Point(95, 1);
            this.dgnames.MultiSelect = false;
            this.dgnames.Name = "dgnames";
            this.dgnames.RowHeadersVisible = false;
            this.dgnames.RowTemplate.Height = 23;
            this.dgnames.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgnames.Size = new System.Drawing.Size(374, 183);
            this.dgnames.TabIndex = 1;
            // 
            // lbxPlans
            // 
            this.lbxPlans.FormattingEnabled = true;
            this.lbxPlans.ItemHeight = 12;
            this.lbxPlans.Location = new System.Drawing.Point(0, 1);
            this.lbxPlans.Name = "lbxPlans";
            this.lbxPlans.Size = new System.Drawing.Size(96, 244);
            this.lbxPlans.TabIndex = 2;
            this.lbxPlans.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lbxPlans_MouseUp);
            // 
            // btnAddPlan
            // 
            this.btnAddPlan.Location = new System.Drawing.Point(105, 221);
            this.btnAddPlan.Name = "btnAddPlan";
            this.btnAddPlan.Size = new System.Drawing.Size(75, 23);
            this.btnAddPlan.TabIndex = 3;
            this.btnAddPlan.Text = "新增方案";
            this.btnAddPlan.UseVisualStyleBackColor = true;
            this.btnAddPlan.Click += new System.EventHandler(this.btnAddPlan_Click);
            // 
            // btnDelPlan
            // 
            this.btnDelPlan.Enabled = false;
            this.btnDelPlan.Location = new System.Drawing.Point(199, 221);
            this.btnDelPlan.Name = "btnDelPlan";
            this.btnDelPlan.Size = new System.Drawing.Size(75, 23);
            this.btnDelPlan.TabIndex = 3;
            this.btnDelPlan.Text = "删除方案";
            this.btnDelPlan.UseVisualStyleBackColor = true;
            this.btnDelPlan.Click += new System.EventHandler(this.btnDelPlan_Click);
            // 
            // btnSavePlan
            // 
            this.btnSavePlan.Enabled = false;
            this.btnSavePlan.Location = new System.Drawing.Point(294, 221);
            this.btnSavePlan.Name = "btnSavePlan";
            this.btnSavePlan.Size = new System.Drawing.Size(75, 23);
            this.btnSavePlan.TabIndex = 3;
            this.btnSavePlan.Text = "保存方案";
            this.btnSavePlan.UseVisualStyleBackColor = true;
            this.btnSavePlan.Click += new System.EventHandler(this.btnSavePlan_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(386, 221);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(105, 196);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 4;
            this.label1.Text = "方案名称：";
            // 
            // txtName
            // 
            this.txtName.Enabled = false;
            this.txtName.Location = new System.Drawing.Point(171, 192);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(90, 21);
            this.txtName.TabIndex = 5;
            // 
            // PlansForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(470, 249);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSavePlan);
            this.Controls.Add(this.btnDelPlan);
            this.Controls.Add(this.btnAddPlan);
            this.Controls.Add(this.lbxPlans);
            this.Controls.Add(this.dgnames);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PlansForm";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "配置方案";
            this.VisibleChanged += new System.EventHandler(this.PlansForm_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.dgnames)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DataGridView dgnames;
        private ListBox lbxPlans;
        private Button btnAddPlan;
        private Button btnDelPlan;
        private Button btnSavePlan;
        private Button btnCancel;
        private Label label1;
        private TextBox txtName;

    }
}
