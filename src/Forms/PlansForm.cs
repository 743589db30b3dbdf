/*
 * Lets the user create, edit and delete named plans, each made of the host entries they tick in
 * the grid. The list box of plan names is kept index-for-index with PlansActions.Plans, so
 * SelectedIndex serves as the plan index and every add, rename and delete touches both. IsAdd
 * decides whether saving builds a new plan or rewrites the selected one. Every completed save or
 * delete ends by calling HostsActions.SaveFile with the full host list and SaveType.SavePlan.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using HostsConfig.Models;
using HostsConfig.Enums;

namespace HostsConfig.Forms
{
    /// <summary>
    /// 方案界面类
    /// </summary>
    public partial class PlansForm : Form
    {
        private Plan plan;
        private bool IsAdd;
        public PlansForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 初始化GridView数据源
        /// </summary>
        /// <param name="listhi">绑定的数据</param>
        private void BindList(BindingList<HostsItem> listhi)
        {
            // Clearing the source and columns first means each call starts from bare bound
            // columns, so SetColumns can remove and insert by position without stacking extra
            // check columns; it also drops every tick.
            dgnames.DataSource = null;
            dgnames.Columns.Clear();
            dgnames.DataSource = listhi;
            dgnames.Columns["IP"].Width = 100;
            dgnames.Columns["isConst"].Width = 40;
            SetColumns();
            // The fixed widths add up to 370 of the grid's 374 pixels; with more than seven rows
            // the DNS column gives up 17 of them.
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
        /// 设置GridView的列属性
        /// </summary>
        private void SetColumns()
        {
            dgnames.Columns["isConst"].HeaderText = "常项";
            dgnames.Columns["isConst"].ReadOnly = true;
            dgnames.Columns["IP"].ReadOnly = true;
            dgnames.Columns["DNS"].ReadOnly = true;

            // This runs before the insert below, so index 2 counts bound columns only; inserting
            // first would shift which column is removed.
            dgnames.Columns.RemoveAt(2);
            DataGridViewCheckBoxColumn col = new DataGridViewCheckBoxColumn();
            col.Name = "check";
            col.HeaderText = "选择";
            col.Width = 40;
            // The check column is unbound, so its cells start as null rather than false.
            dgnames.Columns.Insert(0, col);
        }
        /// <summary>
        /// 使用绑定站点
        /// </summary>
        private void ReadList()
        {
            BindList(HostItemsActions.HostsItems);
        }
        /// <summary>
        /// Form可用时 读取GridView数据源 清空方案
        /// </summary>
        private void PlansForm_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                ReadList();
                lbxPlans.Items.Clear();
                foreach (var p in PlansActions.Plans)
                {
                    lbxPlans.Items.Add(p.Name);
                }
            }
            btnSavePlan.Enabled = false;
            btnDelPlan.Enabled = false;
        }
        /// <summary>
        /// 新增方案事件
        /// </summary>
        private void btnAddPlan_Click(object sender, EventArgs e)
        {
            IsAdd = true;
            txtName.Enabled = true;
            btnAddPlan.Enabled = false;
           
            // Rebinding clears any ticks left over from editing a plan, so a new plan starts with
            // nothing selected.
            ReadList();
            btnSavePlan.Enabled = true;
        }
        /// <summary>
        /// 保存方案 包括新增方案 编辑方案
        /// </summary>
        private void btnSavePlan_Click(object sender, EventArgs e)
        {
            if (IsAdd)
            {
                plan = new Plan();
                foreach (DataGridViewRow dr in dgnames.Rows)
                {
                    // A cell that was never touched is null and an unticked one is false, so both
                    // are ruled out before the cast.
                    if (dr.Cells["check"].Value != null && (bool)dr.Cells["check"].Value)
                    {
                        HostsItem hi = new HostsItem();
                        hi.IP = dr.Cells["IP"].Value.ToString();
                        hi.DNS = dr.Cells["DNS"].Value.ToString();
                        plan.Items.Add(hi);
                    }
                }
                // An empty pick returns early and leaves add mode and its buttons as they are, so
                // the user can tick rows and save again.
                if (plan.Items.Count == 0)
                {
                    MessageBox.Show("对不起，您没有选择项");
                    return;
                }
                plan.Name = txtName.Text;
                PlansActions.AddPlans(plan);
                lbxPlans.Items.Add(plan.Name);
                IsAdd = false;
            }
            else
            {
                int index = lbxPlans.SelectedIndex;
                // Editing rewrites the stored plan in place: its items are emptied and the ticked
                // rows are re-added, and this branch has no empty-pick check.
                PlansActions.ClearPlansItems(index);
                foreach (DataGridViewRow dr in dgnames.Rows)
                {
                    if (dr.Cells["check"].Value != null && (bool)dr.Cells["check"].Value)
                    {
                        HostsItem hi = new HostsItem();
                        hi.IP = dr.Cells["IP"].Value.ToString();
                        hi.DNS = dr.Cells["DNS"].Value.ToString();
                        PlansActions.AddPlansItems(index, hi);
                    }
                }
                // The list box text and the stored name both follow txtName, so renaming and
                // changing items happen in one save.
                lbxPlans.Items[index] = txtName.Text;
                PlansActions.SetPlansName(index, txtName.Text);
                btnDelPlan.Enabled = false;
                lbxPlans.SelectedItem = null;
            }
            


            btnAddPlan.Enabled = true;
            txtName.Enabled = false;
            txtName.Text = string.Empty;
            btnSavePlan.Enabled = false;

            HostsActions.SaveFile(HostItemsActions.HostsItems,SaveType.SavePlan);

        }
        /// <summary>
        /// 当配置方案列表发生改变时 编辑方案
        /// </summary>
        private void lbxPlans_MouseUp(object sender, MouseEventArgs e)
        {
            if (lbxPlans.SelectedItem != null)
            {
                // Clicking a plan while adding switches to edit mode and drops the unsaved pick.
                IsAdd = false;
                string selName = lbxPlans.SelectedItem.ToString();
                txtName.Text = selName;
                txtName.Enabled = true;

                // The grid is rebound before ticking, so ticks from a previous selection are
                // cleared.
                ReadList();

                Plan p = PlansActions.Plans[lbxPlans.SelectedIndex];

                foreach (DataGridViewRow dr in dgnames.Rows)
                {
                    foreach (HostsItem hi in p.Items)
                    {
                        // A row is ticked only when both IP and DNS equal those of one plan item;
                        // a matching IP alone is not enough.
                        if (dr.Cells["IP"].Value.ToString() == hi.IP && dr.Cells["DNS"].Value.ToString() == hi.DNS)
                        {
                            dr.Cells["check"].Value = true;
                        }
                    }
                }

                btnAddPlan.Enabled = false;
                btnSavePlan.Enabled = true;
                btnDelPlan.Enabled = true;
            }
        }
        /// <summary>
        /// 删除方案
        /// </summary>
        private void btnDelPlan_Click(object sender, EventArgs e)
        {
            if (DialogResult.Yes == MessageBox.Show(string.Format("确认删除【{0}】方案吗？", lbxPlans.SelectedItem), "删除方案确认", MessageBoxButtons.YesNo))
            {
                int index = lbxPlans.SelectedIndex;
                // Falls back to the first plan when nothing is selected; the button itself is
                // enabled only by selecting a plan.
                if (index < 0)
                {
                    index = 0;
                }
                // The plan is removed from storage and from the list box at the same index,
                // keeping the two aligned.
                PlansActions.DelPlan(index);
                lbxPlans.Items.RemoveAt(index);
                HostsActions.SaveFile(HostItemsActions.HostsItems,SaveType.SavePlan);
                ReadList();

                btnDelPlan.Enabled = false;
                txtName.Enabled = false;
                txtName.Text = string.Empty;
                btnAddPlan.Enabled = true;
                btnSavePlan.Enabled = false;
            }

        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes without writing anything; only save and delete call SaveFile.
            this.Close();
        }
    }
}
