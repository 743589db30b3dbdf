/*
 * Calls HostsActions.GetHosts and SaveFile directly and drives PlansForm through its controls,
 * checking the file and the lists they leave.
 */
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using HostsConfig.Enums;
using HostsConfig.Models;
using HostsConfig.Utils;
using Xunit;
using static HostsConfig.Tests.Ui;

namespace HostsConfig.Tests
{
    /// <summary>
    /// The rules the jobs rest on: reading and writing the file, and PlansForm's plan list.
    /// </summary>
    public class RulesTests
    {
        [Fact]
        public void GetHosts_ReadsMarksAndPlansAndReportsBadLines()
        {
            // Load("") opens a form on an empty file, so the next file is read only by the direct
            // GetHosts call.
            Load("");
            Write("#Plans\told\n#Plans\tdev\tweb\n# note\nab\n127.0.0.1\tlocalhost\t*\t?\n#*10.0.0.5\ta.test\t?\t0|1\n"
                + "10.0.0.6   c.test\nlonely\n10.0.0.7\td.test\t?\t5\n");
            BindingList<HostsItem> list = null;
            // ab, lonely and d.test, whose plan column is 5, all stay out of the list, and two
            // messages appear; the later #Plans line replaces old.
            var shown = Answer(() => list = HostsActions.GetHosts(), Ok, Ok);
            Assert.Equal(2, shown.Count);
            Assert.Equal(new[] { "127.0.0.1 localhost True True", "10.0.0.5 a.test False False", "10.0.0.6 c.test True False" },
                list.Select(h => h.IP + " " + h.DNS + " " + h.isKeep + " " + h.isConst));
            Assert.Equal(new[] { "dev", "web" }, PlansActions.Plans.Select(p => p.Name));
            // 0|1 puts a.test in both plans, and each plan holds the very object in the list.
            Assert.All(PlansActions.Plans, p => Assert.Same(list[1], p.Items.Single()));
        }

        /// <summary>
        /// On save the comments move first, the empty line is dropped and the disabled old.test
        /// joins the entries.
        /// </summary>
        const string Saved = "# keep me\n#*10.9.9.9\told.test\n#Plans\tdev\n#\n\n127.0.0.1\tlocalhost\t*\t?\n#*10.0.0.5\ta.test\t?\t0\n10.0.0.6\tc.test\n";

        /// <summary>
        /// TempMode and SavePlan follow isKeep, AllUnEnabled keeps only the locked localhost, and
        /// Customize enables dev's a.test and localhost.
        /// </summary>
        [Theory]
        [InlineData(SaveType.AllEnabled, "", "内网模式", "", "", "", "")]
        [InlineData(SaveType.AllUnEnabled, "", "外网模式", "#*", "", "#*", "#*")]
        [InlineData(SaveType.TempMode, "", "临时模式", "#*", "", "#*", "")]
        [InlineData(SaveType.Customize, "dev", "自定义模式(dev)", "#*", "", "", "#*")]
        [InlineData(SaveType.SavePlan, "", "保存方案", "#*", "", "#*", "")]
        public void SaveFile_KeepsCommentsAndWritesEachMode(SaveType type, string plan, string result, string old, string localhost, string a, string c)
        {
            Load(Saved);
            Assert.Equal(result, HostsActions.SaveFile(HostItemsActions.HostsItems, type, plan));
            Assert.Equal(new[] { "# keep me", "#", "#Plans\tdev", old + "10.9.9.9\told.test\t?\t?", localhost + "127.0.0.1\tlocalhost\t*\t?",
                a + "10.0.0.5\ta.test\t?\t0", c + "10.0.0.6\tc.test\t?\t?" }, Lines());
        }

        [Fact]
        public void SaveFile_RefusesAnUnnamedPlanAndReportsAFailedWrite()
        {
            Load(Saved);
            // An empty plan name is refused before any write.
            Assert.Equal("保存失败：方案名称不能为空", HostsActions.SaveFile(HostItemsActions.HostsItems, SaveType.Customize, ""));
            Assert.Equal(Saved, File.ReadAllText(Config.HostsPath));

            var items = HostItemsActions.HostsItems;
            string result = null;
            var shown = Unwritable(() => result = HostsActions.SaveFile(items, SaveType.TempMode), Ok);
            Assert.StartsWith("修改文件失败", shown.Single());
            Assert.Equal("", result);
        }

        [Fact]
        public void PlansForm_AddEditDeleteKeepListAndPlansAligned()
        {
            var main = Load("#Plans\tdev\tweb\n10.0.0.5\ta.test\t?\t0\n10.0.0.6\tc.test\t?\t1\n10.0.0.7\td.test\t?\t?\n");
            string[] ticked = null;
            var shown = Answer(() => Click(main, "tsmiSetPlan"), f =>
            {
                var grid = Get<DataGridView>(f, "dgnames");
                var box = Get<ListBox>(f, "lbxPlans");
                Click(f, "btnAddPlan");
                // Saving a new plan with no row ticked is refused with a message.
                Click(f, "btnSavePlan");
                grid.Rows[2].Cells["check"].Value = true;
                Type(f, "txtName", "qa");
                Click(f, "btnSavePlan");

                box.SelectedIndex = 1;
                // Selecting web ticks only c.test; a.test is then added and the plan is renamed
                // web2.
                Call(f, "lbxPlans_MouseUp", null, null);
                ticked = grid.Rows.Cast<DataGridViewRow>().Where(r => true.Equals(r.Cells["check"].Value)).Select(r => r.Cells["DNS"].Value.ToString()).ToArray();
                grid.Rows[0].Cells["check"].Value = true;
                Type(f, "txtName", "web2");
                Click(f, "btnSavePlan");

                box.SelectedIndex = 0;
                Call(f, "lbxPlans_MouseUp", null, null);
                // Deleting dev, confirmed Yes, shifts web2 to index 0 and qa to 1, so a.test and
                // c.test end with 0 and d.test with 1.
                Click(f, "btnDelPlan");
                Assert.Equal(PlansActions.Plans.Select(p => p.Name), box.Items.Cast<string>());
                Click(f, "btnCancel");
            }, Ok, Yes);
            Assert.Equal(new[] { "配置方案", "对不起，您没有选择项", "确认删除【dev】方案吗？" }, shown);
            Assert.Equal(new[] { "c.test" }, ticked);
            Assert.Equal(new[] { "#Plans\tweb2\tqa", "10.0.0.5\ta.test\t?\t0", "10.0.0.6\tc.test\t?\t0", "10.0.0.7\td.test\t?\t1" }, Lines());
        }
    }
}
