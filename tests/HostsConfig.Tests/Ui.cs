using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using HostsConfig.Forms;
using HostsConfig.Utils;
using Xunit;

// The program's state is static (FormsFactory, HostItemsActions, PlansActions), so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace HostsConfig.Tests
{
    /// <summary>
    /// Shared helpers: a hosts file of the tests' own, the forms' private members, and answers to
    /// the modal forms (message boxes, dialogs) that a job opens. Under Mono these are forms of
    /// its own, whose text and controls are read from Mono's fields.
    /// </summary>
    static class Ui
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        public static readonly string Dir = Path.Combine(Path.GetTempPath(), "hostsconfig-tests");

        static readonly FieldInfo MainField = typeof(FormsFactory.FormsFactory).GetField("hostsConfig", Any);

        /// <summary>
        /// The factory's main form; a new one (after an exit, too) is shown once as Program.Main
        /// does, and hides itself to the tray.
        /// </summary>
        public static HostsConfigForm Main
        {
            get
            {
                var main = (HostsConfigForm)MainField.GetValue(null);
                if (main != null && !main.IsDisposed) return main;
                MainField.SetValue(null, null);
                main = FormsFactory.FormsFactory.HostsConfig;
                main.Visible = true;
                Application.DoEvents();
                return main;
            }
        }

        /// <summary>Starts the program afresh: the old main form goes, a new one reads the file.</summary>
        public static HostsConfigForm Start()
        {
            Main.Dispose();
            return Main;
        }

        /// <summary>Points Config.HostsPath at a file of the tests and writes it.</summary>
        public static void Write(string text)
        {
            Directory.CreateDirectory(Dir);
            Environment.SetEnvironmentVariable("HOSTS_PATH", Path.Combine(Dir, "hosts"));
            File.WriteAllText(Config.HostsPath, text);
        }

        /// <summary>Writes the hosts file and opens the main form on it from the tray's 主面板.</summary>
        public static HostsConfigForm Load(string text)
        {
            Write(text);
            Click(Main, "ToolStripMenuItemMain");
            return Main;
        }

        public static string[] Lines()
        {
            return File.ReadAllLines(Config.HostsPath);
        }

        public static T Get<T>(object o, string field)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(field, Any);
                if (f != null) return (T)f.GetValue(o);
            }
            throw new MissingFieldException(o.GetType().Name, field);
        }

        public static object Call(object o, string method, params object[] args)
        {
            return o.GetType().GetMethod(method, Any).Invoke(o, args);
        }

        /// <summary>Clicks a menu item or button of a form, named as in its designer code.</summary>
        public static void Click(object form, string name)
        {
            object c = Get<object>(form, name);
            if (c is ToolStripItem) ((ToolStripItem)c).PerformClick(); else ((Button)c).PerformClick();
        }

        public static void Type(object form, string name, string text)
        {
            Get<Control>(form, name).Text = text;
        }

        /// <summary>
        /// Runs the action; each modal form that it opens gets the next answer in turn (one left
        /// over is cancelled). Returns what each showed: a message box's text, else its title.
        /// </summary>
        public static List<string> Answer(Action action, params Action<Form>[] answers)
        {
            var shown = new List<string>();
            var errors = new List<Exception>();
            var seen = new HashSet<Form>(Application.OpenForms.Cast<Form>().Where(f => f.Visible));
            int next = 0;
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                seen.RemoveWhere(f => !f.Visible);
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal && !seen.Contains(f)).ToList())
                {
                    seen.Add(f);
                    FieldInfo text = f.GetType().GetField("msgbox_text", Any);
                    shown.Add(text != null ? (string)text.GetValue(f) : f.Text);
                    Action<Form> answer = next < answers.Length ? answers[next++] : (g => g.DialogResult = DialogResult.Cancel);
                    // Answered from the form's own queue, so that a form it opens in turn is answered too.
                    f.BeginInvoke((MethodInvoker)(() =>
                    {
                        try { answer(f); }
                        catch (Exception ex) { errors.Add(ex); f.DialogResult = DialogResult.Cancel; }
                    }));
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Dispose(); }
            if (errors.Count > 0) throw new AggregateException(errors);
            return shown;
        }

        /// <summary>Answers as <see cref="Answer"/> while the hosts path is a folder, so that writing the file fails.</summary>
        public static List<string> Unwritable(Action action, params Action<Form>[] answers)
        {
            File.Delete(Config.HostsPath);
            Directory.CreateDirectory(Config.HostsPath);
            try { return Answer(action, answers); }
            finally { Directory.Delete(Config.HostsPath); }
        }

        /// <summary>The text of the newest balloon tip that the tray icon shows.</summary>
        public static string Balloon()
        {
            return Application.OpenForms.Cast<Form>().Last(f => f.GetType().Name == "BalloonWindow").Text;
        }

        /// <summary>Clicks a cell of a grid with the mouse.</summary>
        public static void ClickCell(DataGridView grid, string column, int row)
        {
            var r = grid.GetCellDisplayRectangle(grid.Columns[column].Index, row, false);
            var args = new MouseEventArgs(MouseButtons.Left, 1, r.X + r.Width / 2, r.Y + r.Height / 2, 0);
            foreach (string e in new[] { "OnMouseDown", "OnClick", "OnMouseClick", "OnMouseUp" })
                Call(grid, e, args);
        }

        public static readonly Action<Form> Yes = f => f.DialogResult = DialogResult.Yes;
        public static readonly Action<Form> No = f => f.DialogResult = DialogResult.No;
        public static readonly Action<Form> Ok = f => f.DialogResult = DialogResult.OK;

        /// <summary>Answers a file dialog with a path.</summary>
        public static Action<Form> Pick(FileDialog dialog, string path)
        {
            return f =>
            {
                Get<ComboBox>(dialog, "fileNameComboBox").Text = path;
                Get<Button>(dialog, "openSaveButton").PerformClick();
            };
        }
    }
}
