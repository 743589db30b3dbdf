/*
 * Edits the hosts entries held in the shared list HostItemsActions.HostsItems through a grid and
 * two text boxes, then writes them with HostsActions.SaveFile in one of several modes: all
 * enabled, all disabled, a named plan, plain save, or reset to default text. The window hides
 * itself when first shown, when minimized and when closed, so it lives mainly behind a tray icon.
 * The tray menu and the menu bar offer the same network choices and are rebuilt together. ReadList
 * reloads the list from the hosts file and rebinds the grid. It runs when the menus are rebuilt,
 * when the window is shown and after a mode is applied, and each reload resets IsSave to true.
 * Edit mode swaps the Add button's click handler, with editIndex carrying the row between the two
 * handlers.
 */
using HostsConfig.Enums;
using HostsConfig.FormsFactory;
using HostsConfig.Models;
using HostsConfig.Utils;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace HostsConfig.Forms
{
    /// <summary>
    /// Every grid edit changes the shared item list directly. Nothing reaches the hosts file until
    /// one of the save paths calls HostsActions.SaveFile.
    /// </summary>
    public class HostsConfigForm : Form
    {
        /// <summary>
        /// 是否已经保存
        /// </summary>
        bool IsSave = true;
        
        /// <summary>
        /// Builds the controls first, because both following calls use them. The tray tooltip
        /// starts with the description text of TempMode. The menus are then built with SavePlan,
        /// which also loads the hosts file into the grid. SavePlan is neither AllEnabled nor
        /// AllUnEnabled and no plan name is given, so no menu item starts checked.
        /// </summary>
        public HostsConfigForm()
        {
            InitializeComponent();
            ShowNotifyicon(SaveType.TempMode.ToString().GetDescriptionByEnumByProperty(typeof(SaveType)));
            SetCustomizeModeMenu(SaveType.SavePlan);
        }


        /// <summary>
        /// 设置保存状态（为了解决预览保存后退出）
        /// </summary>
        /// <param name="b">true为已经保存</param>
        /// <returns></returns>
        public bool SetIsSave(bool b)
        {
            // Other forms set this after they write the file: true when it was written, so exit
            // does not ask again.
            IsSave = b;
            // Returns the value just stored, so a caller can set the flag and test it in one
            // expression.
            return IsSave;
        }

        /// <summary>
        /// 设置右键所有菜单（当添加或移除客制化模式后调用）
        /// </summary>
        /// <param name="savetype">当前保存方式</param>
        public void SetCustomizeModeMenu(SaveType savetype)
        {
            // An empty plan name checks no plan item, unless a plan's own Name is empty.
            SetCustomizeModeMenu(savetype, string.Empty);
        }

        /// <summary>
        /// 设置右键所有菜单（当添加或移除客制化模式后调用）
        /// </summary>
        /// <param name="savetype">当前保存方式</param>
        /// <param name="planName">当前选中的方案名称</param>
        public void SetCustomizeModeMenu(SaveType savetype,string planName)
        {
            // Reloads before the menus are rebuilt, so any unsaved grid edits are discarded and
            // IsSave becomes true.
            ReadList();
            // Clearing removes the fixed items as well. They are added back below, so the plan
            // items always follow the separator in both submenus.
            this.ToolStripMenuItemSetSaveconfig.DropDownItems.Clear();
            this.tsmiSetNet.DropDownItems.Clear();
            this.ToolStripMenuItemInSide.Checked = false;
            this.ToolStripMenuItemOutside.Checked = false;
            this.tsmiInSide.Checked = false;
            this.tsmiOutside.Checked = false;
            // The checkmarks follow the mode passed in. AllEnabled checks both inside items,
            // AllUnEnabled checks both outside items, and any other mode leaves all four
            // unchecked.
            if (SaveType.AllEnabled == savetype)
            {
                this.ToolStripMenuItemInSide.Checked = true;
                this.tsmiInSide.Checked = true;
            }
            if (SaveType.AllUnEnabled == savetype)
            {
                this.ToolStripMenuItemOutside.Checked = true;
                this.tsmiOutside.Checked = true;
            }

            this.ToolStripMenuItemSetSaveconfig.DropDownItems.AddRange(new ToolStripItem[] {
            ToolStripMenuItemInSide,
            ToolStripMenuItemOutside,
            toolStripSeparator1});

            this.tsmiSetNet.DropDownItems.AddRange(new ToolStripItem[] {
            tsmiInSide,
            tsmiOutside,
            toolStripSeparator5});

            // Each plan needs one item per menu, because a ToolStripItem belongs to only one owner
            // at a time. Both items route to tsmi_Click, which reads the plan name back from Text.
            foreach (var plan in PlansActions.Plans)
            {
                ToolStripMenuItem tsmiSetN = new ToolStripMenuItem();
                tsmiSetN.Text = plan.Name;
                tsmiSetN.Name = "ToolStripMenuItem" + plan.Name;
                tsmiSetN.Click += new EventHandler(tsmi_Click);
                ToolStripMenuItem Item = new ToolStripMenuItem();
                Item.Text = plan.Name;
                Item.Name = "ToolStripMenuItem" + plan.Name;
                Item.Click += new EventHandler(tsmi_Click);
                // Only the plan whose Name equals planName is checked in both menus.
                if (plan.Name == planName)
                {
                    tsmiSetN.Checked = true;
                    Item.Checked = true;
                }
                tsmiSetNet.DropDownItems.Add(tsmiSetN);
                this.ToolStripMenuItemSetSaveconfig.DropDownItems.Add(Item);
            }
        }

        #region 下拉菜单
        /// <summary>
        /// 右键菜单 客制化菜单点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmi_Click(object sender, EventArgs e)
        {
            // The plan name comes from the clicked item's Text, so Text must stay equal to
            // plan.Name. The grid is not reloaded after this save.
            ToolStripMenuItem tsmi= (ToolStripMenuItem)sender;
            SaveOkShowNotifyicon(HostsActions.SaveFile(HostItemsActions.HostsItems,SaveType.Customize,tsmi.Text));
        }
        #endregion

        #region --右键菜单方法--
        /// <summary>
        /// 添加hosts列表到控件
        /// </summary>
        /// <param name="listhi"></param>
        public void BindList(BindingList<HostsItem> listhi)
        {
            // Clearing DataSource first makes a rebind of the same list instance still rebuild the
            // rows and columns.
            dgnames.DataSource = null;
            dgnames.DataSource = listhi;
            // The columns are looked up by the HostsItem property names. If any of IP, isKeep,
            // isConst or DNS is renamed, these lookups fail.
            dgnames.Columns["IP"].Width = 100;
            dgnames.Columns["isKeep"].Width = 35;
            dgnames.Columns["isConst"].Width = 35;
            SetColumns();
            // More than seven rows brings up the vertical scroll bar. DNS then narrows from 190 to
            // 173 so the columns still fit the 362-pixel grid: 100+35+35+190 = 360 without the
            // bar, 100+35+35+173 = 343 with it.
            if (dgnames.Rows.Count > 7)
            {
                dgnames.Columns["DNS"].Width = 173;
            }
            else
            {
                dgnames.Columns["DNS"].Width = 190;
            }
        }

        /// <summary>
        /// 从hosts文件读取 并添加到控件
        /// </summary>
        private void ReadList()
        {
            // The shared list is replaced from the hosts file, and the grid then matches the file,
            // so nothing is unsaved.
            HostItemsActions.ReadList();
            BindList(HostItemsActions.HostsItems);
            IsSave = true;
        }

        /// <summary>
        /// 设置控件的列名
        /// </summary>
        private void SetColumns()
        {
            // IP and DNS change only through the edit-box flow. The two bool columns stay editable
            // checkboxes, and dgnames_CellMouseUp copies their changes into the list.
            dgnames.Columns["isKeep"].HeaderText = "启用";
            dgnames.Columns["IP"].ReadOnly = true;
            dgnames.Columns["isConst"].HeaderText = "常项";
            dgnames.Columns["DNS"].ReadOnly = true;
        }
        #endregion

        #region --控件事件--
        /// <summary>
        /// 追加一条ip和域名
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Blank or whitespace-only input is rejected before any item is built.
            if (txtIP.Text.Trim().Length == 0)
            {
                MessageBox.Show("IP不能为空");
                return;
            }
            if (txtDNS.Text.Trim().Length == 0)
            {
                MessageBox.Show("域名不能为空");
                return;
            }
            HostsItem hi = new HostsItem();
            hi.IP = txtIP.Text.Trim();
            hi.DNS = txtDNS.Text.Trim();
            hi.isKeep = true;
            bool isRepeat = false;
            // A duplicate is an exact, case-sensitive match on both trimmed IP and DNS. The same
            // name with a different IP is still allowed.
            foreach (var item in HostItemsActions.HostsItems)
            {
                if (item.IP == hi.IP && item.DNS == hi.DNS)
                {
                    MessageBox.Show("对不起该项已经存在！");
                    isRepeat = true;
                    break;
                }
            }
            if (!isRepeat)
            {
                HostItemsActions.HostsItems.Add(hi);
                BindList(HostItemsActions.HostsItems);
                // Rows.Count - 1 is the new last row, because AllowUserToAddRows is off and there
                // is no blank new-entry row.
                this.dgnames.FirstDisplayedScrollingRowIndex = dgnames.Rows.Count - 1;
                // Only the DNS box is cleared. The IP stays, so several names for one address can
                // be entered in a row.
                txtDNS.Text = string.Empty;
                txtDNS.Focus();
                IsSave = false;
            }
        }

        /// <summary>
        /// 修改控件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            // Same checks as adding, but there is no duplicate check here, so an edit can produce
            // a second identical entry.
            if (txtIP.Text.Trim().Length == 0)
            {
                MessageBox.Show("IP不能为空");
                return;
            }
            if (txtDNS.Text.Trim().Length == 0)
            {
                MessageBox.Show("域名不能为空");
                return;
            }
            // editIndex was set in tsmiEdit_Click. The existing item is changed in place, so its
            // isKeep and isConst values are kept.
            HostItemsActions.HostsItems[editIndex].IP = txtIP.Text.Trim();
            HostItemsActions.HostsItems[editIndex].DNS = txtDNS.Text.Trim();
            // Swaps back to add mode. Both the unsubscribe and the subscribe are needed; otherwise
            // one click would run both handlers, or neither.
            this.btnAdd.Text = "添加";
            this.btnAdd.Click -= btnEdit_Click;
            this.btnAdd.Click += btnAdd_Click;
            txtIP.Text = string.Empty;
            txtDNS.Text = string.Empty;
            BindList(HostItemsActions.HostsItems);
            // Re-enables the row menu that tsmiEdit_Click turned off while the edit was pending.
            this.tsmiDelete.Enabled = true;
            this.tsmiEdit.Enabled = true;
            IsSave = false;
        }
        #endregion

        #region --控件右键事件--
        /// <summary>
        /// Row index of the item being edited, valid from tsmiEdit_Click until btnEdit_Click. Grid
        /// row indexes are used directly as list indexes because the grid is bound to that list.
        /// </summary>
        private int editIndex;
        private void tsmiDelete_Click(object sender, EventArgs e)
        {
            if (this.dgnames.SelectedRows.Count == 0)
                return;
            // MultiSelect is off, so at most one row is selected and SelectedRows[0] is that row.
            HostItemsActions.HostsItems.RemoveAt(this.dgnames.SelectedRows[0].Index);
            BindList(HostItemsActions.HostsItems);
            IsSave = false;
        }

        private void tsmiEdit_Click(object sender, EventArgs e)
        {
            if (this.dgnames.SelectedRows.Count == 0)
                return;
            editIndex = this.dgnames.SelectedRows[0].Index;
            // Disabling Delete and Edit means no row can be removed or picked again while the edit
            // is pending, which keeps editIndex pointing at the same item.
            this.tsmiDelete.Enabled = false;
            this.tsmiEdit.Enabled = false;
            txtIP.Text = HostItemsActions.HostsItems[editIndex].IP;
            txtDNS.Text = HostItemsActions.HostsItems[editIndex].DNS;
            this.btnAdd.Text = "修改";
            this.btnAdd.Click -= btnAdd_Click;
            // From now on btnAdd runs btnEdit_Click until the edit is completed.
            this.btnAdd.Click += btnEdit_Click;
        }
        #endregion

        #region --辅助方法--
        /// <summary>
        /// 弹出保存成功气泡提示
        /// </summary>
        private void SaveOkShowNotifyicon(string str)
        {
            // A failed write returns no mode name and has shown its own message, so the mode and
            // the balloon stay as they were.
            if (str == string.Empty)
            {
                return;
            }
            ShowNotifyicon(str);
            // str is the mode name that SaveFile returned. The balloon shows for 5000 ms.
            notifyIcon.ShowBalloonTip(5000, "HostsConfig", string.Format("设置【{0}】成功", str), ToolTipIcon.None);
        }

        /// <summary>
        /// 显示通知
        /// </summary>
        private void ShowNotifyicon(string str)
        {
            notifyIcon.Text = string.Format("HostsConfig\r\n工作模式：【{0}】", str);
        }

        /// <summary>
        /// 退出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripMenuItemExit_Click(object sender, EventArgs e)
        {
            // Exit asks for confirmation only when there are unsaved edits. Dispose is used
            // because an ordinary close is cancelled in HostsConfig_FormClosing.
            if (!IsSave)
            {
                if (DialogResult.Yes == MessageBox.Show("确认不保存修改退出吗？", "退出确认", MessageBoxButtons.YesNo))
                {
                    this.Dispose();
                }
            }
            else
            {
                this.Dispose();
            }
        }
        #endregion

        #region --窗体事件--
        /// <summary>
        /// 窗体关闭前处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HostsConfig_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Every close except a Windows shutdown is cancelled and the window only hides, so the
            // app stays in the tray. Leaving goes through the exit handlers, which call Dispose.
            if (e.CloseReason != CloseReason.WindowsShutDown)
            {
                e.Cancel = true;
                HideForm();
            }
        }

        /// <summary>
        /// 窗体显示后立即隐藏
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HostsConfig_Shown(object sender, EventArgs e)
        {
            // Hides on first show, so the program starts with only the tray icon visible.
            HideForm();
        }

        /// <summary>
        /// 当窗体最小化时隐藏
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HostsConfig_SizeChanged(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Minimized)
            {
                HideForm();
            }
        }

        /// <summary>
        /// 隐藏窗体
        /// </summary>
        private void HideForm()
        {
            if (this.Visible)
                this.Hide();
        }

        /// <summary>
        /// 显示窗口
        /// </summary>
        private void ShowForm()
        {
            // Normal state undoes a minimize. ReadList then reloads from the file, so unsaved grid
            // edits are lost even when the window was already visible.
            if (!this.Visible)
                base.Show();
            this.WindowState = FormWindowState.Normal;
            ReadList();
        }
        #endregion

        #region --右键菜单事件--
        /// <summary>
        /// 显示 主面板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripMenuItemMain_Click(object sender, EventArgs e)
        {
            ShowForm();
        }

        /// <summary>
        /// 使用内网
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripMenuItemInSide_Click(object sender, EventArgs e)
        {
            // After writing with every entry enabled, the grid is reloaded to show what was
            // written. The checkmarks are not updated here.
            SaveOkShowNotifyicon(HostsActions.SaveFile(HostItemsActions.HostsItems, SaveType.AllEnabled));
            ReadList();
        }

        /// <summary>
        /// 使用外网
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripMenuItemOutside_Click(object sender, EventArgs e)
        {
            // Same as the inside handler, with every entry written as disabled.
            SaveOkShowNotifyicon(HostsActions.SaveFile(HostItemsActions.HostsItems, SaveType.AllUnEnabled));
            ReadList();
        }

        /// <summary>
        /// 查看源文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripMenuItemShowCode_Click(object sender, EventArgs e)
        {
            // Opens the hosts file at Config.HostsPath in Notepad. Changes made there show in the
            // grid only after the next ReadList.
            System.Diagnostics.Process.Start("notepad", Config.HostsPath);
        }

        /// <summary>
        /// 打开配置窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripMenuItemSetPlan_Click(object sender, EventArgs e)
        {
            HideForm();
            // The window hides first. The plan dialog is a shared form from FormsFactory and opens
            // modally.
            FormsFactory.FormsFactory.Plans.ShowDialog();
        }


        /// <summary>
        /// Double-clicking the tray icon toggles the window; showing it also reloads the list.
        /// </summary>
        private void notifyIcon_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (this.Visible)
            {
                HideForm();
            }
            else
            {
                ShowForm();
            }
        }
        #endregion

        #region --控件事件--
        /// <summary>
        /// 列表中是否启用改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgnames_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            // RowIndex -1 is the header row, so header clicks change nothing.
            if (e.RowIndex > -1)
            {
                if (dgnames.Columns[e.ColumnIndex].Name == "isKeep") //是否启用改变
                {
                    IsSave = false;
                    // The box's edited state is copied into the bound item (its Value is only
                    // committed when the current cell moves), and the change marks the form unsaved.
                    HostItemsActions.HostsItems[e.RowIndex].isKeep = (bool)dgnames.Rows[e.RowIndex].Cells[e.ColumnIndex].EditedFormattedValue;
                    dgnames.Rows[e.RowIndex].Cells[0].Selected = true;
                }
                if (dgnames.Columns[e.ColumnIndex].Name == "isConst") //是常项改变
                {
                    IsSave = false;
                    // Same as the isKeep branch, applied to isConst.
                    HostItemsActions.HostsItems[e.RowIndex].isConst = (bool)dgnames.Rows[e.RowIndex].Cells[e.ColumnIndex].EditedFormattedValue;
                    dgnames.Rows[e.RowIndex].Cells[0].Selected = true;
                }
            }

        }

        /// <summary>
        /// 使整行选中
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgnames_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Hovering selects the row under the pointer. A right-click context menu then acts on
            // that row through SelectedRows.
            if (e.RowIndex > -1 && e.ColumnIndex > -1)
            {
                this.dgnames.Rows[e.RowIndex].Selected = true;
            }
        }
        #endregion

        #region --工具栏菜单--
        private void tsmiOpen_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("notepad", Config.HostsPath);
        }

        /// <summary>
        /// 保存修改
        /// </summary>
        private void tsmiSave_Click(object sender, EventArgs e)
        {
            // Writes only when there are unsaved edits. SaveFile reports success by returning a
            // non-empty mode name.
            if (!IsSave)
            {
                SaveOkShowNotifyicon(HostsActions.SaveFile(HostItemsActions.HostsItems, SaveType.TempMode));
            }
        }

        /// <summary>
        /// 备份配置文件
        /// </summary>
        private void tsmiBackup_Click(object sender, EventArgs e)
        {
            // The question is asked only when there are unsaved edits. Yes saves first and counts
            // as saved only if SaveFile returned a mode name. No backs up the file as it is on
            // disk, without the grid edits.
            if (!IsSave && DialogResult.Yes == MessageBox.Show("备份前是否保存更改？\r\n点击“是”将保存后备份\r\n点击“否”将不保存直接备份", "未保存确认", MessageBoxButtons.YesNo))
            {
                IsSave = HostsActions.SaveFile(HostItemsActions.HostsItems, SaveType.TempMode) != string.Empty;
            }
            FormsFactory.FormsFactory.SaveFileDialog.DefaultExt = "txt";
            FormsFactory.FormsFactory.SaveFileDialog.Filter = "文本文件(*.txt)|*.txt|所有文件(*.*)|*.*";
            FormsFactory.FormsFactory.SaveFileDialog.FileName = "hosts";
            DialogResult dr = FormsFactory.FormsFactory.SaveFileDialog.ShowDialog();
            if (dr == DialogResult.OK)
            {
                string fileName = FormsFactory.FormsFactory.SaveFileDialog.FileName;
                // File.Copy without overwrite throws if the target exists, so the target is
                // deleted first. File.Delete does nothing when the file is missing.
                System.IO.File.Delete(fileName);
                System.IO.File.Copy(Config.HostsPath, fileName);
            }
        }

        /// <summary>
        /// 还原配置文件
        /// </summary>
        private void tsmiRestore_Click(object sender, EventArgs e)
        {
            if (DialogResult.Yes == MessageBox.Show("确认还原配置吗？这将丢失现在的配置！", "还原确认", MessageBoxButtons.YesNo))
            {
                FormsFactory.FormsFactory.OpenFileDialog.Filter = "文本文件(*.txt)|*.txt|所有文件(*.*)|*.*";
                DialogResult dr = FormsFactory.FormsFactory.OpenFileDialog.ShowDialog();
                if (dr == DialogResult.OK)
                {
                    string fileName = FormsFactory.FormsFactory.OpenFileDialog.FileName;
                    // The hosts file is removed before the copy for the same overwrite reason.
                    if (System.IO.File.Exists(Config.HostsPath))
                    {
                        System.IO.File.Delete(Config.HostsPath);
                    }
                    System.IO.File.Copy(fileName, Config.HostsPath);
                    IsSave = false;
                    // Rebuilding the menus reloads the grid from the restored file and clears all
                    // checkmarks.
                    SetCustomizeModeMenu(SaveType.SavePlan);
                }
            }
        }

        private void tsmiExit_Click(object sender, EventArgs e)
        {
            // Passes nulls because the tray exit handler ignores both arguments.
            ToolStripMenuItemExit_Click(null, null);
        }


        private void tsmiIPChange_Click(object sender, EventArgs e)
        {
            // Opens the shared IP replace dialog modally.
            FormsFactory.FormsFactory.IPChange.ShowDialog();
        }

        /// <summary>
        /// 初始化hosts文件到最初状态
        /// </summary>
        private void tsmiInitialization_Click(object sender, EventArgs e)
        {
            if (DialogResult.Yes == MessageBox.Show("确认将Hosts文件初始化的最初状态吗？", "初始化确认", MessageBoxButtons.YesNo))
            {
                if (DialogResult.Yes == MessageBox.Show("此操作将会丢失所有的配置，确认进行次操作吗？", "初始化确认", MessageBoxButtons.YesNo))
                {
                    // Writes a fixed default hosts text in Initialization mode, using the SaveFile
                    // overload that takes text instead of items, then reloads the grid from it.
                    // Only two Yes answers reach this point.
                    HostsActions.SaveFile("# Copyright (c) 1993-1999 Microsoft Corp.\r\n#\r\n# This is a sample HOSTS file used by Microsoft TCP/IP for Windows.\r\n#\r\n# This file contains the mappings of IP addresses to host names. Each\r\n# entry should be kept on an individual line. The IP address should\r\n# be placed in the first column followed by the corresponding host name.\r\n# The IP address and the host name should be separated by at least one\r\n# space.\r\n#\r\n# Additionally, comments (such as these) may be inserted on individual\r\n# lines or following the machine name denoted by a '#' symbol.\r\n#\r\n# For example:\r\n#\r\n#102.54.94.97     rhino.acme.com\t# source server\r\n#38.25.63.10     x.acme.com\t# x client host\r\n127.0.0.1       localhost", SaveType.Initialization);
                    ReadList();
                }
            }
        }

        private void tsmiSetPlan_Click(object sender, EventArgs e)
        {
            HideForm();
            FormsFactory.FormsFactory.Plans.ShowDialog();
        }

        private void tsmiOptions_Click(object sender, EventArgs e)
        {
            // A placeholder message; nothing else happens.
            MessageBox.Show("该功能暂未开放！敬请期待！");
        }

        private void tsmiAbout_Click(object sender, EventArgs e)
        {
            FormsFactory.FormsFactory.About.ShowDialog();
        }
        #endregion

        #region --窗体设计--
        /// <summary>
        /// Holds the tray icon and both context menus, so Dispose(bool) also disposes them.
        /// Disposing the notify icon removes it from the tray.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DataGridView dgnames;
        private Label label1;
        private TextBox txtIP;
        private Label label2;
        private TextBox txtDNS;
        private Button btnAdd;
        private NotifyIcon notifyIcon;
        private ContextMenuStrip contextMenuStripRight;
        private ToolStripMenuItem ToolStripMenuItemMain;
        private ToolStripMenuItem ToolStripMenuItemExit;
        private ToolStripMenuItem ToolStripMenuItemShowCode;
        private ToolStripMenuItem ToolStripMenuItemSetSaveconfig;
        private ToolStripMenuItem ToolStripMenuItemInSide;
        private ToolStripMenuItem ToolStripMenuItemOutside;
        private ToolStripMenuItem tsmiInSide;
        private ToolStripMenuItem tsmiOutside;
        private ToolStripMenuItem ToolStripMenuItemSetPlan;
        private ToolStripSeparator toolStripSeparator1;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem tsmiFile;
        private ToolStripMenuItem tsmiSetNet;
        private ToolStripMenuItem tsmiPlan;
        private ToolStripMenuItem tsmiHelp;
        private ToolStripMenuItem tsmiOpen;
        private ToolStripMenuItem tsmiSave;
        private ToolStripMenuItem tsmiBackup;
        private ToolStripMenuItem tsmiRestore;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem tsmiIPChange;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem tsmiExit;
        private ContextMenuStrip ctmsdgnames;
        private ToolStripMenuItem tsmiDelete;
        private ToolStripMenuItem tsmiEdit;
        private ToolStripMenuItem tsmiSetPlan;
        private ToolStripMenuItem tsmiInitialization;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem tsmiOptions;
        private ToolStripMenuItem tsmiAbout;

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The components container exists only after InitializeComponent has run, so it can
            // still be null here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HostsConfigForm));
            this.dgnames = new DataGridView();
            this.ctmsdgnames = new ContextMenuStrip(this.components);
            this.tsmiEdit = new ToolStripMenuItem();
            this.tsmiDelete = new ToolStripMenuItem();
            this.label1 = new Label();
            this.txtIP = new TextBox();
            this.label2 = new Label();
            this.txtDNS = new TextBox();
            this.btnAdd = new Button();
            this.notifyIcon = new NotifyIcon(this.components);
            this.components.Add(this.notifyIcon);
            this.contextMenuStripRight = new ContextMenuStrip(this.components);
            this.ToolStripMenuItemMain = new ToolStripMenuItem();
            this.ToolStripMenuItemShowCode = new ToolStripMenuItem();
            this.ToolStripMenuItemSetSaveconfig = new ToolStripMenuItem();
            this.ToolStripMenuItemInSide = new ToolStripMenuItem();
            this.ToolStripMenuItemOutside = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.ToolStripMenuItemSetPlan = new ToolStripMenuItem();
            this.ToolStripMenuItemExit = new ToolStripMenuItem();
            this.tsmiInSide = new ToolStripMenuItem();
            this.tsmiOutside = new ToolStripMenuItem();
            this.menuStrip1 = new MenuStrip();
            this.tsmiFile = new ToolStripMenuItem();
            this.tsmiSave = new ToolStripMenuItem();
            this.tsmiBackup = new ToolStripMenuItem();
            this.tsmiRestore = new ToolStripMenuItem();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.tsmiIPChange = new ToolStripMenuItem();
            this.toolStripSeparator4 = new ToolStripSeparator();
            this.tsmiOpen = new ToolStripMenuItem();
            this.tsmiInitialization = new ToolStripMenuItem();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.tsmiExit = new ToolStripMenuItem();
            this.tsmiSetNet = new ToolStripMenuItem();
            this.toolStripSeparator5 = new ToolStripSeparator();
            this.tsmiPlan = new ToolStripMenuItem();
            this.tsmiSetPlan = new ToolStripMenuItem();
            this.tsmiOptions = new ToolStripMenuItem();
            this.tsmiHelp = new ToolStripMenuItem();
            this.tsmiAbout = new ToolStripMenuItem();
            ((ISupportInitialize)(this.dgnames)).BeginInit();
            this.ctmsdgnames.SuspendLayout();
            this.contextMenuStripRight.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgnames
            // 
            this.dgnames.AllowUserToAddRows = false;
            this.dgnames.AllowUserToResizeColumns = false;
            this.dgnames.AllowUserToResizeRows = false;
            this.dgnames.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.dgnames.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgnames.ContextMenuStrip = this.ctmsdgnames;
            this.dgnames.Location = new Point(0, 27);
            this.dgnames.MultiSelect = false;
            this.dgnames.Name = "dgnames";
            this.dgnames.RowHeadersVisible = false;
            this.dgnames.RowTemplate.Height = 23;
            this.dgnames.ScrollBars = ScrollBars.Vertical;
            this.dgnames.Size = new Size(362, 183);
            this.dgnames.TabIndex = 0;
            this.dgnames.CellMouseMove += new DataGridViewCellMouseEventHandler(this.dgnames_CellMouseMove);
            this.dgnames.CellMouseUp += new DataGridViewCellMouseEventHandler(this.dgnames_CellMouseUp);
            // 
            // ctmsdgnames
            // 
            this.ctmsdgnames.Items.AddRange(new ToolStripItem[] {
            this.tsmiEdit,
            this.tsmiDelete});
            this.ctmsdgnames.Name = "ctmsdgnames";
            this.ctmsdgnames.Size = new Size(101, 48);
            // 
            // tsmiEdit
            // 
            this.tsmiEdit.Name = "tsmiEdit";
            this.tsmiEdit.Size = new Size(100, 22);
            this.tsmiEdit.Text = "编辑";
            this.tsmiEdit.Click += new EventHandler(this.tsmiEdit_Click);
            // 
            // tsmiDelete
            // 
            this.tsmiDelete.Name = "tsmiDelete";
            this.tsmiDelete.Size = new Size(100, 22);
            this.tsmiDelete.Text = "删除";
            this.tsmiDelete.Click += new EventHandler(this.tsmiDelete_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(6, 228);
            this.label1.Name = "label1";
            this.label1.Size = new Size(17, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "IP";
            // 
            // txtIP
            // 
            this.txtIP.Location = new Point(28, 225);
            this.txtIP.MaxLength = 15;
            this.txtIP.Name = "txtIP";
            this.txtIP.Size = new Size(92, 21);
            this.txtIP.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(123, 228);
            this.label2.Name = "label2";
            this.label2.Size = new Size(23, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "DNS";
            // 
            // txtDNS
            // 
            this.txtDNS.Location = new Point(151, 225);
            this.txtDNS.MaxLength = 50;
            this.txtDNS.Name = "txtDNS";
            this.txtDNS.Size = new Size(143, 21);
            this.txtDNS.TabIndex = 2;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new Point(300, 223);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size(55, 23);
            this.btnAdd.TabIndex = 3;
            this.btnAdd.Text = "添加";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            // 
            // notifyIcon
            // 
            this.notifyIcon.BalloonTipIcon = ToolTipIcon.Info;
            this.notifyIcon.ContextMenuStrip = this.contextMenuStripRight;
            this.notifyIcon.Icon = ((Icon)(resources.GetObject("notifyIcon.Icon")));
            this.notifyIcon.Text = "Hosts文件修改器";
            this.notifyIcon.Visible = true;
            this.notifyIcon.MouseDoubleClick += new MouseEventHandler(this.notifyIcon_MouseDoubleClick);
            // 
            // contextMenuStripRight
            // 
            this.contextMenuStripRight.Items.AddRange(new ToolStripItem[] {
            this.ToolStripMenuItemMain,
            this.ToolStripMenuItemShowCode,
            this.ToolStripMenuItemSetSaveconfig,
            this.ToolStripMenuItemSetPlan,
            this.ToolStripMenuItemExit});
            this.contextMenuStripRight.Name = "contextMenuStripRight";
            this.contextMenuStripRight.Size = new Size(137, 114);
            // 
            // ToolStripMenuItemMain
            // 
            this.ToolStripMenuItemMain.Name = "ToolStripMenuItemMain";
            this.ToolStripMenuItemMain.Size = new Size(136, 22);
            this.ToolStripMenuItemMain.Text = "主面板";
            this.ToolStripMenuItemMain.Click += new EventHandler(this.ToolStripMenuItemMain_Click);
            // 
            // ToolStripMenuItemShowCode
            // 
            this.ToolStripMenuItemShowCode.Name = "ToolStripMenuItemShowCode";
            this.ToolStripMenuItemShowCode.Size = new Size(136, 22);
            this.ToolStripMenuItemShowCode.Text = "查看源文件";
            this.ToolStripMenuItemShowCode.Click += new EventHandler(this.ToolStripMenuItemShowCode_Click);
            // 
            // ToolStripMenuItemSetSaveconfig
            // 
            this.ToolStripMenuItemSetSaveconfig.DropDownItems.AddRange(new ToolStripItem[] {
            this.ToolStripMenuItemInSide,
            this.ToolStripMenuItemOutside,
            this.toolStripSeparator1});
            this.ToolStripMenuItemSetSaveconfig.Name = "ToolStripMenuItemSetSaveconfig";
            this.ToolStripMenuItemSetSaveconfig.Size = new Size(136, 22);
            this.ToolStripMenuItemSetSaveconfig.Text = "配置网络";
            // 
            // ToolStripMenuItemInSide
            // 
            this.ToolStripMenuItemInSide.Name = "ToolStripMenuItemInSide";
            this.ToolStripMenuItemInSide.Size = new Size(124, 22);
            this.ToolStripMenuItemInSide.Text = "内网配置";
            this.ToolStripMenuItemInSide.Click += new EventHandler(this.ToolStripMenuItemInSide_Click);
            // 
            // ToolStripMenuItemOutside
            // 
            this.ToolStripMenuItemOutside.Name = "ToolStripMenuItemOutside";
            this.ToolStripMenuItemOutside.Size = new Size(124, 22);
            this.ToolStripMenuItemOutside.Text = "外网配置";
            this.ToolStripMenuItemOutside.Click += new EventHandler(this.ToolStripMenuItemOutside_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(121, 6);
            // 
            // ToolStripMenuItemSetPlan
            // 
            this.ToolStripMenuItemSetPlan.Name = "ToolStripMenuItemSetPlan";
            this.ToolStripMenuItemSetPlan.Size = new Size(136, 22);
            this.ToolStripMenuItemSetPlan.Text = "配置方案";
            this.ToolStripMenuItemSetPlan.Click += new EventHandler(this.ToolStripMenuItemSetPlan_Click);
            // 
            // ToolStripMenuItemExit
            // 
            this.ToolStripMenuItemExit.Name = "ToolStripMenuItemExit";
            this.ToolStripMenuItemExit.Size = new Size(136, 22);
            this.ToolStripMenuItemExit.Text = "退出";
            this.ToolStripMenuItemExit.Click += new EventHandler(this.ToolStripMenuItemExit_Click);
            // 
            // tsmiInSide
            // 
            this.tsmiInSide.Name = "tsmiInSide";
            this.tsmiInSide.Size = new Size(124, 22);
            this.tsmiInSide.Text = "内网配置";
            this.tsmiInSide.Click += new EventHandler(this.ToolStripMenuItemInSide_Click);
            // 
            // tsmiOutside
            // 
            this.tsmiOutside.Name = "tsmiOutside";
            this.tsmiOutside.Size = new Size(124, 22);
            this.tsmiOutside.Text = "外网配置";
            this.tsmiOutside.Click += new EventHandler(this.ToolStripMenuItemOutside_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.GripMargin = new Padding(-10, 2, 0, 2);
            this.menuStrip1.Items.AddRange(new ToolStripItem[] {
            this.tsmiFile,
            this.tsmiSetNet,
            this.tsmiPlan,
            this.tsmiOptions,
            this.tsmiHelp});
            this.menuStrip1.Location = new Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new Size(362, 25);
            this.menuStrip1.TabIndex = 8;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // tsmiFile
            // 
            this.tsmiFile.DropDownItems.AddRange(new ToolStripItem[] {
            this.tsmiSave,
            this.tsmiBackup,
            this.tsmiRestore,
            this.toolStripSeparator3,
            this.tsmiIPChange,
            this.toolStripSeparator4,
            this.tsmiOpen,
            this.tsmiInitialization,
            this.toolStripSeparator2,
            this.tsmiExit});
            this.tsmiFile.Name = "tsmiFile";
            this.tsmiFile.Padding = new Padding(0);
            this.tsmiFile.Size = new Size(50, 21);
            this.tsmiFile.Text = "文件(&F)";
            // 
            // tsmiSave
            // 
            this.tsmiSave.Name = "tsmiSave";
            this.tsmiSave.ShortcutKeys = Keys.Control | Keys.S;
            this.tsmiSave.Size = new Size(201, 22);
            this.tsmiSave.Text = "保存(&S)";
            this.tsmiSave.Click += new EventHandler(this.tsmiSave_Click);
            // 
            // tsmiBackup
            // 
            this.tsmiBackup.Name = "tsmiBackup";
            this.tsmiBackup.ShortcutKeys = Keys.Control | Keys.B;
            this.tsmiBackup.Size = new Size(201, 22);
            this.tsmiBackup.Text = "备份(&B)";
            this.tsmiBackup.Click += new EventHandler(this.tsmiBackup_Click);
            // 
            // tsmiRestore
            // 
            this.tsmiRestore.Name = "tsmiRestore";
            this.tsmiRestore.ShortcutKeys = Keys.Control | Keys.R;
            this.tsmiRestore.Size = new Size(201, 22);
            this.tsmiRestore.Text = "还原(&R)";
            this.tsmiRestore.Click += new EventHandler(this.tsmiRestore_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new Size(198, 6);
            // 
            // tsmiIPChange
            // 
            this.tsmiIPChange.Name = "tsmiIPChange";
            this.tsmiIPChange.Size = new Size(201, 22);
            this.tsmiIPChange.Text = "IP替换";
            this.tsmiIPChange.Click += new EventHandler(this.tsmiIPChange_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new Size(198, 6);
            // 
            // tsmiOpen
            // 
            this.tsmiOpen.Name = "tsmiOpen";
            this.tsmiOpen.ShortcutKeys = Keys.Control | Keys.O;
            this.tsmiOpen.Size = new Size(201, 22);
            this.tsmiOpen.Text = "记事本打开(&O)";
            this.tsmiOpen.Click += new EventHandler(this.tsmiOpen_Click);
            // 
            // tsmiInitialization
            // 
            this.tsmiInitialization.Name = "tsmiInitialization";
            this.tsmiInitialization.Size = new Size(201, 22);
            this.tsmiInitialization.Text = "初始化Hosts文件";
            this.tsmiInitialization.Click += new EventHandler(this.tsmiInitialization_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(198, 6);
            // 
            // tsmiExit
            // 
            this.tsmiExit.Name = "tsmiExit";
            this.tsmiExit.Size = new Size(201, 22);
            this.tsmiExit.Text = "退出(&E)";
            this.tsmiExit.Click += new EventHandler(this.tsmiExit_Click);
            // 
            // tsmiSetNet
            // 
            this.tsmiSetNet.DropDownItems.AddRange(new ToolStripItem[] {
            this.tsmiInSide,
            this.tsmiOutside,
            this.toolStripSeparator5});
            this.tsmiSetNet.Name = "tsmiSetNet";
            this.tsmiSetNet.Padding = new Padding(0);
            this.tsmiSetNet.Size = new Size(78, 21);
            this.tsmiSetNet.Text = "配置网络(&N)";
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new Size(121, 6);
            // 
            // tsmiPlan
            // 
            this.tsmiPlan.DropDownItems.AddRange(new ToolStripItem[] {
            this.tsmiSetPlan});
            this.tsmiPlan.Name = "tsmiPlan";
            this.tsmiPlan.Padding = new Padding(0);
            this.tsmiPlan.Size = new Size(75, 21);
            this.tsmiPlan.Text = "配置方案(&P)";
            // 
            // tsmiSetPlan
            // 
            this.tsmiSetPlan.Name = "tsmiSetPlan";
            this.tsmiSetPlan.Size = new Size(141, 22);
            this.tsmiSetPlan.Text = "方案设置(&U)";
            this.tsmiSetPlan.Click += new EventHandler(this.tsmiSetPlan_Click);
            // 
            // tsmiOptions
            // 
            this.tsmiOptions.Name = "tsmiOptions";
            this.tsmiOptions.Size = new Size(62, 21);
            this.tsmiOptions.Text = "选项(&O)";
            this.tsmiOptions.Click += new EventHandler(this.tsmiOptions_Click);
            // 
            // tsmiHelp
            // 
            this.tsmiHelp.DropDownItems.AddRange(new ToolStripItem[] {
            this.tsmiAbout});
            this.tsmiHelp.Name = "tsmiHelp";
            this.tsmiHelp.Padding = new Padding(0);
            this.tsmiHelp.Size = new Size(53, 21);
            this.tsmiHelp.Text = "帮助(&H)";
            // 
            // tsmiAbout
            // 
            this.tsmiAbout.Name = "tsmiAbout";
            this.tsmiAbout.Size = new Size(116, 22);
            this.tsmiAbout.Text = "关于(&A)";
            this.tsmiAbout.Click += new EventHandler(this.tsmiAbout_Click);
            // 
            // HostsConfigForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.ClientSize = new Size(362, 260);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.dgnames);
            this.Controls.Add(this.txtDNS);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtIP);
            this.Controls.Add(this.label1);
            this.DoubleBuffered = true;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "HostsConfigForm";
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Hosts文件修改器";
            this.TopMost = true;
            this.FormClosing += new FormClosingEventHandler(this.HostsConfig_FormClosing);
            this.Shown += new EventHandler(this.HostsConfig_Shown);
            this.SizeChanged += new EventHandler(this.HostsConfig_SizeChanged);
            ((ISupportInitialize)(this.dgnames)).EndInit();
            this.ctmsdgnames.ResumeLayout(false);
            this.contextMenuStripRight.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
