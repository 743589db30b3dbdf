/*
 * Each test writes a hosts file through Ui and drives the main form and the forms it opens with
 * their own controls. It then checks the rewritten file, HostItemsActions' list, menu checks or
 * the tray balloon. Ui.Answer answers modal boxes and dialogs in order, and Ui.Unwritable makes a
 * save fail. Each test begins with Load or Start, which reread the file into the main form.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using HostsConfig.Utils;
using Xunit;
using static HostsConfig.Tests.Ui;

namespace HostsConfig.Tests
{
    /// <summary>
    /// One test a job of ../shared/jobs.md, through the forms' own menu items and buttons.
    /// </summary>
    public class JobsTests
    {
        /// <summary>
        /// Entry columns are IP, DNS, a lock mark (* locked, ? not) and plan indexes (0 is the
        /// first name on #Plans, ? none), and a leading #* disables an entry. So localhost is
        /// enabled and locked, a.test is disabled and in dev, and the space-split c.test is
        /// enabled, unlocked and in no plan.
        /// </summary>
        const string Sample = "# comment\n#Plans\tdev\n127.0.0.1\tlocalhost\t*\t?\n#*10.0.0.5\ta.test\t?\t0\n10.0.0.6 c.test\n";

        /// <summary>Adds 10.0.0.7 d.test with the IP and DNS boxes and 添加.</summary>
        static void AddEntry(Form main)
        {
            Type(main, "txtIP", "10.0.0.7");
            Type(main, "txtDNS", "d.test");
            Click(main, "btnAdd");
        }

        /// <summary>
        /// Skips two lines because a save keeps comments such as Sample's # comment at the top,
        /// followed by the #Plans line.
        /// </summary>
        static string[] Entries()
        {
            return Lines().Skip(2).ToArray();
        }

        /// <summary>The plan names that a 配置网络 drop-down offers after 内网, 外网 and the separator.</summary>
        static string[] PlanItems(Form main, string menu)
        {
            // With Sample's one plan this yields { "dev" }; after Initialize clears the plans it
            // is empty.
            return Get<ToolStripMenuItem>(main, menu).DropDownItems.Cast<ToolStripItem>().Skip(3).Select(i => i.Text).ToArray();
        }

        /// <summary>
        /// Start reads the file at once and hides the form; #* gives isKeep false and the * column
        /// gives isConst true, as the arrays show entry by entry.
        /// </summary>
        [Fact]
        public void Start_ReadsTheFileAndHidesToTheTray()
        {
            Write(Sample);
            var main = Start();
            Assert.False(main.Visible);
            Assert.Contains("临时模式", Get<NotifyIcon>(main, "notifyIcon").Text);
            var items = HostItemsActions.HostsItems;
            Assert.Equal(new[] { "localhost", "a.test", "c.test" }, items.Select(h => h.DNS));
            Assert.Equal(new[] { true, false, true }, items.Select(h => h.isKeep));
            Assert.Equal(new[] { true, false, false }, items.Select(h => h.isConst));

            // With the path pointing at no file, the new form shows a message answered Ok and its
            // list is left empty.
            Environment.SetEnvironmentVariable("HOSTS_PATH", Path.Combine(Dir, "missing"));
            var shown = Answer(() => Start(), Ok);
            Assert.StartsWith("Hosts文件不存在", shown.Single());
            Assert.Empty(HostItemsActions.HostsItems);
        }

        [Fact]
        public void ShowHide_ByTrayAndWindow()
        {
            Write(Sample);
            var main = Start();
            Call(main, "notifyIcon_MouseDoubleClick", null, null);
            Assert.True(main.Visible);
            Call(main, "notifyIcon_MouseDoubleClick", null, null);
            Assert.False(main.Visible);

            // The line is appended while the form is hidden; 主面板 rereads the file, so n.test
            // becomes the last entry.
            File.AppendAllText(Config.HostsPath, "10.0.0.8\tn.test\n");
            Click(main, "ToolStripMenuItemMain");
            Assert.True(main.Visible);
            Assert.Equal("n.test", HostItemsActions.HostsItems.Last().DNS);
            // Closing only hides the form, so Main goes on returning this same instance.
            main.Close();
            Assert.False(main.Visible);
            Assert.False(main.IsDisposed);
        }

        [Fact]
        public void Add_NewRowUnlessEmptyOrRepeated()
        {
            var main = Load(Sample);
            AddEntry(main);
            Assert.Equal("d.test", HostItemsActions.HostsItems.Last().DNS);
            Assert.Equal(4, Get<DataGridView>(main, "dgnames").Rows.Count);
            Assert.False(Get<bool>(main, "IsSave"));

            // Three rejected adds, one message each, answered Ok in turn: d.test again is a
            // repeat, a space-only IP counts as empty, and an empty DNS is refused.
            var shown = Answer(() =>
            {
                Type(main, "txtDNS", "d.test");
                Click(main, "btnAdd");
                Type(main, "txtIP", " ");
                Click(main, "btnAdd");
                Type(main, "txtIP", "10.0.0.7");
                Type(main, "txtDNS", "");
                Click(main, "btnAdd");
            }, Ok, Ok, Ok);
            Assert.Equal(new[] { "对不起该项已经存在！", "IP不能为空", "域名不能为空" }, shown);
            Assert.Equal(4, HostItemsActions.HostsItems.Count);
        }

        /// <summary>
        /// 编辑 loads row 1 (a.test) into the boxes and turns 添加 into 修改, which then changes that
        /// entry in place, so the count stays 3.
        /// </summary>
        [Fact]
        public void Edit_ChangesTheRow()
        {
            var main = Load(Sample);
            Get<DataGridView>(main, "dgnames").Rows[1].Selected = true;
            Click(main, "tsmiEdit");
            Assert.Equal("10.0.0.5", Get<TextBox>(main, "txtIP").Text);
            Assert.Equal("修改", Get<Button>(main, "btnAdd").Text);
            Type(main, "txtIP", "10.0.0.9");
            Type(main, "txtDNS", "e.test");
            Click(main, "btnAdd");
            Assert.Equal("10.0.0.9 e.test", HostItemsActions.HostsItems[1].IP + " " + HostItemsActions.HostsItems[1].DNS);
            Assert.Equal("添加", Get<Button>(main, "btnAdd").Text);
            Assert.Equal(3, HostItemsActions.HostsItems.Count);
        }

        [Fact]
        public void Delete_RemovesTheSelectedRow()
        {
            var main = Load(Sample);
            Get<DataGridView>(main, "dgnames").Rows[1].Selected = true;
            Click(main, "tsmiDelete");
            Assert.Equal(new[] { "localhost", "c.test" }, HostItemsActions.HostsItems.Select(h => h.DNS));
        }

        /// <summary>
        /// Mouse clicks on the check cells flip c.test's isKeep from true to false and a.test's
        /// isConst from false to true.
        /// </summary>
        [Fact]
        public void EnableAndLock_FollowTheBoxes()
        {
            var main = Load(Sample);
            var grid = Get<DataGridView>(main, "dgnames");
            ClickCell(grid, "isKeep", 2);
            ClickCell(grid, "isConst", 1);
            Assert.False(HostItemsActions.HostsItems[2].isKeep);
            Assert.True(HostItemsActions.HostsItems[1].isConst);
            Assert.False(Get<bool>(main, "IsSave"));
        }

        [Fact]
        public void Save_WritesTempModeOnlyWhenUnsaved()
        {
            var main = Load(Sample);
            Click(main, "tsmiSave");
            Assert.Equal(Sample, File.ReadAllText(Config.HostsPath));

            // TempMode follows isKeep, so even the locked localhost is written with #* once isKeep
            // is cleared.
            HostItemsActions.HostsItems[0].isKeep = false;
            AddEntry(main);
            Click(main, "tsmiSave");
            Assert.Equal(new[] { "#*127.0.0.1\tlocalhost\t*\t?", "#*10.0.0.5\ta.test\t?\t0", "10.0.0.6\tc.test\t?\t?", "10.0.0.7\td.test\t?\t?" }, Entries());
            Assert.Equal("设置【临时模式】成功", Balloon());

            // A failed write: the edit stays unsaved, and the menu and the balloon stay as they were.
            Click(main, "tsmiInSide");
            Type(main, "txtDNS", "e.test");
            Click(main, "btnAdd");
            Assert.StartsWith("修改文件失败", Unwritable(() => Click(main, "tsmiSave"), Ok).Single());
            Assert.Equal("e.test", HostItemsActions.HostsItems.Last().DNS);
            Assert.False(Get<bool>(main, "IsSave"));
            Assert.True(Get<ToolStripMenuItem>(main, "tsmiInSide").Checked);
            Assert.Equal("设置【内网模式】成功", Balloon());
        }

        [Fact]
        public void Backup_OffersToSaveThenCopies()
        {
            var main = Load(Sample);
            AddEntry(main);
            string target = Path.Combine(Dir, "backup.txt");
            File.Delete(target);
            // The unsaved add makes 备份 ask to save first; Yes writes the file, and the save dialog
            // is then given the target path.
            var shown = Answer(() => Click(main, "tsmiBackup"), Yes, Pick(FormsFactory.FormsFactory.SaveFileDialog, target));
            Assert.StartsWith("备份前是否保存更改？", shown[0]);
            Assert.Contains("10.0.0.7\td.test\t?\t?", File.ReadAllLines(target));
            Assert.Equal(File.ReadAllText(Config.HostsPath), File.ReadAllText(target));

            Type(main, "txtDNS", "e.test");
            Click(main, "btnAdd");
            // With the hosts path a folder, Yes fails the save, Ok answers its message, and the
            // edit stays unsaved.
            Unwritable(() => Click(main, "tsmiBackup"), Yes, Ok);
            Assert.False(Get<bool>(main, "IsSave"));
        }

        [Fact]
        public void Restore_CopiesTheChosenFileAndReloads()
        {
            var main = Load(Sample);
            string source = Path.Combine(Dir, "restore.txt");
            File.WriteAllText(source, "#Plans\tweb\n10.1.1.1\tr.test\n");
            // Yes confirms, and the open dialog picks source; the hosts file becomes a copy of it
            // and is read again.
            var shown = Answer(() => Click(main, "tsmiRestore"), Yes, Pick(FormsFactory.FormsFactory.OpenFileDialog, source));
            Assert.Equal("确认还原配置吗？这将丢失现在的配置！", shown[0]);
            Assert.Equal("#Plans\tweb\n10.1.1.1\tr.test\n", File.ReadAllText(Config.HostsPath));
            Assert.Equal("r.test", HostItemsActions.HostsItems.Single().DNS);
            foreach (string menu in new[] { "tsmiSetNet", "ToolStripMenuItemSetSaveconfig" })
                Assert.Equal(new[] { "web" }, PlanItems(main, menu));
        }

        [Fact]
        public void IPChange_ReplacesTheChosenIP()
        {
            var main = Load("#Plans\tdev\n10.0.0.5\ta.test\n#*10.0.0.5\tb.test\t?\t0\n10.0.0.6\tc.test\n");
            Answer(() => Click(main, "tsmiIPChange"), f =>
            {
                Assert.Equal(new object[] { "10.0.0.5", "10.0.0.6" }, Get<ComboBox>(f, "cbxIPs").Items.Cast<object>());
                Type(f, "txtNewIP", "10.0.0.9");
                Click(f, "btnChange");
            });
            var expected = new[] { "#Plans\tdev", "10.0.0.9\ta.test\t?\t?", "#*10.0.0.9\tb.test\t?\t0", "10.0.0.6\tc.test\t?\t?" };
            Assert.Equal(expected, Lines());
            Assert.Equal("10.0.0.9", HostItemsActions.HostsItems[1].IP);

            // The form's title is recorded first because it has no message text; the empty 替换 is
            // answered Ok, then 取消 closes with no write.
            var shown = Answer(() => Click(main, "tsmiIPChange"), f =>
            {
                Click(f, "btnChange");
                Click(f, "btnCancel");
            }, Ok);
            Assert.Equal(new[] { "IP替换", "IP不能为空" }, shown);
            Assert.Equal(expected, Lines());

            // The failed write returns an empty result, which leaves the main form unsaved.
            Unwritable(() => Click(main, "tsmiIPChange"), f =>
            {
                Type(f, "txtNewIP", "10.0.0.8");
                Click(f, "btnChange");
            }, Ok);
            Assert.False(Get<bool>(main, "IsSave"));
        }

        [Fact]
        public void OpenInNotepad_StartsNotepadWithTheHostsPath()
        {
            var main = Load(Sample);
            // A shell script named notepad, put first on PATH, records its arguments in
            // notepad.args.
            string bin = Path.Combine(Dir, "bin"), record = Path.Combine(Dir, "notepad.args");
            Directory.CreateDirectory(bin);
            File.Delete(record);
            File.WriteAllText(Path.Combine(bin, "notepad"), "#!/bin/sh\necho \"$@\" > " + record + "\n");
            System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(bin, "notepad")).WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("PATH", bin + ":" + path);
            try
            {
                Click(main, "tsmiOpen");
                // The script may finish after the click returns, so the record is polled up to 50
                // times at 100 ms.
                for (int i = 0; i < 50 && !File.Exists(record); i++) Thread.Sleep(100);
            }
            finally { Environment.SetEnvironmentVariable("PATH", path); }
            Assert.Equal(Config.HostsPath, File.ReadAllText(record).Trim());
        }

        [Fact]
        public void Initialize_WritesTheDefaultAfterTwoConfirmations()
        {
            var main = Load(Sample);
            // 内网 is set first so the reset can be seen clearing its check.
            Click(main, "tsmiInSide");
            string before = File.ReadAllText(Config.HostsPath);
            // Initialize asks twice; No to the second leaves the file as it was.
            Answer(() => Click(main, "tsmiInitialization"), Yes, No);
            Assert.Equal(before, File.ReadAllText(Config.HostsPath));

            // Yes to both writes the default file, with localhost its only entry, and clears the
            // 内网 check, every plan and the plan menu.
            var shown = Answer(() => Click(main, "tsmiInitialization"), Yes, Yes);
            Assert.Equal(2, shown.Count);
            Assert.StartsWith("# Copyright (c) 1993-1999 Microsoft Corp.", File.ReadAllText(Config.HostsPath));
            Assert.Equal("localhost", HostItemsActions.HostsItems.Single().DNS);
            Assert.False(Get<ToolStripMenuItem>(main, "tsmiInSide").Checked);
            Assert.Empty(PlansActions.Plans);
            Assert.Empty(PlanItems(main, "tsmiSetNet"));
        }

        [Fact]
        public void Exit_AsksOnlyWhenUnsaved()
        {
            var main = Load(Sample);
            bool iconDisposed = false;
            Get<NotifyIcon>(main, "notifyIcon").Disposed += (s, e) => iconDisposed = true;
            AddEntry(main);
            // With d.test unsaved, 退出 asks about leaving without saving; No keeps the form.
            var shown = Answer(() => Click(main, "tsmiExit"), No);
            Assert.Equal(new[] { "确认不保存修改退出吗？" }, shown);
            Assert.False(main.IsDisposed);
            // The tray's 退出 answered Yes disposes the form and its tray icon.
            Answer(() => Click(main, "ToolStripMenuItemExit"), Yes);
            Assert.True(main.IsDisposed);
            Assert.True(iconDisposed);

            // Main builds a fresh form with nothing unsaved, so 退出 closes it and Answer records no
            // modal.
            main = Main;
            Assert.Empty(Answer(() => Click(main, "tsmiExit")));
            Assert.True(main.IsDisposed);
        }

        [Fact]
        public void Intranet_EnablesEveryEntry()
        {
            var main = Load(Sample);
            // 内网 writes every entry enabled and checks 内网 in both the form's and the tray's menu.
            Click(main, "tsmiInSide");
            Assert.Equal(new[] { "127.0.0.1\tlocalhost\t*\t?", "10.0.0.5\ta.test\t?\t0", "10.0.0.6\tc.test\t?\t?" }, Entries());
            Assert.True(Get<ToolStripMenuItem>(main, "tsmiInSide").Checked);
            Assert.True(Get<ToolStripMenuItem>(main, "ToolStripMenuItemInSide").Checked);
            Assert.Equal("设置【内网模式】成功", Balloon());
        }

        [Fact]
        public void Extranet_DisablesAllButLocked()
        {
            var main = Load(Sample);
            // The tray's 外网 disables every entry but the locked localhost.
            Click(main, "ToolStripMenuItemOutside");
            Assert.Equal(new[] { "127.0.0.1\tlocalhost\t*\t?", "#*10.0.0.5\ta.test\t?\t0", "#*10.0.0.6\tc.test\t?\t?" }, Entries());
            Assert.True(Get<ToolStripMenuItem>(main, "tsmiOutside").Checked);
            Assert.False(Get<ToolStripMenuItem>(main, "tsmiInSide").Checked);
            Assert.Equal("设置【外网模式】成功", Balloon());
        }

        [Fact]
        public void ApplyPlan_EnablesThePlanAndLocked()
        {
            var main = Load(Sample);
            // dev enables its member a.test and the locked localhost, disables c.test, and checks
            // item 3 of both menus.
            Get<ToolStripMenuItem>(main, "tsmiSetNet").DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "dev").PerformClick();
            Assert.Equal(new[] { "127.0.0.1\tlocalhost\t*\t?", "10.0.0.5\ta.test\t?\t0", "#*10.0.0.6\tc.test\t?\t?" }, Entries());
            foreach (string menu in new[] { "tsmiSetNet", "ToolStripMenuItemSetSaveconfig" })
                Assert.True(((ToolStripMenuItem)Get<ToolStripMenuItem>(main, menu).DropDownItems[3]).Checked);
            Assert.Equal("设置【自定义模式(dev)】成功", Balloon());
        }

        [Fact]
        public void ManagePlans_AddsAPlanToFileAndMenus()
        {
            var main = Load(Sample);
            Answer(() => Click(main, "tsmiSetPlan"), f =>
            {
                // Row 2 is c.test; web is appended as index 1, so c.test's plan column becomes 1
                // and web is item 4.
                Click(f, "btnAddPlan");
                Get<DataGridView>(f, "dgnames").Rows[2].Cells["check"].Value = true;
                Type(f, "txtName", "web");
                Click(f, "btnSavePlan");
                Click(f, "btnCancel");
            });
            Assert.Equal(new[] { "dev", "web" }, PlansActions.Plans.Select(p => p.Name));
            Assert.Equal("#Plans\tdev\tweb", Lines()[1]);
            Assert.Equal("10.0.0.6\tc.test\t?\t1", Lines()[4]);
            foreach (string menu in new[] { "tsmiSetNet", "ToolStripMenuItemSetSaveconfig" })
                Assert.Equal("web", Get<ToolStripMenuItem>(main, menu).DropDownItems[4].Text);
        }

        [Fact]
        public void About_ShowsTheProgramsDetails()
        {
            var main = Load(Sample);
            string[] labels = null;
            Answer(() => Click(main, "tsmiAbout"), f =>
            {
                // Reads the About form's six labels while it is open, then closes it with its own
                // button.
                labels = new[] { "lblver", "lblBuild", "lblBuilder", "lblContact", "linklblEmail", "linklbl" }.Select(n => Get<Control>(f, n).Text).ToArray();
                Click(f, "btnEnter");
            });
            Assert.Equal(new[] { "1.0", "20100712", "authorname", "QQ:10000000;\nMSN:author@mail.example;\n", "author@mail.example", "http://blog.example/author/" }, labels);
        }

        [Fact]
        public void Options_SaysNotYetOpen()
        {
            var main = Load(Sample);
            Assert.Equal(new[] { "该功能暂未开放！敬请期待！" }, Answer(() => Click(main, "tsmiOptions"), Ok));
        }
    }
}
