/*
 * Replaces one IP with a new one on every host entry that has it, then writes the hosts file in
 * TempMode. Plan items read from the file are the same HostsItem objects, so plans follow.
 */
using System;
using System.Windows.Forms;
using HostsConfig.Models;
using HostsConfig.Enums;

namespace HostsConfig.Forms
{
    /// <summary>
    /// IP替换界面类
    /// </summary>
    public partial class IPChangeForm : Form
    {
        public IPChangeForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Form可用时 读取现有的IP
        /// </summary>
        private void IPChangeForm_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                cbxIPs.Items.Clear();
                cbxIPs.Items.AddRange(HostItemsActions.GetIps().ToArray());
                if (cbxIPs.Items.Count > 0)
                {
                    cbxIPs.SelectedIndex = 0;
                }
                txtNewIP.Text = string.Empty;
            }
        }

        /// <summary>
        /// 替换IP并保存
        /// </summary>
        private void btnChange_Click(object sender, EventArgs e)
        {
            if (txtNewIP.Text.Trim().Length == 0)
            {
                MessageBox.Show("IP不能为空");
                return;
            }
            string oldIP = cbxIPs.Text;
            foreach (HostsItem hi in HostItemsActions.HostsItems)
            {
                if (hi.IP == oldIP)
                {
                    hi.IP = txtNewIP.Text.Trim();
                }
            }
            FormsFactory.FormsFactory.HostsConfig.SetIsSave(HostsActions.SaveFile(HostItemsActions.HostsItems, SaveType.TempMode) != string.Empty);
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes without writing anything.
            this.Close();
        }
    }
}
